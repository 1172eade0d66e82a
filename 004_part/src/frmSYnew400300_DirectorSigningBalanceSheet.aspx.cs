/*
 * Adds, edits or deletes one director-signing row in tblSYnew400301 for the session's company and
 * client. The first load fills the director dropdown from tblDirectorMaster for the session's
 * year, client and company. When RecordId is in the query string, the load reads the stored row
 * and switches the page to Update with Delete visible. Picking a director fills the name and
 * designation boxes. Save inserts or updates depending on whether RecordId is present, and only
 * after the date check and the CompanyRights check in btnSave_Click. Save, Cancel and Delete all
 * return to the list page given by PfrmId.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BLayer;
using System.Text.RegularExpressions;
using System.Globalization;

public partial class Forms_frmSYnew400300_DirectorSigningBalanceSheet : System.Web.UI.Page
{
    #region Variable Declaration
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    /// <summary>
    /// The same culture is used to parse the date box in the future-date check and in Save, so both
    /// read the entered date the same way.
    /// </summary>
    CultureInfo Cul = new CultureInfo("ru-RU");
    clsSYeGalveVia clsSY = new clsSYeGalveVia();
    String searchTagId = "";
    #endregion
    #region PageEvent
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (!IsPostBack)
        {
            // Display text is "DIN [First Middle Last]" and the value is nId. ISNULL keeps a
            // missing middle or last name from making the whole text NULL.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString() + "' AND  nClientId ='" + Session["ClientId"].ToString() + "' and uCompId='" + new System.Guid(Session["CompId"].ToString()) + "'", "DIN", "nId");

            // A RecordId in the query string means edit mode. FillForm then selects the stored
            // director and date.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }
            // Only the direct children of the user control are visited, and the type must be
            // exactly TextBox, so a TextBox subclass or a nested box gets no tooltip.
            UserControl uc = (UserControl)pan.FindControl("DateOfSigningOfBalanceSheetByDirector");
            foreach (Control ctl in uc.Controls)
            {
                if (ctl.GetType() == typeof(TextBox))
                {

                    ((TextBox)ctl).ToolTip = "Should be less than or equal to system date.Should be greater than or equal to DateOfBoardMeetingWhenFinalAccountsWereApproved";
                }

            }
            // PfrmId must be in the query string; if it is absent, ToString throws on the first
            // load.
            lnk.PostBackUrl = "frmSYexbaceNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();
            // With no TagId or an empty one, no label is bolded.
            if (Request.QueryString["TagId"] == null)
            {
                searchTagId = "";
            }
            else
            {
                if (Request.QueryString["TagId"].ToString() != "")
                {
                    searchTagId = Request.QueryString["TagId"].ToString();
                    setLabelColor(searchTagId);
                }

            }

        }
    }

    /// <summary>
    /// Each id is compared to a fixed value and a match wraps that literal's text in bold tags.
    /// Since only one string is checked, at most one label changes.
    /// </summary>
    private void setLabelColor(string searchTagId)
    {
        if (searchTagId.ToString() == "2522")
        {
            ltDIN.Text = "<b>" + ltDIN.Text + "</b>";
        }
        if (searchTagId.ToString() == "2538")
        {
            ltDateOfSigning.Text = "<b>" + ltDateOfSigning.Text + "</b>";
        }
        if (searchTagId.ToString() == "3431")
        {
            ltFirstName.Text = "<b>" + ltFirstName.Text + "</b>";
        }
        if (searchTagId.ToString() == "3432")
        {
            ltMiddleName.Text = "<b>" + ltMiddleName.Text + "</b>";
        }
        if (searchTagId.ToString() == "3433")
        {
            ltLastName.Text = "<b>" + ltLastName.Text + "</b>";
        }
        if (searchTagId.ToString() == "3434")
        {
            ltDesign.Text = "<b>" + ltDesign.Text + "</b>";
        }

    }

    #endregion
    #region User Defined Methods
    private void FillForm()
    {
        // The whole RecordId must be digits, so a value like "12a" goes to the no-rights message
        // instead of loading.
        Regex lobj = new Regex(@"^\d+$");

        if (lobj.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            // Each returned item writes to the same controls, so if several come back the last one
            // is what shows.
            var datas = clsSY.GetSYnewDirector400300();

            foreach (FillDirectorSY400300 Fill in datas)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = Fill.nMasterId.ToString();
                var data = BLLDirector.SelectMaster(Fill.nMasterId);
                FirstNameOfDirector.Text = data.DirectorFirstName;
                MiddleNameOfDirector.Text = data.DirectorMiddleName;
                LastNameOfDirector.Text = data.DirectorLastName;
                DesignationOfDirector.Text = data.Designation;
                // A stored 1 Jan 1900 is treated as "no date" and shown empty. Any other date is
                // shown as dd/MMM/yyyy, e.g. 05/Mar/2015.
                DateOfSigningOfBalanceSheetByDirector.Text = Convert.ToDateTime(Fill.DateOfSigningOfFinancialStatementsByDirector).ToString("dd/MMM/yyyy") == "01/Jan/1900" ? "" : Convert.ToDateTime(Fill.DateOfSigningOfFinancialStatementsByDirector).ToString("dd/MMM/yyyy");
            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }

    private void Save()
    {
        string Ins = "";
        if (Request.QueryString["RecordId"] != null)
        {
            // ExecuteCommand sends {0}..{4} as parameters. The WHERE also requires the session's
            // company and client, so the row must belong to them.
            Ins = "UPDATE tblSYnew400301 SET nMasterId={0},DateOfSigningOfFinancialStatementsByDirector ={1} WHERE nId={2} AND uCompId={3} AND nClientId={4}";


            // An empty date box sends null, which clears the stored date. Otherwise the text is
            // parsed with Cul and resent as MM/dd/yyyy.
            DCDC.ExecuteCommand(Ins, DirectorIdentificationNumberOfDirector.SelectedValue, (DateOfSigningOfBalanceSheetByDirector.Text == "" ? null : Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul).ToString("MM/dd/yyyy")), Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
        }
        else
        {
            // The VALUES list is positional: company, client, year, consolidated flag, user,
            // insert time from GetDate(), director id, then date. It must match the table's column
            // order.
            Ins = "INSERT INTO tblSYnew400301 VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6})";

            DCDC.ExecuteCommand(Ins, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, (DateOfSigningOfBalanceSheetByDirector.Text == "" ? null : Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul).ToString("MM/dd/yyyy")));
        }

    }

    #endregion
    #region Control Events
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // An empty date skips the check. A date after the current time stops the save with an
        // alert, and nothing is written.
        if (DateOfSigningOfBalanceSheetByDirector.Text != "")
        {
            if (Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul) > DateTime.Now)
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
                return;
            }
        }

        BLayer.clsfrmGroupPermissions Per = new BLayer.clsfrmGroupPermissions();

        // Rights are checked for form code 400301; the fourth argument is the negation of the
        // registration's URM flag. Only a result of 1 allows the save.
        int res = Per.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400301", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
        if (res == 1)
        {
            Save();
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            // The refusal message depends on whether the attempt was an edit or an insert.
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

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Delete uses these session keys directly, so it checks them in order: company or user
        // missing goes to login, no client goes to client selection, no year goes to year
        // selection.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
        BLayer.clsfrmGroupPermissions Per = new BLayer.clsfrmGroupPermissions();
        int res = Per.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400301", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
        if (res == 1)
        {
            string s = "Delete from tblSYnew400301 where nId={0} AND uCompId={1} AND nClientId={2}";
            // Like the update, the delete is limited to the session's company and client as well
            // as the record id.
            DCDC.ExecuteCommand(s, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
            Response.Redirect("frmSYeGalveViaNew1415.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
        }
    }

    #endregion
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected value is parsed as an int. A null result clears all four boxes instead of
        // leaving the previous director's details.
        var data = BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (data != null)
        {
            FirstNameOfDirector.Text = data.DirectorFirstName;
            MiddleNameOfDirector.Text = data.DirectorMiddleName;
            LastNameOfDirector.Text = data.DirectorLastName;
            DesignationOfDirector.Text = data.Designation;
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
        // Reloading the same URL drops all posted values, which is what resets the form.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
