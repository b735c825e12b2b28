namespace CalneVio
{
    using System;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;

    /// <summary>
    /// Gets form Global Class.
    /// </summary>
    public class Global : HttpApplication
    {
        /// <summary>
        /// Gets or sets AppStart  Event.
        /// </summary>
        /// <param name="sender"> sender.</param>
        /// <param name="e"> EventArgs.</param>
        protected void Application_Start(object sender, EventArgs e)
        {
        }
    }
}
