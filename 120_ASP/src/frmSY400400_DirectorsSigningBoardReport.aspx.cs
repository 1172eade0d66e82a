//********************************************************
/// <summary>
/// Web User Control Name   : frmSY400400_DirectorsSigningBoardReport.aspx.cs
/// Description             : code behind file for Directors signing board reort.
/// Version No              : 1.0         
/// Created Date            : 19-OCT-2018
/// </summary>
/// 
//********************************************************

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MyPageBase = BaseBO.FinA_BasePage;
using System.Data;
using System.Data.SqlClient;
using BL_FinA_SY4004;

public partial class Forms_frmSY400400_DirectorsSigningBoardReport : MyPageBase
{
    #region PropertyDeceleration
    /// <summary>
    /// Exposes the first-name text box itself; the setter replaces the control reference, not its
    /// text, and the three properties below follow the same pattern for the other director fields.
    /// </summary>
    public TextBox TFirstNameOfDirector
    {
        set { this.FirstNameOfDirector = value; }
        get { return this.FirstNameOfDirector ; }

    }
    public TextBox TMiddleNameOfDirector
    {
        set { this.MiddleNameOfDirector = value; }
        get { return this.MiddleNameOfDirector; }

    }
    public TextBox TLastNameOfDirector
    {
        set { this.LastNameOfDirector = value;}
        get { return this.LastNameOfDirector; }

    }
    public TextBox TDesignationOfDirector
    {
        set { this.DesignationOfDirector = value; }
        get { return this.DesignationOfDirector; }

    }
    

   #endregion
    #region LocalDeceleration

    iDB_Personnel DB = new iDB_Personnel();

    public string strProc;
    DataTable dt = new DataTable();


    #endregion

    #region NonPostBackFuctions

    public DateTime currentdate;
    /// <summary>
    /// Runs on every request after the event handlers, so hffrmId holds "400403" when the page
    /// renders; btnSave_Click reads it back on the next postback and converts it to Int32.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        currentdate = System.DateTime.Now.Date;
        hffrmId.Value = "400403";
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
           
           
            
        }
    }
    

    #endregion

    /// <summary>
    /// Fetches the selected director's name and designation, scoped by the company and login
    /// employee from session, and writes them into the four text boxes.
    /// </summary>
    private void FillSigningDetails()
    {
        BL_FinA_SY4004.BL_Directors_Signing_Board_Report_Load _Directors_Signing_Board_Report_Load = new BL_FinA_SY4004.BL_Directors_Signing_Board_Report_Load();
        _Directors_Signing_Board_Report_Load.de_SY4004_CID = Convert.ToInt32(Session["SY4004_CID"]);
        _Directors_Signing_Board_Report_Load.de_SY4004_LoginEmpID = Convert.ToInt32(Session["SY4004_EmpNo"]);
        // SelectedValue must parse as an Int32, so an empty or non-numeric selection throws a
        // FormatException before any lookup happens.
        _Directors_Signing_Board_Report_Load.dc_DirectorIdentificationNumberOfDirector = Convert.ToInt32(DirectorIdentificationNumberOfDirector.SelectedValue.ToString());
        // This local table hides the page-level dt field; only the local one is filled here.
        DataTable dt = new DataTable();

        dt = BL_FinA_SY4004.BL_Directors_Signing_Board_Report_Load.DAL_SelectDirectorSigningPersonName(_Directors_Signing_Board_Report_Load);

        string Firstname = "", Middlename = "", Lastname = "", Designation = "";

        // Only the first row is used; when no row comes back the empty defaults clear the boxes,
        // so values from an earlier selection are not left behind.
        if (dt.Rows.Count > 0)
        {
            Firstname = dt.Rows[0]["FirstNameOfDirector"].ToString();
            Middlename = dt.Rows[0]["MiddleNameOfDirector"].ToString();
            Lastname = dt.Rows[0]["LastNameOfDirector"].ToString();
            Designation = dt.Rows[0]["DesignationOfDirector"].ToString();
        }

        FirstNameOfDirector.Text = Firstname;
        MiddleNameOfDirector.Text = Middlename;
        LastNameOfDirector.Text = Lastname;
        DesignationOfDirector.Text = Designation;

    }

    #region object event

    /// <summary>
    /// Deletes only when a RecordId is in the query string; with no RecordId the click does
    /// nothing.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["RecordId"] != null)
        {
            BL_FinA_SY4004.BL_Directors_Signing_Board_Report_Load _Directors_Signing_Board_Report_Load = new BL_FinA_SY4004.BL_Directors_Signing_Board_Report_Load();
            _Directors_Signing_Board_Report_Load.de_SY4004_CID = Convert.ToInt32(Session["SY4004_CID"]);
            _Directors_Signing_Board_Report_Load.de_SY4004_LoginEmpID = Convert.ToInt32(Session["SY4004_EmpNo"]);
            _Directors_Signing_Board_Report_Load.dc_Id = Convert.ToInt32(Request.QueryString["RecordId"]);

            int result = BL_FinA_SY4004.BL_Directors_Signing_Board_Report_Load.DAL_DeleteDirectorsSigningBoardReport(_Directors_Signing_Board_Report_Load);

            // A result of 0 is the only success case; any other value leaves the popup open and
            // shows no message.
            if (result == 0)
            {
                // The script reloads the window that opened this popup and then closes the popup,
                // so the parent list shows the change.
                string Reset = "<script language='javascript'>window.opener.location.reload(); window.close();</script>";
                Type cstype = this.GetType();

                ClientScriptManager csm = Page.ClientScript;

                // Registered under this page type with the key "Reset", so it is emitted once per
                // response.
                csm.RegisterStartupScript(cstype, "Reset", Reset);
            }
        }
    }

    /// <summary>
    /// Closes the popup without saving, reloading the opener the same way a successful delete or
    /// save does.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        string Reset = "<script language='javascript'>window.opener.location.reload(); window.close();</script>";
        Type cstype = this.GetType();

        ClientScriptManager csm = Page.ClientScript;

        csm.RegisterStartupScript(cstype, "Reset", Reset);
    }
   

    protected void btnSave_Click(object sender, EventArgs e)
    {
        BL_FinA_SY4004.BL_Submit_Financial_Statements Add_BL = new BL_FinA_SY4004.BL_Submit_Financial_Statements();

        // Each of these session values must exist, because calling ToString on a missing entry
        // throws a NullReferenceException before the save starts.
        Add_BL.de_SY4004_CID = Convert.ToInt32(Session["SY4004_CID"].ToString());
        Add_BL.de_SY4004_SessionID = Convert.ToInt32(Session["SY4004_SessionID"].ToString());
        Add_BL.de_SY4004_LoginEmpID = Convert.ToInt32(Session["SY4004_EmpNo"].ToString());
        Add_BL.de_SY4004_LocId = Convert.ToInt32(Session["SY4004_LocationId"].ToString());
        Add_BL.de_SY4004_SessionKey = Session["SY4004_SessionKey"].ToString();

        // hfMasterInfo carries the row data to save as a string, and hffrmId carries the form id
        // set in Page_PreRender.
        Add_BL.dc_SY4004_BindRow = Convert.ToString(hfMasterInfo.Value);
        Add_BL.dc_SY4004_frmId = Convert.ToInt32(hffrmId.Value);
        Add_BL.dc_SY4004_ReasonCode = "AE";


        // A RecordId selects SqlDbType.Int and its absence selects SqlDbType.BigInt; the data
        // layer receives this value as dc_OPType.
        if (Request.QueryString["RecordId"] != null)
            Add_BL.dc_OPType = System.Data.SqlDbType.Int;
        else
            Add_BL.dc_OPType = System.Data.SqlDbType.BigInt;
       

        DataTable dt = BL_FinA_SY4004.ClsGeneralMethodLoad.DAL_ExecuteAnyCRUDOpByParameter(Add_BL);

        // With no returned rows the message is empty, which matches neither success string below.
        string strErrMsg = dt.Rows.Count > 0 ? dt.Rows[0]["ErrMsg"].ToString() : "";


        // Only these two exact strings close the popup; any other message, including an error
        // text, leaves the page open with nothing displayed.
        if (strErrMsg == "Sucessfully Inserted" || strErrMsg == "Sucessfully Updated")
        {
            string Reset = "<script language='javascript'>window.opener.location.reload(); window.close();</script>";
            Type cstype = this.GetType();

            ClientScriptManager csm = Page.ClientScript;

            csm.RegisterStartupScript(cstype, "Reset", Reset);
        }


    }

    protected void btnReset_Click(object sender, EventArgs e)
    {

    }
    #endregion
    /// <summary>
    /// Each change of the selected director refills the name and designation boxes from the
    /// database.
    /// </summary>
    protected void DirectorIdentificationNumberOfDirector_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillSigningDetails();
    }
}
