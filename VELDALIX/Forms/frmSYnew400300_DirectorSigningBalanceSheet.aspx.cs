/*
 * A code-behind page for adding, editing and deleting a single record that links a director to the
 * date they signed the balance sheet. On first load it fills the director list from the director
 * master for the session's year, client and company. When a RecordId is in the query string, it
 * loads the existing record into the form. Save, delete and the name lookup all read the same
 * session keys. Writes are allowed only when the permission check returns 1. After any action the
 * page sends the user back to the parent list page named by PfrmId.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DbLayer;
using BLayer;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
public partial class Forms_frmSYnew400300_DirectorSigningBalanceSheet : System.Web.UI.Page 
{
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    /// <summary>
    /// Both Save and btnSave_Click parse the typed signing date with this culture, so the text is
    /// read day-first rather than in the server's default format.
    /// </summary>
    CultureInfo Cul = new CultureInfo("ru-RU");
    clsSYeGalveVia clsSY = new clsSYeGalveVia();
    /// <summary>
    /// Set only while the first request is handled, and the value lasts just for this page
    /// instance.
    /// </summary>
    string searchTagId = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no company in session, a script sends the parent frame to the login page, and the
        // early return keeps the later session reads from running.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (!IsPostBack)
        {
            // Each list item shows the DIN followed by the director's name in brackets, and its
            // value is the master row's nId, which Save writes as nMasterId.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString() + "' AND  nClientId ='" + Session["ClientId"].ToString() + "' and uCompId='" + new Guid(Session["CompId"].ToString()) + "'", "DIN", "nId");
            // A RecordId in the query string means edit mode, so the saved values are loaded and
            // the button texts are switched.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }


            // The date field is a user control, so the tooltip is set on each TextBox inside it
            // rather than on the control itself.
            UserControl c = (UserControl)pan.FindControl("DateOfSigningOfBalanceSheetByDirector");
            foreach (Control f in c.Controls)
            {
                if (f.GetType() == typeof(TextBox))
                    ((TextBox)f).ToolTip = "Should be less than or equal to system date.Should be greater than or equal to DateOfBoardMeetingWhenFinalAccountsWereApproved";
            }
            // The back link returns to the parent list page, using the PfrmId that was passed in.
            lnk.PostBackUrl = "frmSYexbaceNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();

            if (Request.QueryString["TagId"] != null)
            {
                if (Request.QueryString["TagId"].ToString() != "")
                {
                    searchTagId = Request.QueryString["TagId"].ToString();
                    setLabelColor(searchTagId);
                }
           }
            else
                searchTagId = "";
        }
    }

   
    private void setLabelColor(string searchTagId)
    {
        // Each known tag id bolds exactly one label by wrapping its text in b tags, and any other
        // id leaves every label unchanged.
        if (searchTagId == "2522")
            ltDIN.Text = "<b>" + ltDIN.Text + "</b>";
        else if (searchTagId == "2538")
            ltDateOfSigning.Text = "<b>" + ltDateOfSigning.Text + "</b>";
        else if (searchTagId == "3431")
            ltFirstName.Text = "<b>" + ltFirstName.Text + "</b>";
        else if (searchTagId == "3432")
            ltMiddleName.Text = "<b>" + ltMiddleName.Text + "</b>";
        else if (searchTagId == "3433")
            ltLastName.Text = "<b>" + ltLastName.Text + "</b>";
        else if (searchTagId == "3434")
            ltDesign.Text = "<b>" + ltDesign.Text + "</b>";
    }

    private void FillForm()
    {
        Regex r = new Regex(@"^\d+$");
        // A RecordId that is not all digits sends the user to the no-rights message page, and no
        // data is loaded.
        if (r.IsMatch(System.Web.HttpContext.Current.Request.QueryString["RecordId"]))
        {
            var FillRecord = clsSY.GetSYnewDirector400300();


            // Each pass overwrites the same controls, so if more than one record comes back, the
            // last one is what the form shows.
            foreach (var Record in FillRecord)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = Record.nMasterId.ToString();
                tblDirectorMaster DirectorMaster = BLLDirector.SelectMaster(Record.nMasterId);
                FirstNameOfDirector.Text = DirectorMaster.DirectorFirstName;
                MiddleNameOfDirector.Text = DirectorMaster.DirectorMiddleName;
                LastNameOfDirector.Text = DirectorMaster.DirectorLastName;
                DesignationOfDirector.Text = DirectorMaster.Designation;
                // A stored date that formats as 01/Jan/1900 is shown as blank, so a placeholder
                // date never shows up as a real signing date.
                DateOfSigningOfBalanceSheetByDirector.Text = Convert.ToDateTime(Record.DateOfSigningOfFinancialStatementsByDirector).ToString("dd/MMM/yyyy") == "01/Jan/1900" ? "" : Convert.ToDateTime(Record.DateOfSigningOfFinancialStatementsByDirector).ToString("dd/MMM/yyyy");
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }
    private void Save()
    {
        string strQuery = "";
        // An empty box is stored as null, and otherwise only the date part of the parsed value is
        // kept.
        object signingDate = DateOfSigningOfBalanceSheetByDirector.Text == "" ? null : (object)Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul).Date;
        if (Request.QueryString["RecordId"] != null)
        {
            // The WHERE clause also matches on company and client, so a RecordId from another
            // company or client updates nothing.
            strQuery = "UPDATE tblSYnew400301 SET " +
                "nMasterId={0}" +
                ",DateOfSigningOfFinancialStatementsByDirector ={1}" +
                " WHERE nId={2} AND uCompId={3} AND nClientId={4}";
            // DataContext.ExecuteCommand sends the {n} placeholders as SQL parameters, in the
            // order the arguments are given.
            DCDC.ExecuteCommand(strQuery, DirectorIdentificationNumberOfDirector.SelectedValue, signingDate, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // The VALUES list has no column names, so the argument order must match the table's
            // column order: company, client, year, consolidated flag, user, creation time,
            // director id, signing date.
            strQuery = "INSERT INTO tblSYnew400301 VALUES({0},{1},{2},{3},{4},GetDate()" +
                ",{5}" +
                ",{6}" +
                ")";
            DCDC.ExecuteCommand(strQuery, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, signingDate);
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // A blank date skips the future-date check but still goes through the same permission
        // check and save as a filled-in date.
        if (DateOfSigningOfBalanceSheetByDirector.Text != "")
        {
            // The date is compared with the current date and time, so today's date passes and any
            // later day is rejected.
            if (Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul) > System.DateTime.Now)
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
                return;
            }
            else
            {
                //ADD THIS FOR PERMISSION
                clsfrmGroupPermissions permission = new clsfrmGroupPermissions();
                // Only a result of 1 allows the write, and any other value redirects to a message
                // page that says whether an edit or an insert was refused.
                int i = permission.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400301", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()),
                    Session["finyear"].ToString());
                //END HERE
                if (i == 1)
                {
                    Save();

                    // Response.Redirect ends the request here, so nothing after the save runs.
                    Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
                }
                else
                {
                    if (Request.QueryString["RecordId"] != null)
                    {
                        Response.Redirect("~/forms/Mesage.aspx?MessageId=edit");
                    }
                    else
                    {
                        Response.Redirect("~/forms/Mesage.aspx?MessageId=insert");
                    }
                }
            }
        }
        else
        {
            BLayer.clsfrmGroupPermissions permission = new BLayer.clsfrmGroupPermissions();
            int i = permission.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400301", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()),
                Session["finyear"].ToString());
            if (i == 1)
            {
                Save();

                Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
            }
            else
            {
                if (Request.QueryString["RecordId"] != null)
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=edit");
                }
                else
                {
                    Response.Redirect("~/forms/Mesage.aspx?MessageId=insert");
                }
            }
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {

        // Each redirect below ends the request, so the permission check runs only when all the
        // session keys it reads are present.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(((Page)this), this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true); return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }

        //ADD THIS FOR PERMISSION
        clsfrmGroupPermissions permission = new clsfrmGroupPermissions();
        int i = permission.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400301", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()),
            Session["finyear"].ToString());
        //END HERE
        if (i == 1)
        {

            // The delete is scoped to the session's company and client as well as the record id.
            string strQuery = "Delete from tblSYnew400301 where nId={0} AND uCompId={1} AND nClientId={2}";

            DCDC.ExecuteCommand(strQuery, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
        }
    }
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // When the lookup finds no director, the name and designation boxes are cleared, so values
        // from an earlier choice don't stay on screen.
        tblDirectorMaster DirectorMaster = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (DirectorMaster != null)
        {
            FirstNameOfDirector.Text = DirectorMaster.DirectorFirstName;
            MiddleNameOfDirector.Text = DirectorMaster.DirectorMiddleName;
            LastNameOfDirector.Text = DirectorMaster.DirectorLastName;
            DesignationOfDirector.Text = DirectorMaster.Designation;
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
        // Requesting the same URL again is a fresh GET, so Page_Load rebuilds the form and reloads
        // the saved record whenever RecordId is present.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
  
}
