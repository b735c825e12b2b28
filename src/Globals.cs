/*
 * Static state and helpers shared by every page. SqlToTable and SqlToIwTable encrypt an SQL text
 * with SSTCryptographer using encryptpass, send it to the SOAP service at WebUrl with the
 * session's credentials, and turn the JSON reply into a DataTable. On any failure they show a
 * browser alert on the current page and return null, so callers must check for null. The
 * credentials live in session state, while the other static fields are shared by all requests and
 * users in the process.
 */
namespace CalneVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.ServiceModel;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.UI;
    using Newtonsoft.Json;
    using RoadWs;

    /// <summary>
    /// Global Class.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// Gets or sets dbo object.
        /// </summary>
        public static DBO conn;

        /// <summary>
        /// Gets the page of the current request.
        /// </summary>
        public static Page currentPage => HttpContext.Current?.Handler as Page;

        /// <summary>
        /// Gets or sets what connection is open.
        /// </summary>
        public static bool IsLocal;
        /// <summary>
        /// Concatenates day × 5 and month × 13 with no separator, e.g. on day 7 of month 3 it gives
        /// "35" + "39" = "3539"; the length varies, since day 1 gives "5" and day 20 gives "100".
        /// </summary>
        public static string GetToken()
        {
            int dayFactor = 5;
            int monthFactor = 13;
            int today = DateTime.Now.Day;
            today = dayFactor * today;
            string TodayKey = today.ToString();

            today = DateTime.Now.Month;
            today = monthFactor * today;
            TodayKey = TodayKey + today.ToString();

            return TodayKey;
        }

        /// <summary>
        /// Runs the statement through the service's GeneralTableRoad operation; the same steps in
        /// SqlToIwTable target GeneralTableIw.
        /// </summary>
        public static DataTable SqlToTable(string sql)
        {
            try

            {
                var encryptedSql = SSTCryptographer.Encrypt(sql, encryptpass);
                var bind = new BasicHttpBinding();

                // Message, buffer and pool limits are raised to 20,000,000 bytes so that large
                // result sets fit in one reply.
                bind.MaxReceivedMessageSize = 20000000;
                bind.MaxBufferSize = 20000000;
                bind.MaxBufferPoolSize = 20000000;
                bind.AllowCookies = true;
                var enp = new System.ServiceModel.EndpointAddress(new Uri(WebUrl));
                Service1SoapClient client = new Service1SoapClient(bind, enp);
                // 10 minutes 30 seconds for slow queries.
                client.Endpoint.Binding.SendTimeout = new TimeSpan(0, 10, 30);
                var json = client.GeneralTableRoad(Globals.GlobalUsername, Globals.GlobalPassword, "TeST", encryptedSql);
                client.Close();

                // The reply must be JSON that Json.NET can read as a DataTable, i.e. an array of
                // row objects.
                return JsonConvert.DeserializeObject<DataTable>(json);
            }
            catch (Exception ex)
            {
                // currentPage is null outside a page request, and MsgBox needs a page.
                MsgBox($@" Error in SqlToTable {ex.Message} ", currentPage, null);
                return null;
            }
        }


        public static DataTable SqlToIwTable(string sql)
        {
            try
            {
                var encryptedSql = SSTCryptographer.Encrypt(sql, encryptpass);
                var bind = new BasicHttpBinding();

                bind.MaxReceivedMessageSize = 20000000;
                bind.MaxBufferSize = 20000000;
                bind.MaxBufferPoolSize = 20000000;
                bind.AllowCookies = true;
                var enp = new System.ServiceModel.EndpointAddress(new Uri(WebUrl));
                Service1SoapClient client = new Service1SoapClient(bind, enp);
                client.Endpoint.Binding.SendTimeout = new TimeSpan(0, 10, 30);
                var json = client.GeneralTableIw(Globals.GlobalUsername, Globals.GlobalPassword, "TeST", encryptedSql);
                client.Close();
                return JsonConvert.DeserializeObject<DataTable>(json);
            }
            catch (Exception ex)
            {
                MsgBox($@" Error in SqlToTable {ex.Message} ", currentPage, null);
                return null;
            }
        }

        /// <summary>
        /// Accepts only text that parses as an Int32: "12" gives true, while "1.5", "" and
        /// "3000000000" give false.
        /// </summary>
        public static bool IsStringNumeric(string Testtext)
        {
            try
            {
                return int.TryParse(Testtext, out _);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Requires exactly 10 characters starting with "69"; the other characters are not checked.
        /// A null input throws inside the try and returns false.
        /// </summary>
        public static bool IsMobileOk(string MobileNumber)
        {
            try
            {
                if (MobileNumber.Length != 10)
                {
                    return false;
                }
                if (MobileNumber.Substring(0, 2) != "69")
                {
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Newlines become \n escapes and single quotes are removed so that the message stays
        /// inside the alert's quoted literal. The script text is both key and body, so the same
        /// message is registered once per type per page; pg must not be null.
        /// </summary>
        public static void MsgBox(string message, Page pg, object obj)
        {
            string s = "<SCRIPT language='javascript'>alert('" + message.Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("'", "") +
                       "'); </SCRIPT>";
            Type cstype = (obj ?? pg).GetType();
            ClientScriptManager cs = pg.ClientScript;
            cs.RegisterClientScriptBlock(cstype, s, s);
        }


        /// <summary>
        /// Key shared by SqlToTable and SqlToIwTable to encrypt every outgoing SQL text.
        /// </summary>
        public static string encryptpass = "<encryption-key>";
        public static string SqlFilter = "";
        public static bool IsStation = true;
        /// <summary>
        /// Default endpoint, replaced at login when the WebUrl app setting is non-empty.
        /// </summary>
        public static string WebUrl = "http://roadservice.example:8090/Service1.asmx";
        public static string IIsUserName = "";
        public static string IISPassword = "";
        public static int InitialCallsCount = 0;

        /// <summary>
        /// Read per request from HttpContext.Current's session, so it needs a live context; an
        /// absent value reads as "".
        /// </summary>
        public static string GlobalUsername { get => HttpContext.Current.Session["GlobalUsername"] as string ?? ""; set => HttpContext.Current.Session["GlobalUsername"] = value; }
        public static string GlobalPassword { get => HttpContext.Current.Session["GlobalPassword"] as string ?? ""; set => HttpContext.Current.Session["GlobalPassword"] = value; }
        /// <summary>
        /// Agent code to description map, replaced as a whole by FilterPage.FillAgents and shared
        /// by every session.
        /// </summary>
        public static Dictionary<string, string> agents = new Dictionary<string, string>();
    }
}
