/*
 * Page for a report of active policies counted and summed per cover type. On the first load it
 * reads the active agents into Globals.agents and shows their descriptions in the dropdown. Apply
 * builds an optional agent filter, runs the grouped query through Globals.SqlToIwTable and binds
 * the rows to the DataList. The agent code is found again from the chosen description, so the
 * dropdown and Globals.agents must stay in step.
 */
namespace CalneVio.MyPages
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using CalneVio;

    public class FilterPage : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected RadioButton Active;
        protected RadioButton ActivePerAgent;
        protected DropDownList AgentsDropDown;
        protected Label WorkingLabel;
        protected ImageButton Apply;
        protected DataList ListView;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs only on the first GET; postbacks rely on the dropdown items kept from that load and
        /// on Globals.agents.
        /// </summary>
        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            // Fill the dropdown list with data
            if (!IsPostBack)
            {
                FillAgents();
            }
        }

        /// <summary>
        /// Both scripts are registered in the same response, so the browser runs them one after the
        /// other once the page returns. CreateReport contains no await, so it completes before the
        /// await returns.
        /// </summary>
        protected async void Apply_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "showWorkingLabel", "showWorkingLabel();", true);
                await CreateReport();
                ScriptManager.RegisterStartupScript(this, GetType(), "hideWorkingLabel", "hideWorkingLabel();", true);
            }
            catch (Exception ex)
            {
                Globals.MsgBox("Error Apply_Click :" + ex.ToString(), this.Page, this);
            }
        }

        protected void Active_CheckedChanged(object sender, EventArgs e)
        {
            this.AgentsDropDown.Visible = this.ActivePerAgent.Checked;
        }
        /// <summary>
        /// A duplicate Code makes Dictionary.Add throw. A null table from SqlToIwTable throws on
        /// Rows. In both cases the alert is shown, while Globals.agents and the dropdown keep their
        /// previous contents.
        /// </summary>
        private void FillAgents()
        {
            try
            {
                var agents = new Dictionary<string, string>();
                string sql = "select Code,Description from dbo.Fagents where Inactive=0 order by Code";
                var dtbl = Globals.SqlToIwTable(sql);
                foreach (System.Data.DataRow row in dtbl.Rows)
                {
                    string Code = row["Code"].ToString();
                    string Description = row["Description"].ToString();
                    agents.Add(Code, Description);
                }
                Globals.agents = agents;
                AgentsDropDown.Items.Clear();
                foreach (var item in agents)
                {
                    // Only descriptions go into the list; GetCode maps the chosen text back to its
                    // code.
                    AgentsDropDown.Items.Add(item.Value);
                }
                dtbl = null;
            }

            catch (Exception ex)
            {
                Globals.MsgBox("Error FillAgents :" + ex.ToString(), this.Page, this);
            }
        }

        /// <summary>
        /// Returns "" when all agents are wanted or nothing is selected; otherwise it returns, for
        /// code 105, " and Fpolicy.Agent =105 ", which is spliced after the WHERE conditions. On
        /// failure it returns "error".
        /// </summary>
        private string CreateFilter()
        {
            try
            {
                string filter = "";
                if (ActivePerAgent.Checked)
                {
                    if (AgentsDropDown.Text != "")
                    {
                        filter = " and Fpolicy.Agent =" + GetCode(AgentsDropDown.Text) + " ";
                    }
                }
                return filter;
            }
            catch (Exception ex)
            {
                Globals.MsgBox("Error ReFillData :" + ex.ToString(), this.Page, this);
                return "error";
            }
        }
        /// <summary>
        /// Linear scan: if two agents share a description, the first one met wins. An unknown
        /// description throws ArgumentException, which CreateFilter catches.
        /// </summary>
        private string GetCode(string AgentDescription)
        {
            foreach (var item in Globals.agents)
            {
                if (item.Value == AgentDescription)
                {
                    return item.Key;
                }
            }
            throw new ArgumentException("Description not found in dictionary", nameof(AgentDescription));
        }
        /// <summary>
        /// The $$ raw string keeps single braces literal and substitutes only {{filter}}. Cover
        /// function values 1 to 3 map to labels and any other value gives a null CoverType. The
        /// empty grouping set adds a grand total row, also with a null CoverType. Rows count only
        /// when the object codes match, the category belongs to NEW or REN types, expiry is more
        /// than a day away and there is no cancel date.
        /// </summary>
        private async Task CreateReport()
        {
            try
            { 
                string filter = CreateFilter();
                string sql = $$"""
                SELECT 
                    CASE RoadDb.dbo.RoadIwCoversFunction(Fpocover.Cover)  
                        WHEN 1 THEN 'Damage' 
                        WHEN 2 THEN 'Accident' 
                        WHEN 3 THEN 'Rest'
                    END AS CoverType,  
                    COUNT(fpocover.Policy) AS PolicyCount,
                    SUM(fpocover.NetPremium) AS NetPremiumSum 
                FROM 
                    dbo.fpolicy
                    LEFT JOIN dbo.fpoobj ON fpolicy.PolicyCode = fpoobj.PolicyCode
                    LEFT JOIN dbo.fpocover ON fpolicy.PolicyCode = fpocover.Policy
                WHERE  
                    fpoobj.ObjInstCode = fpocover.Object  
                    AND category IN(SELECT code FROM dbo.FPOTYPE WHERE[Group] IN('NEW', 'REN'))
                    AND ExpDate > DATEADD(day, 1, GETDATE()) 
                    AND(CancelDate IS NULL OR CancelDate = '') 
                  {{filter}} 
                GROUP BY 
                    GROUPING SETS( 
                        (RoadDb.dbo.RoadIwCoversFunction(Fpocover.Cover)),  
                        ()
                    ); 
                """;
                // SqlToIwTable reads the session and page through HttpContext.Current, which is
                // empty on a pool thread, so the request's context is captured here and restored
                // inside the task. .Result blocks the request thread, and a failure arrives as an
                // AggregateException caught below.
                var context = HttpContext.Current;
                var tbl = Task.Run(() =>
                {
                    HttpContext.Current = context;
                    return Globals.SqlToIwTable(sql);
                }).Result;
                if (tbl != null)
                {
                    ListView.DataSource = tbl;
                    ListView.DataBind();
                    
                }
                else
                {
                    // A null table means SqlToIwTable has already shown its alert; the source is
                    // cleared without a DataBind.
                    ListView.DataSource = null;
                }
            }
            catch (Exception ex)
            {
                Globals.MsgBox("Error ReFillData :" + ex.ToString(), this.Page, this);
            }
        }

    }

}
