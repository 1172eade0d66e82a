using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Net;

public partial class Forms_frmAuditInformation : System.Web.UI.Page
{
    System.Data.DataTable dt;/// Used for datatable
    int n; /// Used for row index of selected row
    string Event = "Event";
    string qry;/// Used for executing SQL queries
    SqlDataAdapter SDA;/// Used for sqldataadapter
    AccessControlAgent objAccessControl = new AccessControlAgent();/// Used for getting access permission of an user for a particular page
    ClsCommonFunc objCommonFunc = new ClsCommonFunc();/// Used for Date Picker Validation
    clsConnection _objConnection = new clsConnection();
    
    
    ////Start -- Used for binding an empty row of auditor details on gridview


    void BankandInsurance()
    {
        Event = "Event";
        // The table must have no columns yet, because adding a column name twice throws. Callers
        // assign a new DataTable just before calling this.
        dt.Columns.Add("Id");
        dt.Columns.Add("colCharteredAccounts");
        dt.Columns.Add("colFirmName");
        dt.Columns.Add("Status");
        // A single placeholder row with Id "0" makes the grid render one editable row. Save reads
        // the row's dropdowns, not these values.
        dt.Rows.Add("0", "", "", "");
        // The grid is still bound so its row and dropdowns exist; only the section is hidden.
        divEvents.Visible = false; /// no need to show grid,just make the grid empty and store it in grid
        gridEvents.DataSource = dt;
        gridEvents.DataBind();
        /// Before add clicking Add button, a row will be there ,there fore find the gridcontrol and particular textboxes
        DropDownList ddlCharteredAccounts = (DropDownList)gridEvents.Rows[gridEvents.Rows.Count - 1].FindControl("ddlCharteredAccounts");
        DropDownList ddlFirmName = (DropDownList)gridEvents.Rows[gridEvents.Rows.Count - 1].FindControl("ddlFirmName");
        // Chartered accounts must be filled first, because the firm list is filtered by the
        // account selected here.
        objCommonFunc.DropDownFill(ddlCharteredAccounts, "CA_Id,CA_Name", "tbl_AUDIT_CHARTEREDACCOUNTS", "(CA_DeleteFlag='False')", "CA_Name", Event);
        objCommonFunc.DropDownFill(ddlFirmName, "FN_Id,FN_Name", "tbl_AUDIT_FIRMNAME", "(FN_DeleteFlag='False') and (FN_CAid='" + Common.Int(ddlCharteredAccounts.SelectedValue) + "')", "FN_Name", Event);
        Event = "Event";

    }
    // end


    #region PageEvents
    /// <summary>
    /// This is the Event where the process starts when the page is loading
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Response.Redirect with one argument ends the response, so nothing below runs without a
        // financial year in session. Every query on this page filters on that session value.
        if (Session["qsPubFinancialYearNo"] == null || Session["qsPubFinancialYearNo"].ToString() == "")
        {
            Response.Redirect("frmFinyear.aspx");
        }
        Page.Title = "Audit Information";



        // On postback the grid and its dropdowns come back from view state. The table is built
        // only on the first request.
        if (!Page.IsPostBack)
        {
            // This is null for a new entry and holds the record id only when qsUserRights is "e".
            // With "r" the user has already been redirected.
            string val = CheckQueryString();
           
                if (val == null)  
                {
                   
                    /// No query String hence there is no necessity to check the condition
                    dt = new DataTable();
                    BankandInsurance();
                    
                }
                else
                {

                    btnSave.Text = "Update";
                    divEvents.Visible = true;
                    // GridControl fills this table. When the query finds nothing, GridControl
                    // replaces it with a fresh table.
                    dt = new DataTable();
                    dt.Columns.Add("Id");
                    dt.Columns.Add("colCharteredAccounts");
                    dt.Columns.Add("colFirmName");
                    dt.Columns.Add("Status");
                    
                    
                     /// Function call to fill the grid by retrieving data stored in table
                        GridControl();
                    /// Function call to fill the resepctive textboxes by retrieving data stored in table
                    Fillrecords();
                }
           
            /// Function call for default loging of page while clicking it
            Load_Log();

        }

    }

    #endregion

   


    #region grid Events
    /// <summary>
    /// This is the Event where the gridview perform its action
    /// </summary>
  
    void GridControl()
    {
        //start for DataBind gridview
        qry = "SELECT CONVERT(NVARCHAR(10),CA_Id)AS CA_Id,CA_Name,FN_Name,AIFD_STATUS FROM tbl_Audit_FirmDetails " +
                        " INNER JOIN tbl_AUDIT_CHARTEREDACCOUNTS ON AIFD_ACCNAME=CA_Id " +
                        " INNER JOIN tbl_AUDIT_FIRMNAME ON AIFD_FNAME=FN_ID " +
                        " LEFT JOIN tbl_AUDIT_STATUS ON AIFD_STATUS=S_ID " +
						" WHERE CA_DeleteFlag='FALSE' AND FN_DeleteFlag='FALSE'" +
						" AND AIFD_FinYearFrom='" + Session["qsPubFinancialYearNo"] + "' AND AIFD_CompanyNo='" + Session["qsPubCompanyNo"] + "' AND AIFD_BranchNo='" + Session["qsPubBranchNo"] + "'";
        // This loads rows by the session's company, branch and year, not by the record id in the
        // query string.
        SDA = new SqlDataAdapter(qry, _objConnection.Dbconnection);
        SDA.Fill(dt);            
        //end for DataBind gridview

        if (dt.Rows.Count != 0)
        {
            btnSave.Text = "Update";
            // When saved rows are shown, grid columns 1 and 2 are hidden.
            gridEvents.Columns[1].Visible = false;//ddlChartered accounts
            gridEvents.Columns[2].Visible = false; //ddlFirm Name
            /// Bind the datatable to the grid
            gridEvents.DataSource = dt;
            gridEvents.DataBind();

        }
        else
        {
            // A fresh table is needed because the filled one already has columns and
            // BankandInsurance adds them again.
            dt = new DataTable();
            BankandInsurance();
        }

    }
    #endregion








    #region BtnEvents
    /// <summary>
    /// This is the Event where the Control perform actions while clicking any button
    /// </summary>
    
    protected void btnSave_Click(object sender, EventArgs e)
    {
        string ab = CheckQueryString();
        /// <summary>
        /// This is the button event where the data is getting stored in the table
        /// </summary>
        if (ab == null)
        {
           
            qry = "SELECT AIFD_Id FROM tbl_Audit_FirmDetails WHERE AIFD_CompanyNo='" + Session["qsPubCompanyNo"] + "' " +
                     " AND AIFD_BranchNo='" + Session["qsPubBranchNo"] + "' AND AIFD_FinYearFrom ='" + Session["qsPubFinancialYearNo"] + "' ";
            _objConnection.CreateTable(qry, "tblTemp");
            // CreateTable leaves its result in objDs. Any row here means a record already exists
            // for this company, branch and year.
            if (_objConnection.objDs.Rows.Count != 0)
            {
                // The redirect ends the response, so Save is not reached for a duplicate.
                Response.Redirect("../frmadminMessages.aspx?AspxErrorMessage=Audit Information Already Exists!!!&AspxErrorPath=Forms/frmAuditInformation.aspx");
            }
            else
            {
                Save();
                Response.Redirect("../frmadminMessages.aspx?AspxErrorMessage=Audit Information Added Successfully!!!&AspxErrorPath=Forms/frmAuditInformation.aspx");

            }
        }
        else
        {
            // The record being edited is excluded so it is not counted as its own duplicate.
            qry = "SELECT AIFD_Id FROM tbl_Audit_FirmDetails WHERE AIFD_CompanyNo='" + Session["qsPubCompanyNo"] + "' " +
                       " AND AIFD_BranchNo='" + Session["qsPubBranchNo"] + "' AND AIFD_FinYearFrom ='" + Session["qsPubFinancialYearNo"] + "' AND AIFD_Id!=" + Common.Int(ab) + "";
            _objConnection.CreateTable(qry, "tblTemp");
            if (_objConnection.objDs.Rows.Count != 0)
            {
                Response.Redirect("../frmadminMessages.aspx?AspxErrorMessage=Audit Information Already Exists!!!&AspxErrorPath=Forms/frmAuditInformation.aspx");
            }

            // This runs only when no other record matched, since the redirect above ends the
            // response.
            Save();
            Response.Redirect("../frmadminMessages.aspx?AspxErrorMessage=Audit Information Updated Successfully!!!&AspxErrorPath=Forms/frmAuditInformation.aspx");
            
        }
    }



    void Save()
    {
        // Save works out new or edit mode from the query string again, by the same rule as
        // btnSave_Click.
        string ab = CheckQueryString();
        if (ab == null)
        {
            int ProfitOrLoss;

            // Any selection other than "1" is stored as 2.
            if (ddlProfitorLoss.SelectedValue == "1")
            {
                ProfitOrLoss = Common.Int(1);
            }
            else
            {
                ProfitOrLoss = Common.Int(2);
            }
            //start -- To save Audit Information in table
            SqlCommand sqlcmd = _objConnection.Dbconnection.CreateCommand();
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.CommandText = "tbl_Audit_FirmDetails_INSERT_UPDATE";
            sqlcmd.Parameters.AddWithValue("@CompanyNo", Session["qsPubCompanyNo"]);
            sqlcmd.Parameters.AddWithValue("@BranchNo", Session["qsPubBranchNo"]);
            sqlcmd.Parameters.AddWithValue("@FinYearFrom", Session["qsPubFinancialYearNo"]);
            sqlcmd.Parameters.AddWithValue("@PLACE", txtPlace.Text);
            sqlcmd.Parameters.AddWithValue("@CashFlowApplicable", (rdbCashFlowStatementYes.Checked ? 1 : 0));
            sqlcmd.Parameters.AddWithValue("@CAROApplicable", (rdbCAROApplicableyes.Checked ? 1 : 0));
            // The tax paid flag and its amount are always stored as 0 and "0.00" from this page.
            sqlcmd.Parameters.AddWithValue("@ConfidentialTaxPaid", 0);
            sqlcmd.Parameters.AddWithValue("@ConfidentialTaxPaidAmount", "0.00");
            sqlcmd.Parameters.AddWithValue("@ProfitOrLoss", ProfitOrLoss);
            sqlcmd.Parameters.AddWithValue("@DateofAuditReport", objCommonFunc.DatePickerConvert(txtDateofsigningAuditReport.Text));
            sqlcmd.Parameters.AddWithValue("@DateofBalanceSheet", objCommonFunc.DatePickerConvert(txtDateofsigningBalanceSheet.Text));
            sqlcmd.Parameters.AddWithValue("@CreatedBy", Session["strPubUserCode"]);
            sqlcmd.Parameters.AddWithValue("@CreatedTerminal", Dns.GetHostName());
            sqlcmd.Parameters.AddWithValue("@CreatedTime", DateTime.Now);

            sqlcmd.Connection = _objConnection.Dbconnection;
            sqlcmd.Connection.Open();
            sqlcmd.ExecuteNonQuery();
            sqlcmd.Connection.Close();
            //end -- To save Audit Information in table

            //**********GV EVENT STARTS********

            //start -- To save Events in table
            sqlcmd = _objConnection.Dbconnection.CreateCommand();
            // The new id is read back as the highest AIFD_Id for this company, branch and year.
            // The duplicate check in btnSave_Click allows one record per such set, so this picks
            // the record just saved.
            sqlcmd.CommandText = "SELECT MAX(AIFD_Id) FROM tbl_Audit_FirmDetails WHERE AIFD_CompanyNo=@CompanyNo AND AIFD_BranchNo=@BranchNo AND AIFD_FinYearFrom=@FinYearFrom";
            sqlcmd.Parameters.AddWithValue("@CompanyNo", Session["qsPubCompanyNo"]);
            sqlcmd.Parameters.AddWithValue("@BranchNo", Session["qsPubBranchNo"]);
            sqlcmd.Parameters.AddWithValue("@FinYearFrom", Session["qsPubFinancialYearNo"]);
            sqlcmd.Connection.Open();
            int Id = Common.Int(sqlcmd.ExecuteScalar());
            sqlcmd.Connection.Close();

            int CA_ID, FN_ID, STATUS;
            DropDownList ddlCharteredAccounts, ddlFirmName, ddlStatus;
            qry = null;
            // One grid detail row is inserted per grid row, including a placeholder row, with
            // whatever its dropdowns hold.
            foreach (GridViewRow row in gridEvents.Rows)
            {
                ddlCharteredAccounts = (DropDownList)row.FindControl("ddlCharteredAccounts");
                ddlFirmName = (DropDownList)row.FindControl("ddlFirmName");
                ddlStatus = (DropDownList)row.FindControl("ddlStatus");
                CA_ID = Common.Int(ddlCharteredAccounts.SelectedValue);
                FN_ID = Common.Int(ddlFirmName.SelectedValue);
                STATUS = Common.Int(ddlStatus.SelectedValue);
                qry = "INSERT INTO tbl_Audit_FirmDetails_Grid" +
                      "(AIFDGrid_AIFDId,AIFDGrid_ACNameId,AIFDGrid_FNameId,AIFDGrid_Status)" +
                      "VALUES(" + Id + "," + CA_ID + "," + FN_ID + "," + STATUS + ")";
                _objConnection.ExecuteQuery(qry);

            }
            //end -- To save Events in table
            //****************END*******************


            //start --get Rec Id from Audit_FirmDetails to tbl_MENU_AUDITAPPROVAL



            //start -- if already exits not saved in  dataset,if not save 
            qry = "SELECT MARec_Id FROM tbl_MENU_AUDITAPPROVAL WHERE MARec_AIFDId=" + Id + " ";
            // The approval row is added only when none exists for this id, so saving again never
            // creates a second one.
            _objConnection.CreateTable(qry, "tblTemp");
            if (_objConnection.objDs.Rows.Count == 0)
            {
                qry = "INSERT INTO tbl_MENU_AUDITAPPROVAL ";
                qry += "(";
                qry += "MARec_AIFDId";
                qry += " ) VALUES (";
                qry += "" + Id + "";
                qry += " );";
                _objConnection.Execute(qry);
            }
            //end-- if already exits not saved in  dataset,if not save
        }
        else
        {
            int ProfitOrLoss;

            if (ddlProfitorLoss.SelectedValue == "1")
            {
                ProfitOrLoss = Common.Int(1);
            }
            else
            {
                ProfitOrLoss = Common.Int(2);
            }
            SqlCommand sqlcmd = _objConnection.Dbconnection.CreateCommand();
            sqlcmd.CommandType = CommandType.StoredProcedure;
            sqlcmd.CommandText = "tbl_Audit_FirmDetails_INSERT_UPDATE";
            // Apart from the modified-by audit columns, passing @AIFDId is what separates this
            // call from the insert call.
            sqlcmd.Parameters.AddWithValue("@AIFDId", Common.Int(CheckQueryString()));
            sqlcmd.Parameters.AddWithValue("@CompanyNo", Session["qsPubCompanyNo"]);
            sqlcmd.Parameters.AddWithValue("@BranchNo", Session["qsPubBranchNo"]);
            sqlcmd.Parameters.AddWithValue("@FinYearFrom", Session["qsPubFinancialYearNo"]);
            sqlcmd.Parameters.AddWithValue("@PLACE", txtPlace.Text);
            sqlcmd.Parameters.AddWithValue("@CashFlowApplicable", (rdbCashFlowStatementYes.Checked ? 1 : 0));
            sqlcmd.Parameters.AddWithValue("@CAROApplicable", (rdbCAROApplicableyes.Checked ? 1 : 0));
            sqlcmd.Parameters.AddWithValue("@ConfidentialTaxPaid", 0);
            sqlcmd.Parameters.AddWithValue("@ConfidentialTaxPaidAmount", "0.00");
            sqlcmd.Parameters.AddWithValue("@ProfitOrLoss", ProfitOrLoss);
            sqlcmd.Parameters.AddWithValue("@DateofAuditReport", objCommonFunc.DatePickerConvert(txtDateofsigningAuditReport.Text));
            sqlcmd.Parameters.AddWithValue("@DateofBalanceSheet", objCommonFunc.DatePickerConvert(txtDateofsigningBalanceSheet.Text));
            sqlcmd.Parameters.AddWithValue("@DateofModifiedBy", Session["strPubUserCode"]);
            sqlcmd.Parameters.AddWithValue("@DateofModifiedTerminal", Dns.GetHostName());
            sqlcmd.Parameters.AddWithValue("@DateofModifiedTime", DateTime.Now);
            sqlcmd.Connection = _objConnection.Dbconnection;
            sqlcmd.Connection.Open();
            sqlcmd.ExecuteNonQuery();
            sqlcmd.Connection.Close();

            //*********GV EVENT STARTS*********

            //start -- To update Events in table
            //after saving insert
            int ID = Common.Int(CheckQueryString());
            // DELETE THE PREVIOUS GRIDVIEW VALUES
            qry = "DELETE FROM tbl_Audit_FirmDetails_Grid " +
            "WHERE AIFDGrid_AIFDId=" + ID + "";
            // The grid rows are replaced as a whole: all old rows are deleted, then the current
            // grid is inserted again. A row removed on screen is therefore removed here.
            _objConnection.ExecuteQuery(qry);

            //Again Insert New GRIDEVENT Records

            int CA_ID, FN_ID, STATUS;
            DropDownList ddlCharteredAccounts, ddlFirmName, ddlStatus;
            qry = null;
            foreach (GridViewRow row in gridEvents.Rows)
            {
                ddlCharteredAccounts = (DropDownList)row.FindControl("ddlCharteredAccounts");
                ddlFirmName = (DropDownList)row.FindControl("ddlFirmName");
                ddlStatus = (DropDownList)row.FindControl("ddlStatus");


                CA_ID = Common.Int(ddlCharteredAccounts.SelectedValue);
                FN_ID = Common.Int(ddlFirmName.SelectedValue);
                STATUS = Common.Int(ddlStatus.SelectedValue);

                qry = "INSERT INTO tbl_Audit_FirmDetails_Grid" +
                      "(AIFDGrid_AIFDId,AIFDGrid_ACNameId,AIFDGrid_FNameId,AIFDGrid_Status)" +
                      "VALUES(" + ID + "," + CA_ID + "," + FN_ID + "," + STATUS + ")";
                _objConnection.ExecuteQuery(qry);

            }
            //end -- To save Events in table


            //****************END*******************




            //start -- if already exits not saved in  dataset,if not save
            qry = "SELECT MARec_Id FROM tbl_MENU_AUDITAPPROVAL WHERE MARec_AIFDId=" + Common.Int(CheckQueryString()) + " ";
            // As in the insert path, the approval row is created only once per record.
            _objConnection.CreateTable(qry, "tblTemp");
            if (_objConnection.objDs.Rows.Count == 0)
            {
                qry = "INSERT INTO tbl_MENU_AUDITAPPROVAL ";
                qry += "(";
                qry += "MARec_AIFDId";
                qry += " ) VALUES (";
                {
                    qry += "" + Common.Int(CheckQueryString()) + "";
                }
                qry += " );";
                _objConnection.Execute(qry);
            }
            //end-- if already exits not saved in  dataset,if not save
        }


        //end --get Rec Id from Audit_FirmDetails to tbl_MENU_AUDITAPPROVAL

    }

    /// <summary>
    /// This is the button event where all the textboxes and dropdowns contains as no data
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        // In edit mode, Reset reloads the saved values instead of clearing the fields.
        if (CheckQueryString() == null)
        {
            rdbCashFlowStatementYes.Checked = true;
            // The defaults after a reset are cash flow Yes and CARO No.
            rdbCAROApplicableNo.Checked = true;
            ddlProfitorLoss.SelectedIndex = 0;
            txtDateofsigningAuditReport.Text = "";
            txtDateofsigningBalanceSheet.Text = "";
            txtPlace.Text = "";

            /// Function call for refreshing the page
            objCommonFunc.ResetMasterPage(this, "btnReset");
            /// Function call for default loging of page while clicking it
            Load_Log();
        }
        else
        {
            /// Function call for refreshing the page
            Fillrecords();
        }

    }

    /// <summary>
    /// This is the button event to close the process of Audit Information
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("frmAuditApproval.aspx");

    }
    #endregion



    
    #region GridControlEvents_DROPDOWNS

    /// <summary>
    /// This is the DropDown index change event(which is in the grid)which shows the selected value of in the CaCode
    /// </summary>
    protected void ddlCharteredAccounts_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Inside a GridView row template the dropdown's naming container is its GridViewRow. That
        // lets the firm dropdown of the same row be found.
        GridViewRow row = (GridViewRow)((DropDownList)sender).NamingContainer;
        DropDownList ddlCharteredAccounts = (DropDownList)row.FindControl("ddlCharteredAccounts");
        DropDownList ddlFirmName = (DropDownList)row.FindControl("ddlFirmName");
        Event = "Event";

        // Only the firm list of the changed row is refilled, filtered by the newly selected
        // chartered account.
        objCommonFunc.DropDownFill(ddlFirmName, "FN_Id,FN_Name", "tbl_AUDIT_FIRMNAME", "(FN_DeleteFlag='False') and (FN_CAId='" + Common.Int(ddlCharteredAccounts.SelectedValue) + "')", "FN_Name", Event);
        Event = "Event";

    }

    #endregion

    #region FUNCTIONS

    /// <summary>
    /// This function is used to get the query string from the url.
    /// if there is querystring make the action by checking the condition else no need.
    /// </summary> 
    private string CheckQueryString()
    {
        /// Retrieve the query string value
        string qsUserCode = Request.QueryString["qsAIFDId"];
        /// Retrieve the query string value
        string qsUserRights = Request.QueryString["qsUserRights"];
        /// The value will be null if no querystring found ,if yes then make the action by checking the condition
        if (qsUserCode != null)
        {
            /// It will be true if user have the insufficient rights for the page
            if (qsUserRights == "r")
            {
                // Read-only users leave the page here, and the redirect ends the response.
                Response.Redirect("frmAuditApproval.aspx");

            }
            /// It will be true if user have the sufficient rights for the page
            else
            {
                /// User can have rights to Edit
                if (qsUserRights == "e")
                {

                    // The id is returned only for "e". A missing or any other rights value falls
                    // through to null and is treated like a new entry.
                    return qsUserCode;

                }
            }

        }
        /// There is no data in the querystring ,hence return nothing.
        return null;
    }

    /// <summary>
    /// This function is used to fill the textboxes with values by retrieving the data from 
    /// particular columns based on particular conditions in table and fill the table when clicking edit image
    /// </summary>
    private void Fillrecords()
    {
        // This local table and query are separate from the page fields of the same names.
        DataTable dt = new DataTable();
        string qry;
        divEvents.Visible = true;
        // This loads the saved grid rows by the record id in the query string.
        qry = "SELECT CONVERT(NVARCHAR(10),CA_Id)AS CA_Id,CA_Name,FN_Name,AIFD_STATUS FROM tbl_Audit_FirmDetails " +
                        " INNER JOIN tbl_AUDIT_CHARTEREDACCOUNTS ON AIFD_ACCNAME=CA_Id " +
                        " INNER JOIN tbl_AUDIT_FIRMNAME ON AIFD_FNAME=FN_ID " +
                        " LEFT JOIN tbl_AUDIT_STATUS ON AIFD_STATUS=S_ID " +
                        " WHERE AIFD_Id =" + Common.Int(CheckQueryString());


        SDA = new SqlDataAdapter(qry, _objConnection.Dbconnection);
        SDA.Fill(dt);
        gridEvents.Columns[1].Visible = false;
        gridEvents.Columns[2].Visible = false;
        gridEvents.DataSource = dt;
        gridEvents.DataBind();
        /// The value will accept only the greater than zero
        if (dt.Rows.Count > 0)
        {
           //start fill textboxes
            qry = "SELECT   AIFD_CompanyNo, AIFD_BranchNo, AIFD_FinYearFrom, AIFD_Place, AIFD_CashFlowSummary, AIFD_CAROApplicability, " +
                 " AIFD_TaxPaidConfidential, AIFD_PaymentOfTaxationAmount, AIFD_ProfitOrLoss, AIFD_DateOfSigningAuditReport, " +
                  " AIFD_DateOfSigningBalanceSheet, AIFD_ACCNAME, AIFD_FNAME, AIFD_STATUS " +
                    " FROM  tbl_Audit_FirmDetails WHERE  AIFD_Id =" + Common.Int(CheckQueryString());
            _objConnection.CreateTable(qry, "tblfillrecord");
                // Rows[0] exists because the joined query above returned at least one row for this
                // same AIFD_Id.
                DataRow dr = _objConnection.objDs.Rows[0];

   
          
            txtPlace.Text = dr["AIFD_Place"].ToString();
            // Any nonzero stored value checks the Yes radio button.
            rdbCashFlowStatementYes.Checked = (Convert.ToInt32(dr["AIFD_CashFlowSummary"]) == 0 ? false : true);
            rdbCAROApplicableyes.Checked = (Convert.ToInt32(dr["AIFD_CAROApplicability"]) == 0 ? false : true);
            ddlProfitorLoss.SelectedValue = dr["AIFD_ProfitOrLoss"].ToString();
            txtDateofsigningAuditReport.Text = objCommonFunc.DatePickerConvert(dr["AIFD_DateOfSigningAuditReport"].ToString());
            txtDateofsigningBalanceSheet.Text = objCommonFunc.DatePickerConvert(dr["AIFD_DateOfSigningBalanceSheet"].ToString());
        }
        else
        {
            // When no joined rows are found for the id, the user is sent back to the approval
            // list.
            Response.Redirect("frmAuditApproval.aspx");
        }


    }

    /// <summary>
    /// This function is to do the default log when clicking reset ,when page load and when clicks edit imageby retreieving the data from URL
    /// </summary>
    private void Load_Log()
    {
        /// Retreives the url of the webpage with its querystring value
        string url = Request.RawUrl.ToString();
        /// This function is called to check access rights for user
        objAccessControl.GetFormRights1(this.Page.User.Identity.Name, url);
        // Save is enabled from the add flag alone, in both new and edit mode.
        btnSave.Enabled = objAccessControl.Rights.AddFlag;
    }

    #endregion

    protected void btnAddEvents_Click(object sender, EventArgs e)
    {
        DataTable myTable;
        DataRow drNew;
        int j, count;

        // After the loop, count equals the number of rows in the grid.
        count = 0;

        foreach (GridViewRow r in gridEvents.Rows)
        {
            count = count + 1;
        }

        myTable = new DataTable();

        myTable.Columns.Add("Id");
        
        myTable.Columns.Add("colCharteredAccounts");
        myTable.Columns.Add("colFirmName");
        myTable.Columns.Add("Status");
        // At most 9 existing rows are accepted, so the grid holds at most 10 after adding one.
        if (count < 10)
        {
            foreach (GridViewRow gRow in gridEvents.Rows)
            {
                DropDownList ddlCharteredAccounts = (DropDownList)gRow.FindControl("ddlCharteredAccounts");

                DropDownList ddlFirmName = (DropDownList)gRow.FindControl("ddlFirmName");

                DropDownList ddlStatus = (DropDownList)gRow.FindControl("ddlStatus");
               
                /// Rows and columns to store value in datatable
                myTable.Rows.Add(((Label)gRow.FindControl("lblId")).Text, ddlCharteredAccounts.SelectedValue,
                    ddlFirmName.SelectedValue, ddlStatus.SelectedValue);
            }

                /// New row to store value in last columns after all columns as null values
            drNew = myTable.NewRow();
            // Inserting at index count appends the row at the end. Its null cells give "" from
            // ToString, so its dropdowns keep their defaults.
            myTable.Rows.InsertAt(drNew, count);
            gridEvents.DataSource = myTable;
            gridEvents.DataBind();
            Event = "Event";
            // The loop uses <= so it also covers the new last row.
            for (j = 0; j <= count; j++)
            {
                DropDownList ddlCharteredAccounts = (DropDownList)gridEvents.Rows[j].FindControl("ddlCharteredAccounts");
                DropDownList ddlFirmName = (DropDownList)gridEvents.Rows[j].FindControl("ddlFirmName");
                DropDownList ddlStatus = (DropDownList)gridEvents.Rows[j].FindControl("ddlStatus");

                // Rebinding leaves the dropdowns empty, so each row's lists are refilled and the
                // selections captured in myTable are restored. The chartered account comes before
                // the firm list, whose filter depends on it.
                objCommonFunc.DropDownFill(ddlCharteredAccounts, "CA_Id,CA_Name", "tbl_AUDIT_CHARTEREDACCOUNTS", "(CA_DeleteFlag='False')", "CA_Name", Event);

                /// Insert values in datatable
                if (myTable.Rows[j][1].ToString() != "")
                {
                    ddlCharteredAccounts.SelectedValue = myTable.Rows[j][1].ToString();
                }// End of NotEmpty

                objCommonFunc.DropDownFill(ddlFirmName, "FN_Id,FN_Name", "tbl_AUDIT_FIRMNAME", "(FN_DeleteFlag='False') and (FN_CAid='" + Common.Int(ddlCharteredAccounts.SelectedValue) + "')", "FN_Name", Event);

                if (myTable.Rows[j][2].ToString() != "")
                {
                    ddlFirmName.SelectedValue = myTable.Rows[j][2].ToString();
                }// End of NotEmpty

                if (myTable.Rows[j][3].ToString() != "")
                {
                    ddlStatus.SelectedValue = myTable.Rows[j][3].ToString();
                }//End of NotEmpty

            }
        }// End of count<10
        else
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "aa", "alert('Only 10 RowsAreAllowed!!!');", true);
        }

    }

    protected void gridEvents_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        /// get the row index for the selected row
        n = e.RowIndex;
        DataTable myTable;
        int j, count;
        myTable = new DataTable();
        count = 0;

        foreach (GridViewRow r in gridEvents.Rows)
        {
            count = count + 1;
        }

        // The current rows are captured and the grid is rebuilt without the deleted one.
        if (count <= 10)
        {

            myTable.Columns.Add("Id");
            
            myTable.Columns.Add("colCharteredAccounts");
            myTable.Columns.Add("colFirmName");
            myTable.Columns.Add("Status");
            //Stored old Value in  a Datatable
            foreach (GridViewRow g in gridEvents.Rows)
            {
                /// While deleting, the selected row is left out and the other rows take its place
                if (g.RowIndex == n)
                {
                    // The deleted row is left out, and the rows after it move up one index.
                    continue;
                }

                DropDownList ddlCharteredAccounts = (DropDownList)g.FindControl("ddlCharteredAccounts");

                DropDownList ddlFirmName = (DropDownList)g.FindControl("ddlFirmName");

                DropDownList ddlStatus = (DropDownList)g.FindControl("ddlStatus");

                myTable.Rows.Add(((Label)g.FindControl("lblId")).Text, ddlCharteredAccounts.SelectedValue,
                   ddlFirmName.SelectedValue, ddlStatus.SelectedValue);

            }

            //reset old value 
            gridEvents.DataSource = myTable;
            gridEvents.DataBind();

            // After the rebind the grid has one row fewer than was counted.
            count = count - 1;
            for (j = 0; j < count; j++)
            {
                DropDownList ddlCharteredAccounts = (DropDownList)gridEvents.Rows[j].FindControl("ddlCharteredAccounts");
                DropDownList ddlFirmName = (DropDownList)gridEvents.Rows[j].FindControl("ddlFirmName");
                DropDownList ddlStatus = (DropDownList)gridEvents.Rows[j].FindControl("ddlStatus");
               

                objCommonFunc.DropDownFill(ddlCharteredAccounts, "CA_Id,CA_Name", "tbl_AUDIT_CHARTEREDACCOUNTS", "(CA_DeleteFlag='False')", "CA_Name", Event);

                /// Insert values in datatable
                if (myTable.Rows[j][1].ToString() != "")
                {
                    ddlCharteredAccounts.SelectedValue = myTable.Rows[j][1].ToString();
                    
                }// End of NotEmpty if (myTable.Rows[j][1].ToString() != "")

                // The firm list is refilled after the chartered account is restored, since it is
                // filtered by that selection.
                objCommonFunc.DropDownFill(ddlFirmName, "FN_Id,FN_Name", "tbl_AUDIT_FIRMNAME", "(FN_DeleteFlag='False') and (FN_CAid='" + Common.Int(ddlCharteredAccounts.SelectedValue) + "')", "FN_Name", Event);

                if (myTable.Rows[j][2].ToString() != "")
                {
                    ddlFirmName.SelectedValue = myTable.Rows[j][2].ToString();
                    
                }// End of NotEmpty(if myTable.Rows[j][2].ToString() != "")

                if (myTable.Rows[j][3].ToString() != "")
                {
                    ddlStatus.SelectedValue = myTable.Rows[j][3].ToString();
                   
                }// End of NotEmpty(if (myTable.Rows[j][3].ToString() != "")

            }

        }// End of count<=10

        else
        {
            /// Get the message if there are more rows than allowed
            Page.RegisterStartupScript("aa", "<script>alert('Only 5 RowsAreAllowed!!!');</script>");
        }

    }
}
