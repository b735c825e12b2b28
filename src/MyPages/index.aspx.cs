/*
 * Login page. The first GET fills the fields from cookies, reads IsLocal and WebUrl from the app
 * settings, gives its DBO to Globals.conn and, when local, sets the connection settings. On Login
 * it rejects empty or placeholder input, stores the credentials in cookies and the session, and
 * asks the ParamsUserRights procedure through Globals.SqlToTable. Any returned row counts as
 * success and redirects to FilterPage.aspx.
 */
namespace CalneVio.MyPages
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class index : System.Web.UI.Page
    {
        protected HtmlForm loginForm;
        protected TextBox UserName;
        protected TextBox Password;
        protected Button Login;

        #region Fields

        private bool BaseModuleDateValid = true;
        private DBO conn = new DBO();
        private string appName = "RoadStation.exe";
        private string Apptitle = "Station Management System Console Ver:25/12/2023 ";
        private string appPath = AppDomain.CurrentDomain.BaseDirectory;
        #endregion
        /// <summary>
        ///  Page_Load event.
        /// </summary>
        /// <param name="sender"> object sender.</param>
        /// <param name="e">EventArgs e.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    return;
                }

                // Order matters: Initialize sets Globals.IsLocal, and Globals.conn must be
                // assigned before CreateSqlConnection reads the flag and writes to the connection.
                Initialize();
                Globals.conn =this.conn;
                CreateSqlConnection();


            }
            catch (Exception ex)
            {
                Globals.MsgBox("Error Page_Load :" + ex.ToString(), this.Page, this);
            }
        }

        protected void Login_Click(object sender, EventArgs e)
        {
            try
            {
                // The texts "UserName" and "Password" are treated like empty input.
                if (UserName.Text == "UserName" || UserName.Text == "" || Password.Text == "Password" || Password.Text == "")
                {
                    Globals.MsgBox("Error UserName/Password", this.Page, this);
                    return;
                }
                // No Expires is set, so these are session cookies; Initialize reads them back to
                // fill the fields on a later first load.
                HttpCookie usercookie = new HttpCookie("Username");
                usercookie.Value = UserName.Text;
                Response.Cookies.Add(usercookie);
                HttpCookie passwordcookie = new HttpCookie("Password");
                passwordcookie.Value = Password.Text;
                passwordcookie.HttpOnly = true;
                Response.Cookies.Add(passwordcookie);
                // Must happen before InitUserRightsRead, which reads the credentials from the
                // session, as SqlToTable does.
                Globals.GlobalPassword = this.Password.Text;
                Globals.GlobalUsername = this.UserName.Text;
                if (InitUserRightsRead())

                {
                    Response.Redirect("FilterPage.aspx");
                }
                else
                {
                    Globals.MsgBox("Error UserName/Password", this.Page, this);
                }

            }
            catch (Exception ex)
            {
                Globals.MsgBox("Error Login_Clicked :" + ex.ToString(), this.Page, this);
            }
        }

        private void Initialize()
        {
            try
            {
                if (Request.Cookies["Username"] != null)
                {
                    UserName.Text = Request.Cookies["Username"].Value;
                }

                if (Request.Cookies["Password"] != null)
                {
                    Password.Text = Request.Cookies["Password"].Value;
                }
                // A missing setting converts to false; text other than true or false throws
                // FormatException, which is caught before WebUrl is read.
                Globals.IsLocal = Convert.ToBoolean(ConfigurationManager.AppSettings["IsLocal"]);
                var url = ConfigurationManager.AppSettings["WebUrl"];
                Globals.WebUrl = string.IsNullOrEmpty(url) ? Globals.WebUrl : url;

            }
            catch (Exception ex)
            {
                Globals.MsgBox("Initialize :" + ex.ToString(), this.Page, this);
            }
        }
        private void CreateSqlConnection()
        {
            try
            {
                // Only in local mode; otherwise Globals.conn keeps its defaults.
                if (!Globals.IsLocal)
                {
                    return;
                }
                Globals.conn.DBpath = ConfigurationManager.AppSettings["LoginPathText"];
                Globals.conn.DataBaseName = ConfigurationManager.AppSettings["LoginDatabaseText"];
                Globals.conn.UserName = "MainRoadUser";
                Globals.conn.PassWord = "<db-password>";
            }
            catch (Exception ex)
            {
                Globals.MsgBox("Error CreateSqlConnection :" + ex.ToString(), this.Page, this);
            }
        }
        /// <summary>
        /// Returns true only when the procedure returns at least one row; the row contents are not
        /// read.
        /// </summary>
        private bool InitUserRightsRead()
        {
            try
            {

                DataTable tbl = null;
                string sql = """exec dbo.ParamsUserRights @Action=N'get',@UserName='crmusr',@Password=N'paswrd'""";
                // Replaces the placeholders inside the N'...' literals, doubling single quotes so
                // that a name such as O'Neil becomes O''Neil and stays within its literal.
                sql = sql.Replace("crmusr", Globals.GlobalUsername.Replace("'", "''"));
                sql = sql.Replace("paswrd", Globals.GlobalPassword.Replace("'", "''"));
                tbl = Globals.SqlToTable(sql);
                // A null table (the call failed and has already alerted) and an empty one both
                // mean failure.
                if (tbl == null || tbl.Rows.Count == 0)
                {
                    Globals.MsgBox("Error UserName/Password Or Connection Error", this.Page, this);
                    return false;
                }

                tbl = null;
                return true;

            }
            catch (Exception ex)
            {
                Globals.MsgBox("Error InitUserRightsRead : " + ex.ToString(), this.Page, this);
                return false;
            }
        }

    }
}
