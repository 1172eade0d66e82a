/*
 * Code-behind for a form that edits one auditor record: membership number, name, firm, PAN, firm
 * registration number and address. Session["Code"] holds the code of the record being edited, and
 * an empty value means a new record. Save, Reset, ShowDetails and the cancel handler all read or
 * write that value. Save checks the database for a clashing membership number, then puts the
 * fields into a one-row DataSet and passes it to UsrEntry.PerformEntry as an edit or an insert.
 * ShowDetails loads a record back into the text boxes through UsrView.
 */
using System;
using System.Data;
using System.Configuration;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Data.SqlClient;

public partial class Forms_AuditorMasterDetail : System.Web.UI.Page
{
    private enum XmlOp
    {
        Null,
        Create,
        Edit
    }

    private void HideShowControls(XmlOp operation)
    {
    }

    /// <summary>
    /// Shows the shared message panel, styled as a failure when status is false and as a success
    /// when true.
    /// </summary>
    private void DisplayMessage(String message, bool status)
    {
        if (!status)
        {
            tblMessage.Attributes.Add("class", "msgStyle");
        }
        else
        {
            tblMessage.Attributes.Add("class", "SuccessStyle");
        }
        tblMessage.Visible = true;
        ltMessage.Text = message;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
       
        // Only the initial, non-postback request resets SEARCH_CODE, so button postbacks keep its
        // session value.
        if (!IsPostBack)
        {
            Session["SEARCH_CODE"] = "";
        }
    }

    #region Methods

    /// <summary>
    /// Empties the six text boxes but leaves Session["Code"] alone, so callers that want insert
    /// mode clear that value themselves.
    /// </summary>
    private void Clear()
    {
        txtMembershipNo.Text = "";
        txtAuditorName.Text = "";
        txtAuditFirm.Text = "";
        txtPAN.Text = "";
        txtFirmsRegistrationNumberOfAuditFirm.Text = "";
        txtAddressAuditor.Text = "";
    }

    /// <summary>
    /// Set by Save so btnSave_Click can tell whether to clear the form; it stays false on every
    /// early return, such as failed validation, a duplicate membership number or a rejected entry.
    /// </summary>
    private bool saveSucceeded;

    private void Save()
    {
        saveSucceeded = false;

        // Stops before any database work when a page validator has failed.
        if (!(Page.IsValid))
            return;

        // A row with the same membership number blocks the save unless it is the record being
        // edited.
        string query = "select * from Auditor Where MembershipNo = @MembershipNo";

        using (SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["KYC_ConnectionString"].ConnectionString))
        {
            con.Open();
            SqlDataAdapter cmd = new SqlDataAdapter(query, con);
            cmd.SelectCommand.Parameters.AddWithValue("@MembershipNo", this.txtMembershipNo.Text.Trim());
            DataSet dsExisting = new DataSet();
            cmd.Fill(dsExisting);
            foreach (DataRow existing in dsExisting.Tables[0].Rows)
            {
                // Both sides are compared as strings. Editing code 7 and finding only the row with
                // code 7 passes, while an insert, with an empty session code, is blocked by any
                // matching row whose Code is not empty.
                if (Convert.ToString(existing["Code"]) != Convert.ToString(Session["Code"]))
                {
                    this.DisplayMessage("Membership number already exists.", false);
                    return;
                }
            }
        }

        UsrEntry objPer = new UsrEntry(Session["DCS_XMLPath"], Session["DCS_Name"], Session["DCS_Password"]);

        // PerformEntry receives these column names inside a DataSet named DFC, and the Code column
        // carries the session code, which is empty for an insert.
        DataTable ptable = new DataTable("AuditorList");
        ptable.Columns.Add("MembershipNo");
        ptable.Columns.Add("AuditorName");
        ptable.Columns.Add("AuditFirm");
        ptable.Columns.Add("PAN");
        ptable.Columns.Add("RegNumberOfAuditFirm");
        ptable.Columns.Add("Address");
        ptable.Columns.Add("Code");

        DataRow prow;
        prow = ptable.NewRow();
        prow["MembershipNo"] = this.txtMembershipNo.Text.Trim();
        prow["AuditorName"] = this.txtAuditorName.Text.Trim();
        prow["AuditFirm"] = this.txtAuditFirm.Text.Trim();
        prow["PAN"] = this.txtPAN.Text.Trim();
        prow["RegNumberOfAuditFirm"] = this.txtFirmsRegistrationNumberOfAuditFirm.Text.Trim();
        prow["Address"] = this.txtAddressAuditor.Text.Trim();
        prow["Code"] = Session["Code"];

        ptable.Rows.Add(prow);

        DataSet ds = new DataSet("DFC");
        ds.Tables.Add(ptable);

        // The status goes through the session rather than the DataSet, as A when the active radio
        // button is checked and C otherwise.
        if (rdActiveStatus.Checked)
            Session["AuditorStatus"] = "A";
        else
            Session["AuditorStatus"] = "C";

        String message;

        // for update
        if (Convert.ToString(Session["Code"]) != "")
        {
            if (!(objPer.PerformEntry(ds, "Auditor", "Edit", out message)))
            {
                DisplayMessage(message, false);
            }
            else
            {
                DisplayMessage("Auditor detail saved successfully..", true);
                alertMessage(message);
                // Clearing the code returns the form to insert mode, and btnSave_Click then blanks
                // the fields after this success.
                Session["Code"] = "";
                saveSucceeded = true;

                // set the view mode
                rdActiveStatus.Enabled = true;
            }
            // Returns whether or not the edit worked, so an edit never falls through to the insert
            // path.
            return;

        }

        // for insert
        Session["Code"] = "";

        // Reached only when the session code is empty, so the row sent as Insert_Xml carries an
        // empty Code.
        if (!(objPer.PerformEntry(ds, "Auditor", "Insert_Xml", out message)))
        {
            DisplayMessage(message, false);
            return;
        }
        else
        {
            DisplayMessage("Auditor detail saved successfully..", true);
            alertMessage(message);

            objPer = null;

            // set the view mode
            rdActiveStatus.Checked = true;
            saveSucceeded = true;
        }

    }

    /// <summary>
    /// Blanks the fields for a new record, but reloads a record being edited through ShowDetails,
    /// which discards the user's unsaved changes.
    /// </summary>
    private void Reset()
    {
        if (Convert.ToString(Session["Code"]) == "")
        {
            txtMembershipNo.Text = "";
            txtAuditorName.Text = "";
            txtAuditFirm.Text = "";
            txtPAN.Text = "";
            txtFirmsRegistrationNumberOfAuditFirm.Text = "";
            txtAddressAuditor.Text = "";

        }
        else
        {
            this.ShowDetails(Convert.ToString(Session["Code"]));
        }
    }

    private void ShowDetails(String pCode)
    {
        UsrView objPerView = new UsrView(Session["DCS_XMLPath"], Session["DCS_Name"], Session["DCS_Password"]);

        DataSet objDataSet = new DataSet();

        // On failure the form keeps its current contents and the session code is unchanged.
        if (!objPerView.ViewAuditorRecord(Convert.ToString(Session["Code"]), Convert.ToString(pCode), ref objDataSet))
        {
            DisplayMessage("Auditor details can not be displayed ", false);
            return;
        }

        // Only the first row is read. A DBNull Code switches the form back to insert mode and
        // blanks the membership number, but the other boxes keep their text.
        Object obj = objDataSet.Tables[0].Rows[0]["Code"];
        if (obj == System.DBNull.Value)
        {
            Session["Code"] = "";
            txtMembershipNo.Text = "";
        }
        else
        {
            HideShowControls(XmlOp.Edit);

            // Storing pCode makes the next Save take the Edit branch, and the duplicate check
            // skips this record's own row.
            Session["Code"] = pCode;
            txtMembershipNo.Text = objDataSet.Tables[0].Rows[0]["MembershipNo"].ToString();
            txtAuditorName.Text = objDataSet.Tables[0].Rows[0]["AuditorName"].ToString();
            txtAuditFirm.Text = objDataSet.Tables[0].Rows[0]["AuditFirm"].ToString();
            txtPAN.Text = objDataSet.Tables[0].Rows[0]["PAN"].ToString();
            txtFirmsRegistrationNumberOfAuditFirm.Text = objDataSet.Tables[0].Rows[0]["RegNumberOfAuditFirm"].ToString();
            txtAddressAuditor.Text = objDataSet.Tables[0].Rows[0]["Address"].ToString();
        }

    }

    #endregion

    #region Events

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Clear runs only after a successful save, so the user keeps what they typed otherwise.
        Save();
        if (saveSucceeded)
            Clear();
    }

    protected void btnReset_Click(object sender, EventArgs e)
    {

        Reset();
    }

   
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        if (Session["LEditVal"] != "")
        {
            Response.Redirect("CompanyRegistration.aspx");
        }
        else
        {  
            // Removing Code before blanking the fields makes the next Save an insert.
            Session.Remove("Code");
            Clear();
        }
    }
    
    #endregion

}
