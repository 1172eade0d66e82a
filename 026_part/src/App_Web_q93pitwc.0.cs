/*
 * Two Web Forms pages that rely on session values set by earlier pages (CompID, ClientId, FinYear,
 * UserId, IsConsolidated) and check them on each load before doing anything else. The first lists
 * other companies returned by the stored procedure spCAPyearImport1415 and, on import, calls that
 * same procedure once for each checked row to copy the current client's settings to that company.
 * The second edits one row of tblMCA640000_DetailsofDirectorsSigningBalanceSheet: it fills a
 * director list, loads existing values when RecordId is in the query string, and then inserts,
 * updates or deletes. Every finishing action redirects to frmexbace.aspx?frmId=640000.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI.WebControls.Expressions;
using System.Data.Linq;

public class Forms_frmCAImportpYearInterClient1415 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Label lblCompany;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
    protected global::System.Web.UI.UpdatePanel d;
    protected global::System.Web.UI.WebControls.Button btnImport;
    protected global::System.Web.UI.HtmlControls.HtmlTable tbUpper;
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /*Fields*/
    BLLCustomUserMaster BLLCustom = new BLLCustomUserMaster();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsExcelImport clsExcel = new clsExcelImport();

    /*Page Load*/
    protected void Page_Load(object sender, EventArgs e)
    {
        // If any of these keys is missing, a script reopens default.aspx in the parent frame.
        // Response.Write does not end the request, so the return is what stops the rest of the
        // load.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        { Response.Redirect("frmSelectClientMaster.aspx"); return; }

        // The grid is bound only on the first request. On postbacks its rows come back from view
        // state, so the checkbox values reach btnImport_Click.
        if (!IsPostBack)
        {
            Hashtable hsdtIn = new Hashtable();
            clsDBOperation objDbOpr = new clsDBOperation();

            hsdtIn.Clear();
            hsdtIn.Add("Action", "FillOtherCompanyList");
            hsdtIn.Add("nClientID", Session["ClientId"].ToString());
            hsdtIn.Add("uCompID", Session["CompID"].ToString());

            // The procedure is expected to return two tables: Tables[0] feeds the grid and
            // Tables[1] holds the company name. Tables[1] is indexed without a count check, so any
            // non-null result must contain both tables.
            DataSet ds = objDbOpr.GetDataSet("spCAPyearImport1415", CommandType.StoredProcedure, hsdtIn);

            if (ds != null)
            {
                if (ds.Tables[1].Rows.Count > 0)
                {
                    lblCompany.Text = ds.Tables[1].Rows[0]["sCompanyName"].ToString();
                }

                grdeGalvevia.DataSource = ds.Tables[0];
                grdeGalvevia.DataBind();
            }
        }
    }

    /*Import Button Click*/
    protected void btnImport_Click(object sender, EventArgs e)
    {
        clsDBOperation objDbOpr = new clsDBOperation();
        Hashtable hsdtIn = new Hashtable();
        bool allApplied = true;

        // GridView.Rows holds only the data rows rendered on the current page.
        for (int i = 0; i < grdeGalvevia.Rows.Count; ++i)
        {
            // Each row template must contain a chkOne checkbox and an hfnID hidden field.
            // FindControl returns null when one is missing, and reading Checked or Value on null
            // throws.
            if (((CheckBox)grdeGalvevia.Rows[i].FindControl("chkOne")).Checked)
            {
                string nDestClientId = ((HiddenField)grdeGalvevia.Rows[i].FindControl("hfnID")).Value;
                // A checked row with a blank id is skipped without affecting allApplied.
                if (!String.IsNullOrEmpty(nDestClientId))
                {
                    // Each company is applied in its own try, so one failure sets the flag and the
                    // loop moves on. Companies already processed keep their changes. For example,
                    // with three checked rows where the second throws, the first and third are
                    // applied and the failure alert is shown.
                    try
                    {
                        // The same Hashtable is reused for every row. Add throws on a duplicate
                        // key, so Clear must run first.
                        hsdtIn.Clear();
                        hsdtIn.Add("Action", "ApplySettingOtherCompany");
                        hsdtIn.Add("uCompId", Session["CompID"].ToString());
                        hsdtIn.Add("nClientID", Session["ClientId"].ToString());
                        hsdtIn.Add("DesNClientID", nDestClientId);
                        hsdtIn.Add("InsertBy", Session["UserID"].ToString());
                        objDbOpr.ExecuteNonQuery("spCAPyearImport1415", CommandType.StoredProcedure, hsdtIn);
                    }
                    catch { allApplied = false; }
                }
            }
        }

        if (!allApplied)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) could not be applied to one or more selected companies !');", true);
            return;
        }
        // This also runs when no row is checked, because allApplied starts true.
        ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Current Setting(s) Apply to all selected companies successfully !');", true);
    }
}

public class Forms_640000_DetailsofDirectorsSigningBalanceSheet : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    /// <summary>
    /// Cul parses the typed signing date in both btnSave_Click and Save, so the check and the
    /// stored value read the text the same way.
    /// </summary>
    System.Globalization.CultureInfo Cul = new System.Globalization.CultureInfo("ru-RU");
    protected global::System.Web.UI.WebControls.ImageButton imgPrint;
    protected global::System.Web.UI.WebControls.DropDownList ddl;
    protected global::System.Web.UI.WebControls.LinkButton lnk;
    protected global::System.Web.UI.HtmlControls.HtmlTable tbl;
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected global::System.Web.UI.WebControls.TextBox FirstNameOfDirector;
    protected global::System.Web.UI.WebControls.TextBox MiddleNameOfDirector;
    protected global::System.Web.UI.WebControls.TextBox LastNameOfDirector;
    protected global::System.Web.UI.WebControls.TextBox DesignationOfDirector;
    protected global::Controls_txtDateReq DateOfSigningOfBalanceSheetByDirector;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.WebControls.Panel pan;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /*Page Load*/
    protected void Page_Load(object sender, EventArgs e)
    {

        // Only CompID is checked here, but FinYear and ClientId are read with ToString below, so
        // they must already be in session.
        if (Session["CompID"] == null)
        { Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>"); return; }

        if (!IsPostBack)
        {
            // Each item shows the DIN followed by the bracketed full name, and its value is nId.
            // For DIN 123, first name A, no middle name and last name B, ISNULL yields an empty
            // middle name and the text becomes "123 [A  B]". The session strings pass through
            // SqlLiteral, and CompId goes through the Guid constructor, which throws if it is not
            // a GUID.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector,"SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + SqlLiteral(Session["FinYear"].ToString()) + "' AND  nClientId ='" + SqlLiteral(Session["ClientId"].ToString()) + "' and uCompId='"+new Guid(Session["CompId"].ToString())+"'", "DIN", "nId");
            // A RecordId switches the page to edit mode: Save then runs UPDATE and the Delete
            // button is shown.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }
            // Sets the tooltip on each TextBox directly inside the date user control.
            UserControl txt1 = (UserControl)pan.FindControl("DateOfSigningOfBalanceSheetByDirector");
            foreach (Control WC in txt1.Controls)
            {
                if (WC.GetType() == typeof(TextBox))
                {
                    ((TextBox)WC).ToolTip = "Should be less than or equal to system date.Should be greater than or equal to DateOfBoardMeetingWhenFinalAccountsWereApproved";
                }
            }
        }
    }

    /// <summary>
    /// Doubles single quotes so the value stays inside the quoted SQL literal, for example O'Neil
    /// becomes O''Neil.
    /// </summary>
    private static string SqlLiteral(string value)
    {
        return value.Replace("'", "''");
    }

    /*Fill Form*/
    void FillForm()
    {
        // RecordId must be one or more digits. Anything else, including an empty string, goes to
        // the NoRights message page.
        Regex r = new Regex("^\\d+$");
        if (r.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            // Every record returned overwrites the same controls, so the form ends up with the
            // last item's values.
            IEnumerable<FillDirector> Fill = BLLDirector.GetDirector640000();
            foreach (FillDirector IN in Fill)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = IN.nMasterId.ToString();
                DbLayer.tblDirectorMaster DN = BLLDirector.SelectMaster(IN.nMasterId);
                FirstNameOfDirector.Text = DN.DirectorFirstName;
                MiddleNameOfDirector.Text = DN.DirectorMiddleName;
                LastNameOfDirector.Text = DN.DirectorLastName;
                DesignationOfDirector.Text = DN.Designation;
                // A 1 January 1900 date is treated as "no date" and shown as an empty box.
                DateOfSigningOfBalanceSheetByDirector.Text = (Convert.ToDateTime(IN.DateOfSigningBoardReport).ToString("dd/MMM/yyyy") == "01/Jan/1900") ? "" : Convert.ToDateTime(IN.DateOfSigningBoardReport).ToString("dd/MMM/yyyy");
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }

    /*Save*/
    void Save()
    {
        string strSQL = "";
        // Empty text becomes null, so no date is parsed. Non-empty text that Cul cannot parse
        // throws FormatException.
        object signingDate = (DateOfSigningOfBalanceSheetByDirector.Text == "") ? (object)null : Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul);
        if (Request.QueryString["RecordId"] != null)
        {
            // ExecuteCommand turns the {n} placeholders into command parameters. The WHERE clause
            // limits the update to the current company and client.
            strSQL = "UPDATE tblMCA640000_DetailsofDirectorsSigningBalanceSheet SET nMasterId={0},DateOfSigningOfBalanceSheetByDirector ={1} WHERE nId={2} AND uCompId={3} AND nClientId={4}";
            DCDC.ExecuteCommand(strSQL, DirectorIdentificationNumberOfDirector.SelectedValue, signingDate, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // No column list is given, so the table's column order must match this value order:
            // company, client, year, consolidated flag, user, GetDate(), director id, signing
            // date.
            strSQL = "INSERT INTO tblMCA640000_DetailsofDirectorsSigningBalanceSheet VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6})";
            DCDC.ExecuteCommand(strSQL, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, signingDate);
        }
    }

    /*Save Button Click*/
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Only a future date is rejected. The alert is shown and Save is not called, so nothing is
        // written.
        if (DateOfSigningOfBalanceSheetByDirector.Text != "" && Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul) > DateTime.Now)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
            return;
        }
        Save();
        Response.Redirect("frmexbace.aspx?frmId=640000");
    }

    /*Cancel*/
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmexbace.aspx?frmId=640000");
    }

    /* Delete Button Click */
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The delete is scoped by company and client as well as by record id.
        string StrDelete = "Delete from tblMCA640000_DetailsofDirectorsSigningBalanceSheet where nId={0} AND uCompId={1} AND nClientId={2}";
        DCDC.ExecuteCommand(StrDelete, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        Response.Redirect("frmexbace.aspx?frmId=640000");
    }

    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected value is the director nId from the list. If no director is found, the name
        // and designation boxes are cleared instead of keeping the previous choice.
        DbLayer.tblDirectorMaster Cnt = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (Cnt != null)
        {
            FirstNameOfDirector.Text = Cnt.DirectorFirstName;
            MiddleNameOfDirector.Text = Cnt.DirectorMiddleName;
            LastNameOfDirector.Text = Cnt.DirectorLastName;
            DesignationOfDirector.Text = Cnt.Designation;
        }
        else
        {
            FirstNameOfDirector.Text = "";
            MiddleNameOfDirector.Text = "";
            LastNameOfDirector.Text = "";
            DesignationOfDirector.Text = "";
        }
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Requesting the same URL again as a GET drops the posted values. RecordId stays in the
        // query string, so in edit mode the form reloads from the database.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
