/*
 * Lets a user pick a source client, a target client, a report type for each and a set of checked
 * items, then runs an import stored procedure twice: once for the session's financial year and
 * once for the year before. Page_Load checks the session and the user's rights on every request.
 * On first load only, it fills both client lists and the checklist, and on every request it shows
 * one year checkbox chosen by the session's FinYear string. BtnProceed_Click turns the checked
 * item values into a comma-separated list of table names, using a prefix and procedure that depend
 * on whether the year is 2010-2011. The two report-type handlers rebuild the checklist for the
 * chosen pair of report types.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DataAccess_Net;
using System.Data.SqlClient;

public partial class Forms_FrmImportNonFinancialData1415 : System.Web.UI.Page
{

    /// <summary>
    /// Rights checker used by both Page_Load and BtnProceed_Click for the "Data Import from other
    /// Company" right.
    /// </summary>
    BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();

    /// <summary>
    /// Database helper for the import calls in BtnProceed_Click; Page_Load fills its dropdowns
    /// through a separate local instance.
    /// </summary>
    clsDBOperation ClsOperatioo = new clsDBOperation();
    /// <summary>
    /// Shared parameter table; each use clears it first, and BtnProceed_Click overwrites only CYear
    /// between its two calls, so every other parameter is sent unchanged both times.
    /// </summary>
    Hashtable hstParameters = new Hashtable();
    /// <summary>
    /// Checklist source; replaced with a new table each time the list is rebuilt.
    /// </summary>
    DataTable dt = new DataTable();
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();
    /// <summary>
    /// Runs the session, client and rights checks on every request, postbacks included, before any
    /// binding, so a lapsed session stops the page before Session values are read.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // Opens the default page in the parent frame; the return keeps the rest of Page_Load
            // from reading the missing session values.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (Session["ClientId"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Select Company first.');", true);
            Response.Redirect("~/forms/frmSelectClientMaster.aspx");
            return;
        }

        // The session's user id is passed as the group id argument of UserRights.
        int nGroupID = Convert.ToInt32(Session["UserID"].ToString());
        // The third argument is the negation of what GetRegURM returns for the registered product
        // and value held in session.
        int ret = Permission.UserRights(nGroupID, "Data Import from other Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        if (ret == 0)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
            return;
        }

        // Binding only on the first request lets view state keep the chosen clients and checked
        // items across postbacks.
        if (!IsPostBack)
        {
            BindCheckList();
            hstParameters.Clear();
            hstParameters.Add("uCompID", Session["CompID"].ToString());
            clsDBOperation ClsDBSolo = new clsDBOperation();
            ClsDBSolo.FillDropDownList(CmbClientNameTo, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
            ClsDBSolo.FillDropDownList(CmbClientNameFrom, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
            // Preselects the target as the session's client; FindByValue returns null when that id
            // is not among the listed clients, and this line then throws.
            CmbClientNameTo.Items.FindByValue(Session["ClientId"].ToString()).Selected = true;
        }

        // Exact string comparisons pick which single checkbox becomes visible, so a dashed and an
        // undashed form of the same year reach different branches.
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
        else if (Session["FinYear"].ToString() == "2015-2016")
        {
            CheckBoxNewFinYear.Text = "Current Year(2015-2016) With Previous Year";
            CheckBoxNewFinYear.Visible = true;
        }
        else
        {
            string Cyear;
            // Normalises either year format, e.g. "2016-2017" gives Substring(0,4) "2016" plus
            // Substring(5,4) "2017", and "20162017" gives "2016" plus Substring(4,4) "2017", both
            // yielding "2016-2017"; strings shorter than eight or nine characters make Substring
            // throw.
            Cyear = Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4)).ToString() + (Session["FinYear"].ToString().Contains("-") ? "-" + Convert.ToInt64(Session["FinYear"].ToString().Substring(5, 4)).ToString() : "-" + Convert.ToInt64(Session["FinYear"].ToString().Substring(4, 4)).ToString());
            CheckBoxNewFinYear.Text = "Current Year(" + Cyear + ") With Previous Year";
            CheckBoxNewFinYear.Visible = true;
        }
    }
    /// <summary>
    /// Builds a Name/Value table and binds it to the checklist; the values are later appended to a
    /// table-name prefix in BtnProceed_Click, so they must match that naming.
    /// </summary>
    private void BindCheckList()
    {
        dt = new DataTable();
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Value", typeof(string));
        if (Session["FinYear"].ToString() == "2010-2011")
        {
            // The text and value arrays pair by index; the loop runs to arrText.Length, so both
            // arrays must keep the same length and order.
            string[] arrText = { "Auditors’ Report", "Directors’ Report",  "Accounting Policies & Basis of Presentation","Changes in Accounting Policies & Estimates" };
            string[] arrValue = { "620000" ,"630000" , "400100" ,"400200" };
            for (int i = 0; i < arrText.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = arrText[i];
                dr["Value"] = arrValue[i].ToString();
                dt.Rows.Add(dr);
            }
        }
        else
        {

            // Items for every year except 2010-2011; this same five-item set is what the
            // report-type handlers bind when both report types are at index 1.
            string[] arrText = { "Auditors’ Report", "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]", "Directors’ Report", "Disclosure of accounting policies, changes in accounting policies and estimates", "Events occurring after balance sheet date" };
            string[] arrValue = { "400200", "400201", "400400", "200800", "200900" };
            for (int i = 0; i < arrText.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = arrText[i];
                dr["Value"] = arrValue[i].ToString();
                dt.Rows.Add(dr);
            }
        }
        // DataTable column lookup ignores case when there is no exact match, so "name" and "value"
        // resolve to the Name and Value columns.
        chkImportList.DataTextField = "name";
        chkImportList.DataValueField = "value";
        chkImportList.DataSource = dt;
        chkImportList.DataBind();
    }
    /// <summary>
    /// Checks rights again and then validation and selection; it builds the table list, sets the
    /// parameters once, runs the procedure for the current year and then again for the previous
    /// year.
    /// </summary>
    protected void BtnProceed_Click(object sender, EventArgs e)
    {
        int nGroupID = Convert.ToInt32(Session["UserID"].ToString());
        int ret = Permission.UserRights(nGroupID, "Data Import from other Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()));
        // Like Page_Load, a result of 0 denies access here, as does -1.
        if (ret == -1 || ret == 0)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
            return;
        }
        // Nothing is imported unless all page validators pass.
        if (this.Page.IsValid)
        {
            // SelectedIndex is -1 only when no box is ticked, which also keeps the later Substring
            // from getting a negative length.
            if (chkImportList.SelectedIndex == -1)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Select at least one item.');", true);
                return;
            }

            if (Session["FinYear"].ToString() == "2010-2011")
            {
                string strTableNames = "";
                for (int i = 0; i < chkImportList.Items.Count; i++)
                {
                    if (chkImportList.Items[i].Selected == true)
                    {
                        // E.g. ticking 620000 and 400100 builds "tblMCA620000,tblMCA400100,".
                        strTableNames = strTableNames + "tblMCA" + chkImportList.Items[i].Value.ToString() + ",";
                    }
                }

                hstParameters.Clear();
                hstParameters.Add("FromClientId", CmbClientNameFrom.SelectedItem.Value);
                hstParameters.Add("FromConsolidated", ddlReportTypeFrom.SelectedItem.Value);
                hstParameters.Add("ToClientId", CmbClientNameTo.SelectedItem.Value);
                hstParameters.Add("ToConsolidated", ddlReportTypeTo.SelectedItem.Value);
                hstParameters.Add("CYear", Session["Finyear"].ToString());
                hstParameters.Add("InsertBy", Session["UserId"].ToString());
                // This drops the trailing comma; with no box ticked the method has already returned.
                hstParameters.Add("TableName", strTableNames.Substring(0, strTableNames.Length - 1));



                // First run uses the session year as CYear.
                ClsOperatioo.ExecuteNonQuery("spImportOneClientToAnother1415", CommandType.StoredProcedure, hstParameters);
                // Subtracts one from each half, e.g. "2010-2011" splits into 2010 and 2011 and
                // gives "2009-2010"; this branch is reached only for "2010-2011", so the dash is
                // always present.
                string CurrentYear = (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1).ToString() + "-" +
                              (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1).ToString();
                hstParameters["CYear"] = CurrentYear;
                // Second run differs from the first only in CYear.
                ClsOperatioo.ExecuteNonQuery("spImportOneClientToAnother1415", CommandType.StoredProcedure, hstParameters);
                // The alert is registered only after both procedure calls have returned.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Data Import Successfully');", true);
            }
            else
            {
                string strTableNames = "";
                for (int i = 0; i < chkImportList.Items.Count; i++)
                {
                    if (chkImportList.Items[i].Selected == true)
                    {
                        // Same as the 2010-2011 branch but with the "tblsynew" prefix, e.g. 400200
                        // and 200800 give "tblsynew400200,tblsynew200800,".
                        strTableNames = strTableNames + "tblsynew" + chkImportList.Items[i].Value.ToString() + ",";
                    }
                }
                hstParameters.Clear();
                hstParameters.Add("FromClientId", CmbClientNameFrom.SelectedItem.Value);
                hstParameters.Add("FromConsolidated", ddlReportTypeFrom.SelectedItem.Value);
                hstParameters.Add("ToClientId", CmbClientNameTo.SelectedItem.Value);
                hstParameters.Add("ToConsolidated", ddlReportTypeTo.SelectedItem.Value);
                hstParameters.Add("CYear", Session["Finyear"].ToString());
                hstParameters.Add("InsertBy", Session["UserId"].ToString());
                // Trims the trailing comma; the earlier SelectedIndex check guarantees the string
                // is not empty.
                hstParameters.Add("TableName", strTableNames.Substring(0, strTableNames.Length - 1));
                ClsOperatioo.ExecuteNonQuery("spSYImportNonFinancialData1415", CommandType.StoredProcedure, hstParameters);
                // The previous year comes from clsGeneralInfo rather than the split arithmetic
                // used in the 2010-2011 branch.
                string PrevYear = clsGenInfo.getPreviousYear(Session["Finyear"].ToString());
                hstParameters["CYear"] = PrevYear;
                ClsOperatioo.ExecuteNonQuery("spSYImportNonFinancialData1415", CommandType.StoredProcedure, hstParameters);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Data Import Successfully');", true);
            }
        }
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        // Leaves the page without importing.
        Response.Redirect("~/Forms/Home.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // A fresh GET of the same URL makes IsPostBack false, so Page_Load rebinds the lists and
        // clears every selection.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    /// <summary>
    /// Rebinds the checklist from both report-type indexes; rebinding drops any checked items.
    /// Combinations that match neither branch, such as index 0, leave the previous list in place.
    /// </summary>
    protected void ddlReportTypeTo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // 2010-2011 keeps the list bound by BindCheckList, since its codes differ.
        if (Session["FinYear"].ToString() == "2010-2011")
        {
            return;
        }
        dt = new DataTable();
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Value", typeof(string));

        // Both dropdowns at index 1 give the full five-item list.
        if (ddlReportTypeTo.SelectedIndex == 1 && ddlReportTypeFrom.SelectedIndex == 1)
        {
            string[] arrText = { "Auditors’ Report", "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]", "Directors’ Report", "Disclosure of accounting policies, changes in accounting policies and estimates", "Events occurring after balance sheet date" };
            string[] arrValue = { "400200", "400201", "400400", "200800", "200900" };
            for (int i = 0; i < arrText.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = arrText[i];
                dr["Value"] = arrValue[i].ToString();
                dt.Rows.Add(dr);
            }
            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            chkImportList.DataBind();
        }
        else if ((ddlReportTypeTo.SelectedIndex == 2) || (ddlReportTypeFrom.SelectedIndex == 2))
        {
            string[] arrText = { "Auditors’ Report", "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]", "Disclosure of accounting policies, changes in accounting policies and estimates", "Events occurring after balance sheet date" };
            string[] arrValue = { "400200", "400201", "200800", "200900" };
            for (int i = 0; i < arrText.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = arrText[i];
                dr["Value"] = arrValue[i].ToString();
                dt.Rows.Add(dr);
            }
            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            chkImportList.DataBind();
        }
    }
    /// <summary>
    /// Mirrors ddlReportTypeTo_SelectedIndexChanged with the operands swapped, so the list depends
    /// only on the pair of indexes, not on which dropdown changed.
    /// </summary>
    protected void ddlReportTypeFrom_SelectedIndexChanged(object sender, EventArgs e)
    {
        // 2010-2011 keeps the list bound by BindCheckList, since its codes differ.
        if (Session["FinYear"].ToString() == "2010-2011")
        {
            return;
        }
        dt = new DataTable();
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Value", typeof(string));

        // Both dropdowns at index 1 give the full five-item list.
        if (ddlReportTypeFrom.SelectedIndex == 1 && ddlReportTypeTo.SelectedIndex == 1)
        {
            string[] arrText = { "Auditors’ Report", "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]", "Directors’ Report", "Disclosure of accounting policies, changes in accounting policies and estimates", "Events occurring after balance sheet date" };
            string[] arrValue = { "400200", "400201", "400400", "200800", "200900" };
            for (int i = 0; i < arrText.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = arrText[i];
                dr["Value"] = arrValue[i].ToString();
                dt.Rows.Add(dr);
            }
            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            chkImportList.DataBind();
        }
        else if ((ddlReportTypeFrom.SelectedIndex == 2) || (ddlReportTypeTo.SelectedIndex == 2))
        {
            string[] arrText = { "Auditors’ Report", "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]", "Disclosure of accounting policies, changes in accounting policies and estimates", "Events occurring after balance sheet date" };
            string[] arrValue = { "400200", "400201", "200800", "200900" };
            for (int i = 0; i < arrText.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = arrText[i];
                dr["Value"] = arrValue[i].ToString();
                dt.Rows.Add(dr);
            }
            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            chkImportList.DataBind();
        }
    }
}
