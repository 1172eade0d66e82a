/*
 * Copies auditors chosen from ROC professional records into the auditor master table. On first
 * load the radio list handler fills the repeater with either witnesses alone (first option) or
 * witnesses linked to firms (second option), falling back to an empty five-column table. On
 * import, each checked repeater row is read back from its controls and normalised. If its fields
 * are present and CheckExist reports no match, the row is inserted. Any insert redirects to the
 * auditor list, otherwise a message row is shown.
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

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class Forms_frmImportRocAuditor : System.Web.UI.Page
{
    clsROCImport clsROC = new clsROCImport();
    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    BLLAuditorMaster BLLAM = new BLLAuditorMaster();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company in session, the script reloads the parent window with a session flag
        // and stops, so nothing is bound.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        if (!IsPostBack)
        {
            // Binds only on first load, so on postbacks the checked boxes and edited text keep
            // their posted values for btnImport_Click.
            rblImportType_SelectedIndexChanged(sender, e);
        }
    }
    protected void btnImport_Click(object sender, EventArgs e)
    {
        // Turns true once any row is inserted and decides between the redirect and the message.
        bool isOK = false;
        foreach (RepeaterItem rptItem in rptOscarNominees.Items)
        {
            CheckBox ChkBoxRows = (CheckBox)rptItem.FindControl("chk");
            if (ChkBoxRows.Checked == true)
            {
                string memNo = ((Label)rptItem.FindControl("lblMemNo")).Text.ToString();
                // Firm name and PAN come from editable text boxes, so the user's edits are what
                // get saved, and PAN is upper-cased.
                string Name = clsVersion.ToTitleCase(((Label)rptItem.FindControl("lblName")).Text.ToString().ToLower());
                string firmName = clsVersion.ToTitleCase(((TextBox)rptItem.FindControl("txtFirmName")).Text.ToString().ToLower());
                string panNo =((TextBox)rptItem.FindControl("txtPanNumber")).Text.ToString().ToUpper();
                string Address = clsVersion.ToTitleCase(((HiddenField)rptItem.FindControl("hfAddress")).Value.ToString().ToLower());
                // Firm name may stay empty, as first-option rows start blank. A row missing
                // membership number, name, PAN or address is skipped without notice.
                if (memNo != "" && Name != "" && panNo != "" && Address != "" && !BLLAM.CheckExist(memNo, firmName))
                {
                    isOK = true;
                    DbLayer.tblAuditorMaster tblAudMaster = new DbLayer.tblAuditorMaster();
                    tblAudMaster.nUserId= Convert.ToInt32(Session["UserId"]);
                    tblAudMaster.uCompId = new Guid(Session["CompID"].ToString());
                    tblAudMaster.MembershipNo = memNo;
                    tblAudMaster.AuditorName = Name; 
                    tblAudMaster.NameOfAuditFirm = firmName;
                    tblAudMaster.PAN = panNo;
                    tblAudMaster.AddressAuditor = Address;
                    DCDC.tblAuditorMasters.InsertOnSubmit(tblAudMaster);
                    // Submitting inside the loop writes each accepted row at once, so an exception
                    // on a later row leaves earlier rows saved.
                    DCDC.SubmitChanges();

                }
            }
        }
        if (isOK)
        {
            // Passing true ends the response, so nothing after the redirect runs.
            Response.Redirect("AuditorMaster.aspx?Action=Import", true);
        }
        else
        {
            trMessage.Visible = true;
            // Also shown when no box was checked or every checked row lacked a field.
            ltMessage.Text = "Data Not Import ! Because Membership No. and Firm Already Exist ";
        }
    }
    protected void rblImportType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Page_Load passes its own non-null sender, so this also hides the message on first load.
        if (sender != null)
        {
            trMessage.Visible = false;
        }
        string strSQL = "";
        DataSet dsRoc = new DataSet();
        if (rblImportType.Items[0].Selected == true)
        {
            // Takes witnesses with WitOccupation 0 and a member number. Concat_WS skips null
            // parts, joining city and PIN with a dash inside the comma-joined address. FirmName is
            // an empty literal.
            strSQL = "SELECT PM.WitMemberNo AS WitMemberNo,PM.Witness AS Witness,PM.WitPAN AS WitPAN,Concat_WS(',',PM.WitAdd1,PM.WitAdd2,Concat_WS('-',PM.WitCity,PM.WitPIN),PM.WitState,PM.WitCountry) AS Address,'' AS FirmName from roc_professionalmaster PM WHERE PM.WitMemberNo IS NOT  NULL AND PM.WitOccupation = 0 ";
            dsRoc = clsROC.GetDataSetFromSql(strSQL);
            if (dsRoc != null)
            {
                // An empty result is swapped for an empty table with the same columns, so the
                // repeater bindings still resolve.
                if (dsRoc.Tables[0].Rows.Count > 0)
                {
                    rptOscarNominees.DataSource = dsRoc;
                }
                else {
                    rptOscarNominees.DataSource = CreateTempTable();
                }
            }
            else
            {
                rptOscarNominees.DataSource = CreateTempTable();
            }
            rptOscarNominees.DataBind();
        }
        else if (rblImportType.Items[1].Selected == true)
        {
            // The WHERE test on PM columns drops firm rows whose left join found no professional,
            // so every row has a witness.
            strSQL = "SELECT PM.WitMemberNo AS WitMemberNo,PM.Witness AS Witness,PM.WitPAN AS WitPAN,FM.FirmName AS FirmName,Concat_WS(',',PM.WitAdd1,PM.WitAdd2,Concat_WS('-',PM.WitCity,PM.WitPIN),PM.WitState,PM.WitCountry)AS Address from roc_firmauditortrans FAT LEFT JOIN roc_professionalmaster PM " +
" ON FAT.Audid = PM.RecID INNER JOIN roc_firmmaster FM " +
" ON FAT.FirmId = FM.RecID WHERE PM.WitMemberNo IS NOT  NULL  AND PM.WitOccupation = 0 ";

            dsRoc = clsROC.GetDataSetFromSql(strSQL);
            if (dsRoc != null)
            {
                if (dsRoc.Tables[0].Rows.Count > 0)
                {
                    rptOscarNominees.DataSource = dsRoc;
                }
                else {
                    rptOscarNominees.DataSource = CreateTempTable();
                }
            }
            else
            {
                rptOscarNominees.DataSource = CreateTempTable();
            }
            rptOscarNominees.DataBind();
        }
        else
        {
            // Neither option is selected, so the repeater shows no rows.
            rptOscarNominees.DataSource = CreateTempTable();
            rptOscarNominees.DataBind();
        }

    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves without saving any selection.
        Response.Redirect("~/Forms/Home.aspx");
    }
    private DataTable CreateTempTable()
    {
        clsDBOperation objDB = new clsDBOperation();
        Hashtable ght = new Hashtable();
        ght.Clear();
        // Column names match the aliases of both queries, so an empty table binds like a real
        // result.
        ght.Add("WitMemberNo", "string");
        ght.Add("Witness", "string");
        ght.Add("WitPAN", "string");
        ght.Add("FirmName", "string");
        ght.Add("Address", "string");
        return objDB.CreateDataTable("teSt", ght);
    }
    
}
