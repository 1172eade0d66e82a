/*
 * Edits one tblSY400403 record that ties a director, chosen by DIN from tblDirectorMaster, to the
 * date of signing the board report for the session company, client and financial year. On first
 * load it fills the director list and loads the existing record when RecordId is present,
 * switching to Update mode and showing Delete. It also sets the back link from PfrmId and bolds
 * one label chosen by TagId. Save and delete proceed only when CompanyRights returns 1; they run
 * placeholder-parameterised DataContext commands and redirect to frmSYeGalveViaNew, and otherwise
 * redirect to the message page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DbLayer;
using BLayer;
using System.Security.Cryptography;
using System.Globalization;
using System.Text.RegularExpressions;
public partial class Forms_frmSY400400_DirectorsSigningBoardReport : System.Web.UI.Page
{
    private BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    /// <summary>
    /// Dates typed into the form are parsed with this culture, so they are read day before month.
    /// </summary>
    CultureInfo Cul = new CultureInfo("ru-RU");
    clsSYeGalveVia clsSY = new clsSYeGalveVia();

    /// <summary>
    /// This is set only during the first load and is not kept across postbacks.
    /// </summary>
    String searchTagId = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");


        }
        else
        {
            if (!IsPostBack)
            {
                // Each item's text is the DIN followed by the director's full name in brackets,
                // and its value is nId. ISNULL stops a missing middle or last name from nulling
                // the whole text.
                Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString() + "' AND  nClientId ='" + Session["ClientId"].ToString() + "' and uCompId='" + new Guid(Session["CompId"].ToString()) + "'", "DIN", "nId");

                if (Request.QueryString["RecordId"] != null)
                {
                    FillForm();
                    btnSave.Text = "Update";
                    btnDelete.Visible = true;
                }
                // PfrmId must be present; calling ToString on a missing query value throws.
                lnk.PostBackUrl = "frmSYexbaceNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();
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
    }

    /// <summary>
    /// Wraps exactly one label's text in bold. A tag value not listed here leaves every label
    /// unchanged.
    /// </summary>
    private void setLabelColor(String searchTagId)
    {
        switch (searchTagId)
        {
            case "3598":
                ltFirstName.Text = "<b>" + ltFirstName.Text + "</b>";
                break;
            case "3599":
                ltMiddleName.Text = "<b>" + ltMiddleName.Text + "</b>";
                break;
            case "3600":
                ltLastName.Text = "<b>" + ltLastName.Text + "</b>";
                break;
            case "3601":
                ltDesignation.Text = "<b>" + ltDesignation.Text + "</b>";
                break;
            case "3602":
                ltDIN.Text = "<b>" + ltDIN.Text + "</b>";
                break;
            case "3603":
                ltSigningDate.Text = "<b>" + ltSigningDate.Text + "</b>";
                break;
        }
    }
    private void FillForm()
    {
        // RecordId must be all digits: "12" loads the record, while "12a" or an empty value goes
        // to the NoRights message.
        Regex RegularExpressionValidator = new Regex(@"^\d+$");

        if (RegularExpressionValidator.IsMatch(System.Web.HttpContext.Current.Request.QueryString["RecordId"]) == true)
        {
            // The loop writes the same controls for every returned row, so the last row's values
            // are the ones shown.
            var MyData = clsSY.GetSYDirector400400();

            foreach (var result in MyData)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue = result.nMasterId.ToString();
                DbLayer.tblDirectorMaster d = (DbLayer.tblDirectorMaster)BLLDirector.SelectMaster(result.nMasterId);
                FirstNameOfDirector.Text = d.DirectorFirstName;
                MiddleNameOfDirector.Text = d.DirectorMiddleName;
                LastNameOfDirector.Text = d.DirectorLastName;
                DesignationOfDirector.Text = d.Designation;
                // A stored date that formats as 01/Jan/1900 is shown as an empty box.
                DateOfSigningBoardReport.Text = (Convert.ToDateTime(result.DateOfSigningBoardReport).ToString("dd/MMM/yyyy") == "01/Jan/1900" ? "" : Convert.ToDateTime(result.DateOfSigningBoardReport).ToString("dd/MMM/yyyy"));

            }
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");

        }
    }

   

    private void Save()
    {
        string sQuery = "";
        // Empty text becomes a database NULL. Other text is parsed with the ru-RU culture, and its
        // time part is dropped.
        object signingDate = (DateOfSigningBoardReport.Text == "" ? null : (object)Convert.ToDateTime(DateOfSigningBoardReport.Text, Cul).Date);
        if (Request.QueryString["RecordId"] != null)
        {
            // The update is limited to the session client and company as well as the record id.
            sQuery = "UPDATE tblSY400403 SET nMasterId={0},DateOfSigningBoardReport ={1} WHERE nId={2} AND nClientId={3} AND uCompId={4}";
            DCDC.ExecuteCommand(sQuery, DirectorIdentificationNumberOfDirector.SelectedValue, signingDate, Request.QueryString["RecordId"], Session["ClientId"], Session["Compid"]);
        }
        else
        {
            // The positional VALUES list depends on tblSY400403's column order: company, client,
            // year, consolidation flag, user, current server date, director and signing date.
            sQuery = "INSERT INTO tblSY400403 VALUES({0},{1},{2},{3},{4},GetDate(),{5},{6})";
            DCDC.ExecuteCommand(sQuery, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"], Session["UserId"], DirectorIdentificationNumberOfDirector.SelectedValue, signingDate);
        }

    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (DateOfSigningBoardReport.Text != "")
        {
            // Only a non-empty date is checked; a date later than the current server time is
            // refused with an alert and nothing is saved.
            if (Convert.ToDateTime(DateOfSigningBoardReport.Text, Cul) > DateTime.Now)
            {
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
                return;
            }
        }

        BLayer.clsfrmGroupPermissions objGrpPermissions = new BLayer.clsfrmGroupPermissions();
        // A return of 1 grants the right. The arguments are the user, the form code, the client,
        // the negated GetRegURM result and the financial year.
        int retvalue = objGrpPermissions.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400403", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
        if (retvalue == 1)
        {

            this.Save();
            Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
             if (Request.QueryString["RecordId"] != null)
                Response.Redirect("~/forms/Mesage.aspx?MessageId=edit");
            else
                Response.Redirect("~/forms/Mesage.aspx?MessageId=insert");
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
        }
        else
        {
            // Response.Redirect without a second argument ends the response, so the permission
            // check and delete below never run with a missing session value.
            if (Session["ClientId"] == null)
            {
                Response.Redirect("frmSelectClientMaster.aspx");
            }
            if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
            {
                Response.Redirect("frmSelectYear.aspx");
            }

            BLayer.clsfrmGroupPermissions objGrpPermissions = new BLayer.clsfrmGroupPermissions();
            int retvalue = objGrpPermissions.CompanyRights(Convert.ToInt32(Session["USerID"].ToString()), "400403", Convert.ToInt32(Session["ClientID"].ToString()), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), Session["finyear"].ToString());
            if (retvalue == 1)
            {
                string sQuery = "Delete from tblSY400403 where nId={0} AND nClientId={1} AND uCompId={2}";
                // The delete is limited to the session client and company as well as the query
                // record id.
                DCDC.ExecuteCommand(sQuery, Request.QueryString["RecordId"], Session["ClientId"], Session["CompID"]);
                Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
            }

        }
    }
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Convert.ToInt32 reads the selected item's nId. When no director is returned, all four
        // name and designation boxes are cleared.
        DbLayer.tblDirectorMaster d = (DbLayer.tblDirectorMaster)BLLDirector.GetDirectorFromMemberShip(Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (d != null)
        {
            FirstNameOfDirector.Text = d.DirectorFirstName;
            MiddleNameOfDirector.Text = d.DirectorMiddleName;
            LastNameOfDirector.Text = d.DirectorLastName;
            DesignationOfDirector.Text = d.Designation;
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
        // Reloading the same URL, query string included, discards the posted values and runs the
        // first-load path again.
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
