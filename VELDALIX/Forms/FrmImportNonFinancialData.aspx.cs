/*
 * Copies chosen non-financial disclosure sections from one client and report type to another, for
 * both the session's financial year and the year before it. Page_Load checks the session and the
 * user's rights for importing data from another company. On the first request it fills the section
 * checklist and both client lists, preselects the session client as the target, and on every
 * request shows a checkbox tied to the session year. BtnProceed_Click checks the rights again,
 * joins the ticked section codes into a comma-separated list of prefixed table names, and runs an
 * import procedure twice, once per year. For 2010-2011 the page uses a different prefix, a
 * different procedure and different section codes than for other years.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;
using System.Collections;

public partial class Forms_FrmImportNonFinancialData : System.Web.UI.Page
{
    #region Object Diclaration
    clsfrmGroupPermissions Permission = new clsfrmGroupPermissions();

    clsDBOperation objDbOperation = new clsDBOperation();
    /// <summary>
    /// Shared by every procedure call on the page; each use clears it or overwrites single keys.
    /// </summary>
    Hashtable hstParameters = new Hashtable();
    /// <summary>
    /// Filled once per request by BindCheckList and used only as the checklist's data source.
    /// </summary>
    DataTable dt = new DataTable();
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();
    #endregion Object Diclaration

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else if (Session["ClientId"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Select Company first.');", true);
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
        }
        else
        {
            // A result of 0 sends the user to the no-rights message page; BtnProceed_Click repeats
            // this check and also rejects -1.
            int i = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Data Import from other Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
            if (i == 0)
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
                return;
            }
            else if (!IsPostBack)
            {
                // Runs only on the first request, so the user's ticks and list selections survive
                // the postback to BtnProceed_Click.
                BindCheckList();
                hstParameters.Clear();
                hstParameters.Add("uCompID", Session["CompID"].ToString());
                objDbOperation.FillDropDownList(CmbClientNameTo, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
                objDbOperation.FillDropDownList(CmbClientNameFrom, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
                // The session client must appear in the list returned by spGETCLIENT; otherwise
                // FindByValue returns null and setting Selected throws.
                CmbClientNameTo.Items.FindByValue(Session["ClientId"].ToString()).Selected = true;
            }
            // These checks run on every request and compare the exact stored string, so a year
            // matching none of them leaves every one of these checkboxes hidden.
            if (Session["FinYear"].ToString() == "2010-2011")
            {
                ChkWithPreYear.Visible = true;
            }
            else if (Session["FinYear"].ToString() == "2011-2012")
            {
                ChkWithCurrYear.Visible = true;
            }
            else if (Session["FinYear"].ToString() == "20122013")
            {
                ChkWithNewYear.Visible = true;
            }
            else if (Session["FinYear"].ToString() == "2013-2014")
            {
                chkWithLatestYear.Visible = true;
            }
            else if (Session["FinYear"].ToString() == "20142015")
            {
                
                CheckBoxNewFinYear.Visible = true;
            }
        }

    }

    /// <summary>
    /// Builds a Name/Value table of disclosure sections. 2010-2011 gets four sections with one set
    /// of codes, and every other year gets five sections with another set. The codes later become
    /// table-name suffixes in BtnProceed_Click. Because it adds columns to the page-level table, a
    /// second call in the same request would throw on the duplicate column names.
    /// </summary>
    private void BindCheckList()
    {
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Value", typeof(string));
        if (Session["FinYear"].ToString() == "2010-2011")
        {
            string[] strName = new string[] { "Auditors’ Report", "Directors’ Report", "Accounting Policies & Basis of Presentation", "Changes in Accounting Policies & Estimates" };
            string[] strValue = new string[] { "620000", "630000", "400100", "400200" };
            for (int i = 0; i < strName.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strName[i];
                dr["Value"] = strValue[i];
                dt.Rows.Add(dr);
            }
        }
        else
        {
            string[] strName1 = new string[] { "Auditors’ Report", "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]", "Directors’ Report", "Disclosure of accounting policies, changes in accounting policies and estimates", "Events occurring after balance sheet date" };
            string[] strValue1 = new string[] { "400200", "400201", "400400", "200800", "200900" };
            for (int i = 0; i < strName1.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strName1[i];
                dr["Value"] = strValue1[i];
                dt.Rows.Add(dr);
            }
        }

        // The lowercase field names still bind to the Name and Value columns, because the data
        // binder matches property names without regard to case.
        chkImportList.DataTextField = "name";
        chkImportList.DataValueField = "value";
        chkImportList.DataSource = dt;
        chkImportList.DataBind();
    }
    protected void BtnProceed_Click(object sender, EventArgs e)
    {
        int i = Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Data Import from other Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        // Rights are rechecked on the postback itself, so a user who lost rights after the page
        // loaded cannot run the import.
        if (i == -1 || i == 0)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
            return;
        }
        else if (Page.IsValid)
        {
            // The 2010-2011 year takes its own branch, using tblMCA table names and
            // spImportOneClientToAnother.
            if (Session["FinYear"].ToString() == "2010-2011")
            {
                string tableNames = "";
                for (int j = 0; j < chkImportList.Items.Count; j++)
                {
                    if (chkImportList.Items[j].Selected)
                    {
                        // Ticking codes 620000 and 400100 builds "tblMCA620000,tblMCA400100,"
                        // here; the trailing comma is removed when the parameter is added.
                        tableNames += "tblMCA" + chkImportList.Items[j].Value.ToString() + ",";
                    }
                }
                // An empty list means nothing was ticked; returning here also keeps the Substring
                // below from receiving a length of -1.
                if (tableNames == "")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Select at least one item.');", true);
                    return;
                }
                hstParameters.Clear();
                hstParameters.Add("FromClientId", CmbClientNameFrom.SelectedItem.Value);
                hstParameters.Add("FromConsolidated", ddlReportTypeFrom.SelectedItem.Value);
                hstParameters.Add("ToClientId", CmbClientNameTo.SelectedItem.Value);
                hstParameters.Add("ToConsolidated", ddlReportTypeTo.SelectedItem.Value);
                hstParameters.Add("CYear", Session["Finyear"].ToString());
                hstParameters.Add("InsertBy", Session["UserId"].ToString());
                hstParameters.Add("TableName", tableNames.Substring(0, tableNames.Length - 1));
                objDbOperation.ExecuteNonQuery("spImportOneClientToAnother", CommandType.StoredProcedure, hstParameters);

                // Both halves of the year string are reduced by one. For example, "2010-2011"
                // splits into 2010 and 2011 and gives "2009-2010", so the same sections are copied
                // for the year before.
                int nYear = Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1;
                string fromYear = nYear.ToString() + "-" + ((Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString())) - 1).ToString();
                hstParameters["CYear"] = fromYear;
                // Every other parameter is kept and only CYear is replaced, so the second call
                // copies the same tables between the same clients and report types.
                objDbOperation.ExecuteNonQuery("spImportOneClientToAnother", System.Data.CommandType.StoredProcedure, hstParameters);

                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Data Import Successfully');", true);

            }
            else
            {
                string tableNames = "";
                string PreYear = "";
                for (int j = 0; j < chkImportList.Items.Count; j++)
                {
                    if (chkImportList.Items[j].Selected)
                    {
                        // Other years use the tblSY prefix. Ticking codes 400200 and 200900 gives
                        // "tblSY400200,tblSY200900" once the trailing comma is trimmed.
                        tableNames += "tblSY" + chkImportList.Items[j].Value.ToString() + ",";
                    }
                }
                if (tableNames == "")
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Select at least one item.');", true);
                    return;
                }
                hstParameters.Clear();
                hstParameters.Add("FromClientId", CmbClientNameFrom.SelectedItem.Value);
                hstParameters.Add("FromConsolidated", ddlReportTypeFrom.SelectedItem.Value);
                hstParameters.Add("ToClientId", CmbClientNameTo.SelectedItem.Value);
                hstParameters.Add("ToConsolidated", ddlReportTypeTo.SelectedItem.Value);
                hstParameters.Add("CYear", Session["Finyear"].ToString());
                hstParameters.Add("InsertBy", Session["UserId"].ToString());
                hstParameters.Add("TableName", tableNames.Substring(0, tableNames.Length - 1));
                objDbOperation.ExecuteNonQuery("spSYImportNonFinancialData", CommandType.StoredProcedure, hstParameters);

                // The earlier year comes from clsGeneralInfo.getPreviousYear instead of the
                // split-and-subtract used in the 2010-2011 branch.
                PreYear = clsGenInfo.getPreviousYear(Session["Finyear"].ToString());
                hstParameters["CYear"] = PreYear;
                objDbOperation.ExecuteNonQuery("spSYImportNonFinancialData", System.Data.CommandType.StoredProcedure, hstParameters);

                // The alert is registered only after both procedure calls have returned.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Data Import Successfully');", true);
            }
        }
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/Home.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the page's own URL starts a fresh request, so IsPostBack is false and
        // every list is rebound, clearing the user's selections.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }


}
