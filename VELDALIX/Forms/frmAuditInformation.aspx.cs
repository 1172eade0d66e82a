/*
 * Lets a user record audit information for the company, client and financial year held in Session,
 * and keep an editable grid of auditors under that record. On first load, the page asks
 * spAuditInformation whether a header record exists and either fills the header controls and grid
 * from it or starts a blank form with one empty grid row. The grid's backing DataTable lives in
 * ViewState["CurrentTable5"], and the add, delete and restore routines copy the row selections
 * into that table and back to the controls around each rebind. Save and Update first write the
 * header, then write one spAuditInformationChartered row for each grid row that has a chartered
 * accountant chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using System.Data.SqlClient;



public partial class Forms_frmAuditInformation : System.Web.UI.Page
   
{
    #region Declaration

    /// <summary>
    /// Data-access helper through which every stored-procedure call, dropdown fill and direct SQL
    /// statement on this page is made.
    /// </summary>
    clsDBOperation obj = new clsDBOperation();
    /// <summary>
    /// Result of the CheckRecord call; its first cell tells whether a header record already exists.
    /// </summary>
    DataSet ds = new DataSet();
    /// <summary>
    /// Result of the header save. It stays the empty DataSet from this initialiser when the save
    /// call is skipped, so its Tables.Count is then 0.
    /// </summary>
    DataSet dsSave = new DataSet();
    /// <summary>
    /// Parameter table for spAuditInformation calls. A new page instance is created for each
    /// request, so it starts empty on every request.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Parameter table for spAuditInformationChartered calls. It is cleared between grid rows
    /// because Hashtable.Add throws on a key that is already present.
    /// </summary>
    Hashtable hstEvent = new Hashtable();
    /// <summary>
    /// Placeholder instances; both are replaced by FindControl results from a grid row before they
    /// are read.
    /// </summary>
    DropDownList ddlchartered = new DropDownList();
    DropDownList ddlNameofFirm = new DropDownList();
    /// <summary>
    /// Result of the header update; it is left as an empty DataSet when the update call is skipped.
    /// </summary>
    DataSet dsupdate = new DataSet();


    #endregion

    /// <summary>
    /// Checks the session in a fixed order: login first, then client, then year. Each missing value
    /// sends the user to the page that supplies it and stops processing.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            // Without a login, a startup script reopens the default page in the parent window, so
            // an enclosing frame is replaced as well.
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
        // Data is loaded only on the first request. On postbacks, the posted control values and
        // the ViewState table are left for the click handlers to read.
        if (!IsPostBack)
        {
            // CheckRecord returns the stored header Id. When it is non-zero, FillData has already
            // filled the grid through fillEventGrid, so only the zero case needs a blank first
            // row.
            int id = CheckRecord();
            if (id == 0)
            {
                FirstGridViewRow5();
            }
        }
    }

    /// <summary>
    /// The button caption serves as the mode flag. CheckRecord sets it to "Update" when a header
    /// exists, and SaveData switches it after a successful save. Any other caption does nothing.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {

        if (btnSave.Text == "Save")
        {
            SaveData();
        }
        else if (btnSave.Text == "Update")
        {
            UpdateData();
        }
    }

    /// <summary>
    /// Sends the header with action SaveData, but only when the first grid row has an accountant
    /// chosen ("0" is the unchosen value). The result must hold a positive number in column 0 and
    /// the new header id in column 1. Each grid row with a chosen accountant is then written with
    /// action Save under that id.
    /// </summary>
    private void SaveData()
    {
        // hst is empty here because Page_Load fills nothing on postbacks; Hashtable.Add would
        // throw on a key left over from an earlier call in the same request.
        hst.Add("Action", "SaveData");
        hst.Add("CompID", Session["CompID"]);
        hst.Add("FinYear", Session["finyear"]);
        hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        hst.Add("ClientID", Session["ClientID"].ToString());
        hst.Add("FirmName", "");
        // Only the Yes radio buttons are read: checked becomes 1, and anything else becomes 0.
        hst.Add("CashFlowStatement",(rdbCashFlowStatementYes.Checked?1:0));
        hst.Add("CAROApplicable",(rdbCAROApplicableyes.Checked?1:0));
        hst.Add("ProfitLoss", ddlProfitorLoss.SelectedValue);
        if (txtDateofsigningAuditReport.Text != "")
        {
            // Non-empty text is parsed with the current culture and re-emitted as two-digit day,
            // abbreviated month name and four-digit year. Text that cannot be parsed throws
            // FormatException. An empty box is passed on as an empty string.
            hst.Add("DateofsigningAuditReport", Convert.ToDateTime(txtDateofsigningAuditReport.Text).ToString("dd/MMM/yyyy"));
        }
        else
        {
            hst.Add("DateofsigningAuditReport", txtDateofsigningAuditReport.Text);
        }
        if (txtDateofsigningBalanceSheet.Text != "")
        {
            hst.Add("DateofsigningBalanceSheet", Convert.ToDateTime(txtDateofsigningBalanceSheet.Text).ToString("dd/MMM/yyyy"));
        }
        else
        {
            hst.Add("DateofsigningBalanceSheet", txtDateofsigningBalanceSheet.Text);
        }
       
        hst.Add("Place", txtPlace.Text);
        // Rows[0] always exists. FirstGridViewRow5 creates one row, and gridEvents_RowDeleting
        // never removes the last one.
        GridViewRow gridvr = gridEvents.Rows[0];
        ddlchartered = gridvr.FindControl("ddlCharteredAccounts") as DropDownList;
        ddlNameofFirm = gridvr.FindControl("ddlFirmName") as DropDownList;
        // When the first row has no accountant, the header is not written, dsSave stays empty, and
        // the row loop below is skipped.
        if (ddlchartered.SelectedItem.Value != "0")
        {
            dsSave = obj.GetDataSet("spAuditInformation", CommandType.StoredProcedure, hst);
        }

        // The && short-circuits, so Rows[0] is only read once a table is known to exist.
        if (dsSave.Tables.Count > 0 && Convert.ToInt32(dsSave.Tables[0].Rows[0][0]) > 0 && dsSave.Tables[0].Rows[0][1] != null)
        {
            for (int count = 0; count < gridEvents.Rows.Count; count++)
            {
                GridViewRow grow = gridEvents.Rows[count];
                ddlchartered = grow.FindControl("ddlCharteredAccounts") as DropDownList;
                ddlNameofFirm = grow.FindControl("ddlFirmName") as DropDownList;
                DropDownList ddlStatus = grow.FindControl("ddlStatus") as DropDownList;
                // Rows left at "0" are skipped, so an empty row anywhere in the grid writes
                // nothing.
                if (ddlchartered.SelectedItem.Value != "0")
                {
                    hstEvent.Clear();
                    hstEvent.Add("Action", "Save");
                    hstEvent.Add("tblAuditInformationId", dsSave.Tables[0].Rows[0][1]);
                    hstEvent.Add("uCompID", Session["CompID"]);
                    hstEvent.Add("ClientID", Session["ClientID"].ToString());
                    hstEvent.Add("nId", ddlchartered.SelectedItem.Value);
                    // MembershipNo receives the firm list's selected value, which FillFirmName
                    // binds from the nId column. FirmName is added only when a firm is chosen, so
                    // otherwise the key is absent for this row.
                    hstEvent.Add("MembershipNo", ddlNameofFirm.SelectedItem.Value);
                    if (ddlNameofFirm.SelectedItem.Value != "0")
                    {
                        hstEvent.Add("FirmName", ddlNameofFirm.SelectedItem.Text);
                    }
                    hstEvent.Add("Status", ddlStatus.SelectedItem.Text);
                    obj.GetDataSet("spAuditInformationChartered", CommandType.StoredProcedure, hstEvent);
                }
                hstEvent.Clear();
            }
            // Both alerts use the type and the key "Alert". Scripts with the same type and key
            // count as duplicates, so after a successful save the second alert below is not added.
            // When no save happened, only that second alert is registered.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Record Save Successfully');", true);
            btnSave.Text = "Update";
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please fill Auditors Information! ');", true);
    }

    /// <summary>
    /// Reloads from the database. CheckRecord either refills the header and grid from the stored
    /// record or resets the header controls; in the reset case the grid is left unchanged.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        CheckRecord();
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Home.aspx");
    }

    /// <summary>
    /// Calls spAuditInformation with action CheckRecord for the session's company, year,
    /// consolidation flag and client. A non-zero first cell means a header exists. The method
    /// returns FillData's Id in that case and 0 otherwise. hst is cleared first so this can run
    /// after other calls in the request.
    /// </summary>
    private int CheckRecord()
    {
        hst.Clear();
        hst.Add("Action", "CheckRecord");
        hst.Add("CompID", Session["CompID"]);
        hst.Add("FinYear", Session["finyear"]);
        hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        hst.Add("ClientID", Session["ClientID"]);
        ds = obj.GetDataSet("spAuditInformation", CommandType.StoredProcedure, hst);
        // Convert.ToInt16 throws OverflowException for a first cell outside the Int16 range.
        if (Convert.ToInt16(ds.Tables[0].Rows[0][0]) != 0)
        {
            btnSave.Text = "Update";
            return FillData();
        }
        else
        {
            // No record exists, so the header controls are reset to defaults: both No radios
            // checked, the first profit/loss item selected, and the dates and place empty.
            btnSave.Text = "Save";
            rdbCashFlowStatementNo.Checked = true;
            rdbCAROApplicableNo.Checked = true;
            ddlProfitorLoss.SelectedIndex = 0;
            txtDateofsigningAuditReport.Text = "";
            txtDateofsigningBalanceSheet.Text = "";
            txtPlace.Text = "";
        }
        return 0;
    }

    /// <summary>
    /// Sends the header with action UpDateData when the first grid row has an accountant chosen. If
    /// the result's "row11" column is positive and the grid has rows, every stored auditor row for
    /// header id column 1 is deleted. One row is then written back per chosen grid row. The grid
    /// therefore replaces the stored auditor rows rather than being matched to them by lblId.
    /// </summary>
    private void UpdateData()
    {
        hst.Add("Action", "UpDateData");
        hst.Add("CompID", Session["CompID"]);
        hst.Add("FinYear", Session["finyear"]);
        hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        hst.Add("ClientID", Session["ClientID"].ToString());
        hst.Add("FirmName", "");
        hst.Add("CashFlowStatement", (rdbCashFlowStatementYes.Checked ? 1 : 0));
        hst.Add("CAROApplicable", (rdbCAROApplicableyes.Checked ? 1 : 0));
        hst.Add("ProfitLoss", ddlProfitorLoss.SelectedValue);
        if (txtDateofsigningAuditReport.Text != "")
        {
            hst.Add("DateofsigningAuditReport", Convert.ToDateTime(txtDateofsigningAuditReport.Text).ToString("dd/MMM/yyyy"));
        }
        else
        {
            hst.Add("DateofsigningAuditReport", txtDateofsigningAuditReport.Text);
        }
        if (txtDateofsigningBalanceSheet.Text != "")
        {
            hst.Add("DateofsigningBalanceSheet", Convert.ToDateTime(txtDateofsigningBalanceSheet.Text).ToString("dd/MMM/yyyy"));
        }
        else
        {
            hst.Add("DateofsigningBalanceSheet", txtDateofsigningBalanceSheet.Text);
        }
        hst.Add("Place", txtPlace.Text);
        GridViewRow gridvr = gridEvents.Rows[0];
        ddlchartered = gridvr.FindControl("ddlCharteredAccounts") as DropDownList;
        ddlNameofFirm = gridvr.FindControl("ddlFirmName") as DropDownList;
        if (ddlchartered.SelectedItem.Value != "0")
        {
            dsupdate = obj.GetDataSet("spAuditInformation", CommandType.StoredProcedure, hst); 
        }
                    
        // When the first row had no accountant, dsupdate has no tables, so nothing is written and
        // no alert is shown.
        if (dsupdate.Tables.Count > 0)
        {
                if (Convert.ToInt32(dsupdate.Tables[0].Rows[0]["row11"]) > 0 && gridEvents.Rows.Count > 0)
                {
                    hstEvent.Add("Action", "DeleteBeforeUpdate");
                    hstEvent.Add("tblAuditInformationId", dsupdate.Tables[0].Rows[0][1]);
                    hstEvent.Add("uCompID", Session["CompID"]);
                    hstEvent.Add("ClientID", Session["ClientID"].ToString());
                    hstEvent.Add("nId", 1);
                    hstEvent.Add("MembershipNo", "1");
                    hstEvent.Add("FirmName", "1");
                    hstEvent.Add("Status", "1");
                    // Deleting first makes rows removed from the grid disappear from storage,
                    // because only the rows still in the grid are written back below.
                    obj.ExecuteNonQuery("delete from tblAuditInformationChartered where tblAuditInformationId=" + dsupdate.Tables[0].Rows[0][1], CommandType.Text);

                    for (int count = 0; count < gridEvents.Rows.Count; count++)
                    {

                        GridViewRow grow = gridEvents.Rows[count];
                        ddlchartered = grow.FindControl("ddlCharteredAccounts") as DropDownList;
                        ddlNameofFirm = grow.FindControl("ddlFirmName") as DropDownList;
                        DropDownList ddlStatus = grow.FindControl("ddlStatus") as DropDownList;                        
                        Label lblId = grow.FindControl("lblId")as Label ;
                        if (ddlchartered.SelectedItem.Value != "0")
                        {
                            // Cleared before each row so the Add calls below do not meet keys from
                            // the previous row.
                            hstEvent.Clear();
                            
                            hstEvent.Add("Action", "Update");
                            hstEvent.Add("tblAuditInformationId", dsupdate.Tables[0].Rows[0][1]);
                            hstEvent.Add("uCompID", Session["CompID"]);
                            hstEvent.Add("ClientID", Session["ClientID"].ToString());
                            hstEvent.Add("nId", ddlchartered.SelectedItem.Value);
                            hstEvent.Add("MembershipNo", ddlNameofFirm.SelectedItem.Value);
                            if (ddlNameofFirm.SelectedItem.Value != "0")
                            {
                                hstEvent.Add("FirmName", ddlNameofFirm.SelectedItem.Text);
                            }
                            else
                            {
                                // Unlike in SaveData, FirmName is always sent here, as an empty
                                // string when no firm is chosen.
                                hstEvent.Add("FirmName","");
                            }
                            hstEvent.Add("Status", ddlStatus.SelectedItem.Text);
                            obj.GetDataSet("spAuditInformationChartered", CommandType.StoredProcedure, hstEvent);
                            hstEvent.Clear();
                        }
                    }
                }
            // This alert is registered whenever the header call returned a table, even when row11
            // was 0 and no auditor rows were rewritten.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Record Update Successfully');", true);
        }
    }

    /// <summary>
    /// Reads the stored header with action FillData and copies its columns into the header
    /// controls. It then loads the auditor grid for the header's Id and returns that Id, or 0 when
    /// no row came back.
    /// </summary>
    private int FillData()
    {
        int Id = 0;
        hst.Clear();
       hst.Add("Action", "FillData");
        hst.Add("CompID", Session["CompID"]);
        hst.Add("FinYear", Session["finyear"]);
        hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        hst.Add("ClientID", Session["ClientID"]);
        DataSet ds = obj.GetDataSet("spAuditInformation", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            // The cash-flow radios are set only inside this Firmname check; otherwise they keep
            // whatever state they already had.
            if ((ds.Tables[0].Rows[0]["Firmname"]) != "") 
            {
                if (Convert.ToInt16(ds.Tables[0].Rows[0]["CashFlowStatementApplicable"]) == 1)
                {
                    rdbCashFlowStatementYes.Checked = true;
                    rdbCashFlowStatementNo.Checked = false;
                }
                else
                {
                    rdbCashFlowStatementNo.Checked = true;
                    rdbCashFlowStatementYes.Checked = false;
                }
            }
           
            if(Convert.ToInt16(ds.Tables[0].Rows[0]["CaroApplicable"])==1)
            {
                rdbCAROApplicableyes.Checked = true;
                rdbCAROApplicableNo.Checked = false;
            }
            else
            {
                rdbCAROApplicableNo.Checked = true;
                rdbCAROApplicableyes.Checked = false;
            }

            ddlProfitorLoss.SelectedValue = Convert.ToString(ds.Tables[0].Rows[0]["ProfitLoss"]);
            
            // A stored date whose string form contains "1900" is shown as an empty box. Any other
            // non-empty value is reformatted as day, abbreviated month and four-digit year.
            if (ds.Tables[0].Rows[0]["DateOfSigningAuditReport"] != "" && (!(Convert.ToString(ds.Tables[0].Rows[0]["DateOfSigningAuditReport"]).Contains("1900"))))
            {
                txtDateofsigningAuditReport.Text = Convert.ToDateTime(ds.Tables[0].Rows[0]["DateOfSigningAuditReport"]).ToString("dd/MMM/yyyy");
            }
            else
            {
                txtDateofsigningAuditReport.Text = "";
            }
            if (ds.Tables[0].Rows[0]["DateOfSigningBalanceSheet"] != "" && (!(Convert.ToString(ds.Tables[0].Rows[0]["DateOfSigningBalanceSheet"]).Contains("1900"))))
            {
                txtDateofsigningBalanceSheet.Text = Convert.ToDateTime(ds.Tables[0].Rows[0]["DateOfSigningBalanceSheet"]).ToString("dd/MMM/yyyy");
            }
            else
            {
                txtDateofsigningBalanceSheet.Text = "";
            }
            txtPlace.Text = Convert.ToString(ds.Tables[0].Rows[0]["Place"]);
            // The Id both keys the auditor rows loaded by fillEventGrid and becomes the return
            // value; both branches below return Id.
            Id = Convert.ToInt32(ds.Tables[0].Rows[0]["Id"]);
            fillEventGrid(Id);
        }
        if (Id != 0)
        {
            return Id;
        }
        return 0;
    }

    /// <summary>
    /// Rebinds the given firm dropdown with the firms for one accountant nId, showing
    /// NameOfAuditFirm as text and nId as value. It clears and refills hst, so any parameters a
    /// caller had put in hst are gone afterwards.
    /// </summary>
    private void FillFirmName(string charteredValue , DropDownList ddlFirmName)
    {
        hst.Clear();
        hst.Add("Action", "FillFirmName");
        hst.Add("CompID", Session["CompID"]);
        hst.Add("FinYear", Session["finyear"]);
        hst.Add("IsConsolidated", Session["IsConsolidated"].ToString());
        hst.Add("ClientID", Session["ClientID"]);
        hst.Add("nId", charteredValue);
        obj.FillDropDownList(ddlFirmName, "spAuditInformation", CommandType.StoredProcedure, hst, "NameOfAuditFirm", "nId");
    }

    /// <summary>
    /// Copies each grid row's current selections into the ViewState table, appends an empty row,
    /// rebinds the grid, and then restores the selections. Rebinding recreates the dropdowns, so
    /// without the copy the user's choices would be lost. Example: with 2 rows, the new row gets
    /// RowNumber 3, and rows 0 and 1 are restored.
    /// </summary>
    private void AddNewRowToGrid()
    {
        if (ViewState["CurrentTable5"] != null)
        {
            DataTable dtAuditors = (DataTable)ViewState["CurrentTable5"];
            DataRow drNewRow = null;
            if (dtAuditors.Rows.Count > 0)
            {
                drNewRow = dtAuditors.NewRow();
                // Numbered before it is added, so the count here is the old row count.
                drNewRow["RowNumber"] = dtAuditors.Rows.Count + 1;

                for (int i = 0; i < dtAuditors.Rows.Count; i++)
                {
                    //extract the DropDownList values
                    DropDownList ddlCharteredAccount = (DropDownList)gridEvents.Rows[i].FindControl("ddlCharteredAccounts");
                    DropDownList ddlFirmName = (DropDownList)gridEvents.Rows[i].FindControl("ddlFirmName");
                    DropDownList ddlStatus = (DropDownList)gridEvents.Rows[i].FindControl("ddlStatus");
                    Label lblId = (Label)gridEvents.Rows[i].FindControl("lblId");
                    dtAuditors.Rows[i]["nId"] = ddlCharteredAccount.SelectedValue;
                    // The firm is stored by its text because SetPreviousData finds it again with
                    // FindByText.
                    dtAuditors.Rows[i]["Firmname"] = ddlFirmName.SelectedItem.Text;
                    dtAuditors.Rows[i]["Status"] = ddlStatus.SelectedItem.Text;
                    // Rows not yet saved have an empty label and are stored with Id 0.
                    if (lblId.Text != "")
                    {
                        dtAuditors.Rows[i]["Id"] = lblId.Text;  
                    }
                    else
                    {
                        dtAuditors.Rows[i]["Id"] = 0;   
                    }
                }
                dtAuditors.Rows.Add(drNewRow);
                ViewState["CurrentTable5"] = dtAuditors;
                gridEvents.DataSource = dtAuditors;
                gridEvents.DataBind();
            }

        }
        else
        {
            // Without the ViewState table the grid is left unchanged and a message is written into
            // the response.
            Response.Write("ViewState is null");
        }
        //Set Previous Data on Postbacks
        SetPreviousData(false);
    }

     /// <summary>
     /// Rebinds each row's accountant list and reselects the values saved in the ViewState table.
     /// With delete true, every row is restored. With delete false, the last row is skipped because
     /// AddNewRowToGrid has just appended it empty. Example: 3 table rows with delete false restore
     /// rows 0 and 1 only.
     /// </summary>
     private void SetPreviousData(bool delete)
    {
        int rowIndex = 0;
        
        if (ViewState["CurrentTable5"] != null)
        {

            DataTable dtAuditors = (DataTable)ViewState["CurrentTable5"];
            if (dtAuditors.Rows.Count > 0)
            {
                for (int i = 0; i < dtAuditors.Rows.Count; i++)
                {
                    DropDownList ddlCharteredAccount = (DropDownList)gridEvents.Rows[i].FindControl("ddlCharteredAccounts");
                    DropDownList ddlFirmName = (DropDownList)gridEvents.Rows[i].FindControl("ddlFirmName");
                    DropDownList ddlStatus = (DropDownList)gridEvents.Rows[i].FindControl("ddlStatus");
                    Label lblId = (Label)gridEvents.Rows[i].FindControl("lblId");
                    // Lists the company's auditors with nId as value; the text is the membership
                    // number, followed by the auditor name in brackets when the name is not empty.
                    obj.FillDropDownList(ddlCharteredAccount, "SELECT CASE WHEN AuditorName = '' then MembershipNo ELSE MembershipNo + ' ['+ AuditorName +']' END AS MembershipNo ,nId FROM tblauditormaster where uCompId ='" + Session["CompId"].ToString() + "'", "MembershipNo", "nId");
                   
                    if (delete)
                    {
                        if (i < dtAuditors.Rows.Count )
                        {
                            if ((dtAuditors.Rows[i]["nId"]) != "")                        
                            {
                            ddlCharteredAccount.ClearSelection();
                            if (dtAuditors.Rows[i]["nId"].ToString() != "")
                                {
                                ddlCharteredAccount.Items.FindByValue(Convert.ToString(dtAuditors.Rows[i]["nId"])).Selected = true;
                                 }
                            }
                             if ((dtAuditors.Rows[i]["Firmname"]) != "")                        
                            {
                            // The firm list depends on the selected accountant, so it is rebuilt
                            // for that accountant before the saved firm text is looked up.
                            FillFirmName(ddlCharteredAccount.SelectedValue, ddlFirmName);
                            ddlFirmName.ClearSelection();
                            if (dtAuditors.Rows[i]["Firmname"].ToString() != "")
                                {
                                    ddlFirmName.Items.FindByText(Convert.ToString(dtAuditors.Rows[i]["Firmname"])).Selected = true;
                                 }
                            }
                            if ((dtAuditors.Rows[i]["Status"]) != "")                        
                            {
                                ddlStatus.ClearSelection();
                                if (dtAuditors.Rows[i]["Status"].ToString() != "")
                                {
                                    ddlStatus.Items.FindByText(Convert.ToString(dtAuditors.Rows[i]["Status"])).Selected = true;
                                }
                            }
                            // Carries each row's stored Id across the rebind in the hidden label.
                            lblId.Text = Convert.ToString(dtAuditors.Rows[i]["Id"]);
                        }

                    }
                    else if (i < dtAuditors.Rows.Count - 1)
                    {
                        //Assign DropDownList
                        if (Convert.ToString(dtAuditors.Rows[i]["nId"]) != "")
                        {
                            ddlCharteredAccount.ClearSelection();
                            ddlCharteredAccount.Items.FindByValue(Convert.ToString(dtAuditors.Rows[i]["nId"])).Selected = true;
                        }
                        //Assign DropDownList
                        if ((dtAuditors.Rows[i]["Firmname"]) != "")                        
                        {
                            FillFirmName(ddlCharteredAccount.SelectedValue, ddlFirmName);
                            ddlFirmName.ClearSelection();
                            ddlFirmName.Items.FindByText(Convert.ToString(dtAuditors.Rows[i]["Firmname"])).Selected = true;
                        }
                        //Assign DropDownList
                        if ((dtAuditors.Rows[i]["Status"]) != "")                        
                        {
                            ddlStatus.ClearSelection();
                            ddlStatus.Items.FindByText(Convert.ToString(dtAuditors.Rows[i]["Status"])).Selected = true;
                        }

                        lblId.Text = Convert.ToString(dtAuditors.Rows[i]["Id"]);
                    }
                    rowIndex++;
                }

            }

        }
    }
     

     /// <summary>
     /// Appends an empty auditor row to the grid, keeping the selections already made.
     /// </summary>
     protected void btnAddEvents_Click(object sender, EventArgs e)
     {
         AddNewRowToGrid();
     }


     /// <summary>
     /// Creates the grid's backing table with five string columns and one empty row, stores it in
     /// ViewState, and binds it. It then fills the row's accountant list and builds the firm list
     /// for whichever accountant that list selects by default.
     /// </summary>
     private void FirstGridViewRow5()
     {
         DataTable dtAuditors = new DataTable();
         DataRow drNewRow = null;
         dtAuditors.Columns.Add(new DataColumn("RowNumber", typeof(string)));
         dtAuditors.Columns.Add(new DataColumn("Id", typeof(string)));
         dtAuditors.Columns.Add(new DataColumn("nId", typeof(string)));
         dtAuditors.Columns.Add(new DataColumn("Firmname", typeof(string)));
         dtAuditors.Columns.Add(new DataColumn("Status", typeof(string)));
         drNewRow = dtAuditors.NewRow();
         drNewRow["RowNumber"] = 1;
         drNewRow["Id"] = string.Empty;
         drNewRow["nId"] = string.Empty;
         drNewRow["Firmname"] = string.Empty;
         drNewRow["Status"] = string.Empty;
         dtAuditors.Rows.Add(drNewRow);

         //Store the current data to ViewState
         ViewState["CurrentTable5"] = dtAuditors;


         gridEvents.DataSource = dtAuditors;
         gridEvents.DataBind();
         DropDownList ddlCharteredAccount = (DropDownList)gridEvents.Rows[0].FindControl("ddlCharteredAccounts");
         DropDownList ddlFirmName = (DropDownList)gridEvents.Rows[0].FindControl("ddlFirmName");
         obj.FillDropDownList(ddlCharteredAccount, "SELECT CASE WHEN AuditorName = '' then MembershipNo ELSE MembershipNo + ' ['+ AuditorName +']' END AS MembershipNo ,nId FROM tblauditormaster where uCompId ='" + Session["CompId"].ToString() + "'", "MembershipNo", "nId");
         FillFirmName(ddlCharteredAccount.SelectedValue, ddlFirmName);

     }
    
     /// <summary>
     /// Loads the auditor rows for one header id with action FillData, passing placeholder values
     /// for the remaining keys. With no rows, it falls back to a single blank row. Otherwise the
     /// returned table itself becomes the ViewState table, so it must have the RowNumber, Id, nId,
     /// Firmname and Status columns that the add and delete routines write.
     /// </summary>
     private void fillEventGrid(int id)
     {
        hstEvent.Add("Action", "FillData");
        hstEvent.Add("tblAuditInformationId", id);
        hstEvent.Add("uCompID", Session["CompID"]);
        hstEvent.Add("ClientID", Session["ClientID"].ToString());
        hstEvent.Add("nId", 1);
        hstEvent.Add("MembershipNo", "");
        hstEvent.Add("FirmName", "");
        hstEvent.Add("Status", "");

        DataSet ds = obj.GetDataSet("spAuditInformationChartered", CommandType.StoredProcedure, hstEvent);
        if (ds.Tables[0].Rows.Count == 0)
        {
            FirstGridViewRow5();
        }
        else
        {
            ViewState["CurrentTable5"] = ds.Tables[0];
            gridEvents.DataSource = ds.Tables[0];
            gridEvents.DataBind();
            for (int i = 0; i < gridEvents.Rows.Count; i++)
            {
                DropDownList ddlCharteredAccount = gridEvents.Rows[i].FindControl("ddlCharteredAccounts") as DropDownList;
                DropDownList ddlFirmName = gridEvents.Rows[i].FindControl("ddlFirmName") as DropDownList;
                DropDownList ddlStatus = gridEvents.Rows[i].FindControl("ddlStatus") as DropDownList;
                Label lblId = gridEvents.Rows[i].FindControl("lblId") as Label;
                obj.FillDropDownList(ddlCharteredAccount, "SELECT CASE WHEN AuditorName = '' then MembershipNo ELSE MembershipNo + ' ['+ AuditorName +']' END AS MembershipNo ,nId FROM tblauditormaster where uCompId ='" + Session["CompId"].ToString() + "'", "MembershipNo", "nId");
                ddlStatus.ClearSelection();
                // Status is selected by text only when a matching item exists; otherwise no status
                // item is selected.
                if (ddlStatus.Items.FindByText(ds.Tables[0].Rows[i]["Status"].ToString()) != null)
                {
                    ddlStatus.Items.FindByText(ds.Tables[0].Rows[i]["Status"].ToString()).Selected = true;
                }
                // The accountant is selected first so that FillFirmName builds the firm list for
                // that accountant. The saved firm is then selected by text if it is in the list.
                ddlCharteredAccount.SelectedValue = ds.Tables[0].Rows[i]["nId"].ToString();
                FillFirmName(ddlCharteredAccount.SelectedValue, ddlFirmName);
                if (ds.Tables[0].Rows[i]["Firmname"].ToString() != "" && ddlFirmName.Items.FindByText(ds.Tables[0].Rows[i]["Firmname"].ToString()) != null)                
                {
                    ddlFirmName.Items.FindByText(ds.Tables[0].Rows[i]["Firmname"].ToString()).Selected = true;
                }
                lblId.Text = ds.Tables[0].Rows[i]["Id"].ToString();
            }
        }
     }

     /// <summary>
     /// When an accountant is picked in one row, only that row's firm list is rebuilt.
     /// NamingContainer of the dropdown is its GridViewRow, which holds the matching firm dropdown.
     /// </summary>
     protected void ddlCharteredAccounts_SelectedIndexChanged(object sender, EventArgs e)
     {
         DropDownList ddl = (DropDownList)sender;

         string charteredValue = ddl.SelectedValue;

         GridViewRow grow = (GridViewRow)ddl.NamingContainer;

         DropDownList ddlFirmName= (DropDownList)grow.FindControl("ddlFirmName");

         FillFirmName(charteredValue ,ddlFirmName);
     }
     /// <summary>
     /// Runs only when more than one row exists, so the grid never drops below the one row that
     /// Save and Update read. It copies the current selections into the table, removes the row at
     /// e.RowIndex, rebinds, and restores every row. Example: deleting index 1 of 3 leaves the old
     /// rows 0 and 2 at indexes 0 and 1.
     /// </summary>
     protected void gridEvents_RowDeleting(object sender, GridViewDeleteEventArgs e)
     {
         if (ViewState["CurrentTable5"] != null)
         {
             DataTable dtAuditors = (DataTable)ViewState["CurrentTable5"];
             int rowindex = e.RowIndex;

             if (dtAuditors.Rows.Count > 1)
             {
                 for (int i = 0; i < dtAuditors.Rows.Count; i++)
                 {
                     DropDownList ddlCharteredAccount = (DropDownList)gridEvents.Rows[i].FindControl("ddlCharteredAccounts");
                     DropDownList ddlFirmName = (DropDownList)gridEvents.Rows[i].FindControl("ddlFirmName");
                     DropDownList ddlStatus = (DropDownList)gridEvents.Rows[i].FindControl("ddlStatus");
                     Label lblId = (Label)gridEvents.Rows[i].FindControl("lblId");
                     dtAuditors.Rows[i]["nId"] = ddlCharteredAccount.SelectedValue;
                     // An empty firm list has no selected item, so an empty string is stored in
                     // that case.
                     dtAuditors.Rows[i]["Firmname"] = ddlFirmName.SelectedItem != null ? ddlFirmName.SelectedItem.Text : "";
                     dtAuditors.Rows[i]["Status"] = ddlStatus.SelectedItem.Text;
                     dtAuditors.Rows[i]["Id"] = lblId.Text != "" ? lblId.Text : "0";
                 }
                 dtAuditors.Rows.Remove(dtAuditors.Rows[rowindex]);
                 DataRow drNewRow = null;
                 drNewRow = dtAuditors.NewRow();
                 ViewState["CurrentTable5"] = dtAuditors;
                 dtAuditors = (DataTable)ViewState["CurrentTable5"];
                 gridEvents.DataSource = dtAuditors;
                 gridEvents.DataBind();
                 SetPreviousData(true);
             }
         }
     }
}
