/*
 * Code-behind for a web form that adds, edits and deletes one related-party transaction record,
 * made of a description, a year chosen from a drop-down list and an amount. Page_Load requires a
 * signed-in session and reads the user, client, role and year-end values from it. On the first
 * request it loads the record named by the RecordId query string into CommaValuesList, and
 * UpdateControls then copies those values into the controls. Save and Delete use the same query
 * string and first check that the record belongs to the session's client. Saving writes the values
 * through the shared ReportData object.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.Odbc;

public partial class Forms_401000_Detailsofamountandnatureofrelatedpartytransactions : System.Web.UI.Page
{
    /// <summary>
    /// Set only while the first request parses RecordId; on a postback it keeps its default of 0.
    /// </summary>
    int TransactionId;
    /// <summary>
    /// Shared by load, save, ownership checks and delete; Save sets its properties before calling
    /// SaveData.
    /// </summary>
    ReportData objreportdata = new ReportData();
    clsGeneral objgeneral = new clsGeneral();
    public Commaseparated objcomma = new Commaseparated();
    ErrorLog objErrorLog = new ErrorLog();

    #region Methods

    #region Methods that Collect data into the database

    protected void btnSave_Click(object sender, EventArgs e)
    {
        Save();
    }
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Reset();
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        Delete();
    }

    #endregion Methods that Collect data into the database

    #region Meehods that Update Controls for Binding/ Refresh Data
    /// <summary>
    /// Copies the values cached in CommaValuesList into the two text boxes and the year drop-down,
    /// so it shows whatever was last loaded.
    /// </summary>
    private void UpdateControls()
    {
        txt_DescriptionOfRelatedPartyTransaction.Text = CommaValuesList.DescriptionOfRelatedPartyTransaction;
        txt_AmountOfRelatedPartyTransaction.Text = CommaValuesList.AmountOfRelatedPartyTransaction;
        ddl.SelectedValue = CommaValuesList.DescriptionOfRelatedPartyTransactionYear;
    }
    #endregion Meehods that Update Controls for Binding/ Refresh Data

    #region Methods to Reset Controls
    /// <summary>
    /// Clears both text boxes and their validator messages, makes the three validators visible
    /// again and turns the box backgrounds white. The year drop-down keeps its selection.
    /// </summary>
    private void Reset()
    {
        this.txt_DescriptionOfRelatedPartyTransaction.Text = string.Empty;
        this.txt_AmountOfRelatedPartyTransaction.Text = string.Empty;
        this.VCE_DescriptionOfRelatedPartyTransaction.ErrorMessage = string.Empty;
        this.VCE_RFV_AmountOfRelatedPartyTransaction.ErrorMessage = string.Empty;
        this.VCE_AmountOfRelatedPartyTransaction.ErrorMessage = string.Empty;
        this.req_DescriptionOfRelatedPartyTransaction.Visible = true;
        this.RFV_AmountOfRelatedPartyTransaction.Visible = true;
        this.req_AmountOfRelatedPartyTransaction.Visible = true;
        this.txt_DescriptionOfRelatedPartyTransaction.Focus();
        this.txt_DescriptionOfRelatedPartyTransaction.BackColor = Color.White;
        this.txt_AmountOfRelatedPartyTransaction.BackColor = Color.White;
    }
    #endregion Methods to Reset Controls
    #endregion Methods

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing UserId sends the user to the login page, passing this page's path in From.
        if (Session["UserId"] == null)
            Response.Redirect("frmlogin.aspx?From=" + this.AppRelativeVirtualPath);

        UserId = Convert.ToInt32(Session["UserId"].ToString());
        ClientId = Convert.ToInt32(Session["ClientId"].ToString());
        RoleId = Convert.ToInt32(Session["RoleId"].ToString());
        YearEndDate = Convert.ToDateTime(Session["YEAR_ENDED"].ToString());

        SetNocache();

        if (!IsPostBack)
        {
            this.txt_DescriptionOfRelatedPartyTransaction.Focus();
            #region Methods that Populate the Controls by Retrieving Data from the Databse

            // Edit mode starts only when RecordId is present and is a whole number. A value such
            // as "abc" leaves the form empty, as for a new record.
            if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["RecordId"])))
            {
                int result = 0;
                if (int.TryParse(Request.QueryString["RecordId"].ToString(), out result))
                {
                    TransactionId = Convert.ToInt32(Request.QueryString["RecordId"]);
                    DataTable dt = objreportdata.GetSpecificRecord(TransactionId, ClientId);
                    // GetSpecificRecord is filtered by ClientId, so the values are loaded only
                    // when the record belongs to this client. If it returns no rows,
                    // CommaValuesList is left unchanged.
                    foreach (DataRow row in dt.Rows)
                    {
                        DataTable dtComma = objcomma.CommaValues(result);
                        // If several rows come back, the last row's trimmed values win.
                        foreach (DataRow rowComma in dtComma.Rows)
                        {
                            CommaValuesList.DescriptionOfRelatedPartyTransaction = Convert.ToString(rowComma["DescriptionOfRelatedPartyTransaction"]).Trim();
                            CommaValuesList.DescriptionOfRelatedPartyTransactionYear = Convert.ToString(rowComma["DescriptionOfRelatedPartyTransactionYear"]).Trim();
                            CommaValuesList.AmountOfRelatedPartyTransaction = Convert.ToString(rowComma["AmountOfRelatedPartyTransaction"]).Trim();
                        }
                    }
                }
            }

            #endregion Methods that Populate the Controls by Retrieving Data from the Databse
            UpdateControls();
           
        }
    }

    protected void lnk_Click(object sender, EventArgs e)
    {
        Response.Redirect("401000_Detailsofamountandnatureofrelatedpartytransactions.aspx?RecordId=" + TransactionId + "");
        UpdateControls();
    }

    private void Save()
    {
        try
        {
            // A present RecordId means edit; without one the record is added.
            if (!string.IsNullOrEmpty(Convert.ToString(Request.QueryString["RecordId"])))
            {
                #region Edit
                int result = 0;
                if (int.TryParse(Request.QueryString["RecordId"].ToString(), out result))
                {
                    // A record that belongs to another client is not saved; the controls are
                    // refreshed and the method returns.
                    if (!RecordBelongsToClient(result))
                    {
                        UpdateControls();
                        return;
                    }
                    objreportdata.Mode = Convert.ToInt32(FormMode.Edit);
                    objreportdata.Details_Amount_Nature_Related_Party_Transactions_Id = Convert.ToInt32(Request.QueryString["RecordId"]);
                }
                objreportdata.DescriptionOfRelatedPartyTransaction = txt_DescriptionOfRelatedPartyTransaction.Text.Trim();
                objreportdata.DescriptionOfRelatedPartyTransactionYear = ddl.SelectedItem.Value.ToString();
                objreportdata.AmountOfRelatedPartyTransaction = txt_AmountOfRelatedPartyTransaction.Text.Trim();
                this.objreportdata.CreatedDate = System.DateTime.Now;
                this.objreportdata.ModifiedDate = System.DateTime.Now;
                this.objreportdata.ClientId = Convert.ToInt32(ClientId);
                this.objreportdata.CreatedBy = Convert.ToInt32(UserId);
                this.objreportdata.ModifiedBy = Convert.ToInt32(UserId);
                // The success message appears only when SaveData returns exactly 1. Any other
                // value leaves lblmessage as it was.
                int ret = objreportdata.SaveData();
                if (ret == 1)
                {
                    lblmessage.Text = "<div align='left' class='success-msg' id='div1'>Record Saved successfully</div>";
                }
                #endregion
            }
            else
            {
                #region Add

                // The add path sets the same fields as the edit path, but with Mode set to Add and
                // no record id.
                objreportdata.Mode = Convert.ToInt32(FormMode.Add);
                objreportdata.DescriptionOfRelatedPartyTransaction = txt_DescriptionOfRelatedPartyTransaction.Text.Trim();
                objreportdata.DescriptionOfRelatedPartyTransactionYear = ddl.SelectedItem.Value.ToString();
                objreportdata.AmountOfRelatedPartyTransaction = txt_AmountOfRelatedPartyTransaction.Text.Trim();
                this.objreportdata.CreatedDate = System.DateTime.Now;
                this.objreportdata.ModifiedDate = System.DateTime.Now;
                this.objreportdata.ClientId = Convert.ToInt32(ClientId);
                this.objreportdata.CreatedBy = Convert.ToInt32(UserId);
                this.objreportdata.ModifiedBy = Convert.ToInt32(UserId);
                int ret = objreportdata.SaveData();
                if (ret == 1)
                {
                    lblmessage.Text = "<div align='left' class='success-msg' id='div1'>Record Saved successfully</div>";
                }

                #endregion Add
            }
        }
        catch (Exception ex)
        {
            // Any exception is shown to the user through its message text instead of being thrown.
            lblmessage.Text = ex.Message;
        }
        UpdateControls();
    }

    /// <summary>
    /// True only when GetSpecificRecord returns a table with at least one row for this id under the
    /// session's ClientId.
    /// </summary>
    private bool RecordBelongsToClient(int recordId)
    {
        DataTable dt = objreportdata.GetSpecificRecord(recordId, ClientId);
        return dt != null && dt.Rows.Count > 0;
    }

    private void Delete()
    {
        int result = 0;
        // The record is deleted only when RecordId parses as an integer and belongs to this
        // client. Otherwise nothing happens.
        if (int.TryParse(Request.QueryString["RecordId"].ToString(), out result) && RecordBelongsToClient(result))
        {
            objreportdata.Details_Amount_Nature_Related_Party_Transactions_Id = Convert.ToInt32(Request.QueryString["RecordId"]);
            objreportdata.DeleteData();
            // After deleting, the page reloads itself with TransactionId as the RecordId value.
            Response.Redirect("401000_Detailsofamountandnatureofrelatedpartytransactions.aspx?RecordId=" + Convert.ToString(TransactionId) + "");

        }
    }

    protected void BtnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("Rtf_MainPage.aspx");
    }

    protected void BtnClear_Click(object sender, EventArgs e)
    {
        Reset();
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Cancel leads to ReportMGT15.aspx, while Back leads to Rtf_MainPage.aspx.
        Response.Redirect("ReportMGT15.aspx");
    }
    #endregion
}    
