// Stand-in for the road service, which can't be had here: the two operations that the site calls
// (Globals.SqlToTable, Globals.SqlToIwTable). Each refuses a user name and password that dbo.UserRights
// does not hold, decrypts the SQL, runs it on the roaddb database in PostgreSQL (roaddb.sql) and returns
// the rows as JSON; an error goes back as a SOAP fault.
namespace RoadService
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Web.Services;
    using CalneVio;
    using Newtonsoft.Json;
    using Npgsql;

    [WebService(Namespace = "http://www.towing-partner.example/")]
    public class Service1 : WebService
    {
        [WebMethod]
        public string GeneralTableRoad(string UserName, string Password, string UserCode, string SQlCode)
        {
            return RunSql(UserName, Password, SQlCode);
        }

        [WebMethod]
        public string GeneralTableIw(string UserName, string Password, string UserCode, string SQlCode)
        {
            return RunSql(UserName, Password, SQlCode);
        }

        private static string RunSql(string userName, string password, string sqlCode)
        {
            var sql = ToPostgres(SSTCryptographer.Decrypt(sqlCode, Globals.encryptpass));
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["roaddb"].ConnectionString))
            using (var check = new NpgsqlCommand("select count(*) from dbo.UserRights where UserName = @UserName and Password = @Password", connection))
            using (var adapter = new NpgsqlDataAdapter(sql, connection))
            {
                check.Parameters.AddWithValue("UserName", userName ?? "");
                check.Parameters.AddWithValue("Password", password ?? "");
                connection.Open();
                if ((long)check.ExecuteScalar() == 0)
                {
                    throw new UnauthorizedAccessException("Wrong user name or password");
                }

                var table = new DataTable();
                adapter.Fill(table);
                return JsonConvert.SerializeObject(table);
            }
        }

        // Rewrites only the T-SQL that PostgreSQL won't take, outside quoted strings:
        // exec P @A=x,@B=y as select * from P(A => x, B => y); [Name] as "Name"; DATEADD(day, as DATEADD('day',.
        private static string ToPostgres(string sql)
        {
            var exec = Regex.Match(sql, @"^\s*exec\s+([\w.]+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (exec.Success)
            {
                sql = "select * from " + exec.Groups[1].Value + "(" + exec.Groups[2].Value + ")";
            }

            var parts = Regex.Split(sql, "('(?:[^']|'')*')");
            for (int i = 0; i < parts.Length; i += 2)
            {
                parts[i] = Regex.Replace(parts[i], @"@(\w+)\s*=", "$1 =>");
                parts[i] = Regex.Replace(parts[i], @"\[(\w+)\]", "\"$1\"");
                parts[i] = Regex.Replace(parts[i], @"DATEADD\(\s*(\w+)\s*,", "DATEADD('$1',", RegexOptions.IgnoreCase);
            }

            return string.Concat(parts);
        }
    }
}
