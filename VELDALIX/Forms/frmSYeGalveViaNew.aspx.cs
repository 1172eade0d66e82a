/*
 * Renders and saves one data-entry form whose fields are defined in the database, along with tuple
 * sub-forms, file previews, and footnote and text-block links. On each request Page_Load checks
 * the session and rights, then LoadControls reads the form definition, builds labels, boxes,
 * dropdowns and grids into ContentCell, and fills them from stored rows, formulas or previous-year
 * import. Because the controls are created in code, they are rebuilt before button handlers run.
 * btnOK_Click then finds them by their generated IDs ("GALNELIO_", "ddl_", "axis_", with "_P_" for
 * the previous year) and passes their values to saveRecord.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using AjaxControlToolkit;
using BLayer;
//Excel
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;


public partial class Forms_frmSYeGalveViaNew : System.Web.UI.Page
{
    /// <summary>
    /// Database helper for stored procedures and raw queries. saveRecord replaces it with a new
    /// instance before saving.
    /// </summary>
    private clsDBOperation objMain;
    /// <summary>
    /// Used only to derive sPFinYear from the session year.
    /// </summary>
    private clsGeneralInfo objGenInfo;
    /// <summary>
    /// Result of the GetControl call. Table 0 holds the form header row (InsertTableName, IsTupple,
    /// FormNumber, HeadingName) and table 1 holds one row per control definition.
    /// </summary>
    DataSet ds;
    /// <summary>
    /// Parameter table shared by LoadControls, BindGrid, IsFootNoteTextExist, getValueFromDatabase
    /// and the button handlers. Each of them clears or replaces it before filling it, so its
    /// contents never survive a call into another of these methods. It is created in LoadControls,
    /// which Page_Load runs before any click handler uses it.
    /// </summary>
    Hashtable hst;
    /// <summary>
    /// Form number taken from the frmID query value. It is the key for control definitions, rights
    /// checks and the form-specific branches.
    /// </summary>
    string sFormNumber;
    /// <summary>
    /// Session values copied in Page_Load. They are kept as strings and converted to integers only
    /// where a call needs them.
    /// </summary>
    string nClientId;
    string nIsconsolidate;
    string uCompID;
    string sFinYear;
    /// <summary>
    /// Previous financial year derived from sFinYear. Each control builder compares its year
    /// argument with this value to choose the "_P_" IDs of the previous-year column.
    /// </summary>
    string sPFinYear;
    string nUserID;
    /// <summary>
    /// True when the form header has IsTupple "1". Such a form edits one record picked by RecordId
    /// and shows a year dropdown instead of a previous-year column.
    /// </summary>
    bool IsTupple = false;
    /// <summary>
    /// True when any control row has ApplyYear 'b' or 'p', which adds a previous-year column.
    /// LoadControls resets it to false for tuple forms after filling the year dropdown.
    /// </summary>
    bool pYearColumnDisplay = false;
    /// <summary>
    /// Set from GetImportPYearStatus on every load and forced to false for form 400100. In save
    /// mode it lets getValue prefill previous-year fields from objImportPYear.
    /// </summary>
    private bool IsImportPyearAuto = true;
    /// <summary>
    /// Set only when the query string carries pYearImport=1, which btnImportpYear_Click adds to its
    /// redirect. getValue then reads previous-year values from objImportPYear.
    /// </summary>
    bool IsImportPyearBtn = false;
    /// <summary>
    /// Reassigned before each rights check. CompanyRights returning -1 blocks the page, while
    /// saving and deleting require exactly 1.
    /// </summary>
    clsfrmGroupPermissions Permission;
    clsImportPyear objImportPYear;
    /// <summary>
    /// TagId from the query string. The label or grid caption of the control with this tag id is
    /// highlighted, which is how links from calculated fields point at their source field.
    /// </summary>
    string searchTagId = "";
    /// <summary>
    /// Runs on first load and on every postback. The order matters: session checks, query values,
    /// rights, then LoadControls. The dynamic controls must exist again before ASP.NET raises
    /// button events and before btnOK_Click looks them up.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared first so that, if LoadControls finds no usable form definition, the hidden table
        // name stays empty instead of keeping a posted value.
        hfinsertName.Value = "";

        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            // Opens the start page in the parent frame through a startup script, so the whole
            // frameset leaves the page. The return skips all further loading.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return; // Session out
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx"); // if client not selected
            return;
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx"); // if year not selected
            return;
        }

        objMain = new clsDBOperation();
        objGenInfo = new clsGeneralInfo();
        objImportPYear = new clsImportPyear();
        ds = new DataSet();
        // Without a frmID there is no form to build. The method returns before the rights check
        // and LoadControls, so the content area stays empty.
        if (Request.QueryString["frmID"] == null)
        {
            return;
        }
        else if (Request.QueryString["frmID"].ToString() == "")
        {
            return;
        }
        else
        {
            sFormNumber = Request.QueryString["frmID"].ToString();
            //Get the search id n use for search query
            searchTagId = Request.QueryString["TagId"] == null ? "" : (Request.QueryString["TagId"].ToString() != "" ? Request.QueryString["TagId"].ToString() : "");//get the tag id 
            // Only the exact value "1" switches previous-year import on. Any other value, or none,
            // leaves it off.
            IsImportPyearBtn = Request.QueryString["pYearImport"] == null ? false : (Request.QueryString["pYearImport"].ToString() == "1" ? true : false);
            nClientId = Session["ClientID"].ToString();
            nIsconsolidate = Session["IsConsolidated"].ToString();
            uCompID = Session["CompID"].ToString();
            sFinYear = Session["finyear"].ToString();
            sPFinYear = objGenInfo.getPreviousYear(sFinYear);
            nUserID = Session["UserID"].ToString();
            SessionYear.Value = sFinYear.ToString();
        }
        Permission = new clsfrmGroupPermissions();
        // The last-but-one argument passes the inverse of the registration check. A result of -1
        // refuses the form; any other result lets the page load.
        int i = Permission.CompanyRights(Convert.ToInt32(nUserID), sFormNumber, Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), sFinYear);
        if (i == -1)
        {
            // Rights are checked on every request, postbacks included, before any control is
            // built.
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
        }
        else
        {
            if (!IsPostBack)
            {
                BLayer.clsFrmClientMaster objClient = new BLayer.clsFrmClientMaster();
                // hfMasterInfo gets the consolidation flag, sCIN and sPermanentAccountNo joined by
                // '#' for client script. It is written only on first load because the hidden field
                // keeps its value across postbacks.
                BLayer.clsCPfrmClientMaster objClient_Param = objClient.GetClientListByClientId(new Guid(uCompID), Convert.ToInt32(nClientId));

                hfMasterInfo.Value = nIsconsolidate + "#" + objClient_Param.sCIN + "#" + objClient_Param.sPermanentAccountNo;
            }
        }
        //Check weather import pyear is requrie or not
        IsImportPyearAuto = objImportPYear.GetImportPYearStatus(uCompID, nClientId, sPFinYear, sFormNumber);

        // Runs on postbacks too. Controls created in code must be recreated with the same IDs on
        // each request so that their posted values and events reach them.
        LoadControls(sFormNumber);
    }
    /// <summary>
    /// For three listed session year strings, asks spSYPreviousYearImport to import data for the
    /// form. An extra OR clause in the Query parameter also matches rows of a mapped year string.
    /// Both branches then reload the page with pYearImport=1 plus the original frmID and TagId.
    /// </summary>
    protected void btnImportpYear_Click(object sender, EventArgs e)
    {
        //Execute query which import data
        string sValue;
        string sQuery;
        string sFinyear;
        // The mapping is a fixed table: each of the three session year strings gets its own year
        // string for the OR clause. Any other session year skips the import and only reloads.
        if (Session["FinYear"].ToString() == "20122013" || Session["FinYear"].ToString() == "2013-2014" || Session["FinYear"].ToString() == "20142015")
        {
            if (Session["FinYear"].ToString() == "20142015")
            {
                sFinyear = "2013-2014";
            }
            else if (Session["FinYear"].ToString() == "2013-2014")
            {
                sFinyear = "20122013";
            }
            else
            {
                sFinyear = "2011-2012";
            }
            sQuery = "";
            // The clause starts with " Or (" so that it can follow an existing condition. The
            // values are placed into the text as they are, with single quotes around the string
            // ones.
            sQuery = " Or (nclientID=" + nClientId + " and nIsConsolidate='" + nIsconsolidate + "' and uCompId='" + uCompID + "' and sFinYear='" + sFinyear + "')";
            // hst was created by LoadControls during Page_Load of this same request, so Clear
            // works on an existing table.
            hst.Clear();
            hst.Add("Action", "ImportData");
            hst.Add("uCompId", uCompID);
            hst.Add("nClientId", nClientId);
            hst.Add("nIsConsolidated", nIsconsolidate);
            hst.Add("sFinYear", Session["FinYear"].ToString());
            hst.Add("uInsertBy", nUserID);
            hst.Add("sFormNumber", sFormNumber);
            hst.Add("Query", sQuery);
            objMain.ExecuteNonQuery("spSYPreviousYearImport", CommandType.StoredProcedure, hst);
            sValue = "";
            if (Request.QueryString["frmID"] != null)
            {
                sValue = sValue + "&frmID=" + Request.QueryString["frmID"].ToString();
            }
            if (Request.QueryString["TagId"] != null)
            {
                sValue = sValue + "&TagId=" + Request.QueryString["TagId"].ToString();
            }
            // The redirect rebuilds the page from scratch. With pYearImport=1, getValue fills
            // previous-year fields from objImportPYear while the form is in save mode.
            Response.Redirect("~/Forms/frmSYeGalveViaNew.aspx?pYearImport=1" + sValue);
        }
        else
        {
            sValue = "";
            if (Request.QueryString["frmID"] != null)
            {
                sValue = sValue + "&frmID=" + Request.QueryString["frmID"].ToString();
            }
            if (Request.QueryString["TagId"] != null)
            {
                sValue = sValue + "&TagId=" + Request.QueryString["TagId"].ToString();
            }
            Response.Redirect("~/Forms/frmSYeGalveViaNew.aspx?pYearImport=1" + sValue);
        }
    }

    /// <summary>
    /// Page method called from client script to check whether a combination of axis members already
    /// exists for a year. It returns "error" for an empty argument or missing session data, and
    /// "Invalid Arg" when the two lists differ in length. It returns "Axis Combination Already
    /// Exists" when the check finds rows and "true" when it finds none. On failure it returns the
    /// exception message, and it returns an empty string when the referring page has no frmID or no
    /// table comes back.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string CheckDuplicateAxis(string year, string tagname, string tagvalue, string nID)
    {
        string strResult = "";
        string cCompId;
        string cClientId;
        string cIsCon;
        string frmId = "";
        
        //check year tagname tagvalue for blank or not if blank ERror return
        if (string.IsNullOrEmpty(year) || string.IsNullOrEmpty(tagname) || string.IsNullOrEmpty(tagvalue))
        {
            strResult = "error";
        }
        else if (HttpContext.Current.Session["CompID"] == null || HttpContext.Current.Session["ClientID"] == null || HttpContext.Current.Session["IsConsolidated"] == null)
        {
            strResult = "error";
        }
        else
        {
            string refUrl = "";
            // As a static method it has no page state, so the form number is read from the query
            // string of the referring page.
            refUrl = HttpContext.Current.Request.UrlReferrer.Query.ToString();
            if (!string.IsNullOrEmpty(HttpUtility.ParseQueryString(refUrl).Get("frmID")))
            {
                cCompId = HttpContext.Current.Session["CompID"].ToString();
                cClientId = HttpContext.Current.Session["ClientID"].ToString();
                cIsCon = HttpContext.Current.Session["IsConsolidated"].ToString();
                frmId = HttpUtility.ParseQueryString(refUrl).Get("frmID");

                //Count Axis Data
                string[] arrayValues = tagvalue.Split(',');
                string[] arrayNames = tagname.Split(',');
                if (arrayValues.Length != arrayNames.Length)
                {
                    strResult = "Invalid Arg";
                }
                else
                {
                    Hashtable hstable = new Hashtable();
                    clsDBOperation objMain = new clsDBOperation();
                    hstable.Clear();
                    //Get Axis Data
                    hstable.Add("Action", "CheckAxisValidation");
                    hstable.Add("uCompID", cCompId);
                    hstable.Add("nClientID", cClientId);
                    hstable.Add("FormNumber", frmId);
                    hstable.Add("cYear", year);
                    hstable.Add("nIsConsolidate", cIsCon);
                    // A non-empty nID identifies the record being edited and is passed through
                    // unchanged.
                    if (!string.IsNullOrEmpty(nID))
                    {
                        hstable.Add("nID", nID);
                    }
                    else
                    {
                        //for insert tuple
                        hstable.Add("nID", "0");
                    }

                    for (int i = 0; i < arrayValues.Length; i++)
                    {
                        hstable.Add("AxisName" + (i + 1), arrayNames[i].ToString());
                        hstable.Add("AxisValue" + (i + 1), arrayValues[i].ToString());
                    }
                    // An exception message is returned as the result string, so any result other
                    // than "true" means the combination was not accepted.
                    try
                    {
                        DataTable dtmp = objMain.GetDataTable("spSYFormsDetail", CommandType.StoredProcedure, hstable);
                        if (dtmp != null)
                        {
                            if (dtmp.Rows.Count > 0)
                            {
                                strResult = "Axis Combination Already Exists";
                            }
                            else
                            {
                                strResult = "true";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        strResult = ex.Message;
                    }
                }
            }
        }
        return strResult;
    }
    #region Load Controls
    /// <summary>
    /// Builds the whole form. Both GetControl tables must have rows and InsertTableName must be
    /// non-empty; otherwise nothing is added, or only a message. It then picks tuple or year mode,
    /// loads the stored record into dsMain, sets the hidden ids and the button text, and adds one
    /// table row per control definition. btnOK.Text must be set before the rows are built because
    /// getValue uses it to tell save mode from update mode.
    /// </summary>
    public void LoadControls(string sFormNumberID)
    {
        // A new parameter table on each call. Later steps here, and BindGrid and
        // IsFootNoteTextExist, clear and refill this same instance.
        hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "GetControl");
        hst.Add("FormNumber", sFormNumberID);

        ds = objMain.GetDataSet("spSYFormsDetail", CommandType.StoredProcedure, hst);
        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[1].Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(ds.Tables[0].Rows[0]["InsertTableName"].ToString()))
                {
                    IsTupple = false;
                    pYearColumnDisplay = false;
                    if (ds.Tables[1] != null && ds.Tables[1].Rows.Count > 0)
                    {
                        // Any row whose ApplyYear is 'b' or 'p' turns on the previous-year column.
                        // Rows with other values still show only a current-year input.
                        DataRow[] DRTemp = ds.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");
                        if (DRTemp.Length > 0) // have b or p value
                        {
                            pYearColumnDisplay = true;
                        }
                    }
                    if (ds.Tables[0].Rows[0]["IsTupple"].ToString() == "1")
                    {
                        IsTupple = true;
                    }
                    hst.Clear();
                    hst.Add("Action", "GetRecord");
                    hst.Add("TableName", ds.Tables[0].Rows[0]["InsertTableName"].ToString());
                    hst.Add("uCompID", uCompID);
                    hst.Add("nClientId", nClientId);
                    // Form 400100 is read without the consolidation parameter; every other form
                    // sends it.
                    if (!(sFormNumberID == "400100"))
                    {
                        hst.Add("nIsconsolidate", nIsconsolidate);
                    }
                    DataSet dsMain;
                    if (IsTupple) // control is from Tuple table
                    {
                        btnImportpYear.Visible = false;

                        // Tuple mode saves one record at a time, for the year chosen in ddlYear,
                        // instead of showing two year columns side by side.
                        ddlYear.Visible = ltYear.Visible = true;
                        // Dropdown items are added only on first load. Afterwards view state keeps
                        // the items and the user's selection.
                        if (!IsPostBack)
                        {
                            ddlYear.Items.Clear();
                            ddlYear.Items.Add(new System.Web.UI.WebControls.ListItem("Current Year", sFinYear));
                            if (pYearColumnDisplay)
                            {
                                ddlYear.Items.Add(new System.Web.UI.WebControls.ListItem("Previous Year", sPFinYear));
                            }
                        }
                        // Cleared after filling the dropdown so that the tuple's controls are laid
                        // out in one column even when the form has previous-year fields.
                        pYearColumnDisplay = false;

                        //Get id from url for modify record an bind the details
                        if (Request.QueryString["RecordId"] != null)
                        {
                            // The record id kept in hfcYearId is what btnDelete_Click,
                            // getTextBlockControl and IsFootNoteTextExist use as the tuple's id.
                            hfcYearId.Value = Request.QueryString["RecordId"].ToString();
                            hst.Add("nId", Request.QueryString["RecordId"].ToString());
                            dsMain = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                            if (dsMain.Tables.Count > 0)
                            {
                                if (dsMain.Tables[0].Rows.Count > 0)
                                {
                                    ddlYear.Enabled = false;
                                    // When the record exists, its year is fixed: the dropdown is
                                    // disabled and set to the stored sFinYear, so getValue reads
                                    // that year's row.
                                    ddlYear.SelectedIndex = ddlYear.Items.IndexOf(ddlYear.Items.FindByValue(dsMain.Tables[0].Rows[0]["sFinYear"].ToString()));
                                    btnDelete.Visible = true;
                                    btnOK.Text = "Update";
                                }
                                else
                                {
                                    btnDelete.Visible = false;
                                    btnOK.Text = "Save";
                                }
                            }
                        }
                        else
                        {
                            hfcYearId.Value = "";
                            hfpYearId.Value = "";
                            ddlYear.Enabled = true;
                            btnDelete.Visible = false;
                            btnOK.Text = "Save";
                            // A new tuple is queried with id -1. Text blocks entered before its
                            // first save are kept under the same parent id -1.
                            hst.Add("nId", "-1");
                            dsMain = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                            //textblock clear
                            if (!IsPostBack)
                            {
                                // On first entry to a new tuple, text blocks left with parent id
                                // -1 for this company and client are removed. saveRecord later
                                // moves the ones entered now to the new record's id.
                                string sQuerytb = " DELETE FROM [tblSYTextBlock] WHERE [nPid] = -1 And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "'  ";
                                hst.Clear();
                                hst.Add("Query", sQuerytb);
                                objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
                            }
                        }

                        //for goto error button display
                        if (Request.QueryString["errorcmd"] != null)
                        {
                            // The error link appears only when errorcmd is exactly "errorlink".
                            // The back link appears only when errorcmd is absent, and its argument
                            // is the parent form from PfrmId.
                            if (Request.QueryString["errorcmd"].ToString() == "errorlink")
                            {
                                lnkgotoerror.Visible = true;
                            }
                        }
                        else
                        {
                            lnkBack.Visible = true;
                            lnkBack.CommandArgument = Request.QueryString["PfrmId"].ToString();
                        }
                    }
                    else
                    {
                        if (Request.QueryString["errorcmd"] != null)
                        {
                            if (Request.QueryString["errorcmd"].ToString() == "errorlink")
                            {
                                lnkgotoerror.Visible = true;
                            }
                        }
                        //Check both year will apply or not 
                        clsSYeGalveVia objSYeCbase = new clsSYeGalveVia();
                        // The import button is shown only when BothYearApply reports that the form
                        // uses both years.
                        btnImportpYear.Visible = objSYeCbase.BothYearApply(sFormNumberID);
                        lnkBack.CommandArgument = "Home.aspx";
                        // In year mode the record holds up to one row per year. The current-year
                        // and previous-year nId values are picked by matching sFinYear, and an
                        // empty string means that year has no row yet.
                        dsMain = objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst);
                        hfcYearId.Value = getValueFromDataSet(dsMain, "nId", sFinYear);
                        hfpYearId.Value = getValueFromDataSet(dsMain, "nId", sPFinYear);
                    }
                    //display form name
                    hffrmId.Value = ds.Tables[0].Rows[0]["FormNumber"].ToString();
                    hfinsertName.Value = ds.Tables[0].Rows[0]["InsertTableName"].ToString();
                    lblFormName.Text = ds.Tables[0].Rows[0]["HeadingName"].ToString();

                    //variable used to decide not applicale functionlity apply or not apply
                    //one form in which some column as input data but some column are not applicable 
                    if (sFormNumberID == "400100")
                    {
                        IsImportPyearAuto = false;
                    }

                    //set button name
                    if (hfcYearId.Value != "" || hfpYearId.Value != "")
                    {
                        btnOK.Text = "Update";
                    }
                    else
                    {
                        btnOK.Text = "Save";
                    }

                    Panel pn = new Panel();
                    // The panel gets a random six-character hex ID on each request. btnOK_Click
                    // finds the inner controls through ContentCell, so the changing panel ID does
                    // not affect that lookup.
                    pn.ID = "pn_" + System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 6).ToString();
                    pn.Width = Unit.Percentage(100);
                    pn.Height = Unit.Percentage(100);
                    ContentCell.Controls.Add(pn);
                    HtmlTable table = new HtmlTable();
                    table.Width = "98%";
                    table.CellSpacing = 0;

                    HtmlTableRow Row = new HtmlTableRow();
                    HtmlTableCell Col1 = new HtmlTableCell();
                    HtmlTableCell Col2 = new HtmlTableCell();
                    HtmlTableCell Col3 = new HtmlTableCell();

                    // Per-row state: bIsAllNa marks a row with a previous-year input,
                    // Isdisablecontrol is the required flag given to that input, and
                    // pyearDisplayOn decides whether the row is added to the table.
                    TagDetail td;
                    bool Isdisablecontrol = false;
                    bool bIsAllNa = false;
                    bool pyearDisplayOn = false;
                    // The header row with year captions is added only in year mode, with one
                    // caption or two depending on pYearColumnDisplay.
                    if (!IsTupple)
                    {
                        if (!pYearColumnDisplay)
                        {
                            Literal litCText = new Literal();

                            litCText.Text = "<span class='formtxtyear'>Current Year</span>";
                            Col1.Width = "40%";
                            Col2.Width = "40%";
                            Col2.Align = "left"; Col2.VAlign = "top";
                            Col2.Controls.Add(litCText);
                            Col2.Controls.Add(new LiteralControl("<BR>"));

                            Row.Controls.Add(Col1);
                            Row.Controls.Add(Col2);

                            table.Controls.Add(Row);
                        }
                        else
                        {
                            Literal litCText = new Literal();
                            Literal litPText = new Literal();

                            litCText.Text = "<span class='formtxtyear'>Current Year</span>";
                            litPText.Text = "<span class='formtxtyear'>Previous Year</span>";
                            Col1.Width = "40%";
                            Col2.Controls.Add(litCText);
                            Col2.Width = "20%";
                            Col2.Align = "left"; Col2.VAlign = "top";
                            Col3.Controls.Add(litPText);
                            Col3.Controls.Add(new LiteralControl("<BR>"));
                            Col3.Width = "20%";
                            Col3.Align = "left"; Col3.VAlign = "top";
                            Row.Controls.Add(Col1);
                            Row.Controls.Add(Col2);
                            Row.Controls.Add(Col3);

                            table.Controls.Add(Row);
                        }
                    }
                    // One pass over the control definitions in the order the procedure returns
                    // them. btnOK_Click collects values in the same order, which matters for axis
                    // detection in saveRecord.
                    foreach (DataRow dr in ds.Tables[1].Rows)
                    {
                        pyearDisplayOn = true;
                        // A row with PControlID "0" only replaces the heading text and adds no
                        // table row.
                        if (dr["PControlID"].ToString() == "0")
                        {
                            lblFormName.Text = dr["Label"].ToString();
                        }
                        else
                        {
                            Row = new HtmlTableRow();
                            Col1 = new HtmlTableCell();
                            Col2 = new HtmlTableCell();
                            Col3 = new HtmlTableCell();
                            td = new TagDetail();
                            bIsAllNa = false;
                            Isdisablecontrol = false;

                            getControlsProperty(out td, dr);
                            // A required field with a previous-year input has that input marked
                            // required only on the first render. On postbacks the input is built
                            // without the required flag.
                            if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                            {
                                bIsAllNa = true;
                                if (Convert.ToBoolean(td.RequiredField))
                                {
                                    if (IsPostBack)
                                    {
                                        Isdisablecontrol = false;
                                    }
                                    else
                                    {
                                        Isdisablecontrol = true;
                                    }
                                }
                            }
                            switch (td.ElementType.ToLower())
                            {
                                case "abstract":
                                    Col1.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField), td));
                                    break;

                                // An axis dropdown is always marked required. Its label ID is
                                // prefixed "AxisTag_" and its members come from GetAxisData.
                                case "axis":
                                    Col1.Controls.Add(getLable("AxisTag_" + td.FieldName, td.DisplayName, td.ElementType, true, td));

                                    Col2.Controls.Add(getDropdownForAxisControl(sFinYear, GetAxisData(td), getValue(dsMain, td, sFinYear, IsTupple), true, Unit.Pixel(250), false, "", true, ValidatorCalloutPosition.Right, "save", td));
                                    break;

                                case "element":
                                    switch (td.DataType.ToLower())
                                    {
                                        // Dates use the Text validation type, which
                                        // getGALNELIOTextBlockControl treats as a date when
                                        // showing stored values. Dates get no footnote link.
                                        case "date":
                                            Col1.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                            //code To display column Current year and privious Year
                                            if (bIsAllNa)
                                            {
                                                if (!IsTupple)
                                                {
                                                    Col3.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, (GALNELIOValidationDataType.Text), getValue(dsMain, td, sPFinYear, IsTupple), Unit.Pixel(100), Isdisablecontrol, ValidatorCalloutPosition.Left, "save", false, "", td));
                                                }
                                            }
                                            Col2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, (GALNELIOValidationDataType.Text), getValue(dsMain, td, sFinYear, IsTupple), Unit.Pixel(100), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", false, "", td));

                                            break;
                                        // Non-negative numbers get a 100-pixel box and neither a
                                        // footnote link nor the footnote session flag.
                                        case "decimalnotnegative":
                                        case "monetarynotnegative":
                                        case "persharenotnegative":
                                            Col1.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                            //code To display column Current year and privious Year
                                            if (bIsAllNa)
                                            {
                                                if (!IsTupple)
                                                {
                                                    Col3.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, (GALNELIOValidationDataType.DecimalNotNegitive), getValue(dsMain, td, sPFinYear, IsTupple), Unit.Pixel(100), Isdisablecontrol, ValidatorCalloutPosition.Left, "save", false, "", td));
                                                }
                                            }
                                            Col2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, (GALNELIOValidationDataType.DecimalNotNegitive), getValue(dsMain, td, sFinYear, IsTupple), Unit.Pixel(100), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", false, "", td));

                                            break;

                                        // The footnote script receives tag id, year and label with
                                        // single quotes removed, so they cannot end the script's
                                        // string literals.
                                        case "decimal":
                                        case "monetary":
                                        case "pershare":
                                            Col1.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                            //code To display column Current year and privious Year
                                            if (bIsAllNa)
                                            {
                                                if (!IsTupple)
                                                {

                                                    Col3.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, (GALNELIOValidationDataType.Decimal), getValue(dsMain, td, sPFinYear, IsTupple), Unit.Pixel(150), Isdisablecontrol, ValidatorCalloutPosition.Left, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));
                                                }
                                            }
                                            // The footnote state reaches
                                            // getGALNELIOTextBlockControl through
                                            // Session["IsFootNoteTextExist"]. It is therefore set
                                            // just before the current-year box is built, and that
                                            // method reads it when footnotes apply.
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            Col2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, (GALNELIOValidationDataType.Decimal), getValue(dsMain, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));

                                            break;

                                        case "percent":
                                        case "pure":
                                            Col1.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                            //code To display column Current year and privious Year
                                            if (bIsAllNa)
                                            {
                                                if (!IsTupple)
                                                {
                                                    Col3.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, (GALNELIOValidationDataType.Decimal), getValue(dsMain, td, sPFinYear, IsTupple), Unit.Pixel(150), Isdisablecontrol, ValidatorCalloutPosition.Left, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));
                                                }
                                            }

                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            Col2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, (GALNELIOValidationDataType.Decimal), getValue(dsMain, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));

                                            break;

                                        // A shares field with IsCalculationField "y" loses its
                                        // footnote link inside getGALNELIOTextBlockControl.
                                        case "shares":
                                            Col1.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                            //code To display column Current year and privious Year
                                            if (bIsAllNa)
                                            {
                                                if (!IsTupple)
                                                {
                                                    Col3.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, (GALNELIOValidationDataType.Shares), getValue(dsMain, td, sPFinYear, IsTupple), Unit.Pixel(150), Isdisablecontrol, ValidatorCalloutPosition.Left, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));
                                                }
                                            }

                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            Col2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, (GALNELIOValidationDataType.Shares), getValue(dsMain, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));

                                            break;

                                        case "string":
                                            Col1.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                            //code To display column Current year and privious Year
                                            if (bIsAllNa)
                                            {
                                                if (!IsTupple)
                                                {

                                                    Col3.Controls.Add(getGALNELIOTextBlockControl(sPFinYear, (GALNELIOValidationDataType.String), getValue(dsMain, td, sPFinYear, IsTupple), Unit.Pixel(150), Isdisablecontrol, ValidatorCalloutPosition.Left, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sPFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));
                                                }
                                            }
                                            Session["IsFootNoteTextExist"] = Convert.ToBoolean(IsFootNoteTextExist(sFinYear, sFormNumber, td.TagId.Replace("'", "")));
                                            Col2.Controls.Add(getGALNELIOTextBlockControl(sFinYear, (GALNELIOValidationDataType.String), getValue(dsMain, td, sFinYear, IsTupple), Unit.Pixel(150), Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", true, "return openfootnote('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "',0); return false;", td));

                                            break;

                                        // A text block is not a typed input but a link that opens
                                        // the text-block editor for the year.
                                        case "textblock":
                                            Col1.Controls.Add(getLable(td.TagName, td.DisplayName, td.ElementType, Convert.ToBoolean(td.RequiredField), td));
                                            //code To display column Current year and privious Year
                                            if (bIsAllNa)
                                            {
                                                if (!IsTupple)
                                                {
                                                    Col3.Controls.Add(getTextBlockControl(sPFinYear, td));
                                                }
                                            }
                                            Col2.Controls.Add(getTextBlockControl(sFinYear, td));

                                            break;

                                        // An unknown data type clears pyearDisplayOn, so the row
                                        // is left out of the table.
                                        default:
                                            pyearDisplayOn = false;
                                            break;
                                    }
                                    break;

                                // Enumerated values are stored and matched by their item text, not
                                // by item value.
                                case "enumerated": //dropdown
                                    Col1.Controls.Add(getLable(td.FieldName, td.DisplayName, td.DataType, Convert.ToBoolean(td.RequiredField), td));
                                    //code To display column Current year and privious Year
                                    if (bIsAllNa)
                                    {
                                        if (!IsTupple)
                                        {
                                            Col3.Controls.Add(getDropdownControl(sPFinYear, td.ListId, getValue(dsMain, td, sPFinYear, IsTupple), true, Unit.Pixel(150), false, "", Isdisablecontrol, ValidatorCalloutPosition.Left, "save", td));
                                        }

                                    }

                                    Col2.Controls.Add(getDropdownControl(sFinYear, td.ListId, getValue(dsMain, td, sFinYear, IsTupple), true, Unit.Pixel(150), false, "", Convert.ToBoolean(td.RequiredField), ValidatorCalloutPosition.Right, "save", td));
                                    break;

                                // A grid of the tuple form's records with an Add Record link. The
                                // row spans all three columns.
                                case "gridtable": //gridview / table ---- with add record button
                                    Col1.Controls.Add(BindGrid(td, searchTagId));

                                    break;

                                default:
                                    pyearDisplayOn = false;
                                    break;
                            }

                            //Td Width Depending Upon Column Set,
                            //Table Are Added
                            if (pyearDisplayOn)
                            {
                                // Grid rows take all three columns. Other rows either merge the
                                // two year columns into one (60/40) or use 40/20/20 for label,
                                // current year and previous year.
                                if (td.ElementType.ToLower() == "gridtable")
                                {
                                    //width of Td Set to 100%,, as Table Contain
                                    Col1.Width = "100%";
                                    Col1.ColSpan = 3;
                                    Row.Controls.Add(Col1);
                                }
                                else
                                {
                                    if (!pYearColumnDisplay)
                                    {
                                        Col1.Width = "60%";
                                        Col2.ColSpan = 2;
                                        Col2.Width = "40%";
                                        Col2.Align = "left"; Col2.VAlign = "top";
                                        Row.Controls.Add(Col1);
                                        Row.Controls.Add(Col2);
                                    }
                                    else
                                    {
                                        Col1.Width = "40%";
                                        Col2.Width = "20%";
                                        Col2.Align = "left"; Col2.VAlign = "top";
                                        Col3.Width = "20%";
                                        Col3.Align = "left"; Col3.VAlign = "top";
                                        Row.Controls.Add(Col1);
                                        Row.Controls.Add(Col2);
                                        Row.Controls.Add(Col3);
                                    }

                                }
                                table.Controls.Add(Row);
                            }

                        }
                    }
                    // The table goes to position 0 of the panel once all rows have been added.
                    pn.Controls.AddAt(0, table);
                }
                else
                {
                    // No insert table is configured for this form number, so a message replaces
                    // the heading and no controls are built.
                    lblFormName.Text = "Please create table " + sFormNumberID;
                }
            }
        }
        // These client functions run after every load, even when no controls were built.
        ScriptManager.RegisterStartupScript(this, this.GetType(), "Al343ert", "SYNotAllApplicable();SYCheckCalculation();", true);
    }
    #endregion
    //textblock Control
    //for button add link to textblock page, pass parameter there
   
    System.Web.UI.Control getTextBlockControl(string sFinYear, TagDetail td)
    {
        // The sFinYear parameter hides the field of the same name. Comparing it with sPFinYear
        // picks the "lnkTb_P_" ID for the previous-year link.
        LinkButton lnkTB = new LinkButton();
        if (sPFinYear == sFinYear)
        {
            lnkTB.ID = "lnkTb_P_" + td.FieldName;
        }
        else
        {
            lnkTB.ID = "lnkTb_" + td.FieldName;
        }
        lnkTB.Text = "Add Detail";
        lnkTB.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF7100");
        lnkTB.EnableTheming = false;
        // Parent id is "0" for a year-mode form. For a tuple it is "-1" while the record is
        // unsaved, because saveRecord later moves those text blocks to the new id. Otherwise it is
        // the record id, with the year taken from ddlYear.
        string sPid = "0";
        if (IsTupple) //tuple only
        {
            if (hfcYearId.Value == "0" || hfcYearId.Value == "")
            {
                sPid = "-1";
            }
            else
            {
                sPid = hfcYearId.Value;
                sFinYear = ddlYear.SelectedItem.Value;
            }
        }

        // The script gets tag id, year, label without single quotes, and parent id. The trailing
        // return false keeps the link from posting back.
        lnkTB.Attributes.Add("onClick", "return opentextblock('" + td.TagId.Replace("'", "") + "', '" + sFinYear + "','" + td.DisplayName.Replace("'", "") + "','" + sPid + "'); return false;");
        return lnkTB;
    }
    #region Control Dynamic Logic

    /// <summary>
    /// Copies one control-definition row into a TagDetail. IDs, types, formula and calculation flag
    /// are lowercased, so callers compare against lowercase words; ApplyYear keeps its case and is
    /// lowercased where used. RequiredField is the string "True" or "False" (IsRequired "y" or "Y"
    /// gives "True"), which Convert.ToBoolean parses and BindGrid compares directly.
    /// </summary>
    private void getControlsProperty(out TagDetail td, DataRow drControls)
    {
        td = new TagDetail();
        td.TagId = drControls["nID"].ToString();
        td.ControlID = drControls["ControlID"].ToString().ToLower();
        td.PControlID = drControls["PControlID"].ToString().ToLower();
        td.DisplayName = drControls["Label"].ToString().Trim();
        td.FieldName = drControls["FieldName"].ToString();
        td.TagName = drControls["Name"].ToString();
        td.DefaultValue = drControls["DefaultValue"].ToString().Trim();
        td.DataType = drControls["DataType"].ToString().ToLower();
        td.ElementType = drControls["ElementType"].ToString().ToLower();
        td.cYearFormula = drControls["CalculationValue"].ToString().ToLower();
        td.IsCalculationField = drControls["IsCalculationField"].ToString().ToLower();
        td.pYearFormula = "";
        td.ApplyYear = drControls["ApplyYear"].ToString();
        td.ListId = drControls["ItemListID"].ToString();
        td.RequiredField = (drControls["IsRequired"].ToString().ToLower() == "y") ? (true.ToString()) : false.ToString();
        td.ToolTip = drControls["ToolTip"].ToString();
    }
    /// <summary>
    /// Fetches the members of the axis whose id is the row's PControlID within the current form.
    /// The returned table must have Label and name columns, which getDropdownForAxisControl binds
    /// as text and value.
    /// </summary>
    DataTable GetAxisData(TagDetail td)
    {
        DataTable dtmp = new DataTable();

        #region dropdown population
        Hashtable hstable = new Hashtable();

        hstable.Add("Action", "GetAxisMemberList");
        hstable.Add("FormNumber", sFormNumber);
        hstable.Add("AxisID", td.PControlID);

        dtmp = objMain.GetDataTable("spSYFormsDetail", CommandType.StoredProcedure, hstable);
        #endregion

        return dtmp;
    }

    //grid of tuple records with add record link
    private System.Web.UI.Control BindGrid(TagDetail td, string searchId)
    {
        // The tuple's own form number is held in the grid row's FieldName. It becomes frmId of the
        // Add and Modify links, with the current form as PfrmId so the tuple page can link back.
        string sTupleFormId = td.FieldName;
        HtmlTable tblGrid = new HtmlTable();
        HtmlTableRow rowGrid = new HtmlTableRow();
        HtmlTableCell cellGrid = new HtmlTableCell();

        Label lt = new Label();
        lt.ID = "lt_" + td.FieldName;
        // When this grid's tag is the searched tag, the caption uses the error style and gets
        // neither the required star nor the tooltip.
        if (td.TagId != searchId)
        {
            if (td.RequiredField == "True")
            {
                lt.Text = "<span class='formtxth1'>" + td.DisplayName + "<span class='errLoc'>*</span> </span>";
            }
            else
            {
                lt.Text = "<span class='formtxth1'>" + td.DisplayName + "</span>";
            }
            if (td.ToolTip != "")
            {
                lt.ToolTip = td.ToolTip;
            }
        }
        else
        {
            lt.Text = "<span class='errLoc'>" + td.DisplayName + "</span>";
        }
        cellGrid.Controls.Add(lt);
        cellGrid.Controls.Add(new LiteralControl("<BR>"));

        //page which edits the tuple records
        string sTuplePage;
        // Four tuple forms have dedicated pages. Any other tuple opens in this page, which then
        // runs in tuple mode.
        if (td.FieldName == "300701")
        {
            sTuplePage = "~/Forms/frmSY300700_RemunerationToDirectors.aspx";
        }
        else if (td.FieldName == "400202")
        {
            sTuplePage = "~/Forms/frmSY400200_DetailsRegardingAuditors.aspx";
        }
        else if (td.FieldName == "400301")
        {
            sTuplePage = "~/Forms/frmSY400300_DirectorSigningBalanceSheet.aspx";
        }
        else if (td.FieldName == "400403")
        {
            sTuplePage = "~/Forms/frmSY400400_DirectorsSigningBoardReport.aspx";
        }
        else
        {
            sTuplePage = "~/Forms/frmSYeGalveViaNew.aspx";
        }

        HyperLink lnkAddRecord = new HyperLink();
        lnkAddRecord.Text = "Add Record";
        lnkAddRecord.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FF7100");
        lnkAddRecord.NavigateUrl = sTuplePage + "?frmId=" + sTupleFormId + "&PfrmId=" + sFormNumber;
        cellGrid.Controls.Add(lnkAddRecord);

        // BindTuppleGrid returns two tables: table 0 lists the tuple's field definitions, and
        // table 1 the records for this company, client, year and consolidation flag.
        hst.Clear();
        hst.Add("Action", "BindTuppleGrid");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientID", nClientId);
        hst.Add("cYear", sFinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
        hst.Add("FormNumber", td.FieldName);
        DataSet dsGrid = objMain.GetDataSet("spSYFormsDetail", CommandType.StoredProcedure, hst);

        GridView grv = new GridView();
        grv.AutoGenerateColumns = false;
        grv.ID = "grv_" + td.FieldName;
        int nColumnCount = 0;
        // Columns are built, and the grid bound, only when field definitions exist.
        if (dsGrid != null && dsGrid.Tables[0].Rows.Count > 0)
        {
            string[] keyNames = { "nId" };
            grv.DataKeyNames = keyNames;

            HyperLinkField hlfModify = new HyperLinkField();
            hlfModify.Text = "Modify";
            hlfModify.DataNavigateUrlFields = keyNames;
            // The {0} placeholder is filled with each record's nId, so Modify opens the tuple page
            // in edit mode with RecordId set.
            hlfModify.DataNavigateUrlFormatString = sTuplePage + "?frmId=" + sTupleFormId + "&PfrmId=" + sFormNumber + "&RecordId={0}";
            grv.Columns.Add(hlfModify);

            BoundField bfYear = new BoundField();
            bfYear.DataField = "sFinYear";
            bfYear.HeaderText = "Year";
            bfYear.ItemStyle.Width = Unit.Pixel(100);
            grv.Columns.Add(bfYear);

            //only first five columns are shown
            foreach (DataRow drColumn in dsGrid.Tables[0].Rows)
            {
                // nColumnCount counts definition rows, so the sixth and later rows get no column.
                if (nColumnCount < 5)
                {
                    BoundField bf = new BoundField();
                    nColumnCount++;
                    switch (drColumn["ElementType"].ToString().ToLower())
                    {
                        case "axis":
                        case "enumerated":
                            bf.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                            bf.DataField = drColumn["FieldName"].ToString();
                            bf.HeaderText = drColumn["Label"].ToString();
                            break;

                        case "element":
                            switch (drColumn["DataType"].ToString().ToLower())
                            {
                                case "percent":
                                    bf.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                    bf.DataField = drColumn["FieldName"].ToString();
                                    bf.HeaderText = drColumn["Label"].ToString();
                                    // Percent values show up to five decimals without trailing
                                    // zeros: 12.5 shows as 12.5 and 0.1234567 as 0.12346.
                                    bf.DataFormatString = "{0:0.#####}";
                                    break;

                                case "date":
                                    bf.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                    // Dates show as day-month-year separated by dashes.
                                    bf.DataFormatString = "{0:dd-MM-yyyy}";
                                    bf.DataField = drColumn["FieldName"].ToString();
                                    bf.HeaderText = drColumn["Label"].ToString();
                                    break;

                                case "monetary":
                                case "decimal":
                                case "pershare":
                                case "shares":
                                case "pure":
                                case "decimalnotnegative":
                                case "monetarynotnegative":
                                case "sharesnotnegative":
                                case "persharenotnegative":
                                    bf.ItemStyle.HorizontalAlign = HorizontalAlign.Right;
                                    bf.DataField = drColumn["FieldName"].ToString();
                                    bf.HeaderText = drColumn["Label"].ToString();
                                    break;

                                default:
                                    bf.ItemStyle.HorizontalAlign = HorizontalAlign.Left;
                                    bf.DataField = drColumn["FieldName"].ToString();
                                    bf.HeaderText = drColumn["Label"].ToString();
                                    break;
                            }
                            break;
                    }
                    grv.Columns.Add(bf);
                }
            }
            // Columns come from table 0 but rows from table 1, so each FieldName in table 0 has to
            // be a column of table 1.
            grv.DataSource = dsGrid.Tables[1];
            grv.DataBind();
        }

        #region Grid Style
        grv.Font.Size = FontUnit.Small;
        grv.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
        grv.GridLines = GridLines.Both;
        grv.Width = Unit.Percentage(98);
        // This text appears when table 1 is bound with no records.
        grv.EmptyDataText = " Record Not Found ";
        grv.FooterStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#507CD1");
        grv.FooterStyle.ForeColor = System.Drawing.Color.White;
        grv.FooterStyle.Font.Bold = true;
        grv.HeaderStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#507CD1");
        grv.HeaderStyle.ForeColor = System.Drawing.Color.White;
        grv.HeaderStyle.Font.Bold = true;
        grv.RowStyle.BackColor = System.Drawing.Color.White;
        grv.EmptyDataRowStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#EFF3FB");
        grv.EmptyDataRowStyle.ForeColor = System.Drawing.Color.Red;
        grv.EmptyDataRowStyle.Font.Bold = true;
        grv.EmptyDataRowStyle.HorizontalAlign = HorizontalAlign.Center;
        grv.EmptyDataRowStyle.VerticalAlign = VerticalAlign.Middle;
        grv.SelectedRowStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#D1DDF1");
        grv.SelectedRowStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
        grv.SelectedRowStyle.Font.Bold = true;
        #endregion

        cellGrid.Width = "98%";
        cellGrid.Controls.Add(grv);
        rowGrid.Controls.Add(cellGrid);
        tblGrid.Controls.Add(rowGrid);
        tblGrid.Width = "98%";
        return tblGrid;
    }

    //get label of axis member from its tag name
    private string getAxisLableFormAxisTagName(string AxisMemberName, string FormNumberID, string AxisID)
    {
        // Looks up the display label of one axis member by its tag name, using its own database
        // object. It returns the trimmed Label of the first row, or an empty string when nothing
        // matches.
        Hashtable hstable = new Hashtable();
        clsDBOperation objDB = new clsDBOperation();
        string sLabel = "";

        hstable.Add("Action", "getMemberName");
        hstable.Add("FormNumber", FormNumberID);
        hstable.Add("AxisID ", AxisID);
        hstable.Add("TagName", AxisMemberName);
        DataTable dtMember = objDB.GetDataTable("spSYFormsDetail", CommandType.StoredProcedure, hstable);
        if (dtMember != null && dtMember.Rows.Count > 0)
        {
            sLabel = dtMember.Rows[0]["Label"].ToString().Trim();
        }
        return sLabel;
    }

    /// <summary>
    /// Builds the axis member dropdown and, when required, its validator and callout. A "-- Select
    /// One --" item with value "0" goes first, so the required validator (InitialValue "0") fails
    /// until a member is picked. The dropdown is locked when the field has a formula or when an
    /// existing tuple record is being edited, so a saved record's axis combination is not changed
    /// here.
    /// </summary>
    private System.Web.UI.Control getDropdownForAxisControl(string year, DataTable dtAxisMember, string ControlValue, bool Enable, Unit unit, bool Readonly, string skinID, bool IsRequired, ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        clsFillControl objFill = new clsFillControl();
        System.Web.UI.Control relt = new System.Web.UI.Control();
        DropDownList ddl = new DropDownList();
        if (sPFinYear == year)
        {
            ddl.ID = "axis_P_" + td.FieldName;
        }
        else
        {
            ddl.ID = "axis_" + td.FieldName;
        }
        ddl.Items.Clear();
        ddl.DataSource = dtAxisMember; //Feeding Dropdown
        ddl.DataTextField = "Label";
        ddl.DataValueField = "name";
        ddl.DataBind();
        ddl.Items.Insert(0, new ListItem("-- Select One --", "0"));
        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddl.Enabled = false;
        }
        if (Request.QueryString["RecordId"] != null)
        {
            ddl.Enabled = false;
        }
        // A stored value is selected by member name on first load only; on postbacks view state
        // keeps the user's choice. Without a value the placeholder is selected. A name missing
        // from the list gives IndexOf -1, which clears the selection.
        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(ControlValue))
                {
                    ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByValue(ControlValue));
                }
            }
        }
        else
        {
            ddl.SelectedIndex = 0;
        }
        #region CSS Append
        ddl.Attributes.Add("Class", "_comboboxList");
        ddl.Width = unit;
        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddl.ToolTip = td.ToolTip;
        }
        #endregion
        relt.Controls.Add(ddl);
        //(Validator)required
        if (IsRequired)
        {
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            rfv.ID = "rfv_" + td.FieldName;
            rfv.ControlToValidate = ddl.ID;
            rfv.InitialValue = "0";
            rfv.ValidationGroup = Validationgroup;
            rfv.Display = ValidatorDisplay.Dynamic;
            rfv.SetFocusOnError = true;
            // Display is set twice. The final None keeps the message out of the page, so it
            // appears only through the callout extender.
            rfv.Display = ValidatorDisplay.None;
            rfv.ErrorMessage = "Please select value";

            AjaxControlToolkit.ValidatorCalloutExtender vce = new AjaxControlToolkit.ValidatorCalloutExtender();
            vce.ID = "vce_" + td.FieldName;
            vce.TargetControlID = rfv.ID;
            vce.PopupPosition = validatorCalloutPosition;

            relt.Controls.Add(rfv);
            relt.Controls.Add(vce);
        }

        // For six listed forms, changing an axis member reruns SYNotAllApplicable in the browser.
        if (sFormNumber == "200101" || sFormNumber == "200201" || sFormNumber == "200606" || sFormNumber == "201001" || sFormNumber == "201101" || sFormNumber == "200301")
        {
            ddl.Attributes.Add("onchange", "return SYNotAllApplicable();");
        }
        return relt;
    }

    //dropdown filled from item list
    private System.Web.UI.Control getDropdownControl(string year, string ListItemID, string ControlValue, bool Enable, Unit unit, bool Readonly, string skinID, bool IsRequired, ValidatorCalloutPosition validatorCalloutPosition, string Validationgroup, TagDetail td)
    {
        // Builds a dropdown filled from item list ListItemID, with text and value both taken from
        // sListItemName, plus an optional validator and callout. Previous-year instances get "_P"
        // IDs for all three, so both years can exist side by side.
        clsFillControl objFill = new clsFillControl();
        System.Web.UI.Control relt = new System.Web.UI.Control();
        DropDownList ddl = new DropDownList();
        if (sPFinYear == year)
        {
            ddl.ID = "ddl_P_" + td.FieldName;
        }
        else
        {
            ddl.ID = "ddl_" + td.FieldName;
        }
        // A missing list id is sent as 0. Convert.ToInt16 throws for non-numeric ids or for ones
        // outside the Int16 range.
        if (string.IsNullOrEmpty(ListItemID))
        {
            ListItemID = "0";
        }
        objFill.FillItemList(ddl, Convert.ToInt16(ListItemID), "sListItemName", "sListItemName");
        if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            ddl.Enabled = false;
        }
        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(ControlValue))
                {
                    // Stored enumerated values are item texts, so the item is found by text.
                    // btnOK_Click saves SelectedItem.Text for the same reason.
                    ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByText(ControlValue));
                }
            }
        }
        else
        {
            ddl.SelectedIndex = 0;
        }
        #region CSS Append
        ddl.Attributes.Add("Class", "_comboboxList");
        ddl.Attributes.Add("onfocus", "javascript:fnDDLFocus('ctl00_ContentPlaceHolder1_" + ddl.ClientID + "')");
        ddl.Attributes.Add("onblur", "javascript:fnDDLFocusOut('ctl00_ContentPlaceHolder1_" + ddl.ClientID + "')");
        ddl.Width = Unit.Pixel(155);
        if (!string.IsNullOrEmpty(td.ToolTip))
        {
            ddl.ToolTip = td.ToolTip;
        }
        #endregion
        relt.Controls.Add(ddl);
        //(Validator)required
        if (IsRequired)
        {
            RequiredFieldValidator rfv = new RequiredFieldValidator();
            if (sPFinYear == year)
            {
                rfv.ID = "rfv_P" + td.FieldName;
            }
            else
            {
                rfv.ID = "rfv_" + td.FieldName;
            }
            rfv.ControlToValidate = ddl.ID;
            // The validator fails only while the selected value is "0".
            rfv.InitialValue = "0";
            rfv.ValidationGroup = Validationgroup;
            rfv.Display = ValidatorDisplay.Dynamic;
            rfv.SetFocusOnError = true;
            rfv.Display = ValidatorDisplay.None;
            rfv.ErrorMessage = "Please select value";

            AjaxControlToolkit.ValidatorCalloutExtender vce = new AjaxControlToolkit.ValidatorCalloutExtender();
            if (sPFinYear == year)
            {
                vce.ID = "vce_P_" + td.FieldName;
            }
            else
            {
                vce.ID = "vce_" + td.FieldName;
            }
            vce.TargetControlID = rfv.ID;
            vce.PopupPosition = validatorCalloutPosition;

            relt.Controls.Add(rfv);
            relt.Controls.Add(vce);
        }
        return relt;
    }

    //Label with required DataType
    private Label getLable(string ControlName, string Value, string DataType, bool IsRequried, TagDetail td)
    {
        // Builds a field label. The CSS class follows DataType: abstract, h1, h2, h3 or empty get
        // heading classes, and other types get plain text. The searched tag gets the error class
        // and bold, and required fields get a red star. An empty Value leaves the text empty, but
        // bold and star are still added.
        Label lt = new Label();
        lt.ID = "lt_" + ControlName;
        if (!string.IsNullOrEmpty(Value))
        {
            if (DataType == "abstract")
            {
                // One specific abstract label is highlighted when searchTagId equals that fixed
                // tag id and the control name matches. Abstract labels otherwise never get the
                // search style.
                if (searchTagId == "1168" && ControlName == "BreakupOfEquityCapitalAbstract")
                {
                    lt.Text = "<span class='errLoc'>" + Value + "</span>";
                    lt.ToolTip = td.ToolTip;
                }
                else
                {
                    lt.Text = "<span class='formtxth2'>" + Value + "</span>";
                }
            }
            else if (DataType == "h1")
            {
                lt.Text = "<span class='formtxth1'>" + Value + "</span>";
            }
            else if (DataType == "h2")
            {
                lt.Text = "<span class='formtxth2'>" + Value + "</span>";
            }
            else if (DataType == "h3" || DataType == "")
            {
                lt.Text = "<span class='formtxth3'>" + Value + "</span>";
            }
            else if (searchTagId == td.TagId)
            {
                lt.Text = "<span class='_lableError'>" + Value + "</span>";
            }
            else
            {
                lt.Text = "<span class='formtxt'>" + Value + "</span>";
            }
        }
        if (searchTagId == td.TagId)
        {
            lt.Text = "<b>" + lt.Text + "</b>";
        }

        if (IsRequried)
        {
            lt.Text = lt.Text + "<span style='color:red'>*</span>";
        }
        return lt;
    }
    //text box with required Fields and footnote
    private CONTROLS_GALNELIOText getGALNELIOTextBlockControl(string year, GALNELIOValidationDataType VDT, string ControlValue, Unit Width, bool Required, ValidatorCalloutPosition VCP, string ValidationGroup, bool FootnoteApply, string FootNoteOnclick, TagDetail td)
    {
        // Creates one GALNELIOText user control for a field and year. Its ID is "GALNELIO_" or
        // "GALNELIO_P_" plus FieldName, the names btnOK_Click searches for. The calculation flag
        // marks the box as calculated for both years ("y"), only the previous year ("p") or only
        // the current year ("c"). Stored values are applied on first load only.
        CONTROLS_GALNELIOText GALNELIOTextBlock = (CONTROLS_GALNELIOText)Page.LoadControl("../Controls/GALNELIOText.ascx");
        if (sPFinYear == year)
        {
            GALNELIOTextBlock.ID = "GALNELIO_P_" + td.FieldName;
        }
        else
        {
            GALNELIOTextBlock.ID = "GALNELIO_" + td.FieldName;
        }
        if (td.IsCalculationField.ToString() == "y")
        {
            GALNELIOTextBlock.IsCalcultionField = true;
            // A calculated shares field never shows a footnote link.
            if (VDT == GALNELIOValidationDataType.Shares)
            {
                FootnoteApply = false;
            }
        }
        else if (td.IsCalculationField.ToString() == "p" && year == sPFinYear)
        {
            GALNELIOTextBlock.IsCalcultionField = true;
        }
        else if (td.IsCalculationField.ToString() == "c" && year == sFinYear)
        {
            GALNELIOTextBlock.IsCalcultionField = true;
        }

        if (!string.IsNullOrEmpty(ControlValue))
        {
            if (!IsPostBack)
            {
                if (VDT == GALNELIOValidationDataType.Text)
                {
                    // The Text type is used only for dates here, so a stored value is parsed and
                    // shown as day, three-letter month and four-digit year. A value that is not a
                    // date makes Convert.ToDateTime throw.
                    GALNELIOTextBlock.Text = Convert.ToDateTime(ControlValue).ToString("dd/MMM/yyyy");
                }
                else
                {
                    GALNELIOTextBlock.Text = ControlValue;
                    if (td.IsCalculationField.ToString() == "y")
                    {
                        if (td.cYearFormula != "")
                        {
                            // A formula such as tblsy200301.reserves, lowercased by
                            // getControlsProperty, names a source field. Characters 5 to 10 give
                            // form number 200301, and the part after the dot gives the column.
                            // spTask1 turns these into the source field's tag id and form number.
                            if (td.cYearFormula.Substring(0, 3) == "tbl")
                            {
                                string sFormNumberClick = Request.QueryString["frmID"].ToString();
                                string sAssociategn = td.cYearFormula.Substring(5, 6);
                                Hashtable hstable = new Hashtable();
                                clsDBOperation objMain1 = new clsDBOperation();

                                hstable.Add("Action", "getFieldName");
                                hstable.Add("fieldname", td.cYearFormula.Split('.')[1].ToString());
                                hstable.Add("FormNameID", Convert.ToInt32(sAssociategn));
                                hstable.Add("FinYear", Session["FinYear"].ToString());
                                hstable.Add("ClientID", Convert.ToInt32(Session["ClientId"].ToString()));
                                DataTable dt = objMain1.GetDataTable("spTask1", CommandType.StoredProcedure, hstable);

                                long childTagId = Convert.ToInt64(dt.Rows[0][0].ToString());
                                string formNumberFrame = dt.Rows[0][1].ToString();

                                // The link opens the source form with TagId, so that form
                                // highlights the source field's label.
                                GALNELIOTextBlock.URL1 = "~/Forms/frmSYeGalveViaNew.aspx?frmId=" + formNumberFrame + "&PfrmId=" + sFormNumberClick.ToString() + "&TagId=" + childTagId + "";

                                GALNELIOTextBlock.displayButton = true;
                            }
                        }
                    }
                }
            }
        }
        else
        {
            GALNELIOTextBlock.Text = "";
        }
        // The box is always enabled and editable; calculated fields are marked only through
        // IsCalcultionField.
        GALNELIOTextBlock.Type = VDT;
        GALNELIOTextBlock.Enabled = true;
        GALNELIOTextBlock.ReadOnly = false;
        GALNELIOTextBlock.Width = Width;
        GALNELIOTextBlock.Required = Required;
        GALNELIOTextBlock.ToolTip = td.ToolTip;
        // The validation group and callout position are set only for required fields.
        if (Required)
        {
            GALNELIOTextBlock.ValidationGroup = ValidationGroup;
            GALNELIOTextBlock.PopupPosition = VCP;
        }
        if (FootnoteApply)
        {
            GALNELIOTextBlock.FootNote = FootnoteApply;
            GALNELIOTextBlock.FootNoteOnclick = FootNoteOnclick;
            GALNELIOTextBlock.FootNoteTextExist = Convert.ToBoolean(Session["IsFootNoteTextExist"]);
        }
        // Every box reruns the browser-side calculation when it loses focus.
        GALNELIOTextBlock.OnBlur = "SYCheckCalculation();";
        return GALNELIOTextBlock;
    }
    #endregion

    #region Button Functions, All Navigation
    //Cancel Button
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // A tuple returns to its parent form from PfrmId, and other forms go home. The false
        // argument lets the request finish instead of ending it at once.
        if (IsTupple)
        {
            Response.Redirect("~/Forms/frmSYeGalveViaNew.aspx?frmId=" + Request.QueryString["PfrmId"].ToString());
        }
        else
        {
            Response.Redirect("Home.aspx", false);
        }
    }
    //Delete Button
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Deletes the tuple record shown in the page. It rechecks rights (only 1 allows deletion)
        // and reads the row to learn its axis members. It then deletes the row together with its
        // footnotes and text blocks, and for member-based tables also calls the parent-child
        // procedures.
        string sValue = "";
        string sColumn = "";
        string sValue1 = "";
        string sColumn1 = "";
        string sValue2 = "";
        string sColumn2 = "";

        Permission = new clsfrmGroupPermissions();
        int i = Permission.CompanyRights(Convert.ToInt32(nUserID), sFormNumber, Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), sFinYear);
        if (i == 1)
        {
            // Closing brackets are doubled so the name stays inside the [ ] identifier quotes.
            // checkvalue doubles single quotes in the record id and year.
            string sTableName = hfinsertName.Value.Replace("]", "]]");
            string sRecordId = checkvalue(hfcYearId.Value);
            string sSelectedYear = checkvalue(ddlYear.SelectedItem.Value);

            //Get Depth member and AxisName from Table 
            DataSet dsgetvalueandaxis = objMain.GetDataSet("Select * from [" + sTableName + "] " + " WHERE [nId] = '" + sRecordId + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sSelectedYear + "' ");
            if (dsgetvalueandaxis.Tables[0].Rows.Count > 0)
            {

                // Axis members are read by column position, assuming the axis columns sit at
                // ordinals 7, 8 and 9. For tblSY200301 and tblSY200604 the first two are swapped,
                // so sValue is column 8 and sValue1 column 7. This matches saveRecord, which
                // stores the first axis of those tables as the second.
                if (hfinsertName.Value == "tblSY200301" || hfinsertName.Value == "tblSY200604" || hfinsertName.Value == "tblSY201001" || hfinsertName.Value == "tblSY201101")
                {
                    if (hfinsertName.Value != "tblSY200301" && hfinsertName.Value != "tblSY200604")
                    {
                        sValue = dsgetvalueandaxis.Tables[0].Rows[0][7].ToString();
                        sColumn = dsgetvalueandaxis.Tables[0].Columns[7].ColumnName;
                        sValue1 = dsgetvalueandaxis.Tables[0].Rows[0][8].ToString();
                        sColumn1 = dsgetvalueandaxis.Tables[0].Columns[8].ColumnName;
                        sValue2 = dsgetvalueandaxis.Tables[0].Rows[0][9].ToString();
                        sColumn2 = dsgetvalueandaxis.Tables[0].Columns[9].ColumnName;
                    }
                    else
                    {
                        sValue = dsgetvalueandaxis.Tables[0].Rows[0][8].ToString();
                        sColumn = dsgetvalueandaxis.Tables[0].Columns[8].ColumnName;
                        sValue1 = dsgetvalueandaxis.Tables[0].Rows[0][7].ToString();
                        sColumn1 = dsgetvalueandaxis.Tables[0].Columns[7].ColumnName;
                        sValue2 = dsgetvalueandaxis.Tables[0].Rows[0][9].ToString();
                        sColumn2 = dsgetvalueandaxis.Tables[0].Columns[9].ColumnName;
                    }
                }
                else if (hfinsertName.Value == "tblSY201002" || hfinsertName.Value == "tblSY201102" || hfinsertName.Value == "tblSY300606")
                {


                    // These three tables have two axes, so only columns 7 and 8 are read. Other
                    // tables take a single axis from column 7.
                    sValue = dsgetvalueandaxis.Tables[0].Rows[0][7].ToString();
                    sColumn = dsgetvalueandaxis.Tables[0].Columns[7].ColumnName;
                    sValue1 = dsgetvalueandaxis.Tables[0].Rows[0][8].ToString();
                    sColumn1 = dsgetvalueandaxis.Tables[0].Columns[8].ColumnName;

                }
                else
                {
                    sValue = dsgetvalueandaxis.Tables[0].Rows[0][7].ToString();
                    sColumn = dsgetvalueandaxis.Tables[0].Columns[7].ColumnName;

                }

            }
            //End Get Depth member and AxisName from Table 
            string sQuery = "";
            // The three deletes are joined with semicolons and run in one spRunQuery call: first
            // the row, then its footnotes and its text blocks. All are matched by nId or nPId,
            // company, client and year.
            sQuery = "DELETE FROM [" + sTableName + "] " + " WHERE [nId] = '" + sRecordId + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sSelectedYear + "' ";

            string sQuerytb = sQuery + " ; DELETE FROM [tblSYFootNote] WHERE [nPId] = '" + sRecordId + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sSelectedYear + "' ";

            string sQueryft = " ; DELETE FROM [tblSYTextblock] WHERE [nPId] = '" + sRecordId + "' And [uCompID] = '" + uCompID + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sSelectedYear + "' ";

            hst.Clear();
            hst.Add("Query", sQuerytb + sQueryft);



            //if formula not null --> do not delete data from table,,
            if (hfinsertName.Value == "tblSY200101" || hfinsertName.Value == "tblSY200201" || hfinsertName.Value == "tblSY200301" || hfinsertName.Value == "tblSY200604" || hfinsertName.Value == "tblSY200606" || hfinsertName.Value == "tblSY201001" || hfinsertName.Value == "tblSY201002" || hfinsertName.Value == "tblSY201101" || hfinsertName.Value == "tblSY201102" || hfinsertName.Value == "tblSY201103" || hfinsertName.Value == "tblSY201301" || hfinsertName.Value == "tblSY201302" || hfinsertName.Value == "tblSY202102" || hfinsertName.Value == "tblSY300603" || hfinsertName.Value == "tblSY300606")
            {
                //To Check Wheather Parent member (Depth=0) and child member are same or not
                DataSet dsAxis = new DataSet();


                // FormNameID is characters 5 to 10 of the table name, so tblSY201001 gives 201001.
                // The smallest Depth among Member and ShowMember rows marks top-level members.
                DataSet dsAxisMin = objMain.GetDataSet("Select MIN(Depth) from tblSYFormDetail where FormNameID= " + hfinsertName.Value.Substring(5, 6) + " and ElementType in ('Member','ShowMember')");

                if (dsAxisMin.Tables[0].Rows.Count > 0)
                {
                    int Depth = Convert.ToInt32(dsAxisMin.Tables[0].Rows[0][0]);
                    dsAxis = objMain.GetDataSet("Select Name,Depth from tblSYFormDetail where FormNameID= " + hfinsertName.Value.Substring(5, 6) + " and ElementType in ('Member','ShowMember') and Depth=" + Depth);

                }
                // If the first axis member is a top-level member, only the delete batch runs.
                // Otherwise the batch runs and the parent-child procedures are called with the
                // three members and axis column names.
                DataRow[] dr = dsAxis.Tables[0].Select("Name='" + sValue + "'");
                if (dr.Length > 0)
                {
                    objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                }
                else
                {
                    objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);

                    //delete axis for particular tuple
                    if (hfinsertName.Value == "tblSY200101" || hfinsertName.Value == "tblSY200201" || hfinsertName.Value == "tblSY200301" || hfinsertName.Value == "tblSY200604" || hfinsertName.Value == "tblSY200606" || hfinsertName.Value == "tblSY201001" || hfinsertName.Value == "tblSY201002" || hfinsertName.Value == "tblSY201101" || hfinsertName.Value == "tblSY201102" || hfinsertName.Value == "tblSY201103" || hfinsertName.Value == "tblSY201301" || hfinsertName.Value == "tblSY201302" || hfinsertName.Value == "tblSY202102" || hfinsertName.Value == "tblSY300603" || hfinsertName.Value == "tblSY300606")
                    {
                        hst.Clear();
                        hst.Add("Member", sValue);
                        hst.Add("Member1", sValue1);
                        hst.Add("Member2", sValue2);
                        hst.Add("AxisName", sColumn);
                        hst.Add("AxisName1", sColumn1);
                        hst.Add("AxisName2", sColumn2);
                        hst.Add("uCompId", uCompID);
                        hst.Add("nClientId", nClientId);
                        // The year sent follows ddlYear. For the three listed session years it is
                        // the current year when the dropdown shows the session year string, and
                        // the previous year otherwise. For any other session year it is the
                        // current year only when the dropdown shows the fixed string of the last
                        // branch.
                        if (Session["FinYear"].ToString() == "20142015")
                        {
                            if (ddlYear.SelectedItem.Value == "20142015")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "2013-2014")
                        {
                            if (ddlYear.SelectedItem.Value == "2013-2014")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (Session["FinYear"].ToString() == "20122013")
                        {
                            if (ddlYear.SelectedItem.Value == "20122013")
                            {
                                hst.Add("sFinYear", sFinYear);
                            }
                            else
                            {
                                hst.Add("sFinYear", sPFinYear);
                            }
                        }
                        else if (ddlYear.SelectedItem.Value == "2011-2012")
                        {
                            hst.Add("sFinYear", sFinYear);
                        }
                        else
                        {
                            hst.Add("sFinYear", sPFinYear);
                        }

                        hst.Add("nIsConsolidate", nIsconsolidate);
                        hst.Add("FormName", hfinsertName.Value.Substring(5, 6));
                        hst.Add("TableName", hfinsertName.Value);
                        hst.Add("uInsertBy", 0);

                        // sp_ParentChilds runs before SP_ParentChild_Delete with the same
                        // parameters; both receive 0 as uInsertBy.
                        objMain.ExecuteNonQuery("sp_ParentChilds", CommandType.StoredProcedure, hst);

                        objMain.ExecuteNonQuery("SP_ParentChild_Delete", CommandType.StoredProcedure, hst);
                    }
                }

            }
            else
            {
                objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
            }
            // Called directly to redirect to lnkBack.CommandArgument, which LoadControls set to
            // the parent form from PfrmId.
            lnkBack_Click(null, null);
        }
        else
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Delete"));
        }
    }
    //OK Button
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Saves the form after the same session checks as Page_Load and a rights check that must
        // return 1. It reloads the control definitions and collects each rendered input into a
        // current-year list, plus a second list for previous-year inputs. Tuple forms save one
        // record for the year in ddlYear and return to the parent form. Other forms save the
        // current year and, when a previous-year column exists, the previous year as well.
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return; // Session out
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx"); // if client not selected
            return;
        }
        else if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx"); // if year not selected
            return;
        }
        Permission = new clsfrmGroupPermissions();
        int i = Permission.CompanyRights(Convert.ToInt32(nUserID), sFormNumber, Convert.ToInt32(nClientId), !clsVersion.GetRegURM(Session["RegProduct"].ToString(), Session["RegValue"].ToString()), sFinYear);
        if (i == 1)
        {
            if (Page.IsValid)
            {
                hst = new Hashtable();
                hst.Clear();
                hst.Add("Action", "GetControl");
                hst.Add("FormNumber", sFormNumber);
                DataSet dsTemp = objMain.GetDataSet("spSYFormsDetail", CommandType.StoredProcedure, hst);
                if (dsTemp != null)
                {
                    // Recomputed here because LoadControls clears it for tuple forms. The
                    // year-mode save below uses it to decide whether to save the previous year.
                    pYearColumnDisplay = false;
                    if (dsTemp.Tables[1] != null && dsTemp.Tables[1].Rows.Count > 0)
                    {
                        DataRow[] DRTemp = dsTemp.Tables[1].Select("ApplyYear='b' OR ApplyYear='p' ");
                        if (DRTemp.Length > 0) // have b or p value
                        {
                            pYearColumnDisplay = true;
                        }
                    }
                    // An empty id becomes "0", which saveRecord takes as insert mode.
                    hfcYearId.Value = (hfcYearId.Value == "") ? ("0") : (hfcYearId.Value);
                    hfpYearId.Value = (hfpYearId.Value == "") ? ("0") : (hfpYearId.Value);
                    List<FieldValue> lstColumnValues = new List<FieldValue>();
                    List<FieldValue> lstColumnValuesPy = new List<FieldValue>();
                    bool bpYearApply = false;
                    

                    foreach (DataRow dr in dsTemp.Tables[1].Rows)
                    {
                        TagDetail td = new TagDetail();
                        getControlsProperty(out td, dr);
                        // bpYearApply is not reset per row. Once a 'b' or 'p' row is seen, later
                        // rows also look for a previous-year control, and the null checks skip
                        // those that were not rendered. Tuple forms force it off.
                        if (td.ApplyYear.ToLower() == "b" || td.ApplyYear.ToLower() == "p")
                        {
                            bpYearApply = true;
                        }
                        if (IsTupple)//For Tuple no pr year
                        {
                            bpYearApply = false;
                        }
                        switch (td.ElementType.ToLower())
                        {
                            case "axis":
                                // Controls are found by the IDs the builders gave them, and a
                                // definition without a rendered control is skipped. Axis values
                                // are saved for the current year only, as the member name.
                                DropDownList ddl = (DropDownList)ContentCell.FindControl("axis_" + td.FieldName); //To check weather control exist or not

                                if (ddl != null)
                                {
                                    FieldValue fv = new FieldValue();
                                    fv.FieldName = td.FieldName;
                                    fv.Value = ddl.SelectedItem.Value;
                                    lstColumnValues.Add(fv);
                                }
                                break;

                            case "enumerated":
                                DropDownList ddlEnum = (DropDownList)ContentCell.FindControl("ddl_" + td.FieldName); //To check weather control exist or not
                                //code for colm year
                                if (ddlEnum != null)
                                {
                                    FieldValue fv = new FieldValue();
                                    fv.FieldName = td.FieldName;
                                    // The placeholder item is stored as null, so the column
                                    // becomes SQL NULL instead of holding the placeholder text.
                                    if (ddlEnum.SelectedItem.Text.ToLower() == "-- Select One --".ToLower())
                                    {
                                        fv.Value = null;
                                    }
                                    else
                                    {
                                        fv.Value = ddlEnum.SelectedItem.Text;
                                    }
                                    lstColumnValues.Add(fv);
                                }
                                //code for pryr
                                if (bpYearApply)
                                {
                                    DropDownList ddlEnum1 = (DropDownList)ContentCell.FindControl("ddl_P_" + td.FieldName); //To check weather control exist or not
                                    if (ddlEnum1 != null)
                                    {
                                        FieldValue fv1 = new FieldValue();
                                        fv1.FieldName = td.FieldName;
                                        if (ddlEnum1.SelectedItem.Text.ToLower() == "-- Select One --".ToLower())
                                        {
                                            fv1.Value = null;
                                        }
                                        else
                                        {
                                            fv1.Value = ddlEnum1.SelectedItem.Text;
                                        }
                                        lstColumnValuesPy.Add(fv1);
                                    }
                                }
                                break;

                            case "element":
                                switch (td.DataType.ToLower())
                                {
                                    case "date":
                                    case "decimal":
                                    case "monetary":
                                    case "percent":
                                    case "pershare":
                                    case "shares":
                                    case "string":
                                    case "pure":
                                    case "decimalnotnegative":
                                    case "monetarynotnegative":
                                    case "sharesnotnegative":
                                    case "persharenotnegative":
                                        //code for colm yr
                                        CONTROLS_GALNELIOText GALNELIOTextBlock = (CONTROLS_GALNELIOText)ContentCell.FindControl("GALNELIO_" + td.FieldName); //To check weather control exist or not
                                        if (GALNELIOTextBlock != null)
                                        {
                                            FieldValue fv = new FieldValue();
                                            fv.FieldName = td.FieldName;
                                            // Empty text becomes null. A date is reparsed and
                                            // written as day, three-letter month and year; other
                                            // types are saved as typed.
                                            if (!string.IsNullOrEmpty(GALNELIOTextBlock.Text))
                                            {
                                                if (td.DataType == "date")
                                                {
                                                    fv.Value = Convert.ToDateTime(GALNELIOTextBlock.Text).ToString("dd/MMM/yyyy");
                                                }
                                                else
                                                {
                                                    fv.Value = GALNELIOTextBlock.Text;
                                                }
                                            }
                                            else
                                            {
                                                fv.Value = null;
                                            }
                                            lstColumnValues.Add(fv);
                                        }

                                        //code for pryr
                                        if (bpYearApply)
                                        {
                                            CONTROLS_GALNELIOText GALNELIOTextBlock1 = (CONTROLS_GALNELIOText)ContentCell.FindControl("GALNELIO_P_" + td.FieldName); //To check weather control exist or not
                                            if (GALNELIOTextBlock1 != null)
                                            {
                                                FieldValue fv1 = new FieldValue();
                                                fv1.FieldName = td.FieldName;
                                                
                                                if (!string.IsNullOrEmpty(GALNELIOTextBlock1.Text))
                                                {
                                                    if (td.DataType == "date")
                                                    {
                                                        fv1.Value = Convert.ToDateTime(GALNELIOTextBlock1.Text).ToString("dd/MMM/yyyy");
                                                    }
                                                    else
                                                    {
                                                        fv1.Value = GALNELIOTextBlock1.Text;
                                                    }
                                                }
                                                else
                                                {
                                                    fv1.Value = null;
                                                }
                                                lstColumnValuesPy.Add(fv1);
                                            }
                                        }
                                         
                                        break;

                                    default:
                                        break;
                                }
                                break;

                            default:
                                break;
                        }
                    }

                    if (IsTupple)
                    {
                        // A tuple is saved once, for the year chosen in ddlYear, using only the
                        // current-year list.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, ddlYear.SelectedItem.Value.ToString(), nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, lstColumnValues,IsTupple);
                        if (btnOK.Text.ToLower() == "save")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Updated successfully');", true);
                        }
                        // Redirects to the parent form; Response.Redirect ends processing of this
                        // request.
                        lnkBack_Click(null, null);
                    }
                    else
                    {
                        // Each year's row is saved under its own id: hfcYearId with the
                        // current-year list, and hfpYearId with the previous-year list.
                        // LoadControls rereads both ids from the database on the next request.
                        hfcYearId.Value = saveRecord(uCompID, nClientId, sFinYear, nIsconsolidate, nUserID, hfcYearId.Value, hfinsertName.Value, lstColumnValues, IsTupple);
                        if (pYearColumnDisplay)
                        {
                            hfpYearId.Value = saveRecord(uCompID, nClientId, sPFinYear, nIsconsolidate, nUserID, hfpYearId.Value, hfinsertName.Value, lstColumnValuesPy, IsTupple);
                        }
                        if (btnOK.Text.ToLower() == "save")
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record saved successfully');", true);
                        }
                        else
                        {
                            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Record Updated successfully');", true);
                        }
                    }
                    //once entity information form 400100 is saved ...should go to form information
                    if (hffrmId.Value.ToString().ToLower() == "400100")
                    {
                        // Form 400100 reloads itself after saving.
                        Response.Redirect("~/Forms/frmSYeGalveViaNew.aspx?frmId=400100", true);
                    }
                    else
                        btnOK.Text = "Update";
                }
            }
        }
        else
        {
            // Without save rights, the message depends on the button: Insert for Save, Edit for
            // Update.
            if (btnOK.Text.ToLower() == "save")
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Insert"));
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("Edit"));
            }
        }
    }

    //Get value of formula columns from database
    private string getValueFromDatabase(string sFormula, string Year)
    {
        // Evaluates a formula of terms joined by '+' and '-', each "table.column" or
        // "table.column.axis". With several terms, each term that parses as a decimal is added or
        // subtracted according to the sign before it. With one term, or when no term is numeric,
        // the raw text of the last term is returned.
        string ReturnValue = "";
        decimal dTotal = 0;
        bool bSummed = false;
        int nPos = 0;
        #region Split Method To Get Columns
        char[] splitchar = { '+', '-' };
        string[] arrTrim = sFormula.Split(splitchar);
        for (int i = 0; i < arrTrim.Count<string>(); i++)
        {
            ReturnValue = "";
            #region Sorting theA Query Output
            //Split And Get Table Name
            string[] RetValues = arrTrim[i].Split('.');
            // Two parts mean table and column; three add an axis member. vwclientmaster is read
            // without year or consolidation flag. Terms with any other number of dots give an
            // empty value.
            if (RetValues.Length == 2)
            {
                switch (RetValues[0].ToString())
                {
                    case "vwclientmaster":                        
                        ReturnValue = getValueFromDatabase(RetValues[0].ToString(), RetValues[1].ToString(), "", "", uCompID, nClientId, "");
                        break;
                    default :
                        ReturnValue = getValueFromDatabase(RetValues[0].ToString(), RetValues[1].ToString(), "", Year, uCompID, nClientId, nIsconsolidate);
                        break;
                }
            }
            else if (RetValues.Length == 3)
            {
                ReturnValue = getValueFromDatabase(RetValues[0].ToString(), RetValues[1].ToString(), RetValues[2].ToString(), Year, uCompID, nClientId, nIsconsolidate);
            }
            #endregion
            // nPos is the offset of the current term in the formula, so the character before it is
            // its sign. Example: a+b-c with values 10, 5 and 3 gives 10 + 5 - 3 = 12, returned as
            // "12".
            decimal dTerm;
            if (arrTrim.Length > 1 && decimal.TryParse(ReturnValue, out dTerm))
            {
                dTotal += (nPos > 0 && sFormula[nPos - 1] == '-') ? -dTerm : dTerm;
                bSummed = true;
            }
            // The + 1 steps over the sign character between terms.
            nPos += arrTrim[i].Length + 1;
        }
        #endregion
        if (bSummed)
        {
            ReturnValue = dTotal.ToString();
        }
        return ReturnValue;
    }

    /// <summary>
    /// Reads one column value for one table, optional axis member, year and client through
    /// spRunQuery. Tables whose eleventh character is not '0' are read with GetTuppleRecord;
    /// others, and vwclientmaster, use GetRecord. For example, tblsy200301 counts as a tuple table
    /// and tblsy200300 does not.
    /// </summary>
    private string getValueFromDatabase(string sTableName, string sColumnName, string axis1, string sFinYear, string uCompID, string nClientId, string nIsconsolidate)
    {
        #region Calling Database Function
        DataSet dsTemp = new DataSet();
        string returnVal = "";
        if (dsTemp.Tables.IndexOf(sTableName) == -1)
        {
            hst.Clear();
            if (sTableName.Substring(10, 1) != "0" && sTableName != "vwclientmaster")
                hst.Add("Action", "GetTuppleRecord");
            else
                hst.Add("Action", "GetRecord");

            #region Cash flow statement type (direct or indirect method)
            // For form 202700 the source table is swapped according to the cash flow method stored
            // in tblSY400100 for this company, client and session year. DIRECT METHOD reads
            // tblSY100300 and INDIRECT METHOD reads tblSY100400; any other value keeps the given
            // table.
            if (sFormNumber == "202700")
            {
                DataTable dtF152100 = objMain.GetDataTable("select TypeOfCashFlowStatement from tblSY400100 where ucompId='" + uCompID + "' and sfinyear='" + Session["FinYear"].ToString() + "' and nclientid=" + nClientId + " ");
                if (dtF152100.Rows.Count > 0 && dtF152100.Rows[0]["TypeOfCashFlowStatement"].ToString().ToUpper() == "DIRECT METHOD" && sFormNumber == "202700")
                {
                    sTableName = "tblSY100300";
                }
                else if (dtF152100.Rows.Count > 0 && dtF152100.Rows[0]["TypeOfCashFlowStatement"].ToString().ToUpper() == "INDIRECT METHOD" && sFormNumber == "202700")
                {
                    sTableName = "tblSY100400";
                }
            }
            #endregion

            hst.Add("TableName", sTableName);
            hst.Add("uCompID", uCompID);
            hst.Add("nClientId", nClientId);
            hst.Add("Axis1", axis1);
            hst.Add("ColumnName", sColumnName);
            // Year and consolidation flag are sent only when non-empty, which is how the
            // vwclientmaster call reads data not tied to a year.
            if (!string.IsNullOrEmpty(sFinYear))
            {
                hst.Add("sFinYear", sFinYear);
            }
            if (!string.IsNullOrEmpty(nIsconsolidate))
            {
                hst.Add("nIsConsolidate", nIsconsolidate);
            }
            // The result is merged under the table name and then looked up by sTableName; only the
            // first row's column is used.
            dsTemp.Merge(objMain.GetDataSet("spRunQuery", CommandType.StoredProcedure, hst, sTableName));
        }
        #endregion
        if (dsTemp.Tables.Count == 0)
        {
            if (sColumnName.ToLower() == "tangibleassets" || sColumnName == "intangibleassets")
            {
                returnVal = "0";
            }
        }
        if (dsTemp.Tables.Count > 0)
        {
            if (dsTemp.Tables[sTableName].Rows.Count > 0)
            {
                returnVal = dsTemp.Tables[sTableName].Rows[0][sColumnName].ToString();
            }
            // For long-term and short-term members, and for the five listed columns, an empty
            // value becomes "0", so missing data counts as zero in formula sums.
            if (axis1 == "longtermmember" || axis1 == "shorttermmember")
            {
                if (returnVal == "")
                {
                    returnVal = "0";
                }
            }
            if (sColumnName.ToLower() == "reserves" || sColumnName.ToLower() == "inventories" || sColumnName.ToLower() == "noncurrentinvestments" || sColumnName.ToLower() == "currentinvestments" || sColumnName.ToLower() == "tradereceivables")
            {
                if (returnVal == "")
                {
                    returnVal = "0";
                }
            }
        }
        return returnVal;
    }
    //Get Value From DataSet for given year
    private string getValueFromDataSet(DataSet dsDataSet, string ColumnName, string Year)
    {
        // Returns the ColumnName value of the first row whose sFinYear equals Year. It returns an
        // empty string when there are no tables, no rows, no such column, or no row for that year.
        if (dsDataSet.Tables.Count > 0 && dsDataSet.Tables[0].Rows.Count > 0 && dsDataSet.Tables[0].Columns.IndexOf(ColumnName) != -1)
        {
            DataRow[] drFilterrow = dsDataSet.Tables[0].Select("sFinYear = '" + Year + "'");
            if (drFilterrow.Length > 0)
            {
                return drFilterrow[0][ColumnName].ToString();
            }
        }
        return "";
    }
    //save record for year using Value
    private string saveRecord(string uCompID, string nClientId, 
        string sFinYear, string nIsConsolidate, string uInsertId, 
        string Recordid, string tableName, List<FieldValue> lstFieldValue,bool IsTuppleRecord)
    {
        // Inserts or updates one row of tableName for one year. It returns the saved id only for
        // member-based tables whose first axis is not a top-level member; in every other case it
        // returns an empty string. Values are written into the SQL text with single quotes
        // doubled, and a null value becomes the keyword null.
        string sAxis1Value = "";
        string sAxis2Value = "";
        string sAxis3Value = "";

        string sAxis1ColumnName = "";
        string sAxis2ColumnName = "";
        string sAxis3ColumnName = "";

        string sSavedRecordId = "";

        objMain = new clsDBOperation();
        hst = new Hashtable();

        string sQuery = "";   //store String Of Query

        #region Axis Values

        // Axis columns are sought only among the first three values, and only when there are more
        // than two; a name counts as an axis when it ends in "Axis". For tblSY200301 and
        // tblSY200604 the first two swap roles. So XAxis=m1, YAxis=m2, Amount=5 gives axis1
        // YAxis=m2, axis2 XAxis=m1, and no axis3.
        if (lstFieldValue.Count > 2)
        {
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    string sAxisVal = lstFieldValue[i].FieldName.ToString();
                    string sAxisToCheck = sAxisVal.Substring((sAxisVal.Length - 4), 4);
                    if (sAxisToCheck == "Axis")
                    {
                        //200300 axis1 values etc setting
                        if (tableName == "tblSY200301" || tableName == "tblSY200604")
                        {
                            sAxis2ColumnName = lstFieldValue[i].FieldName.ToString();
                            sAxis2Value = lstFieldValue[i].Value.ToString();
                        }
                        else
                        {
                            sAxis1ColumnName = lstFieldValue[i].FieldName.ToString();
                            sAxis1Value = lstFieldValue[i].Value.ToString();
                        }

                    }
                }
                else if (i == 1)
                {
                    string sAxisVal = lstFieldValue[i].FieldName.ToString();
                    string sAxisToCheck = sAxisVal.Substring((sAxisVal.Length - 4), 4);
                    if (sAxisToCheck == "Axis")
                    {
                        //200300 axis1 values etc setting
                        if (tableName == "tblSY200301" || tableName == "tblSY200604")
                        {
                            sAxis1ColumnName = lstFieldValue[i].FieldName.ToString();
                            sAxis1Value = lstFieldValue[i].Value.ToString();
                        }
                        else
                        {
                            sAxis2ColumnName = lstFieldValue[i].FieldName.ToString();
                            sAxis2Value = lstFieldValue[i].Value.ToString();
                        }

                    }
                }
                else if (i == 2)
                {
                    string sAxisVal = lstFieldValue[i].FieldName.ToString();
                    string sAxisToCheck = sAxisVal.Substring((sAxisVal.Length - 4), 4);
                    if (sAxisToCheck == "Axis")
                    {
                        sAxis3ColumnName = lstFieldValue[i].FieldName.ToString();
                        sAxis3Value = lstFieldValue[i].Value.ToString();
                    }
                }
            }
        }
        #endregion
        // An id of "" or "0" means insert; btnOK_Click turns empty hidden ids into "0".
        if (Recordid == "" || Recordid == "0") //insert mode
        {
            string sColumnString = "uCompID,nClientID,sFinYear,nIsconsolidate,uInsertBy";
            string sValuesToInsert = "'" + uCompID + "','" + nClientId + "','" + sFinYear + "','" + nIsConsolidate + "','" + uInsertId + "'";
            foreach (FieldValue fv in lstFieldValue)
            {
                sColumnString = sColumnString + "," + fv.FieldName.ToString();
                // Example: field Note with value it's adds ",Note" to the column list and
                // ",'it''s'" to the values, while a null value adds ",null".
                sValuesToInsert = sValuesToInsert + "," + ((fv.Value == null) ? ("null") : ("'" + checkvalue(fv.Value.ToString()) + "'"));
            }

            // SCOPE_IDENTITY returns the id just inserted by this batch, read back under the name
            // nID.
            sQuery = " INSERT INTO [" + tableName.Replace("]", "]]") + "] " + "(" + sColumnString + ") " + "VALUES ( " + sValuesToInsert + "); SELECT SCOPE_IDENTITY() AS nID ";

            //if tuple then update tb with Inserted Id
            if (IsTuppleRecord)
            {
                // For a tuple, text blocks under the pending parent id -1 for this company,
                // client, session year, consolidation flag and form are moved to the new id and
                // given the saved year.
                sQuery = sQuery + " ; UPDATE tblSYTextBlock SET nPId = SCOPE_IDENTITY() , sFinYear = '" + sFinYear
                   + "' WHERE nPId = -1 And uCompId = '" + Session["CompID"].ToString() + "' " +
                   " And nClientId = '" + Session["ClientId"].ToString() + "' " +
                   " And sFinYear = '" + Session["FinYear"].ToString() + "' " +
                   " And nIsConsolidate = '" + nIsConsolidate + "' " +
                   " And FormId  = '" + sFormNumber + "'";
            }
        }
        else
        {
            // Update mode matches id, client and year, and returns the given id as nID. With an
            // empty value list no query is built and nothing runs.
            string sCondition = "nId = '" + checkvalue(Recordid) + "' AND nClientId = '" + nClientId + "' And sFinYear = '" + sFinYear + "'";
            string sValuesToInsert = "";
            foreach (FieldValue fv in lstFieldValue)
            {
                sValuesToInsert = sValuesToInsert + fv.FieldName + "=" + ((fv.Value == null) ? ("null") : ("'" + checkvalue(fv.Value.ToString()) + "'")) + ",";
            }
            if (sValuesToInsert.Length > 0)
            {
                sValuesToInsert = sValuesToInsert.Substring(0, sValuesToInsert.Length - 1);
                sQuery = "UPDATE [" + tableName.Replace("]", "]]") + "] SET " + sValuesToInsert + " WHERE " + sCondition + " ; SELECT '" + checkvalue(Recordid) + "' AS nID ";
            }
        }

        if (sQuery.Length > 0)
        {
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Query", sQuery);

            // For member-based tables, a first axis member at the smallest Member depth is saved
            // without reading the id back. Any other member is saved, its id read, and
            // sp_ParentChilds called with the three axis members and column names.
            if (tableName == "tblSY200101" || tableName == "tblSY200201" || tableName == "tblSY200301" || tableName == "tblSY200604" || tableName == "tblSY200606" || tableName == "tblSY201001" || tableName == "tblSY201002" || tableName == "tblSY201101" || tableName == "tblSY201102" || tableName == "tblSY201103" || tableName == "tblSY201301" || tableName == "tblSY201302" || tableName == "tblSY202102" || tableName == "tblSY300603" || tableName == "tblSY300606")
            {
                DataSet dsAxis = new DataSet();

                DataSet dsAxisMin = objMain.GetDataSet("Select MIN(Depth) from tblSYFormDetail where FormNameID= " + tableName.Substring(5, 6) + " and ElementType in ('Member','ShowMember')");

                if (dsAxisMin.Tables[0].Rows.Count > 0)
                {
                    int Depth = Convert.ToInt32(dsAxisMin.Tables[0].Rows[0][0]);
                    dsAxis = objMain.GetDataSet("Select Name,Depth from tblSYFormDetail where FormNameID= " + tableName.Substring(5, 6) + " and ElementType in ('Member','ShowMember') and Depth=" + Depth);
                }
                DataRow[] dr = dsAxis.Tables[0].Select("Name='" + sAxis1Value + "'");
                if (dr.Length > 0)
                {
                    objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                }
                else
                {
                    DataTable dtChild = objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);

                    if (dtChild != null && dtChild.Rows.Count > 0)
                    {
                        // Only this path reads the id from the result, so the other paths return
                        // an empty string.
                        sSavedRecordId = dtChild.Rows[0]["nID"].ToString();
                    }
                    if (tableName == "tblSY200101" || tableName == "tblSY200201" || tableName == "tblSY200301" || tableName == "tblSY200604" || tableName == "tblSY200606" || tableName == "tblSY201001" || tableName == "tblSY201002" || tableName == "tblSY201101" || tableName == "tblSY201102" || tableName == "tblSY201103" || tableName == "tblSY201301" || tableName == "tblSY201302" || tableName == "tblSY202102" || tableName == "tblSY300603" || tableName == "tblSY300606")
                    {
                        hst.Clear();
                        hst.Add("Member", sAxis1Value);
                        hst.Add("Member1", sAxis2Value);
                        hst.Add("Member2", sAxis3Value);
                        hst.Add("AxisName", sAxis1ColumnName);
                        hst.Add("AxisName1", sAxis2ColumnName);
                        hst.Add("AxisName2", sAxis3ColumnName);
                        hst.Add("uCompId", uCompID);
                        hst.Add("nClientId", nClientId);
                        hst.Add("sFinYear", sFinYear);
                        hst.Add("nIsConsolidate", nIsconsolidate);
                        hst.Add("FormName", tableName.Substring(5, 6));
                        hst.Add("TableName", tableName);
                        hst.Add("uInsertBy", uInsertId);

                        objMain.ExecuteNonQuery("sp_ParentChilds", CommandType.StoredProcedure, hst);
                    }
                }

            }
            else
                objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
        }
        return sSavedRecordId;

    }
    //additional function to check value for ' 
    private string checkvalue(string p)
    {
        // Doubles single quotes so a value fits inside a quoted SQL literal: it's becomes it''s.
        return p.Replace("'", "''");
    }
    #endregion

    #region Server Side Functions
    /// <summary>
    /// Chooses the initial value of a field for one year, in this order. First a DefaultValue,
    /// applied on every request; then, for tuples, the stored row of the year selected in ddlYear;
    /// then a formula result; then stored or imported data. Apart from the default, values are
    /// looked up on first load only, and postbacks get an empty string.
    /// </summary>
    private string getValue(DataSet dsTemp, TagDetail td, string Year, bool IsTupple)
    {
        string sValue = "";
        if (!string.IsNullOrEmpty(td.DefaultValue))
        {
            sValue = td.DefaultValue;
        }
        else if (IsTupple)
        {
            if (!IsPostBack)
            {
                sValue = getValueFromDataSet(dsTemp, td.FieldName, ddlYear.SelectedItem.Value);
            }
        }
        else if (!string.IsNullOrEmpty(td.cYearFormula))
        {
            if (!IsPostBack)
            {
                sValue = getValueFromDatabase(td.cYearFormula, Year);
            }
        }
        else
        {
            if (!IsPostBack)
            {
                // In save mode, where no stored row exists yet, only previous-year fields get a
                // value. It is imported when automatic import is on or the import button was used.
                // In update mode the stored row is used, except that the previous year is imported
                // again after the import button when the session year is one fixed year string.
                if (btnOK.Text.ToString().ToLower() == "save")
                {
                    if ((Year == sPFinYear && IsImportPyearAuto) || (Year == sPFinYear && IsImportPyearBtn))
                    {
                        sValue = objImportPYear.getValueFromPYear(uCompID, nClientId, td.TagId, Year,sFormNumber,nIsconsolidate);
                    }
                }
                else
                {
                    if (Year == sPFinYear && IsImportPyearBtn && Session["FinYear"].ToString() == "2011-2012")
                    {
                        sValue = objImportPYear.getValueFromPYear(uCompID, nClientId, td.TagId, Year, sFormNumber, nIsconsolidate);
                    }
                    else
                    {
                        sValue = getValueFromDataSet(dsTemp, td.FieldName, Year);
                    }
                }
            }
        }
        return sValue;
    }
    #endregion

    #region Footers & Header Functions
    /// <summary>
    /// Reloads this page for the form in lnkBack.CommandArgument, which for tuples is the parent
    /// form set from PfrmId.
    /// </summary>
    protected void lnkBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmSYeGalveViaNew.aspx?frmId=" + lnkBack.CommandArgument);
    }

    #region TagData Show/Hide

    /// <summary>
    /// Toggles the tag-data area. Showing it selects the first radio item and calls
    /// rbList_SelectedIndexChanged directly, because setting the selection in code raises no change
    /// event.
    /// </summary>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        if (LinkButton1.Text == "Tag Data Show")
        {
            tdTag.Visible = true; //show
            LinkButton1.Text = "Tag Data Hide";
            //by default unchecked
            rbList.ClearSelection();

            rbList.Visible = true;
            pnlBottPane.InnerHtml = "";
            table1.Visible = false;
            table2.Visible = false;
            tr1.Visible = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
            //by default selected CssMapping
            rbList.Items[0].Selected = true;
            rbList_SelectedIndexChanged(sender, e);
        }
        else
        {
            LinkButton1.Text = "Tag Data Show";
            tdTag.Visible = false; //hide
            rbList.Visible = false;
            table1.Visible = false;
            table2.Visible = false;
            tr1.Visible = false;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('Hide');", true);
        }
    }
    #endregion 
    #endregion

    #region Document Generation
    /// <summary>
    /// Redirects to the same URL, which discards posted values so the form is rebuilt from stored
    /// data.
    /// </summary>
    protected void btnReset_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }

    // the Excel process of this page's conversion; 0 where it cannot be known (no user32, as under Mono, where the call throws a TypeLoadException): then none is killed
    private int m_nExcelPid;

    /// <summary>
    /// Maps a window handle to the id of the process that owns it. ConvertExcelSheettoHtml uses it
    /// to fill m_nExcelPid from Excel's main window.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

    /// <summary>
    /// Kills only an Excel process whose id equals m_nExcelPid, so Excel instances started by other
    /// requests keep running.
    /// </summary>
    public void KillExcelProcess()
    {
        foreach (Process process in Process.GetProcessesByName("Excel"))
        {
            if (process.Id == m_nExcelPid)
                process.Kill();
        }
    }

    /// <summary>
    /// Kept in session because the uploaded file is shown again on a later postback by
    /// btnDisplay_Click; an absent entry reads as empty.
    /// </summary>
    protected string m_strFileName
    {
        get { return Convert.ToString(Session["m_strFileName"]); }
        set { Session["m_strFileName"] = value; }
    }
    /// <summary>
    /// Saves an uploaded file, lists what can be shown from it in drpShtAndChrt, and shows the
    /// first entry at once. Only the nine listed extensions are accepted; anything else clears
    /// m_strFileName and shows an error.
    /// </summary>
    protected void btnAvailableShtAndChrt_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
        if (txtfileValue.HasFile)
        {
            string sUploadName = Path.GetFileName(txtfileValue.FileName);
            string sUploadExtension = Path.GetExtension(sUploadName).Replace(".", "").ToUpper();
            string[] arrPreviewExtensions = { "XLS", "XLSX", "XLSM", "DOC", "DOCX", "DOCM", "PDF", "HTML", "HTM" };
            if (Array.IndexOf(arrPreviewExtensions, sUploadExtension) == -1)
            {
                m_strFileName = "";
                lblErrText.Text = "* Selected File is not Required Format";
                tr1.Visible = false;
                tr2.Visible = false;
                return;
            }
            // The file goes into the attachments folder with a 32-character GUID prefix, so
            // uploads with the same name do not overwrite each other.
            m_strFileName = Server.MapPath(@"~") + "\\attachments\\" + Guid.NewGuid().ToString("N") + "_" + sUploadName;
            txtfileValue.SaveAs(m_strFileName);
        }
        else
        {
            m_strFileName = "";
        }
        lblErrText.Text = "";
        tr1.Visible = false;

        tr2.Visible = false;//Disp 2
        // Without an upload in this request the stored name was cleared above, so the handler
        // stops here with a message.
        if (m_strFileName == "")
        {
            lblErrText.Text = "* File is not Available";
            return;
        }

        string m_strExtension = System.IO.Path.GetExtension(m_strFileName).Replace(".", "");
        m_strExtension = m_strExtension.ToUpper();

        //Handle Excel
        if (m_strExtension == "XLS" || m_strExtension == "XLSX" || m_strExtension == "XLSM")
        {
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();

            //Func call used bacause  If user No user Select Sheet and chart From dropdownlist Then
            // Then display first sheet without object..

            GetListofSheetsAndCharts(m_strFileName, true, drpShtAndChrt);
        }
        else if (m_strExtension == "DOC" || m_strExtension == "DOCX" || m_strExtension == "DOCM")
        {
            #region WORD
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();

            //AddItem
            ListItem liItem = new ListItem("*DOC", "1", true);
            // The item text starts with '*', so btnDisplay_Click, splitting on '*', finds an empty
            // name and "DOC" as the second part. The PDF and HTML items follow the same pattern.
            drpShtAndChrt.Items.Add(liItem);
            liItem = null;
            #endregion
        }
        else if (m_strExtension == "PDF")
        {
            #region PDF
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();

            //AddItem
            ListItem liItem = new ListItem("*PDF", "1", true);
            drpShtAndChrt.Items.Add(liItem);
            liItem = null;
            #endregion
        }
        else if (m_strExtension == "HTML" || m_strExtension == "HTM")
        {
            #region HTML
            tr1.Visible = true;
            drpShtAndChrt.Items.Clear();

            //AddItem
            ListItem liItem = new ListItem("*HTML", "1", true);
            drpShtAndChrt.Items.Add(liItem);

            liItem = null;
            #endregion
        }
        else
        {

            lblErrText.Text = "* Selected File is not Required Format";
            return;
        }


        // Shows the first listed entry right away, without another postback.
        btnDisplay_Click(sender, e);
    }
    /// <summary>
    /// Shows the entry selected in drpShtAndChrt in pnlBottPane. The text is split on '*':
    /// "Sheet1*WorkSheet" converts sheet Sheet1, "Sales*Chart" converts a chart, and the markers
    /// DOC, HTML and PDF choose Word conversion, inline HTML or a PDF frame. Converted sheets and
    /// documents are read from the returned .htm file into the panel.
    /// </summary>
    protected void btnDisplay_Click(object sender, EventArgs e)
    {
        tr2.Visible = true; //Disp Text
        lblErrText.Text = "";
        string m_strHTMLpath = "";
        // Nothing is shown when no item is selected or the item reads "select one".
        if (drpShtAndChrt.SelectedIndex != -1 && drpShtAndChrt.SelectedItem.Text.ToLower() != "select one")
        {
            string[] SheetChartName;
            string strSheetName = drpShtAndChrt.SelectedItem.Text;
            //Added for Sheet + Chart Name,,
            char[] splitchar = { '*' };
            SheetChartName = strSheetName.Split(splitchar);
            if (SheetChartName[1] == "WorkSheet")
            {
                //Added Extra Param IsChart = False,, [Bool]
                m_strHTMLpath = ConvertExcelSheettoHtml(m_strFileName, SheetChartName[0], lblErrText, false);
            }
            else if (SheetChartName[1] == "Chart")
            {
                //Added Extra Param IsChart = True,, [Bool]
                m_strHTMLpath = ConvertExcelSheettoHtml(m_strFileName, SheetChartName[0], lblErrText, true);
            }
            else if (SheetChartName[1] == "DOC")
            {
                m_strHTMLpath = ConvertWordtoHtml(m_strFileName, lblErrText);
            }
            else if (SheetChartName[1] == "HTML")
            {
                Response.ContentType = "text/html";
                // The file's HTML goes into srcdoc with attribute encoding, so the markup stays
                // inside the attribute. The empty sandbox attribute applies every iframe
                // restriction to it.
                pnlBottPane.InnerHtml = "<iframe sandbox=\"\" width=100% height='600px' srcdoc=\"" + HttpUtility.HtmlAttributeEncode(File.ReadAllText(m_strFileName)) + "\"></iframe>";
            }
            else if (SheetChartName[1] == "PDF")
            {
                //Display HTm Directly as PDF
                m_strHTMLpath = System.IO.Path.GetFileName(m_strFileName);
                // PDFs load by URL from the attachments folder under the application path.
                // m_strHTMLpath is then cleared so the file-reading step below is skipped.
                m_strHTMLpath = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + System.IO.Path.GetFileName(m_strFileName);
                Response.ContentType = "text/html";

                pnlBottPane.InnerHtml = "<iframe width=100% height='600px' src='" + m_strHTMLpath + "'></iframe>";
                m_strHTMLpath = "";
            }
            else
            {
                //Display HTm Directly
                m_strHTMLpath = System.IO.Path.GetFileName(m_strHTMLpath);
                m_strHTMLpath = "http://" + Request.Url.Authority + Request.ApplicationPath + "/attachments/" + System.IO.Path.GetFileName(m_strHTMLpath);
                Response.ContentType = "text/html";
                pnlBottPane.InnerHtml = "<iframe id='myiframe' width=100% height='600px' src='" + m_strHTMLpath + "'></iframe>";
                m_strHTMLpath = "";
            }
            //Disp 1
            if (m_strHTMLpath != "")
            {
                #region Set in Siteleavel part
                // Only conversion results still have a path here; their HTML is copied into the
                // panel as it is.
                Response.ContentType = "text/html";
                StreamReader sr = File.OpenText(m_strHTMLpath);
                string s = sr.ReadToEnd();
                pnlBottPane.InnerHtml = s;
                #endregion
            }
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
    }

    /// <summary>
    /// Converts a Word file into an .htm file in the same folder with the same base name, using a
    /// Word instance with alerts turned off. Errors are written to the label, and the .htm path is
    /// returned either way.
    /// </summary>
    public string ConvertWordtoHtml(string strFileName, Label lblErrorText)
    {
        Microsoft.Office.Interop.Word.ApplicationClass wdApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        Microsoft.Office.Interop.Word.Document doc = null;
        object objFalse = false;
        object oMissing = System.Reflection.Missing.Value;

        wdApp.DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsNone;
        object objHTMLName = Path.GetDirectoryName(strFileName) + "\\" + Path.GetFileNameWithoutExtension(strFileName) + (".htm");
        object objWordName = strFileName;
        object objHTML = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatHTML;

        try
        {
            doc = wdApp.Documents.Open(ref objWordName, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

            doc.SaveAs2(ref objHTMLName, ref objHTML, ref objFalse, ref oMissing, ref objFalse, ref oMissing, ref objFalse, ref objFalse, ref objFalse, ref objFalse, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
        }
        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }
        finally
        {
            if ((doc != null))
            {
                doc.Close(ref oMissing, ref oMissing, ref oMissing);
                if ((wdApp != null))
                {
                    wdApp.Quit(ref oMissing, ref oMissing, ref oMissing);
                    Marshal.ReleaseComObject(wdApp);
                    wdApp = null;
                    // Collecting and waiting for finalizers releases the remaining COM references
                    // so the Office process can end.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }
                doc = null;
            }
        }
        return objHTMLName.ToString();
    }
    //Load Sheet
    public string ConvertExcelSheettoHtml(string strFileName, string strSheetRChartName, Label lblErrorText, bool bIsChart)
    {
        // Publishes one sheet or chart of a workbook to an .htm file in the same folder, named
        // after the base name plus "_" and the sheet: book.xlsx with Sheet1 gives book_Sheet1.htm.
        // Errors are written to the label, and the path is returned either way.
        Excel.ApplicationClass excel = new Excel.ApplicationClass();
        excel.DisplayAlerts = false;
        // The process id is taken right after Excel starts, so KillExcelProcess can end exactly
        // this instance after Quit.
        try { GetWindowThreadProcessId(new IntPtr(excel.Hwnd), out m_nExcelPid); }
        catch (TypeLoadException) { }
        Microsoft.Office.Interop.Excel.Workbook wb = null;
        string htmlPath = Path.GetDirectoryName(strFileName) + "\\" + Path.GetFileNameWithoutExtension(strFileName) + "_" + strSheetRChartName + ".htm";
        Excel.XlSourceType enumSourceType = Excel.XlSourceType.xlSourceSheet;
        if (bIsChart)
        {
            enumSourceType = Excel.XlSourceType.xlSourceChart;
        }
        try
        {
            wb = excel.Workbooks.Open(strFileName, Type.Missing,
                                      Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing,
                                      Type.Missing);

            // Publish(true) writes the HTML file for the chosen sheet or chart.
            wb.PublishObjects.Add(SourceType: enumSourceType, Filename: htmlPath, Sheet: strSheetRChartName, Source: Type.Missing, HtmlType: Type.Missing, DivID: Type.Missing, Title: Type.Missing).Publish(true);

            // On success the workbook is closed without saving, and Excel is quit, released and
            // killed. wb is then set to null so the finally block does not repeat the shutdown.
            if (wb != null)
            {
                wb.Close(false, false, Type.Missing);

                if (excel != null)
                {
                    excel.Quit();
                    Marshal.ReleaseComObject(excel);
                    excel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();
                }
                wb = null;
            }
        }

        catch (Exception ex)
        {
            lblErrorText.Text = ex.Message;
        }

        finally
        {
            // wb is still set here only when an exception came after the workbook opened; the same
            // shutdown then runs.
            if ((wb != null))
            {
                wb.Close(Type.Missing, Type.Missing, Type.Missing);
                if ((excel != null))
                {
                    excel.Quit();
                    Marshal.ReleaseComObject(excel);
                    excel = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    KillExcelProcess();

                }
                wb = null;

            }
        }

        return htmlPath;
    }
    // the sheets and charts of an uploaded workbook, as "Name*WorkSheet" / "Name*Chart" (btnDisplay_Click shows the selected one)
    public void GetListofSheetsAndCharts(string strFileName, bool bSelectFirst, DropDownList drpList)
    {
        // Forwards to the converter library with the same arguments.
        WebExcelToHTMLConvertor.ExcelToHTML.GetListofSheetsAndCharts(strFileName, bSelectFirst, drpList);
    }
    #endregion

    /// <summary>
    /// Clears the preview panel and shows one of the two tag-data tables. Values "0" and "1" pick
    /// table2 when the browser reports itself as IE and table1 otherwise; "2" and "3" pick table1.
    /// </summary>
    protected void rbList_SelectedIndexChanged(object sender, EventArgs e)
    {
        pnlBottPane.InnerHtml = "";
        if (rbList.SelectedValue == "0" || rbList.SelectedValue == "1") //cssmapping
        {
            if (Request.Browser.Browser.Trim().ToUpper() == "IE")
            {
                table2.Visible = true;
                table1.Visible = false;
                tr1.Visible = false;
            }
            else
            {
                table1.Visible = true;
                table2.Visible = false;
                tr1.Visible = false;
            }
        }
        else if (rbList.SelectedValue == "1")//table View1
        {
            table1.Visible = true;
            table2.Visible = false;
            tr1.Visible = false;
        }
        else if (rbList.SelectedValue == "2") //table View 2
        {
            table1.Visible = true;
            table2.Visible = false;
            tr1.Visible = false;
        }
        else if (rbList.SelectedValue == "3")//List Table
        {
            table1.Visible = true;
            table2.Visible = false;
            tr1.Visible = false;
        }
        ScriptManager.RegisterStartupScript(this, this.GetType(), "34312", "SetHeight('show');", true);
    }

    #region FootNotePart

    /// <summary>
    /// Tells whether a footnote with non-empty TagValue is stored for the tag, year, form, company,
    /// client and consolidation flag. Tuple forms with a selected year look under the record id in
    /// hfcYearId; other forms look under parent id 0. Only the first returned row is checked.
    /// </summary>
    public bool IsFootNoteTextExist(String FinYear, string FormNumber, string TagId)
    {
        bool footNoteExists;
        string strTagValue = "";
        hst.Clear();
        hst.Add("Action", "GetSYFootNoteDetail");
        hst.Add("uCompID", uCompID);
        hst.Add("nClientId", nClientId);
        hst.Add("sFinYear", FinYear);
        hst.Add("nIsConsolidate", nIsconsolidate);
        hst.Add("FormId", FormNumber);
        hst.Add("TagID", TagId);
        if (IsTupple && ddlYear.SelectedValue != "")
        {
            hst.Add("nPId", hfcYearId.Value);
        }
        else
        {
            hst.Add("nPId", "0");
        }
        DataSet dsTemp = objMain.GetDataSet("spFootNote", CommandType.StoredProcedure, hst);
        if (dsTemp.Tables[0].Rows.Count > 0)
        {
            strTagValue = dsTemp.Tables[0].Rows[0]["TagValue"].ToString();

            if (strTagValue != "")
            {
                footNoteExists = true;
            }
            else
            {
                footNoteExists = false;
            }
        }
        else
        {
            footNoteExists = false;
        }
        return footNoteExists;
    }


    #endregion

    /// <summary>
    /// Opens the error-check page.
    /// </summary>
    protected void inkgotoerror_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Forms/frmCheckErrorsWithMCATool.aspx");
    }

 }
