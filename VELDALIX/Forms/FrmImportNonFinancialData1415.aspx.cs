/*
 * Copies chosen non-financial report sections from one client to another, for the session's
 * financial year and for the year before it. Page_Load checks the session and the user's rights.
 * On first load it fills the section checklist and both client lists, and on every request it
 * shows one year-specific checkbox chosen by Session["FinYear"]. The two report-type handlers
 * rebuild the same checklist. BtnProceed_Click joins the checked values into one table-name list
 * and runs a stored procedure twice, once per year, through the shared Hashtable.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Collections;

public partial class Forms_FrmImportNonFinancialData1415 : System.Web.UI.Page
{
    #region Declaration :-
    
    /// <summary>
    /// Rights lookup used twice: once in Page_Load and again in BtnProceed_Click before anything is
    /// written.
    /// </summary>
    BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();
    clsDBOperation objDbOperation = new clsDBOperation();
    /// <summary>
    /// One parameter table shared by the page's database calls; each use clears it first, so no
    /// keys carry over from an earlier call.
    /// </summary>
    Hashtable hstParameters = new Hashtable();
    /// <summary>
    /// Rebuilt with Name and Value columns by every method that binds the checklist, so each
    /// binding starts from an empty table.
    /// </summary>
    DataTable dt = new DataTable();
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();

    #endregion

    #region Page_Load :-
    /// <summary>
    /// Checks run in a fixed order: company session, then selected client, then import rights. The
    /// lists are filled only after all three pass.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // With no company in session, a script sends the whole parent frame back to the start
        // page. Nothing else runs in this request.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            // An import needs a target client. Without one, the user goes to the client selection
            // page before any list is built.
            if (Session["ClientId"] == null)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Select Company first.');", true);
                Response.Redirect("~/forms/frmSelectClientMaster.aspx");
                return;
            }


            // The rights call returns a number; 0 sends the user to the no-rights message page.
            int intAllow = Convert.ToInt32(Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Data Import from other Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())));
            if (intAllow == 0)
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + "NoRights");
                return;
            }

            if (!IsPostBack)
            {
                // The checklist and client lists are built only on the first GET. On postbacks,
                // the checked items and selected clients come from view state.
                BindCheckList();

                hstParameters.Clear();
                // Both client lists are filled by the same procedure with the same company id, so
                // source and target offer the same clients.
                hstParameters.Add("uCompID", Session["CompID"].ToString());

                clsDBOperation objOperation = new clsDBOperation();
                objOperation.FillDropDownList(this.CmbClientNameTo, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
                objOperation.FillDropDownList(this.CmbClientNameFrom, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");

                // The target list starts on the session's current client; the source list keeps
                // its first entry.
                CmbClientNameTo.Items.FindByValue(Session["ClientId"].ToString()).Selected = true;
            }
            // Runs on every request, postbacks included. For each listed FinYear value, exactly
            // one checkbox is made visible; any other year falls to the last branch.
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
                // Same checkbox as the 20142015 branch, relabelled for 2015-2016.
                CheckBoxNewFinYear.Text = "Current Year(2015-2016) With Previous Year";
                CheckBoxNewFinYear.Visible = true;
            }
            else
            {
                // The first four characters are the start year. The end year is read after the
                // dash if there is one, otherwise right after the start year. "2016-2017" and
                // "20162017" both give "2016-2017".
                long nPresentYear = Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4));
                string sPresentYear=nPresentYear.ToString()+ (Session["FinYear"].ToString().Contains("-") ? "-" + Convert.ToInt64(Session["FinYear"].ToString().Substring(5, 4)).ToString() : "-" + Convert.ToInt64(Session["FinYear"].ToString().Substring(4, 4)).ToString());
                

                // For a FinYear of "2016-2017" the label reads "Current Year(2016-2017) With
                // Previous Year".
                CheckBoxNewFinYear.Text = "Current Year(" + sPresentYear + ") With Previous Year";
                CheckBoxNewFinYear.Visible = true;
            }
        }
    }
    #endregion

    #region Other Function
    /// <summary>
    /// Fills chkImportList with section names as text and numeric section codes as values. The
    /// codes later become table-name suffixes in BtnProceed_Click, so each code must match the
    /// table the import procedure expects.
    /// </summary>
    private void BindCheckList()
    {
        dt = new DataTable();
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Value", typeof(string));

        // 2010-2011 offers four sections with their own codes. Every other year offers the same
        // five sections that the report-type handlers use.
        if (Session["FinYear"].ToString() == "2010-2011")
        {
            string[] strItem = { "Auditors’ Report",
                                   "Directors’ Report",
                                  "Accounting Policies & Basis of Presentation",
                                    "Changes in Accounting Policies & Estimates"};
            string[] strValue = {"620000",
                                   "630000",
                                    "400100",
                                    "400200"
                                   };
            // The name and code arrays are paired by index, so both must keep the same length and
            // order.
            for (int i = 0; i < strItem.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strItem[i];
                dr["Value"] = strValue[i];
                dt.Rows.Add(dr);
            }

        }
        else
        {
            string[] strItem = { "Auditors’ Report",
                                   "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]",
                                   "Directors’ Report",
                                  "Disclosure of accounting policies, changes in accounting policies and estimates",
                                    "Events occurring after balance sheet date"};
            string[] strValue = {"400200",
                                   "400201",
                                   "400400",
                                    "200800",
                                    "200900"
                                   };
            for (int i = 0; i < strItem.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strItem[i];
                dr["Value"] = strValue[i];
                dt.Rows.Add(dr);
            }
        }

        chkImportList.DataTextField = "name";
        chkImportList.DataValueField = "value";
        chkImportList.DataSource = dt;
        chkImportList.DataBind();
    }

    #endregion

    #region Other Event :-
    /// <summary>
    /// Rights are checked again on the click itself, so the import is refused even if the page was
    /// loaded while rights were allowed.
    /// </summary>
    protected void BtnProceed_Click(object sender, EventArgs e)
    {

        int intAllow = Convert.ToInt32(Permission.UserRights(Convert.ToInt32(Session["UserID"].ToString()), "Data Import from other Company", !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())));

        // Like Page_Load, a result of 0 blocks the import here, as does a result of -1.
        if (intAllow == -1 || intAllow == 0)
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + "NoRights");
            return;
        }
        // Page validators must pass, and at least one section must be checked; otherwise no
        // procedure runs.
        if (this.Page.IsValid)
        {
            if (chkImportList.SelectedIndex == -1)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Select at least one item.');", true);
                return;
            }
            // 2010-2011 uses its own procedure and the "tblMCA" prefix. All later years use a
            // different procedure and the "tblsynew" prefix.
            if (Session["FinYear"].ToString() == "2010-2011")
            {
                string strTableName = "";


                for (int i = 0; i < chkImportList.Items.Count; i++)
                {
                    if (chkImportList.Items[i].Selected)
                    {
                        // For 2010-2011 the table names use the "tblMCA" prefix and are sent as
                        // one comma-separated list.
                        strTableName = strTableName + "tblMCA" + chkImportList.Items[i].Value.ToString() + ",";
                    }
                }
                hstParameters.Clear();
                // The source and target client ids and their report types come straight from the
                // four drop-downs, and the user id is recorded as InsertBy.
                hstParameters.Add("FromClientId", CmbClientNameFrom.SelectedItem.Value);
                hstParameters.Add("FromConsolidated", ddlReportTypeFrom.SelectedItem.Value);
                hstParameters.Add("ToClientId", CmbClientNameTo.SelectedItem.Value);
                hstParameters.Add("ToConsolidated", ddlReportTypeTo.SelectedItem.Value);
                hstParameters.Add("CYear", Session["Finyear"].ToString());
                hstParameters.Add("InsertBy", Session["UserId"].ToString());
                // Drops the trailing comma. Checking 620000 and 630000 sends
                // "tblMCA620000,tblMCA630000". At least one item is checked here, so the string is
                // never empty.
                hstParameters.Add("TableName", strTableName.Substring(0, strTableName.Length - 1));
                objDbOperation.ExecuteNonQuery("spImportOneClientToAnother1415", CommandType.StoredProcedure, hstParameters);

                //For Importing data to previous year also
                int nPreviousYear=Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString())-1;
                // For "2010-2011" both halves are decreased by one, giving "2009-2010". It relies
                // on the dashed format of this branch.
                string sPreviousYear=nPreviousYear.ToString()+"-"+(Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString())-1).ToString();
                // Only the year key is overwritten. The second call reuses the same clients,
                // report types, user and table list.
                hstParameters["CYear"]=sPreviousYear;
                objDbOperation.ExecuteNonQuery("spImportOneClientToAnother1415", CommandType.StoredProcedure, hstParameters);


                // The success alert appears after both calls return; an exception from either call
                // stops it.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Data Import Successfully');", true);
            }
            else
            {
                string strTableName = "";
                string strTableNameForPrv = "";


                for (int i = 0; i < chkImportList.Items.Count; i++)
                {
                    if (chkImportList.Items[i].Selected)
                    {
                        
                        // Section code 400200 becomes "tblsynew400200"; the entries are joined
                        // with commas in the same way as the 2010-2011 branch.
                        strTableName = strTableName + "tblsynew" + chkImportList.Items[i].Value.ToString() + ",";
                    }
                }
                hstParameters.Clear();
                hstParameters.Add("FromClientId", CmbClientNameFrom.SelectedItem.Value);
                hstParameters.Add("FromConsolidated", ddlReportTypeFrom.SelectedItem.Value);
                hstParameters.Add("ToClientId", CmbClientNameTo.SelectedItem.Value);
                hstParameters.Add("ToConsolidated", ddlReportTypeTo.SelectedItem.Value);
                hstParameters.Add("CYear", Session["Finyear"].ToString());
                hstParameters.Add("InsertBy", Session["UserId"].ToString());
                // Removes the final comma; safe because the empty selection already returned
                // above.
                hstParameters.Add("TableName", strTableName.Substring(0,strTableName.Length - 1));
               
                
                objDbOperation.ExecuteNonQuery("spSYImportNonFinancialData1415", CommandType.StoredProcedure, hstParameters);
                //For Importing data to previous year also
                strTableNameForPrv = clsGenInfo.getPreviousYear(Session["Finyear"].ToString());
                // The previous year's string comes from clsGeneralInfo.getPreviousYear; the second
                // call differs from the first only in this key.
                hstParameters["CYear"] = strTableNameForPrv;
                objDbOperation.ExecuteNonQuery("spSYImportNonFinancialData1415", CommandType.StoredProcedure, hstParameters);
                

                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Data Import Successfully');", true);
            }
        }
    }
    protected void BtnCancel_Click(object sender, EventArgs e)
    {
        // Cancel leaves the page without saving anything.
        Response.Redirect("~/Forms/Home.aspx");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloads the same URL as a fresh GET, so IsPostBack is false and both lists and the
        // checklist are rebuilt from scratch.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
    /// <summary>
    /// For years other than 2010-2011, rebuilds the checklist to suit both report types: when both
    /// are at index 1 the Directors' Report is offered; when either is at index 2 it is left out.
    /// </summary>
    protected void ddlReportTypeTo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The 2010-2011 checklist does not depend on report type, so it is left as it is.
        if (Session["FinYear"].ToString() == "2010-2011")
        {
            return;
        }
        // The table is rebuilt here but bound only in the two branches below. For any other index
        // pair, such as 0 and 1, the checklist keeps its current items and checks.
        dt = new DataTable();
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Value", typeof(string));

        // The both-at-index-1 test comes first. Index 2 on either side then gives the four-item
        // list without the Directors' Report.
        if (ddlReportTypeTo.SelectedIndex == 1 && ddlReportTypeFrom.SelectedIndex == 1)
        {
            string[] strItem = { "Auditors’ Report",
                                   "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]",
                                   "Directors’ Report",
                                  "Disclosure of accounting policies, changes in accounting policies and estimates",
                                    "Events occurring after balance sheet date"};
            string[] strValue = {"400200",
                                   "400201",
                                   "400400",
                                    "200800",
                                    "200900"
                                   };
            for (int i = 0; i < strItem.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strItem[i];
                dr["Value"] = strValue[i];
                dt.Rows.Add(dr);
            }

            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            // Rebinding replaces the items, so any checks made before the change are lost.
            chkImportList.DataBind();
        }
        else if (ddlReportTypeTo.SelectedIndex == 2 || ddlReportTypeFrom.SelectedIndex == 2)
        {
            // Same codes as the five-item list minus 400400.
            string[] strItem = { "Auditors’ Report",
                                   "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]",
                                  "Disclosure of accounting policies, changes in accounting policies and estimates",
                                    "Events occurring after balance sheet date"};
            string[] strValue = {"400200",
                                   "400201",
                                    "200800",
                                    "200900"
                                   };
            for (int i = 0; i < strItem.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strItem[i];
                dr["Value"] = strValue[i];
                dt.Rows.Add(dr);
            }

            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            chkImportList.DataBind();
        }
    }
    /// <summary>
    /// Mirrors ddlReportTypeTo_SelectedIndexChanged with the operands swapped. Either drop-down
    /// yields the same checklist for the same pair of indexes.
    /// </summary>
    protected void ddlReportTypeFrom_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Session["FinYear"].ToString() == "2010-2011")
        {
            return;
        }
        dt = new DataTable();
        dt.Columns.Add("Name", typeof(string));
        dt.Columns.Add("Value", typeof(string));

        // Checked before the index-2 test, so a 1/1 pair is the only one that keeps the Directors'
        // Report.
        if (ddlReportTypeFrom.SelectedIndex == 1 && ddlReportTypeTo.SelectedIndex == 1)
        {
            string[] strItem = { "Auditors’ Report",
                                   "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]",
                                   "Directors’ Report",
                                  "Disclosure of accounting policies, changes in accounting policies and estimates",
                                    "Events occurring after balance sheet date"};
            string[] strValue = {"400200",
                                   "400201",
                                   "400400",
                                    "200800",
                                    "200900"
                                   };
            for (int i = 0; i < strItem.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strItem[i];
                dr["Value"] = strValue[i];
                dt.Rows.Add(dr);
            }

            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            chkImportList.DataBind();
        }
        else if (ddlReportTypeFrom.SelectedIndex == 2 || ddlReportTypeTo.SelectedIndex == 2)
        {
            string[] strItem = { "Auditors’ Report",
                                   "Disclosure of auditor's qualification(s), reservation(s) or adverse remark(s) in auditors' report [Abstract]",
                                  "Disclosure of accounting policies, changes in accounting policies and estimates",
                                    "Events occurring after balance sheet date"};
            string[] strValue = {"400200",
                                   "400201",
                                    "200800",
                                    "200900"
                                   };
            for (int i = 0; i < strItem.Length; i++)
            {
                DataRow dr = dt.NewRow();
                dr["Name"] = strItem[i];
                dr["Value"] = strValue[i];
                dt.Rows.Add(dr);
            }

            chkImportList.DataTextField = "name";
            chkImportList.DataValueField = "value";
            chkImportList.DataSource = dt;
            chkImportList.DataBind();
        }
    }
    #endregion
}
