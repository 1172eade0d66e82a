// The class Forms_640000_DetailsofDirectorsSigningBalanceSheet as 026_part/src/App_Web_q93pitwc.0.cs (the compiled code-behind
// classes of several pages, left out of the build) holds it, without its ApplicationInstance property on the global_asax class
// that is not built.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Edits one row of tblMCA640000_DetailsofDirectorsSigningBalanceSheet, linking a director from
/// tblDirectorMaster to the date that director signed the balance sheet. Each request needs
/// Session["CompID"]. The first load fills the director list for the session's financial year,
/// client and company, and a RecordId query value switches to edit mode through FillForm.
/// btnSave_Click rejects future dates, then Save updates or inserts depending on RecordId. Save,
/// delete and cancel all return to frmexbace.aspx with frmId 640000, and picking a director refills
/// the name and designation boxes.
/// </summary>
public class Forms_640000_DetailsofDirectorsSigningBalanceSheet : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    /// <summary>
    /// Signing dates are parsed with this culture, which reads day first, so 05.04.2015 means 5
    /// April 2015.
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
    /// <summary>
    /// Casts the request's profile to DefaultProfile; the cast throws if the configured profile is
    /// another type.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /*Page Load*/
    protected void Page_Load(object sender, EventArgs e)
    {

        // Without a company id the script reloads default.aspx in the parent frame, and
        // Response.End stops the rest of the page.
        if (Session["CompID"] == null)
        { Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>"); Response.End(); return; }

        if (!IsPostBack)
        {
            // Session text is passed through SqlLiteral before being joined into the query, and
            // the company id is parsed as a Guid, which throws if malformed; each item shows the
            // DIN and the bracketed full name, with nId as its value.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector,"SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + SqlLiteral(Session["FinYear"].ToString()) + "' AND  nClientId ='" + SqlLiteral(Session["ClientId"].ToString()) + "' and uCompId='"+new Guid(Session["CompId"].ToString())+"'", "DIN", "nId");
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }
            // The date user control exposes its text box only through its Controls collection, so
            // each direct child whose exact type is TextBox gets the tooltip.
            UserControl ucSigningDate = (UserControl)pan.FindControl("DateOfSigningOfBalanceSheetByDirector");
            foreach (Control ctrl in ucSigningDate.Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                {
                    ((TextBox)ctrl).ToolTip = "Should be less than or equal to system date.Should be greater than or equal to DateOfBoardMeetingWhenFinalAccountsWereApproved";
                }
            }
        }
    }

    /// <summary>
    /// Doubles each single quote, so O'Neil becomes O''Neil and stays inside its quoted SQL
    /// literal.
    /// </summary>
    private static string SqlLiteral(string value)
    {
        return value.Replace("'", "''");
    }

    /*Fill Form*/
    void FillForm()
    {
        // RecordId must be all digits, e.g. 42 but not 42a or empty, before the form is filled;
        // anything else goes to the NoRights message page.
        Regex r = new Regex("^\\d+$");
        if (r.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            // GetDirector640000 is called without the RecordId, and each returned row overwrites
            // the fields in turn, so the last row's values are the ones left on the form.
            IEnumerable<FillDirector> directors = BLLDirector.GetDirector640000();
            foreach (FillDirector director in directors)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = director.nMasterId.ToString();
                DbLayer.tblDirectorMaster directorMaster = BLLDirector.SelectMaster(director.nMasterId);
                FirstNameOfDirector.Text = directorMaster.DirectorFirstName;
                MiddleNameOfDirector.Text = directorMaster.DirectorMiddleName;
                LastNameOfDirector.Text = directorMaster.DirectorLastName;
                DesignationOfDirector.Text = directorMaster.Designation;
                // A stored date of 1 January 1900 counts as no date and leaves the box empty; any
                // other date is shown as dd/MMM/yyyy.
                DateOfSigningOfBalanceSheetByDirector.Text = (Convert.ToDateTime(director.DateOfSigningBoardReport).ToString("dd/MMM/yyyy") == "01/Jan/1900") ? "" : Convert.ToDateTime(director.DateOfSigningBoardReport).ToString("dd/MMM/yyyy");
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
        // An empty box is stored as null; otherwise the text is parsed with the culture in Cul.
        object signingDate = (DateOfSigningOfBalanceSheetByDirector.Text == "") ? (object)null : Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul);
        if (Request.QueryString["RecordId"] != null)
        {
            // ExecuteCommand turns {0}..{4} into command parameters, and the WHERE clause limits
            // the update to the session's company and client.
            strSQL = "UPDATE tblMCA640000_DetailsofDirectorsSigningBalanceSheet SET nMasterId={0},DateOfSigningOfBalanceSheetByDirector ={1} WHERE nId={2} AND uCompId={3} AND nClientId={4}";
            DCDC.ExecuteCommand(strSQL, DirectorIdentificationNumberOfDirector.SelectedValue, signingDate, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // No column list is given, so the arguments follow the table's column order: company,
            // client, year, consolidated flag, user, GetDate() time, director id, signing date.
            strSQL = "INSERT INTO tblMCA640000_DetailsofDirectorsSigningBalanceSheet VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6})";
            DCDC.ExecuteCommand(strSQL, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, signingDate);
        }
    }

    /*Save Button Click*/
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Only a non-empty date is checked, and a parsed date has a midnight time, so today's date
        // passes while tomorrow's is rejected.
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
        // The delete is limited to the session's company and client, just as the update is.
        string StrDelete = "Delete from tblMCA640000_DetailsofDirectorsSigningBalanceSheet where nId={0} AND uCompId={1} AND nClientId={2}";
        DCDC.ExecuteCommand(StrDelete, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        Response.Redirect("frmexbace.aspx?frmId=640000");
    }

    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected value is the director's nId from the list; when no director is found all
        // four boxes are cleared.
        DbLayer.tblDirectorMaster directorMaster = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (directorMaster != null)
        {
            FirstNameOfDirector.Text = directorMaster.DirectorFirstName;
            MiddleNameOfDirector.Text = directorMaster.DirectorMiddleName;
            LastNameOfDirector.Text = directorMaster.DirectorLastName;
            DesignationOfDirector.Text = directorMaster.Designation;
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
        // Reloading the same URL with its query string discards unsaved input; true ends the
        // current response.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
