/*
 * Edits one auditor-details record for the session's company, with the auditor chosen from a
 * dropdown of the company's auditor masters. On the first load, Page_Load fills that dropdown,
 * loads the record when RecordId is given and sets tooltips on the two date inputs. Choosing an
 * auditor copies its firm, name, address and PAN into the read-out fields. btnSave_Click checks
 * the two dates before Save updates the row or inserts a new one. The insert takes the company,
 * client, financial year, consolidation flag and user from the session. Every action ends back at
 * the list, frmexbace.aspx with frmId 620000.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
using System.Text.RegularExpressions;
using DbLayer;
using System.Globalization;
public partial class Forms_620000_DetailsRegardingAuditors : System.Web.UI.Page
{
    clsDBOperation Cls = new clsDBOperation();
    BLLAuditorMaster Auditor = new BLLAuditorMaster();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
  

    /// <summary>
    /// Cul is used for every date parse in btnSave_Click and Save, so the validation and the stored
    /// value read the text the same way.
    /// </summary>
    CultureInfo Cul = new CultureInfo("ru-RU");
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }
        if (!IsPostBack)
        {
            // The list text is the membership number, with the firm name appended in brackets when
            // it is not empty. For example, "123" with firm "ABC" shows "123 [ABC]". The list
            // value is the master's nId, which Save stores as nMasterId.
            Cls.FillDropDownList(MembershipNumberOfAuditor, "SELECT CASE WHEN NameOfAuditFirm = '' then MembershipNo ELSE MembershipNo + ' ['+ NameOfAuditFirm +']' END AS MembershipNo ,nId FROM tblauditormaster where uCompId ='" + Session["CompId"].ToString() + "'", "MembershipNo", "nId");

            if (Request.QueryString["RecordId"] != null)
            {
                FillForm();
                btnSave.Text = "Update";
                btnDelete.Visible = true;
            }


            // The date fields are user controls inside pan, so the tooltip is set on each TextBox
            // directly inside them. The exact GetType comparison skips controls of a type derived
            // from TextBox.
            UserControl ucAuditReportDate = (UserControl)pan.FindControl("DateOfSigningAuditReportByAuditors");

            foreach (Control ctrl in ucAuditReportDate.Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                {
                    ((TextBox)ctrl).ToolTip = "Should be less than or equal to system date. Should be greater than or equal to DateOfSigningOfBalanceSheetByAuditors";
                }
            }

            UserControl ucBalanceSheetDate = (UserControl)pan.FindControl("DateOfSigningOfBalanceSheetByAuditors");


            foreach (Control ctrl in ucBalanceSheetDate.Controls)
            {
                if (ctrl.GetType() == typeof(TextBox))
                {
                    ((TextBox)ctrl).ToolTip = "Should be less than or equal to system date. Should be greater than or equal to Date of signing balance sheet by director or secretary or manager. In case of multiple dates, latest date should be considered.";
                }
            }
            

        }


    }
    private void FillForm()
    {
        // RecordId must be all digits; any other value goes to the NoRights message page. FillForm
        // is only reached when RecordId is present, so IsMatch never gets null here.
        Regex IsInt = new Regex(@"^\d+$");
        if (IsInt.IsMatch(HttpContext.Current.Request.QueryString["RecordId"]))
        {
            

            var auditorDetails = Auditor.GetAuditor();
            // Each item returned by GetAuditor overwrites the same fields, so the form ends with
            // the values of the last item. An empty result leaves the fields blank.
            foreach (var auditorDetail in auditorDetails)
            {
                tblAuditorMaster auditorMaster = Auditor.SelectMaster(auditorDetail.nMasterId);



                
                MembershipNumberOfAuditor.SelectedValue = auditorDetail.nMasterId.ToString();
                NameOfAuditFirm.Text = auditorMaster.NameOfAuditFirm;
                 NameOfAuditorSigningReport.Text = auditorMaster.AuditorName;
                AddressOfAuditors.Text = auditorMaster.AddressAuditor;
                 PermanentAccountNumberOfAuditorOrAuditorsFirm.Text = auditorMaster.PAN;


                SRNOfForm23B.Text = auditorDetail.SRNOfForm23B;
                 // Dates are shown as dd/MMM/yyyy. A stored value that formats as 01/Jan/1900 is
                 // displayed as an empty box.
                 DateOfSigningAuditReportByAuditors.Text = (Convert.ToDateTime(auditorDetail.DateOfSigningAuditReportByAuditors).ToString("dd/MMM/yyyy")) == "01/Jan/1900" ? "" : (Convert.ToDateTime(auditorDetail.DateOfSigningAuditReportByAuditors).ToString("dd/MMM/yyyy"));
                 DateOfSigningOfBalanceSheetByAuditors.Text = (Convert.ToDateTime(auditorDetail.DateOfSigningOfBalanceSheetByAuditors).ToString("dd/MMM/yyyy")) == "01/Jan/1900" ? "" : (Convert.ToDateTime(auditorDetail.DateOfSigningOfBalanceSheetByAuditors).ToString("dd/MMM/yyyy"));

                
            }

            
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
        }
    }
   

    private void Save()
    {
        string Qry = "";
       
        if (Request.QueryString["RecordId"] != null)
        {
            // Empty text becomes null so the column is stored as NULL. .Date drops any time part
            // from the parsed value.
            DateTime? AuditReportDate = DateOfSigningAuditReportByAuditors.Text == "" ? (DateTime?)null : System.Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul).Date;
            DateTime? BalanceSheetDate = DateOfSigningOfBalanceSheetByAuditors.Text == "" ? (DateTime?)null : System.Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul).Date;

            // An update changes the linked master, the SRN and both dates. It matches on both nId
            // and company.
            Qry = "UPDATE tblMCA620000_DetailsRegardingAuditors SET nMasterId={0},SRNOfForm23B={1}," +
                "DateOfSigningAuditReportByAuditors={2}" + 
                ",DateOfSigningOfBalanceSheetByAuditors={3}" + 
                " WHERE nId={4} AND uCompID={5}";

            DCDC.ExecuteCommand(Qry, MembershipNumberOfAuditor.SelectedValue, SRNOfForm23B.Text, AuditReportDate, BalanceSheetDate, Request.QueryString["RecordId"], Session["Compid"].ToString());
        }
        else
        {
            DateTime? AuditReportDate = DateOfSigningAuditReportByAuditors.Text == "" ? (DateTime?)null : System.Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul).Date;
            DateTime? BalanceSheetDate = DateOfSigningOfBalanceSheetByAuditors.Text == "" ? (DateTime?)null : System.Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul).Date;

            // VALUES has no column list, so the arguments must follow the table's column order.
            // GetDate() fills the sixth value on the server, between the user id and the master
            // id.
            Qry = "INSERT INTO tblMCA620000_DetailsRegardingAuditors VALUES({0},{1},{2},{3}," +
                "{4},GetDate(),{5},{6}," +
                "{7}" + 
                ",{8})";
            DCDC.ExecuteCommand(Qry, Session["Compid"], Session["ClientId"], Session["FinYear"], Session["IsConsolidated"],
                Session["UserId"], MembershipNumberOfAuditor.SelectedValue, SRNOfForm23B.Text, AuditReportDate, BalanceSheetDate);
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // These checks parse with Cul, as Save does.
        if (DateOfSigningAuditReportByAuditors.Text != "" && System.Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul) > DateTime.Now)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing audit report by auditors should not be greater than system date !');", true);
            return;
        }

        if (DateOfSigningOfBalanceSheetByAuditors.Text != "" && System.Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul) > DateTime.Now)
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing of balance sheet by auditors should not be greater than system date !');", true);
            return;
        }

        // The audit report may not be dated before the balance sheet signing. For example, a
        // report on the 5th with a balance sheet on the 8th of the same month is rejected, while
        // equal dates pass. The check is skipped when either date is empty.
        if (DateOfSigningAuditReportByAuditors.Text != "" && DateOfSigningOfBalanceSheetByAuditors.Text != "" && System.Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text, Cul) < System.Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text, Cul))
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Date of signing audit report by auditors should be greater than or equlas to Date of signing of balance sheet by auditors !');", true);
            return;
        }
        
        Save();

        Response.Redirect("frmexbace.aspx?frmId=620000");
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmexbace.aspx?frmId=620000");
    }
    protected void MembershipNumberOfAuditor_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected value is the master's nId from the dropdown. When no master is found, the
        // four read-out fields are cleared so values from an earlier choice do not remain.
        DbLayer.tblAuditorMaster auditorMaster = Auditor.GetAuditorFromMemberShip(MembershipNumberOfAuditor.SelectedValue);

        if(auditorMaster!=null)
        {
            NameOfAuditFirm.Text = auditorMaster.NameOfAuditFirm;
            NameOfAuditorSigningReport.Text = auditorMaster.AuditorName;
            AddressOfAuditors.Text = auditorMaster.AddressAuditor;
            PermanentAccountNumberOfAuditorOrAuditorsFirm.Text = auditorMaster.PAN;
        }
        else
        {
            NameOfAuditFirm.Text = "";
            NameOfAuditorSigningReport.Text = "";
            AddressOfAuditors.Text = "";
            PermanentAccountNumberOfAuditorOrAuditorsFirm.Text = "";
        }

    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Deletion is scoped to the session's company as well as the nId.
        string Qry = "Delete from tblMCA620000_DetailsRegardingAuditors where nId={0} and uCompID={1}";
        DCDC.ExecuteCommand(Qry, Request.QueryString["RecordId"], Session["Compid"].ToString());
        Response.Redirect("frmexbace.aspx?frmId=620000");
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // Reloads the same URL with its query string, discarding unsaved edits and posted state.
        Response.Redirect(Request.Url.AbsoluteUri, true);

    }
}
