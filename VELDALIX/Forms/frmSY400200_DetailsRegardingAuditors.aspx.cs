/*
 * Edits one auditor-details row in tblSY400202 for the company and client held in session. On
 * first load it fills the auditor and category lists, and when a RecordId is in the query string
 * it fills the form through FillForm, relabels Save as Update and shows Delete. Picking an auditor
 * copies the firm, name, address, PAN and registration number into read-only fields. Save checks
 * the two dates, asks for company rights, then inserts or updates depending on whether RecordId is
 * present, and returns to the list page named by PfrmId. Delete goes through the same rights
 * check.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;
using DbLayer;
using AjaxControlToolkit;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI.WebControls.Expressions;
public partial class Forms_frmSY400200_DetailsRegardingAuditors : System.Web.UI.Page
{
    /// <summary>
    /// Used only to run the raw INSERT, UPDATE and DELETE text through ExecuteCommand. Reads go
    /// through Auditor.
    /// </summary>
    DataClasses1DataContext DCDC = new DataClasses1DataContext();
    BLLAuditorMaster Auditor = new BLLAuditorMaster();
    /// <summary>
    /// Typed dates are parsed with this culture, day first, both when they are checked and when
    /// they are saved.
    /// </summary>
    System.Globalization.CultureInfo Cul = new System.Globalization.CultureInfo("ru-RU");
    protected void Page_Load(object sender, EventArgs e)
    {

      
            // Without a company in session, the page writes a script that opens the login page in
            // the parent frame and skips all other loading.
            if (Session["CompID"] == null)
            {
                

                Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
                return;
            }

            if (!IsPostBack)
            {
                clsDBOperation objclsDBOperation = new clsDBOperation();

                // Each auditor is shown as its membership number, with the firm name in brackets
                // unless that name is empty, and the list value is the master nId.
                objclsDBOperation.FillDropDownList(MembershipNumberOfAuditor, "SELECT CASE WHEN NameOfAuditFirm = '' then MembershipNo ELSE MembershipNo + ' ['+ NameOfAuditFirm +']' END AS MembershipNo ,nId FROM tblauditormaster where uCompId ='" + Session["CompId"].ToString() + "'", "MembershipNo", "nId");
                // The category list's value is nListItemId, but the save and FillForm match the
                // category by its text.
                objclsDBOperation.FillDropDownList(ddlCategoryOfAuditor, "SELECT nListItemId,sListItemName from tblListItem WHERE nListID = 25 ", "sListItemName", "nListItemId");

                if (Request.QueryString["RecordId"] != null)
                {
                    // FillForm runs after both lists are filled, because it selects items in them.
                    FillForm();
                    btnSave.Text = "Update";
                    btnDelete.Visible = true;
                }
                // The date fields are user controls, so the tooltip is set on the TextBox inside
                // each control rather than on the control itself.
                Controls_txtDateReq txtDateOfSigningAudit = (Controls_txtDateReq)pan.FindControl("DateOfSigningAuditReportByAuditors");
                foreach (Control c in txtDateOfSigningAudit.Controls)
                {
                    if (c.GetType() == typeof(TextBox))
                        ((TextBox)c).ToolTip = "Should be less than or equal to system date. Should be greater than or equal to DateOfSigningOfBalanceSheetByAuditors";
                }
                Controls_txtDateReq txtDateOfSigningBlncPoint = (Controls_txtDateReq)pan.FindControl("DateOfSigningOfBalanceSheetByAuditors");
                foreach (Control c in txtDateOfSigningBlncPoint.Controls)
                {
                    if (c.GetType() == typeof(TextBox))
                        ((TextBox)c).ToolTip = "Should be less than or equal to system date. Should be greater than or equal to Date of signing balance sheet by director or secretary or manager. In case of multiple dates, latest date should be considered.";
                }


                // Expects PfrmId in the query string. The back link, Save, Cancel and Delete all
                // return to the list page built from it.
                lnk.PostBackUrl = "frmSYexbaceNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString();
                if (Request.QueryString["TagId"] != null && Request.QueryString["TagId"].ToString() != "")
                {
                    // A TagId marks which label to highlight when the page is opened for one tag.
                    setLableColor(Request.QueryString["TagId"].ToString());
                    
                }
            }

            if (!IsPostBack)
            {
                BLayer.clsFrmClientMaster cCMaster = new BLayer.clsFrmClientMaster();
                BLayer.clsCPfrmClientMaster cpClient = cCMaster.GetClientListByClientId(new Guid(Session["CompID"].ToString()), Convert.ToInt32(Session["ClientID"].ToString()));
                // Joins the consolidation flag, CIN and PAN with '#' into one hidden value, for
                // example "1#CIN#PAN", so client-side code can read all three.
                hfMasterInfo.Value = Session["IsConsolidated"].ToString() + "#" + cpClient.sCIN + "#" + cpClient.sPermanentAccountNo;
            }
        
    }
    private void setLableColor(string searchTagId)
    {
        // The tags are compared as strings in an else-if chain, so at most one label is bolded,
        // and an unknown tag leaves every label unchanged.
        if (searchTagId == ("3512")) { Literal1.Text = "<b>" + Literal1.Text + "</b>"; }
        else if (searchTagId == ("3419")) { Literal3.Text = "<b>" + Literal3.Text + "</b>"; }

        else if (searchTagId == ("2513")) { Literal4.Text = "<b>" + Literal4.Text + "</b>"; }

        else if (searchTagId == ("2514")) { Literal7.Text = "<b>" + Literal7.Text + "</b>"; }

        else if (searchTagId == ("2515")) { Literal2.Text = "<b>" + Literal2.Text + "</b>"; }

        else if (searchTagId == ("3393")) { Literal5.Text = "<b>" + Literal5.Text + "</b>"; }

        else if (searchTagId == ("2516")) { Literal6.Text = "<b>" + Literal6.Text + "</b>"; }

        else if (searchTagId == ("2517")) { Literal8.Text = "<b>" + Literal8.Text + "</b>"; }

        else if (searchTagId == ("2518")) { Literal9.Text = "<b>" + Literal9.Text + "</b>"; }

        else if (searchTagId == ("2519")) { Literal10.Text = "<b>" + Literal10.Text + "</b>"; }

            
           
    }

    
    #region "USER DEFINED FUNCTION"
    private void FillForm()
    {
        // RecordId must be all digits. Anything else sends the user to the NoRights message page.
        // The caller only runs this when RecordId is present, so IsMatch never receives null.
        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("^\\d+$");
        if (r.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {           

            // The query takes no arguments here. Each returned row overwrites the same controls,
            // so the last row is the one shown.
            IEnumerable <FillSY400200Auditor> resultFillForm = Auditor.GetSYAuditor400200();
            foreach (FillSY400200Auditor FillForm in resultFillForm)
            {
                // The auditor's firm details come from the master row, not from the detail row, so
                // they show the master's current values.
                var resultMaster = Auditor.SelectMaster(FillForm.nMasterId);
                MembershipNumberOfAuditor.SelectedValue = FillForm.nMasterId.ToString();
                NameOfAuditFirm.Text = resultMaster.NameOfAuditFirm;
                NameOfAuditorSigningReport.Text = resultMaster.AuditorName;
                AddressOfAuditors.Text = resultMaster.AddressAuditor;
                PermanentAccountNumberOfAuditorOrAuditorsFirm.Text = resultMaster.PAN;
                txtAuditFirmNo.Text = resultMaster.FirmsRegistrationNumber;               
                SRNOfForm23B.Text = FillForm.SRNOfForm23B;
                // A stored 1 Jan 1900 is treated as "no date" and shown as an empty box. Any other
                // date is shown in the dd/MMM/yyyy form.
                DateOfSigningAuditReportByAuditors.Text = Convert.ToDateTime(FillForm.DateOfSigningAuditReportByAuditors).ToString("dd/MMM/yyyy") == "01/Jan/1900" ? "" : Convert.ToDateTime(FillForm.DateOfSigningAuditReportByAuditors).ToString("dd/MMM/yyyy");
                DateOfSigningOfBalanceSheetByAuditors.Text = Convert.ToDateTime(FillForm.DateOfSigningOfBalanceSheetByAuditors).ToString("dd/MMM/yyyy") == "01/Jan/1900" ?"":Convert.ToDateTime(FillForm.DateOfSigningOfBalanceSheetByAuditors).ToString("dd/MMM/yyyy");
                // If the saved category text is no longer in the list, IndexOf returns -1, which
                // clears the selection.
                ddlCategoryOfAuditor.SelectedIndex = ddlCategoryOfAuditor.Items.IndexOf(ddlCategoryOfAuditor.Items.FindByText(FillForm.CategoryOfAuditor));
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
        // The mode is chosen the same way as in Page_Load: a RecordId means update, none means
        // insert.
        if (Request.QueryString["RecordId"] != null)
        {
            // The {n} placeholders are passed to ExecuteCommand as parameters. Each date is parsed
            // with Cul and written as a quoted month-day-year literal, so a typed 05.03.2024 is
            // stored as 5 March. An empty box becomes SQL null.
            sQuery = "UPDATE tblSY400202 SET CategoryOfAuditor = {0} ,nMasterId={1}" +
                ",SRNOfForm23B={2},DateOfSigningAuditReportByAuditors="+ (DateOfSigningAuditReportByAuditors.Text==""?"null":"'"+Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul).ToString("MM/dd/yyyy")+"'") +",DateOfSigningOfBalanceSheetByAuditors="+ (DateOfSigningOfBalanceSheetByAuditors.Text==""?"null":"'"+Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul).ToString("MM/dd/yyyy")+"'")+" WHERE nId={3} AND uCompID={4} AND nClientId={5}";

            // Arguments map in order: category text, auditor master id, SRN, RecordId, company,
            // client. The WHERE clause limits the update to the session's company and client.
            DCDC.ExecuteCommand(sQuery, ddlCategoryOfAuditor.SelectedItem.Text, MembershipNumberOfAuditor.SelectedValue, SRNOfForm23B.Text, Request.QueryString["RecordId"], Session["CompID"].ToString(), Convert.ToInt32(Session["ClientID"].ToString()));
                
               
               
        }
        else
        {
            // Company, client, financial year, consolidation flag and user come from session and
            // are written into the text, GetDate() stamps the insert time, and only the auditor
            // id, SRN and category text are placeholders.
            sQuery = "INSERT INTO tblSY400202(uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,dInsertDate,nMasterId,SRNOfForm23B,DateOfSigningAuditReportByAuditors,DateOfSigningOfBalanceSheetByAuditors,CategoryOfAuditor) " +
                "VALUES('" + Session["Compid"] + "'," + Session["ClientId"] + ",'" + Session["FinYear"] + "'," + Session["IsConsolidated"] + "," + Session["UserId"] +
                ",GetDate(),{0},{1}," + (DateOfSigningAuditReportByAuditors.Text==""?"null":"'"+Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul).ToString("MM/dd/yyyy")+"'")+"," + (DateOfSigningOfBalanceSheetByAuditors.Text==""?"null":"'"+Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul).ToString("MM/dd/yyyy")+"'")+",{2})";            

            DCDC.ExecuteCommand(sQuery, MembershipNumberOfAuditor.SelectedValue, SRNOfForm23B.Text, ddlCategoryOfAuditor.SelectedItem.Text);            
        }
     
    }
    #endregion

    #region "USER DEFINED EVENTS"
    
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The checks run in order and stop at the first failure, so only one alert is shown and
        // nothing is saved. These dates are parsed with Cul, as the save does.
        if(DateOfSigningAuditReportByAuditors.Text != "" && Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul) > DateTime.Now){
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing audit report by auditors should not be greater than system date !');", true);
        }else if(DateOfSigningOfBalanceSheetByAuditors.Text != "" && Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul) > DateTime.Now){
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing of balance sheet by auditors should not be greater than system date !');", true);
        }else if(DateOfSigningAuditReportByAuditors.Text != "" && DateOfSigningOfBalanceSheetByAuditors.Text != "" && Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul) < Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul)){
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing audit report by auditors should be greater than or equlas to Date of signing of balance sheet by auditors !');", true);
        }else{
            BLayer.clsfrmGroupPermissions objfrmGroupPermissions = new BLayer.clsfrmGroupPermissions();
            // A return code of 1 permits the save. Any other code skips the save and redirects to
            // a message page.
            int RetCode = objfrmGroupPermissions.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400202", Convert.ToInt32(Session["ClientID"].ToString()), !(clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) ), Session["finyear"].ToString());

            if (RetCode == 1)
            {
                Save();
                Response.Redirect("frmSYexbaceNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
            }
            else if (Request.QueryString["RecordId"] != null)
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
        Response.Redirect("frmSYexbaceNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
    }
    #endregion
    protected void MembershipNumberOfAuditor_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Looks the auditor up by the selected master id. A null result, such as a list item with
        // no match, clears the copied fields.
        var resultFillForm = Auditor.GetAuditorFromMemberShip(MembershipNumberOfAuditor.SelectedValue);
      
        if (resultFillForm != null)
        {
            NameOfAuditFirm.Text = resultFillForm.NameOfAuditFirm;
            NameOfAuditorSigningReport.Text = resultFillForm.AuditorName;
            AddressOfAuditors.Text = resultFillForm.AddressAuditor;
            PermanentAccountNumberOfAuditorOrAuditorsFirm.Text = resultFillForm.PAN;
            txtAuditFirmNo.Text = resultFillForm.FirmsRegistrationNumber;  
        }
        else
        {
            NameOfAuditFirm.Text = "";
            NameOfAuditorSigningReport.Text = "";
            AddressOfAuditors.Text = "";
            PermanentAccountNumberOfAuditorOrAuditorsFirm.Text = "";
            txtAuditFirmNo.Text = "";
            // Only the not-found branch resets the category to the first item. A found auditor
            // leaves the chosen category as it was.
            ddlCategoryOfAuditor.SelectedIndex = 0;
        }
    }

    
    protected void btnDelete_Click(object sender, EventArgs e)
    {

        // The checks run in order and stop at the first gap: no login reopens the login page, no
        // client goes to client selection, and no year or consolidation flag goes to year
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
        BLayer.clsfrmGroupPermissions objfrmGroupPermissions = new BLayer.clsfrmGroupPermissions();
        // Same rights check, form code and arguments as btnSave_Click.
        int RetCode = objfrmGroupPermissions.CompanyRights(Convert.ToInt32(Session["UserID"].ToString()), "400202", Convert.ToInt32(Session["ClientID"].ToString()), !(clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString())), Session["finyear"].ToString());

        if (RetCode == 1)
        {
            // Besides nId, the delete is limited to the session's company and client.
            string sDeleteQuery = "Delete from tblSY400202 where nId={0} AND uCompID={1} AND nClientId={2}";
            DCDC.ExecuteCommand(sDeleteQuery, Request.QueryString["RecordId"], Session["CompID"].ToString(), Convert.ToInt32(Session["ClientID"].ToString()));
            Response.Redirect("frmSYexbaceNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());

        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=Delete");
        }

    }


    protected void btnReset_Click(object sender, EventArgs e)
    {
         // Reloading the same URL starts a fresh first load, so all typed changes are discarded
         // and the form is filled again. Passing true ends the current response.
         Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
