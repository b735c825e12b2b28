namespace CalneVio
{
    /// <summary>
    /// Database connection settings.
    /// </summary>
    public class DBO
    {
        public string DBpath;
        public string DataBaseName;
        public string UserName;
        public string PassWord;
    }
}
