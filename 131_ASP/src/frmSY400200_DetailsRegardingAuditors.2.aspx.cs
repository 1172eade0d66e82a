/*
 * Drives a web form that keeps the auditor details of one master record in
 * SY000500_DetailsRegardingAuditors, with objLibrary running the SQL text the handlers build.
 * Without a RecordId in the query string the page creates the record for the master in
 * hfMasterInfo, or overwrites it if rows already exist. With a RecordId it edits or soft-deletes
 * that record, each time first copying the current version into a new version row. Every write is
 * paired with one or two AuditLog rows built from a SELECT that adds hffrmId, the client address
 * and an action text. The local helpers SqlText and SqlNumber turn each value into SQL text before
 * it is concatenated into a statement.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Globalization;

public partial class Forms_frmSY400200_DetailsRegardingAuditors : System.Web.UI.Page
{
    /// <summary>
    /// The setup runs only on the first GET, so the fields the user edits are not reloaded from the
    /// database on postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Both lookups are scoped to the master in hfMasterInfo and skip rows with status 3,
            // the value btnDelete_Click writes for a deleted record.
            DataTable dt = objLibrary.GetDataTable("SELECT RecordId as Id,CoAdd_CompanyName AS name FROM SY000100_CompanyAddress WHERE CoAdd_MasterRecordId=" + SqlNumber(hfMasterInfo.Value) + " AND CoAdd_rStatus<>3");
            DataTable dt1 = objLibrary.GetDataTable("SELECT Year(WInfo_FinancialYearTo) as Id,Year(WInfo_FinancialYearTo) AS name FROM SY000400_WindupInformation WHERE WInfo_MasterRecordId=" + SqlNumber(hfMasterInfo.Value) + " AND WInfo_rStatus<>3");
            // The user is sent back to fill in company information only when the lookup gives no
            // table and the master id is zero or negative. A positive master id lets the page load
            // even if the lookup failed.
            if (dt == null && Convert.ToInt32(hfMasterInfo.Value) <= 0)
            {
                Session["alertMessage"] = "Please update information in the panel 'Company information' of the change request.";
                Response.Redirect("frmSY400100_CompanyInformation.aspx");
                return;
            }
            // The same rule applies to the windup data, but this redirect targets the #h4 anchor
            // of the company information page.
            if (dt1 == null && Convert.ToInt32(hfMasterInfo.Value) <= 0)
            {
                Session["alertMessage"] = "Please update information in the panel 'Windup Information' of the change request.";
                Response.Redirect("frmSY400100_CompanyInformation.aspx#h4");
                return;
            }

            // A RecordId in the query string switches the page into edit mode. Delete is only
            // offered in that mode.
            if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["RecordId"])))
            {
                btnDelete.Visible = true;
                // The row is matched on both RecordId and the current master, so a RecordId
                // belonging to another master loads nothing.
                DataTable dt3 = objLibrary.GetDataTable("SELECT CategoryOfAuditor,MembershipNumberOfAuditor,NameOfAuditFirm," 
                    + "NameOfAuditorSigningReport,AddressOfAuditors,PermanentAccountNumberOfAuditorOrAuditorsFirm,AuditFirmNo," 
                    + "SRNOfForm23B,DateOfSigningAuditReportByAuditors,DateOfSigningOfBalanceSheetByAuditors "
                    + "FROM SY000500_DetailsRegardingAuditors WHERE RecordId=" + SqlNumber(Request.QueryString["RecordId"]) + " AND DetRgdAdth_MasterRecordId=" + SqlNumber(hfMasterInfo.Value));
                // The loaded table is passed with the page to objLibrary.JQueryValidate; when the
                // query gives no table, the form keeps its defaults.
                if (dt3 != null)
                    objLibrary.JQueryValidate(this.Page, dt3);
            }
        }
    }
    /// <summary>
    /// Copies one auditor's details into the form when a membership number is picked. It then sets
    /// which fields are editable according to the category already chosen in ddlCategoryOfAuditor.
    /// </summary>
    protected void MembershipNumberOfAuditor_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The inner select adds an unnamed column with the logged-in user's MasterRecordId; no
        // line below reads it.
        DataTable dt = objLibrary.GetDataTable("SELECT DAuditor_Name1,DAuditor_FirmAddress, DAuditor_PanNo,DAuditor_RegnNo,DAuditor_FirmName," 
                + "(SELECT MasterRecordId FROM UM000100_Login WHERE RecordId=" + SqlNumber(Session["UserId"]) + ") "
            + "FROM SY000100_DebutAuditor WHERE DAuditor_MembershipNo='" + SqlText(MembershipNumberOfAuditor.SelectedValue.Trim()) + "'");
        // When no auditor matches, the form is left exactly as it was, including the enabled state
        // of the fields. When several match, only the first row is used.
        if (dt != null && dt.Rows.Count > 0)
        {
            DataRow r1 = dt.Rows[0];
            NameOfAuditorSigningReport.Text = Convert.ToString(r1["DAuditor_Name1"]);
            AddressOfAuditors.Text = Convert.ToString(r1["DAuditor_FirmAddress"]);
            txtAuditFirmNo.Text = Convert.ToString(r1["DAuditor_RegnNo"]);
            NameOfAuditFirm.Text = Convert.ToString(r1["DAuditor_FirmName"]);
            PermanentAccountNumberOfAuditorOrAuditorsFirm.Text = Convert.ToString(r1["DAuditor_PanNo"]);

            // Category "A" locks the firm number and firm name fields, switches
            // RequiredFieldValidator5 off, and leaves the signing auditor's name editable.
            if (ddlCategoryOfAuditor.SelectedValue == "A")//Auditor
            {
                txtAuditFirmNo.Enabled = false;
                NameOfAuditFirm.Enabled = false;

                RequiredFieldValidator5.Enabled = false;
                RequiredFieldValidator5.Visible = false;

                NameOfAuditorSigningReport.Enabled = true;
            }
            else
            {
                // Category "AF" unlocks the firm fields and switches RequiredFieldValidator5 off.
                // Any other category only makes that validator visible without changing whether it
                // is enabled.
                if (ddlCategoryOfAuditor.SelectedValue == "AF")//Audit Firm
                {
                    btnSave.CausesValidation = true;
                    NameOfAuditFirm.Enabled = true;
                    txtAuditFirmNo.Enabled = true;

                    RequiredFieldValidator5.Enabled = false;
                    RequiredFieldValidator5.Visible = false;
                }
                else
                {
                    RequiredFieldValidator5.Visible = true;
                }
                NameOfAuditorSigningReport.Enabled = false;
            }
            // PAN and address are always locked after a successful lookup, whatever the category.
            PermanentAccountNumberOfAuditorOrAuditorsFirm.Enabled = false;
            AddressOfAuditors.Enabled = false;
        }
    }
    /// <summary>
    /// Saves the form. Without a RecordId it writes the master's current rows directly; with one it
    /// keeps a versioned copy before changing anything.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Create mode: the existence check below chooses between overwriting the master's rows and
        // inserting the first row.
        if (string.IsNullOrEmpty(Convert.ToString(Request.QueryString["RecordId"])))
        {
            // Any existing row for this master means the form overwrites the existing rows instead
            // of adding another.
            if (objLibrary.GetIntegerScalarValueBySQL("SELECT COUNT(RecordId) FROM SY000500_DetailsRegardingAuditors WHERE DetRgdAdth_MasterRecordId="
                + SqlNumber(hfMasterInfo.Value)) > 0)
            {
                // The audit row takes RecordId, CreatedBy and CreatedDate from the rows already
                // stored, plus the form id and client address. Only the first returned row is
                // logged.
                DataTable dt3 = objLibrary.GetDataTable("SELECT " + SqlNumber(hffrmId.Value) + " AS frmId,RecordId,CreatedBy,CreatedDate,'" + SqlText(Request.ServerVariables["REMOTE_ADDR"]) 
                    + "' as MachineName1,'New Record Added' As PerformedAction FROM SY000500_DetailsRegardingAuditors WHERE " 
                    + "DetRgdAdth_MasterRecordId=" + SqlNumber(hfMasterInfo.Value));

                // The audit entry is written before the update, so it records the row's creation
                // data, not the new values.
                string audit = objLibrary.PrepareInserUpdateQueryByDataRow("AuditLog", dt3.Rows[0]);
                int result = objLibrary.ExecuteNonQueryStatements(audit); 
                // Every row of the master gets the form values and status 2. PAN, firm number and
                // SRN are upper-cased, and both dates are written as eight digits, year then month
                // then day, in invariant culture.
                int result1 = objLibrary.ExecuteNonQueryStatements("Update SY000500_DetailsRegardingAuditors SET CategoryOfAuditor='" + SqlText(ddlCategoryOfAuditor.SelectedValue) 
                    + "',MembershipNumberOfAuditor='" + SqlText(MembershipNumberOfAuditor.SelectedValue) + "',NameOfAuditFirm='" + SqlText(NameOfAuditFirm.Text) + "',"
                    + "NameOfAuditorSigningReport='" + SqlText(NameOfAuditorSigningReport.Text) + "',AddressOfAuditors='" + SqlText(AddressOfAuditors.Text) + "'," 
                    + "PermanentAccountNumberOfAuditorOrAuditorsFirm='" + SqlText(PermanentAccountNumberOfAuditorOrAuditorsFirm.Text.ToUpper()) 
                    + "',AuditFirmNo='" + SqlText(txtAuditFirmNo.Text.ToUpper()) + "',SRNOfForm23B='" + SqlText(SRNOfForm23B.Text.ToUpper()) + "',DateOfSigningAuditReportByAuditors='" 
                    + Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text_Date).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "',DateOfSigningOfBalanceSheetByAuditors='" 
                    + Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text_Date).ToString("yyyyMMdd", CultureInfo.InvariantCulture) 
                    + "',ModifiedBy=" + SqlNumber(Session["UserId"]) + ",ModifiedDate='" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "',rStatus=2 WHERE DetRgdAdth_MasterRecordId ="
                    + SqlNumber(hfMasterInfo.Value));
            }
            else
            {

                // On the first insert, CreatedDate is the web server's time as text, ModifiedDate
                // is the database's GETDATE(), and ModifiedBy is 0.
                string qry = "INSERT INTO SY000500_DetailsRegardingAuditors(DetRgdAdth_MasterRecordId,CategoryOfAuditor,MembershipNumberOfAuditor,NameOfAuditFirm,"
                    + "NameOfAuditorSigningReport,AddressOfAuditors,PermanentAccountNumberOfAuditorOrAuditorsFirm,AuditFirmNo,SRNOfForm23B,"
                    + "DateOfSigningAuditReportByAuditors,DateOfSigningOfBalanceSheetByAuditors,CreatedBy,CreatedDate,ModifiedBy,ModifiedDate,rStatus)VALUES(" + SqlNumber(hfMasterInfo.Value) 
                    + ",'" + SqlText(ddlCategoryOfAuditor.SelectedValue) + "','" + SqlText(MembershipNumberOfAuditor.SelectedValue) + "','" + SqlText(NameOfAuditFirm.Text) + "'," 
                    + "'" + SqlText(NameOfAuditorSigningReport.Text) + "','" + SqlText(AddressOfAuditors.Text) + "',"
                    + "'" + SqlText(PermanentAccountNumberOfAuditorOrAuditorsFirm.Text.ToUpper()) + "','" + SqlText(txtAuditFirmNo.Text.ToUpper()) + "','" + SqlText(SRNOfForm23B.Text.ToUpper()) + "'," 
                    + "'" + Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text_Date).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "','"
                    + Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text_Date).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'," + SqlNumber(Session["UserId"]) + ",'"
                    + DateTime.Now.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "',0,GETDATE(),2)";
                // This select must run after the insert so that the new row, and whatever RecordId
                // it received, is there to be logged.
                string qry1 = "SELECT " + SqlNumber(hffrmId.Value) + " AS frmId,RecordId,CreatedBy,CreatedDate,'" + SqlText(Request.ServerVariables["REMOTE_ADDR"]) 
                    + "' as MachineName1,'New Record Added' As PerformedAction from SY000500_DetailsRegardingAuditors WHERE " 
                    + "DetRgdAdth_MasterRecordId=" + SqlNumber(hfMasterInfo.Value);

                int result = objLibrary.ExecuteNonQueryStatements(qry);

                // The column list of the returned table becomes the column set of the EntityBase,
                // which PrepareInserUpdateQuery uses with the first row to build the AuditLog
                // statement.
                DataTable dt1 = objLibrary.GetDataTable(qry1);
                EntityBase objEntityBase = new EntityBase();
                objEntityBase.Column = dt1.Columns;
                string query = objLibrary.PrepareInserUpdateQuery(objEntityBase, "AuditLog", dt1.Rows[0]);

                int result1 = objLibrary.ExecuteNonQueryStatements(query);
            }
            // The second argument false lets the page lifecycle finish instead of ending the
            // request at the redirect. The reload of the same URL shows the alert stored in
            // Session.
            Session["alertMessage"] = "Saved successfully.";
            Response.Redirect(Request.Url.AbsoluteUri, false);
        }
        else
        {
            // Finds the highest progressRecordId of this RecordId within the current master. When
            // no row matches, Rows is empty and the indexing below throws before any write.
            DataTable dt2 = objLibrary.GetDataTable("select max(progressRecordId) AS progressRecordId, RecordId from SY000500_DetailsRegardingAuditors where RecordId=(SELECT max(RecordId) from SY000500_DetailsRegardingAuditors where Recordid=" 
                + SqlNumber(Request.QueryString["RecordId"]) + " AND DetRgdAdth_MasterRecordId=" + SqlNumber(hfMasterInfo.Value) + ")  group by recordid");
            // The next version number is the highest one plus one; for example, versions up to 3
            // give count 4.
            int count = Convert.ToInt32(dt2.Rows[0]["progressRecordId"]) + 1;

            // Logs the current latest version (progressRecordId 3 in the example) but reports it
            // under the new number, 4, as its progressRecordId.
            string qry3 = "SELECT " + SqlNumber(hffrmId.Value) + " AS frmId," + count + " AS progressRecordId,RecordId,CreatedBy,CreatedDate,'" 
                + SqlText(Request.ServerVariables["REMOTE_ADDR"]) + "' as MachineName1,'New Record Added' As PerformedAction from SY000500_DetailsRegardingAuditors WHERE RecordId=" 
                + SqlNumber(Request.QueryString["RecordId"]) + " AND progressRecordID=" + SqlNumber(dt2.Rows[0]["progressRecordId"]);
            DataTable dt3 = objLibrary.GetDataTable(qry3);
            EntityBase objEntityBase = new EntityBase();
            objEntityBase.Column = dt3.Columns;
            string audit = objLibrary.PrepareInserUpdateQuery(objEntityBase, "AuditLog", dt3.Rows[0]);
           

            int result = objLibrary.ExecuteNonQueryStatements(audit);
            // Copies the latest version into a new row numbered count with status 4. The old row's
            // ModifiedBy and ModifiedDate become the copy's CreatedBy and CreatedDate.
            int result1 = objLibrary.ExecuteNonQueryStatements("INSERT INTO SY000500_DetailsRegardingAuditors(RecordId,progressRecordId,CategoryOfAuditor," 
                + "MembershipNumberOfAuditor,NameOfAuditFirm,NameOfAuditorSigningReport,AddressOfAuditors,PermanentAccountNumberOfAuditorOrAuditorsFirm," 
                + "AuditFirmNo,SRNOfForm23B,DateOfSigningAuditReportByAuditors,DateOfSigningOfBalanceSheetByAuditors,CreatedBy,CreatedDate,rStatus)" 
                + "SELECT RecordId,'" + count + "',CategoryOfAuditor,MembershipNumberOfAuditor,NameOfAuditFirm,NameOfAuditorSigningReport,AddressOfAuditors,"
                + "PermanentAccountNumberOfAuditorOrAuditorsFirm,AuditFirmNo,SRNOfForm23B,DateOfSigningAuditReportByAuditors,"
                + "DateOfSigningOfBalanceSheetByAuditors,ModifiedBy,ModifiedDate,4 FROM SY000500_DetailsRegardingAuditors " 
                + "WHERE RecordId=" + SqlNumber(Request.QueryString["RecordId"]) + " AND progressRecordID=" + SqlNumber(dt2.Rows[0]["progressRecordId"]));

            // A second audit entry is built from the copy just inserted, so it must follow the
            // insert.
            string qry1 = "SELECT " + SqlNumber(hffrmId.Value) + " AS frmId," + count + " AS progressRecordId,RecordId,CreatedBy,CreatedDate,'" 
                + SqlText(Request.ServerVariables["REMOTE_ADDR"]) + "' as MachineName1,'New Record Added' As PerformedAction from SY000500_DetailsRegardingAuditors WHERE RecordId=" 
                + SqlNumber(Request.QueryString["RecordId"]) + " AND progressRecordID=" + count;

            DataTable dt1 = objLibrary.GetDataTable(qry1);
            EntityBase objEntityBase1 = new EntityBase();
            objEntityBase1.Column = dt1.Columns;
            string query = objLibrary.PrepareInserUpdateQuery(objEntityBase1, "AuditLog", dt1.Rows[0]);

            int result3 = objLibrary.ExecuteNonQueryStatements(query);

            // The WHERE clause filters on RecordId alone, so every version row of this RecordId,
            // including the copy just inserted, receives the form values and status 2.
            int result2 = objLibrary.ExecuteNonQueryStatements("Update SY000500_DetailsRegardingAuditors SET CategoryOfAuditor='" 
                + SqlText(ddlCategoryOfAuditor.SelectedValue) + "',MembershipNumberOfAuditor='" + SqlText(MembershipNumberOfAuditor.SelectedValue) + "'," 
                + "NameOfAuditFirm='" + SqlText(NameOfAuditFirm.Text) + "',NameOfAuditorSigningReport='" + SqlText(NameOfAuditorSigningReport.Text) + "',"
                + "AddressOfAuditors='" + SqlText(AddressOfAuditors.Text) + "',PermanentAccountNumberOfAuditorOrAuditorsFirm='" 
                + SqlText(PermanentAccountNumberOfAuditorOrAuditorsFirm.Text.ToUpper()) + "',AuditFirmNo='" + SqlText(txtAuditFirmNo.Text.ToUpper()) + "'," 
                + "SRNOfForm23B='" + SqlText(SRNOfForm23B.Text.ToUpper()) + "',DateOfSigningAuditReportByAuditors='" + Convert.ToDateTime(DateOfSigningAuditReportByAuditors.Text_Date).ToString("yyyyMMdd", CultureInfo.InvariantCulture) 
                + "',DateOfSigningOfBalanceSheetByAuditors='" + Convert.ToDateTime(DateOfSigningOfBalanceSheetByAuditors.Text_Date).ToString("yyyyMMdd", CultureInfo.InvariantCulture) 
                + "',ModifiedBy=" + SqlNumber(Session["UserId"]) 
                + ",ModifiedDate='" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "',rStatus=2 WHERE RecordId="
                + SqlNumber(Request.QueryString["RecordId"]));

            Session["alertMessage"] = "Updated successfully.";
            // The redirect drops the RecordId, so the reloaded page opens in create mode.
            Response.Redirect("frmSY400200_DetailsRegardingAuditors.aspx", false);
        }
    }
    /// <summary>
    /// Reloads the page without a query string, which leaves edit mode and discards unsaved input.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSY400200_DetailsRegardingAuditors.aspx");
    }
    /// <summary>
    /// Soft-deletes the record shown, using the same sequence as an edit save: audit, version copy,
    /// second audit, then status 3 instead of the form values.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["RecordId"])))
        {
            // As in the save path, an unknown RecordId leaves Rows empty and the indexing below
            // throws before any write.
            DataTable dt2 = objLibrary.GetDataTable("select max(progressRecordId) AS progressRecordId, RecordId from SY000500_DetailsRegardingAuditors where RecordId=(SELECT max(RecordId) from SY000500_DetailsRegardingAuditors where Recordid=" 
                + SqlNumber(Request.QueryString["RecordId"]) + " AND DetRgdAdth_MasterRecordId=" + SqlNumber(hfMasterInfo.Value) + ")  group by recordid");
            int count = Convert.ToInt32(dt2.Rows[0]["progressRecordId"]) + 1;

            string qry3 = "SELECT " + SqlNumber(hffrmId.Value) + " AS frmId," + count + " AS progressRecordId,RecordId,CreatedBy,CreatedDate,'" 
                + SqlText(Request.ServerVariables["REMOTE_ADDR"]) + "' as MachineName1,'Record Deleted' As PerformedAction from SY000500_DetailsRegardingAuditors WHERE RecordId=" 
                + SqlNumber(Request.QueryString["RecordId"]) + " AND progressRecordID=" + SqlNumber(dt2.Rows[0]["progressRecordId"]);
            DataTable dt3 = objLibrary.GetDataTable(qry3);
            EntityBase objEntityBase = new EntityBase();
            objEntityBase.Column = dt3.Columns;
            string audit = objLibrary.PrepareInserUpdateQuery(objEntityBase,"AuditLog", dt3.Rows[0]);

            int result = objLibrary.ExecuteNonQueryStatements(audit);
            // The pre-delete state is kept as a status 4 copy numbered count, so the deleted
            // values stay readable.
            int result1 = objLibrary.ExecuteNonQueryStatements("INSERT INTO SY000500_DetailsRegardingAuditors(RecordId,progressRecordId,CategoryOfAuditor,"
                + "MembershipNumberOfAuditor,NameOfAuditFirm,NameOfAuditorSigningReport,AddressOfAuditors,PermanentAccountNumberOfAuditorOrAuditorsFirm,"
                + "AuditFirmNo,SRNOfForm23B,DateOfSigningAuditReportByAuditors,DateOfSigningOfBalanceSheetByAuditors,CreatedBy,CreatedDate,rStatus)" 
                + "SELECT RecordId,'" + count + "',CategoryOfAuditor,MembershipNumberOfAuditor,NameOfAuditFirm,NameOfAuditorSigningReport,AddressOfAuditors,"
                + "PermanentAccountNumberOfAuditorOrAuditorsFirm,AuditFirmNo,SRNOfForm23B,DateOfSigningAuditReportByAuditors,"
                + "DateOfSigningOfBalanceSheetByAuditors,ModifiedBy,ModifiedDate,4 FROM SY000500_DetailsRegardingAuditors WHERE RecordId=" 
                + SqlNumber(Request.QueryString["RecordId"]) + " AND progressRecordID=" + SqlNumber(dt2.Rows[0]["progressRecordId"]));

            string qry1 = "SELECT " + SqlNumber(hffrmId.Value) + " AS frmId," + count + " AS progressRecordId,RecordId,CreatedBy,CreatedDate,'" 
                + SqlText(Request.ServerVariables["REMOTE_ADDR"]) + "' as MachineName1,'Record Deleted' As PerformedAction FROM SY000500_DetailsRegardingAuditors WHERE RecordId=" 
                + SqlNumber(Request.QueryString["RecordId"]) + " AND progressRecordID=" + count;

            DataTable dt1 = objLibrary.GetDataTable(qry1);
            EntityBase objEntityBase1 = new EntityBase();
            objEntityBase1.Column = dt1.Columns;
            string query = objLibrary.PrepareInserUpdateQuery(objEntityBase1, "AuditLog", dt1.Rows[0]);
            int result3 = objLibrary.ExecuteNonQueryStatements(query);

            // Status 3 is set on every row with this RecordId, including the copy inserted above.
            int result2 = objLibrary.ExecuteNonQueryStatements("UPDATE SY000500_DetailsRegardingAuditors SET rStatus=3 WHERE RecordId=" + SqlNumber(Request.QueryString["RecordId"]));
            Session["alertMessage"] = "Record Deleted successfully.";
        }
        // Returns to the same RecordId, so the page reloads in edit mode. Without a RecordId
        // nothing was changed, and the query string carries an empty value.
        Response.Redirect("frmSY400200_DetailsRegardingAuditors.aspx?RecordId=" + Convert.ToString(Request.QueryString["RecordId"]), false);
    }
    /// <summary>
    /// Leaves the form for the request list without saving.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmSY900200_MyRequest.aspx");
    }
    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example it's
    /// becomes it''s. A null value becomes an empty string.
    /// </summary>
    private static string SqlText(object value)
    {
        return Convert.ToString(value).Replace("'", "''");
    }
    /// <summary>
    /// Turns a value into an integer literal, or the word NULL when it does not parse as a long.
    /// For example, "42" gives 42, while "4.5" or an empty value gives NULL.
    /// </summary>
    private static string SqlNumber(object value)
    {
        long number;
        // Leading and trailing spaces are accepted by the default parse. A NULL result in a
        // condition such as RecordId=NULL matches no row under standard SQL comparison rules.
        return long.TryParse(Convert.ToString(value), out number) ? number.ToString() : "NULL";
    }
}
