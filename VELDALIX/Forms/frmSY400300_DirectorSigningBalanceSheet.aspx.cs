/*
 * Edits one director-signing record in tblSY400301: the user picks a director by DIN, sees that
 * director's names and designation, enters a signing date, and saves, updates or deletes. The
 * first request fills the DIN list from tblDirectorMaster for the session's year, client and
 * company. It also loads the record when RecordId is in the query string and bolds one field label
 * when TagId is given. Save and delete first check CompanyRights for form "400301", run SQL with
 * the director id and keys passed as ExecuteCommand parameters, and return to the parent form
 * named by PfrmId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using DbLayer;
using BLayer;
using System.Globalization;

public partial class Forms_frmSY400300_DirectorSigningBalanceSheet : System.Web.UI.Page
{
    #region Declarations
    BLLDirectorMaster BLLDirector = new BLLDirectorMaster();
    clsDBOperation Cls = new clsDBOperation();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    /// <summary>
    /// Culture used to parse typed dates day-first; the values are written to SQL as MM/dd/yyyy.
    /// </summary>
    CultureInfo Cul = new CultureInfo("ru-RU");
    clsSYeGalveVia clsSY = new clsSYeGalveVia();
    /// <summary>
    /// Set only during the first request; it is not kept across postbacks.
    /// </summary>
    private string searchTagId = "";
    #endregion

    #region PageLoad
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the company is checked here, although the list query below also reads FinYear and
        // ClientId. The company id must be in GUID format or the Guid constructor throws.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (!IsPostBack)
        {
            // Each item's text is the DIN followed by the full name in brackets, with ISNULL
            // turning a missing middle or last name into an empty string; the item value is the
            // director's nId.
            Cls.FillDropDownList(DirectorIdentificationNumberOfDirector, "SELECT DIN + ' [' + DirectorFirstName + ' ' + ISNULL(DirectorMiddleName,'') + ' ' + ISNULL(DirectorLastName,'') + ']' As DIN,nId FROM tblDirectorMaster where sFinYear = '" + Session["FinYear"].ToString() + "'" + " AND  nClientId ='" + Session["ClientId"].ToString() + "' and uCompId='" + new Guid(Session["CompId"].ToString()) + "'", "DIN", "nId");

            // A RecordId switches the page to edit mode: the form is filled, the button is
            // relabelled Update and Delete is shown.
            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }

            // Puts the date-rule tooltip on every TextBox directly inside the date user control.
            UserControl uc = (UserControl)(SigningPanel.FindControl("DateOfSigningOfBalanceSheetByDirector"));
            foreach (System.Web.UI.Control x in uc.Controls)
            {
                if (x.GetType() == typeof(System.Web.UI.WebControls.TextBox))
                {
                    ((System.Web.UI.WebControls.TextBox)x).ToolTip = "Should be less than or equal to system date.Should be greater than or equal to DateOfBoardMeetingWhenFinalAccountsWereApproved";
                }
            }


            // PfrmId must be in the query string, since ToString on a missing value throws. The
            // back link points to frmSYexbaceNew, while save and cancel return to
            // frmSYeGalveViaNew.
            BackLinkButton.PostBackUrl = "frmSYexbaceNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();
             // A missing or empty TagId highlights nothing.
             if (Request.QueryString["TagId"] == null)
            {
                searchTagId = "";
              }
            else if (Request.QueryString["TagId"].ToString() != "")
            {
                searchTagId = Request.QueryString["TagId"].ToString();
                setLabelColor(searchTagId);
                }
        }
    }
#endregion

    /// <summary>
    /// Wraps the label literal matching the tag id in &lt;b&gt; tags; an id with no case leaves
    /// every label unchanged.
    /// </summary>
    private void setLabelColor(string searchTagId)
    {

        
               switch (searchTagId)
        {

            
            case "2522":
                DirectorNumberLiteral.Text = "<b>" + DirectorNumberLiteral.Text + "</b>";
                break;
                   
            case "2538":
                ltDateOfSigning.Text = "<b>" + ltDateOfSigning.Text + "</b>";
                break;
            case "3431":
                ltFirstName.Text = "<b>" + ltFirstName.Text + "</b>";
                break;
            case "3432":
                ltMiddleName.Text = "<b>" + ltMiddleName.Text + "</b>";
                break;
            case "3433":
                ltLastName.Text = "<b>" + ltLastName.Text + "</b>";
                break;
            case "3434":
                ltDesign.Text = "<b>" + ltDesign.Text + "</b>";
                break;
        }


       
    }
    #region FillForm
    private void FillForm()
    {
        // RecordId must be digits only; anything else goes to the NoRights message page.
        Regex regex = new Regex(@"^\d+$");
        if (regex.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            IEnumerable<FillDirectorSY400300> Result = clsSY.GetSYDirector400300();
            // Each returned row overwrites the fields, so the last row's values stay on screen.
            foreach (FillDirectorSY400300 row in Result)
            {
                DirectorIdentificationNumberOfDirector.SelectedValue =
                    row.nMasterId.ToString();
               
                // Names and designation come from the director master row for the stored
                // nMasterId, not from the signing record.
                DbLayer.tblDirectorMaster rows =  BLLDirector.SelectMaster(row.nMasterId);
                FirstNameOfDirector.Text = rows.DirectorFirstName;
                MiddleNameOfDirector.Text = rows.DirectorMiddleName;
                LastNameOfDirector.Text = rows.DirectorLastName;
                DesignationOfDirector.Text = rows.Designation;
                // A date that formats as 01/Jan/1900 is shown as blank.
                DateOfSigningOfBalanceSheetByDirector.Text =
                    Convert.ToDateTime(row.DateOfSigningOfBalanceSheetByDirector).ToString("dd/MMM/yyyy") == "01/Jan/1900" ?
                    "" : Convert.ToDateTime(row.DateOfSigningOfBalanceSheetByDirector).ToString("dd/MMM/yyyy");
            }
        }
        else
        { Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights"); }
    }
    #endregion

    #region Save Function
    private void Save()
    {

        string qry;
        object[] qryParams = new object[0];
        // With a RecordId, the row with that nId, company and client is updated; otherwise a new
        // row is inserted.
        if (Request.QueryString["RecordId"] != null)
        {
            string[] strUpdt = new string[6];
            strUpdt[0] = "UPDATE tblSY400301 SET nMasterId=";
            strUpdt[1] = "{0}";
            strUpdt[2] = ",DateOfSigningOfBalanceSheetByDirector =";
            // An empty date becomes SQL null. Otherwise the day-first text is reparsed, e.g.
            // "05/03/2015" means 5 March and is written as '03/05/2015'.
            strUpdt[3] = ((DateOfSigningOfBalanceSheetByDirector.Text == "") ? 
                "null" : "'" +Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text 
                ,Cul).ToString("MM/dd/yyyy") + "'");
            strUpdt[4] = " WHERE nId=";
            strUpdt[5] = "{1} AND uCompId={2} AND nClientId={3}";
            // Fills {0} to {3} with the director id, record id, company and client, which
            // ExecuteCommand passes as parameters.
            qryParams = new object[] { DirectorIdentificationNumberOfDirector.SelectedValue, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"] };

            
            qry = string.Concat(strUpdt); 
        }
        else
        {
            // VALUES are positional: company, client, year, consolidation flag, user, current
            // server time, director id ({0}) and signing date. They must follow the table's column
            // order.
            object[] strInst = new object[15];
            strInst[0] = "INSERT INTO tblSY400301 VALUES('";
            strInst[1] = Session["Compid"];
            strInst[2] = "',";
            strInst[3] = Session["ClientId"];
            strInst[4] = ",'";
            strInst[5] = Session["FinYear"];
            strInst[6] = "',";
            strInst[7] = Session["IsConsolidated"];
            strInst[8] = ",";
            strInst[9] = Session["UserId"];
            strInst[10] = ",GetDate(),";
            strInst[11] = "{0}";
            strInst[12] = ",";
            strInst[13] = ((DateOfSigningOfBalanceSheetByDirector.Text == "") ? 
                "null" : "'" + Convert.ToDateTime(
                DateOfSigningOfBalanceSheetByDirector.Text, 
                Cul).ToString("MM/dd/yyyy") + "'");
            strInst[14] = ")";
            qryParams = new object[] { DirectorIdentificationNumberOfDirector.SelectedValue };

            qry = string.Concat(strInst);
        }
        DCDC.ExecuteCommand(qry, qryParams);
    }
    #endregion

    #region Save
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // A date later than now stops the save with an alert, before any rights check.
        if (DateOfSigningOfBalanceSheetByDirector.Text != "" &&
            Convert.ToDateTime(DateOfSigningOfBalanceSheetByDirector.Text, Cul) > DateTime.Now)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel),
                    "Stop", "alert('Date of signing board report should not be greater than system date !');", true);
            return;
        }

        clsfrmGroupPermissions objForms = new clsfrmGroupPermissions();
        int Update = objForms.CompanyRights
               (Convert.ToInt32(Session["UserID"].ToString()),
                "400301",
               Convert.ToInt32(Session["ClientID"].ToString()), (!clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())),
               Session["finyear"].ToString());
        // Only a result of 1 permits saving; otherwise the message page says whether editing or
        // inserting was refused.
        if (Update == 1)
        {
            Save();
            Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        
}
        else
        {   if(Request.QueryString["RecordId"]!=null)
            Response.Redirect("~/forms/Mesage.aspx?MessageId=edit");
            else
            Response.Redirect("~/forms/Mesage.aspx?MessageId=insert");
           
        }
    }
    #endregion

    #region Cancel
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }
    #endregion

    #region Delete Record
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Session values are rechecked here because the rights check and delete below convert and
        // use them.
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
        clsfrmGroupPermissions objForms = new clsfrmGroupPermissions();
        int Update = objForms.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400301", Convert.ToInt32(Session["ClientID"].ToString()), (!clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())), Session["finyear"].ToString());
        if (Update == 1)
        {
            // Deletion is limited to the record's company and client as well as its nId.
            string qry = "Delete from tblSY400301 where nId={0} AND uCompId={1} AND nClientId={2}";
            DCDC.ExecuteCommand(qry, Request.QueryString["RecordId"], Session["Compid"], Session["ClientId"]);
            Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
        }
    }
    #endregion

    #region DIN Selection Change
    /// <summary>
    /// Refreshes the name and designation boxes from the selected director's nId; no match clears
    /// them.
    /// </summary>
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        DbLayer.tblDirectorMaster Row_result = BLLDirector.GetDirectorFromMemberShip(System.Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedItem.Value));
        if (Row_result != null)
        {
            FirstNameOfDirector.Text = Row_result.DirectorFirstName;
            MiddleNameOfDirector.Text = Row_result.DirectorMiddleName;
            LastNameOfDirector.Text = Row_result.DirectorLastName;
            DesignationOfDirector.Text = Row_result.Designation;
        }
        else
        {
            FirstNameOfDirector.Text = "";
            MiddleNameOfDirector.Text = "";
            LastNameOfDirector.Text = "";
            DesignationOfDirector.Text = "";
        }
    }
    #endregion
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Redirecting to the current full URL, query string included, discards all posted input
        // and rebuilds the page from scratch.
        string strCurPgName = Request.Url.AbsoluteUri; 
        Response.Redirect(strCurPgName, true);
    }
}
