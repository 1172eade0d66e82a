/*
 * Imports up to two XBRL instance files for the client and financial year held in Session, one
 * uploaded through fuProfitandLoss and one through fuBalanceSheet. btnImport_Click saves each
 * upload under ../attachments and checks it with checkValidation. When every check passes, it
 * stores the paths and rounding levels in Session and opens the mpdaddSlab popup. btnOK_Click
 * clears earlier staging rows and runs ImportTransactionData for each stored path; that method
 * parses contexts, facts, tuples and footnotes, saves general information, bulk-loads the rows and
 * finishes through stored-procedure actions. Session carries the state between the two clicks
 * because page fields are rebuilt on every request.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using DbLayer;
using BLayer;


public class Forms_frmsyXBrlImport1314 : System.Web.UI.Page
{
    protected Label Label1;
    /// <summary>
    /// Shows the HTML message text built by btnImport_Click and btnOK_Click. Page_Load hides it on
    /// every request, so a message stays visible only in the response that set it.
    /// </summary>
    protected Label lblerror;
    protected UpdatePanel upHeaderMsg;
    /// <summary>
    /// Filled on the first load from spGETCLIENT for the session company. btnImport_Click,
    /// btnOK_Click and ImportTransactionData read the client id from its selected value rather than
    /// from Session["ClientId"], so the client picked on screen decides whose CIN is checked and
    /// whose rows are written.
    /// </summary>
    protected DropDownList ddlClientList;
    protected RequiredFieldValidator RequiredFieldValidator;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    /// <summary>
    /// Its selected value becomes nIsConsolidated, and its selected text is what checkValidation
    /// compares with the file's NatureOfReportStandaloneConsolidated element.
    /// </summary>
    protected DropDownList ddlReportType;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    /// <summary>
    /// Either upload may be left empty. A file whose extension is not .xml is ignored without any
    /// message, as if nothing had been chosen.
    /// </summary>
    protected FileUpload fuProfitandLoss;
    protected FileUpload fuBalanceSheet;
    protected Button btnImport;
    protected Button btnReset;
    protected Button btnCancel;
    protected Button btnOK;
    protected Button btnClose;
    protected UpdatePanel updinsert;
    protected UpdateProgress UpdateProgress1;
    protected LinkButton lnkaddslab;
    /// <summary>
    /// Confirmation popup. btnImport_Click shows it only after every chosen upload passed
    /// validation and at least one path was stored; btnOK_Click and btnClose_Click hide it.
    /// </summary>
    protected AjaxControlToolkit.ModalPopupExtender mpdaddSlab;

    /// <summary>
    /// Set by ImportTransactionData from the GetTupleStructure action and read by GetTagDetail
    /// through its first table, so it has to be filled before any tag is mapped. btnImport_Click
    /// also assigns an empty DataSet to it.
    /// </summary>
    DataSet ds;
    clsDBOperation objMain;
    /// <summary>
    /// Starts as Guid.Empty and is assigned from Session["CompID"] in btnImport_Click and
    /// ImportTransactionData before it is used.
    /// </summary>
    System.Guid uCompID = new System.Guid();
    Hashtable hstParameters;
    /// <summary>
    /// Rounding levels returned by checkValidation for each upload, already lowercased. They last
    /// only for one request, so btnImport_Click copies them into Session for btnOK_Click.
    /// </summary>
    string sLeaveOfRoundingPL;
    string sLeaveOfRoundingBS;
    /// <summary>
    /// Filled from Session and the dropdowns on each request. GetTableName and the SQL value lists
    /// read them as fields, which is why ImportTransactionData assigns them again before parsing.
    /// </summary>
    int nClientId, uInsertId;
    int nIsConsolidated;
    /// <summary>
    /// Collects HTML messages, each ended with &lt;br/&gt;, for lblerror within a single click
    /// handler; it starts empty on every request.
    /// </summary>
    string sErrorMsg = "";
    /// <summary>
    /// Saves the general-information objects built by ImportTransactionData: one call per year and,
    /// for PL files, the ClsCpGeneralInformation400101 record whose returned id becomes nPid of the
    /// footnote rows.
    /// </summary>
    cls400100 obj400100 = new cls400100();

    /// <summary>
    /// Scratch values in the fact loop. They are set when a turnover or quantity fact carries an id
    /// and cleared right after its footnote row is added, so footnotetagid is normally empty when
    /// the footnote-link branch tests it.
    /// </summary>
    string footnotetagname;
    string footnotetagid = "";

    DataClasses1DataContext DCDC = new DataClasses1DataContext();

    #region Load Events

    /// <summary>
    /// Runs on every request. It sends the user away if the company, client, year or consolidation
    /// flag is missing from Session, and then loads the client and user ids. The dropdowns are
    /// filled only on the first GET, so postbacks keep the user's selections.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        lblerror.Visible = false;
        // A missing company id is handled by a startup script that loads default.aspx with
        // _action=_session_false into the '_parent' window; the rest of the load is skipped.
        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx", true);
            return;
        }

        // These assignments also run on postbacks, because field values do not carry over from one
        // request to the next.
        nClientId = Convert.ToInt32(Session["ClientId"].ToString());
        uInsertId = Convert.ToInt32(Session["UserID"].ToString());

        if (!IsPostBack)
        {

            sLeaveOfRoundingPL = "";
            sLeaveOfRoundingBS = "";

            objMain = new clsDBOperation();
            hstParameters = new Hashtable();

            hstParameters.Clear();
            // spGETCLIENT receives the company id as text and fills the list, with sCompanyName as
            // the display text and nClientId as the value.
            hstParameters.Add("uCompID", Session["CompID"].ToString());
            objMain.FillDropDownList(ddlClientList, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
            // Preselects the client stored in Session. If that client is not in the list, IndexOf
            // returns -1, and setting SelectedIndex to -1 leaves no item selected.
            ddlClientList.SelectedIndex = ddlClientList.Items.IndexOf(ddlClientList.Items.FindByValue(Session["ClientId"].ToString()));
            clsGeneralInfo objGI = new clsGeneralInfo();
            objGI.FillReportTypeDDL(ddlReportType);
            // The report type is matched against Session["IsConsolidated"], the same value
            // btnImport_Click later reads back from this list as nIsConsolidated.
            ddlReportType.SelectedIndex = ddlReportType.Items.IndexOf(ddlReportType.Items.FindByValue(
                Session["IsConsolidated"].ToString()));

        }
    }
    #endregion

    #region checking CIN validation
    /// <summary>
    /// Loads a saved upload and checks it against the selected client and report. It walks the
    /// direct children of the xbrli:xbrl root and compares the CIN, content-of-report and
    /// nature-of-report elements, returning every mismatch as HTML text; an empty string means the
    /// file passed. The rounding level is handed back through sLeaveOfRounding in lowercase for
    /// GetTagDetail. Element names are matched without regard to case but with the literal in-ca
    /// prefix, so a file that uses another prefix for these elements yields no matches.
    /// </summary>
    private string checkValidation(string sFileName, string scontentofreport, string NatureOfReport, string sCINNumber, out string sLeaveOfRounding)
    {
        string strMsg = "";
        int counter = 0;
        XmlDocument xmldoc = new XmlDocument();
        // Setting XmlResolver to null stops XmlDocument from fetching external resources, such as
        // a DTD, that the uploaded file refers to.
        xmldoc.XmlResolver = null;
        sLeaveOfRounding = "";
        // sFileName is the app-relative path under ../attachments written by btnImport_Click and
        // is mapped to disk here. A file that is not well-formed XML makes Load throw an
        // XmlException, which is not caught in this method.
        xmldoc.Load(Server.MapPath(sFileName));
        XmlNodeReader xmlreder = new XmlNodeReader(xmldoc);
        XmlNodeList xn = xmldoc.ChildNodes;

        // Only top-level nodes are examined, so the root element must be named xbrli:xbrl, in any
        // letter case, for any check to run.
        foreach (XmlNode _node in xn)
        {
            if (_node.Name.ToLower() == "xbrli:xbrl".ToLower())
            {
                XmlNodeList _xnList = _node.ChildNodes;
                foreach (XmlNode _node1 in _xnList)
                {
                    // sCINNumber arrives lowercased, and the element text is trimmed and
                    // lowercased, so ' ABC ' in the file matches 'abc'. An element with no child
                    // text is reported as a wrong file instead of being compared.
                    if (_node1.Name.ToLower().Trim() == "in-ca:CorporateIdentityNumber".ToLower().Trim())
                    {
                        counter += 1;
                        if (_node1.ChildNodes.Count > 0)
                        {
                            if (sCINNumber.ToLower().Trim() != _node1.FirstChild.Value.Trim().ToLower())
                            {
                                strMsg = strMsg + scontentofreport + ": CIN Number Not Match ! <br/>";
                            }
                        }
                        else
                        {
                            strMsg = strMsg +scontentofreport + ": Wrong XBRL File ! CIN Number Not  <br/>";
                        }
                    }
                    else if (_node1.Name.ToLower().Trim() == "in-ca:ContentOfReport".ToLower().Trim())
                    {
                        // scontentofreport is the fixed label passed by btnImport_Click,
                        // 'Statement of Profit & Loss' or 'Balance Sheet'. A balance-sheet file
                        // chosen in the profit-and-loss upload therefore fails here, and the label
                        // also starts every message.
                        counter += 1;
                        if (_node1.ChildNodes.Count > 0)
                        {
                            if (scontentofreport.ToLower() != _node1.FirstChild.Value.Trim().ToLower())
                            {
                                strMsg = strMsg + scontentofreport + ": XBRL Not Match!<br/>";
                            }
                        }
                        else
                        {
                            strMsg = strMsg + scontentofreport + ": Wrong XBRL File ! Content of Report Not <br/>";
                        }
                    }
                    else if (_node1.Name.ToLower().Trim() == "in-ca:NatureOfReportStandaloneConsolidated".ToLower().Trim())
                    {
                        // NatureOfReport is the report-type dropdown text; both sides are trimmed
                        // and lowercased before they are compared.
                        counter += 1;
                        if (_node1.ChildNodes.Count > 0)
                        {
                            if (NatureOfReport.ToLower().Trim() != _node1.FirstChild.Value.Trim().ToLower().Trim())
                            {
                                strMsg = strMsg + scontentofreport + ": Nature Of Report Not Match!<br/>";
                            }

                        }
                        else
                        {
                            strMsg = strMsg + scontentofreport + ": Wrong XBRL File ! Nature of Report Not <br/>";
                        }
                    }
                    else if (_node1.Name.ToLower().Trim() == "in-ca:LevelOfRoundingUsedInFinancialStatements".ToLower().Trim())
                    {
                        // The rounding element is not compared with anything. Its first child's
                        // text, lowercased, becomes the out value.
                        counter += 1;
                        sLeaveOfRounding = _node1.FirstChild.Value.ToLower();
                    }
                    // Once four of the watched elements have been seen, the scan of the root's
                    // children stops.
                    if (counter == 4)
                        break;
                }
            }
        }

        // A zero count means that no xbrli:xbrl root was found or that it held none of the four
        // elements. A file with only some of the elements produces no message for the missing
        // ones.
        if (counter == 0)
        {
            strMsg = strMsg + scontentofreport + ": Wrong XML File ! XBRL start Tag Not match <br/>";
        }
        return strMsg;
    }
    #endregion

    #region  Button Events

    /// <summary>
    /// First step of the two-step import. It saves and validates the chosen uploads and, when
    /// everything passed, stores their paths and rounding levels in Session and opens the
    /// confirmation popup whose OK button runs btnOK_Click. Nothing is written to the import tables
    /// here.
    /// </summary>
    protected void btnImport_Click(object sender, EventArgs e)
    {

        sLeaveOfRoundingPL = "";
        sLeaveOfRoundingBS = "";
        // The four Session keys are cleared first, so a failed or partial validation cannot leave
        // paths from an earlier upload for btnOK_Click to import.
        Session.Remove("XbrlImport1314PL");
        Session.Remove("XbrlImport1314BS");
        Session.Remove("XbrlImport1314PLRounding");
        Session.Remove("XbrlImport1314BSRounding");

        if (Session["CompID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx", true);
            return;
        }

        uInsertId = Convert.ToInt32(Session["UserID"].ToString());
        uCompID = new System.Guid(Session["CompID"].ToString());
        // Client and report type come from the dropdowns, not from Session, so the user's current
        // selection decides which client record supplies the CIN.
        nClientId = Convert.ToInt32(ddlClientList.SelectedItem.Value);
        nIsConsolidated = Convert.ToInt16(ddlReportType.SelectedItem.Value);
        ds = new DataSet();
        String Newpath = "", BSpath = "";
        string newXMLFName = "";
        // Both flags start true, so a file that was not uploaded, or was not an .xml file, never
        // blocks the other one.
        bool isvalidFile = true, isvalidFile1 = true;
        sErrorMsg = "";
        #region Validation


        BLayer.clsFrmClientMaster objClient = new clsFrmClientMaster();
        objMain = new clsDBOperation();
        BLayer.clsCPfrmClientMaster objCP;
        // The client id is converted to Int16 for this lookup. If no client record comes back, the
        // handler ends without showing any message.
        objCP = objClient.GetClientListByClientId(new System.Guid(Session["CompID"].ToString()),
                                           Convert.ToInt16(ddlClientList.SelectedItem.Value));
        string sErrorMsg1 = "";
        if (objCP != null)
        {
            if (fuProfitandLoss.FileName.Length != 0)
            {
                // The extension test uses the client-side file name and ignores case, so .XML is
                // accepted as well.
                if (System.IO.Path.GetExtension(fuProfitandLoss.PostedFile.FileName).ToLower().Equals(".xml",
                                            StringComparison.OrdinalIgnoreCase))
                {

                    // The stored name is 'xmlImport', then the current time in the format
                    // ddMMyyyyhhmmssfff (12-hour clock, to the millisecond), then the original
                    // extension; the user's own file name is not used on disk.
                    newXMLFName = "xmlImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + System.IO.Path.GetExtension(fuProfitandLoss.PostedFile.FileName);
                    Newpath = "../attachments/" + newXMLFName;
                    fuProfitandLoss.PostedFile.SaveAs(Server.MapPath(Newpath));
                    // The client's CIN is lowercased here, and checkValidation lowercases it again
                    // when comparing. The PL rounding level comes back through the out argument.
                    sErrorMsg1 = checkValidation(Newpath, "Statement of Profit & Loss", ddlReportType.SelectedItem.Text, objCP.sCIN.ToLower(), out sLeaveOfRoundingPL);
                    if (sErrorMsg1 == "")
                    {
                        isvalidFile = true;
                    }
                    else
                    {
                        isvalidFile = false;
                        // This assignment replaces sErrorMsg, which is still empty at this point;
                        // the balance-sheet branch below appends to it instead.
                        sErrorMsg = sErrorMsg1+ "<br/>";
                    }
                }
            }


            if (fuBalanceSheet.FileName.Length != 0)
            {
                if (System.IO.Path.GetExtension(fuBalanceSheet.PostedFile.FileName).ToLower().Equals(".xml",
                                            StringComparison.OrdinalIgnoreCase))
                {
                    newXMLFName = "xmlImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + System.IO.Path.GetExtension(fuBalanceSheet.PostedFile.FileName);
                    BSpath = "../attachments/" + newXMLFName;
                    fuBalanceSheet.PostedFile.SaveAs(Server.MapPath(BSpath));
                    // Same validation for the balance sheet, with 'Balance Sheet' as the expected
                    // content of report and sLeaveOfRoundingBS receiving its rounding level.
                    sErrorMsg1 = checkValidation(BSpath, "Balance Sheet", ddlReportType.SelectedItem.Text, objCP.sCIN.ToLower(), out sLeaveOfRoundingBS);
                    if (sErrorMsg1 == "")
                    {
                        isvalidFile1 = true;
                    }
                    else
                    {
                        isvalidFile1 = false;
                        sErrorMsg = sErrorMsg + sErrorMsg1+ "<br/>";
                    }
                }
            }
            if (isvalidFile)
            {
                if (isvalidFile1)
                {
                    // Reached with both flags true. If neither path was set, no usable file was
                    // chosen, and that includes the case where only non-.xml files were picked.
                    if(BSpath==""&& Newpath=="")
                    {
                        sErrorMsg = sErrorMsg +"Please Select Any XML File <br/>";
                    }
                    else
                    {
                        // An empty path is stored for a file that was not uploaded. btnOK_Click
                        // treats an empty value as nothing to import for that statement.
                        Session["XbrlImport1314PL"] = Newpath;
                        Session["XbrlImport1314BS"] = BSpath;
                        Session["XbrlImport1314PLRounding"] = sLeaveOfRoundingPL;
                        Session["XbrlImport1314BSRounding"] = sLeaveOfRoundingBS;
                        // Show() makes the ModalPopupExtender display the confirmation panel in
                        // this response; the import itself waits for btnOK_Click.
                        this.mpdaddSlab.Show();
                    }
                    
                }
            }
            // The label is made visible even when sErrorMsg is empty, for example after a
            // successful validation.
            lblerror.Visible = true;
            lblerror.Text =sErrorMsg;
        }
        #endregion
    }

    //Clse Button
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves the page without touching Session. Paths saved by btnImport_Click stay there
        // until the next import click clears them.
        Response.Redirect("home.aspx");
    }
    #endregion

    #region Save and Save Details

    /// <summary>
    /// Second step of the import. It removes this client's earlier rows from tblSYImportXML and
    /// empties tblXBRLContextImport, then imports the stored profit-and-loss path and after it the
    /// balance-sheet path through ImportTransactionData, collecting each result message for
    /// lblerror.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        Hashtable ht = new Hashtable();
        string sQuery = "";
        // Both statements are sent as one batch. The DELETE is limited by the company and client
        // parameters, while TRUNCATE empties tblXBRLContextImport for every company and client.
        sQuery = "DELETE FROM tblSYImportXML WHERE uCompId = @uCompId AND nClientId = @nClientId";
        sQuery += " TRUNCATE TABLE tblXBRLContextImport";
        ht.Clear();
        ht.Add("uCompId", new System.Guid(Session["CompID"].ToString()));
        ht.Add("nClientId", Convert.ToInt32(ddlClientList.SelectedItem.Value));
        objMain = new clsDBOperation();
        objMain.ExecuteNonQuery(sQuery, CommandType.Text, ht);
        // Convert.ToString turns a missing Session entry into an empty string, so an expired or
        // never-set value is skipped like an empty path.
        string sPLFile = Convert.ToString(Session["XbrlImport1314PL"]);
        string sBSFile = Convert.ToString(Session["XbrlImport1314BS"]);
        if (sPLFile != "")
        {
            // Each file is imported with the rounding level captured when it was validated. The
            // literal PL or BS becomes the ReportType of every fact row and decides which result
            // message is returned.
            sErrorMsg = sErrorMsg + ImportTransactionData(sPLFile, Convert.ToString(Session["XbrlImport1314PLRounding"]),"PL") + "<br/>";
            
        }

        if (sBSFile != "")
        {
            sErrorMsg = sErrorMsg +ImportTransactionData(sBSFile, Convert.ToString(Session["XbrlImport1314BSRounding"]),"BS")+"<br/>";
        }
        lblerror.Visible = true;
        lblerror.Text = sErrorMsg;
        // The popup is hidden after the imports have run, so the user sees the result messages in
        // lblerror.
        mpdaddSlab.Hide();

       
    }

    /// <summary>
    /// Dismisses the popup without importing. The Session paths remain until the next import click
    /// removes them.
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    {
        mpdaddSlab.Hide();
    }

    /// <summary>
    /// Asks spSYXBRLImportNew1314, with action GetTableNameAndDeleteRecord, which table a tuple
    /// element maps to, passing the current client and consolidation fields. An empty result tells
    /// ImportTransactionData to skip the element. It relies on objMain, nClientId and
    /// nIsConsolidated as ImportTransactionData sets them, so it is only meaningful when called
    /// from that method.
    /// </summary>
    private string GetTableName(string sTagName)
    {
        string sTableName = "" ;      
        hstParameters = new Hashtable();

        hstParameters.Clear();
        hstParameters.Add("Action", "GetTableNameAndDeleteRecord");
        hstParameters.Add("TagName", sTagName);
        hstParameters.Add("nClientId", nClientId);
        hstParameters.Add("IsConsolidated", nIsConsolidated);
        DataTable dt;
        dt = objMain.GetDataTable("spSYXBRLImportNew1314", CommandType.StoredProcedure, hstParameters);
        if (dt.Rows.Count > 0)
        {
            // Only the first row's TableName is used if several rows come back.
            sTableName = dt.Rows[0]["TableName"].ToString();
        }
        else
        {
            sTableName = "";
        }
        return sTableName;
    }

    /// <summary>
    /// Turns a comma-separated field list into bracket-quoted SQL Server column names for the
    /// INSERT built in ImportTransactionData. Each name is trimmed, any ] is doubled and the result
    /// is wrapped in brackets, so 'nAmount, sRemark' becomes '[nAmount],[sRemark]'. An empty input
    /// gives '[]', but the caller only passes non-empty lists.
    /// </summary>
    private static string QuoteColumnList(string sFieldNames)
    {
        string[] arrNames = sFieldNames.Split(',');
        for (int i = 0; i < arrNames.Length; i++)
        {
            arrNames[i] = "[" + arrNames[i].Trim().Replace("]", "]]") + "]";
        }
        return string.Join(",", arrNames);
    }
    
    /// <summary>
    /// Parses one saved XBRL file and loads it. Contexts go into dtXBRLTupleContext, simple facts
    /// into dtXBRLXML, tuples into INSERT text in strquery, footnote texts into dtFootnote or
    /// UPDATE text, and general-information facts onto the objGI objects. After a year check it
    /// reworks prior-year rows, saves general information, bulk-loads both tables and calls the
    /// SetRecord and ImportDataNew actions, returning a message for lblerror. FileType is the
    /// literal PL or BS, and sLeaveOfRounding is the lowercase level found by checkValidation.
    /// </summary>
    private string ImportTransactionData(string strFileName,string sLeaveOfRounding,string FileType )
    {
        string strXBRLLastFinalYear;
        // Assigned again here because GetTableName and the SQL value lists read these fields, and
        // nothing else sets them during btnOK_Click.
        uCompID = new System.Guid(Session["CompID"].ToString());
        nClientId = Convert.ToInt32(ddlClientList.SelectedItem.Value);
        nIsConsolidated = Convert.ToInt16(ddlReportType.SelectedItem.Value);
        hstParameters = new Hashtable();
        // Two session year formats are handled. Values other than 20122013 are split on '-', so
        // 2014-2015 gives 2013-2014. The value 20122013 has no dash, so its halves are cut by
        // position and give 20112012.
        if (Session["FinYear"].ToString() != "20122013")
        {
            strXBRLLastFinalYear = Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1 + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1);
        }
        else
        {
            strXBRLLastFinalYear = (Convert.ToInt16(Session["FinYear"].ToString().Substring(0, 4).ToString()) - 1).ToString() + (Convert.ToInt16(Session["FinYear"].ToString().Substring(4, 4).ToString()) - 1);
        }

        string sRecentYear;

        sRecentYear = "";
        // sRecentYear is the closing year of the session year and is compared later with the year
        // read from each fact's contextRef: 2014-2015 gives 2015 and 20122013 gives 2013. Session
        // keys are not case-sensitive, so Finyear reads the same entry as FinYear.
        if (Session["FinYear"].ToString() != "20122013")
        {
            sRecentYear = Session["Finyear"].ToString().Substring(5, 4);
        }
        else
        {
            sRecentYear = Session["Finyear"].ToString().Substring(4, 4);
        }


        

        // Collects tuple INSERT statements and footnote UPDATE statements as one text. It is run
        // through spRunQuery only after the fact rows are bulk-loaded and SetRecord reports
        // QueryStates as true.
        StringBuilder strquery = new StringBuilder();
        string strfieldname = "", strfieldvalue = "", strtagname = "", strtablename = "", strname = "", strvalue = "";
        string strContextRef = "", strCurrentYear = "", strEndYear = "";

        // Counts date-of-start and date-of-end facts. The first start date, and the end date seen
        // while the count is 1, become strCurrentYear and strEndYear for the year check after
        // parsing.
        int ctrcheckTurnOver = 0;
        #region import xbrl file
        // One row per simple fact; this table is later passed to XMLImportBulkData for
        // tblSYImportXML.
        DataTable dtXBRLXML = new DataTable();
        dtXBRLXML.Columns.Add("uCompId", typeof(System.Guid));
        dtXBRLXML.Columns.Add("nClientId", typeof(int));
        dtXBRLXML.Columns.Add("finYear", typeof(string));
        dtXBRLXML.Columns.Add("TagName", typeof(string));
        dtXBRLXML.Columns.Add("Value", typeof(string));
        dtXBRLXML.Columns.Add("ReportType", typeof(string));
        dtXBRLXML.Columns.Add("TagId", typeof(string));
        dtXBRLXML.Columns.Add("ContextRef", typeof(string));
        dtXBRLXML.Columns.Add("Axisname", typeof(string));
        dtXBRLXML.Columns.Add("Axisname1", typeof(string));
        dtXBRLXML.Columns.Add("Axisname2", typeof(string));
        dtXBRLXML.Columns.Add("Axisname3", typeof(string));
        dtXBRLXML.Columns.Add("Axisname4", typeof(string));
        dtXBRLXML.Columns.Add("Axisname5", typeof(string));

        // One row per xbrli:context, keyed by ContextName. FinYear holds the period years as text
        // such as 2013-2014, and up to five axis/member pairs come from the scenario. Fact rows
        // look up their context here by ContextRef.
        DataTable dtXBRLTupleContext = new DataTable();
        dtXBRLTupleContext.Columns.Add("Id", typeof(System.Int64));
        dtXBRLTupleContext.Columns.Add("ContextName", typeof(string));
        dtXBRLTupleContext.Columns.Add("StartDate", typeof(string));
        dtXBRLTupleContext.Columns.Add("EndDate", typeof(string));
        dtXBRLTupleContext.Columns.Add("PeriodType", typeof(string));

        dtXBRLTupleContext.Columns.Add("FinYear", typeof(string));
        dtXBRLTupleContext.Columns.Add("AxisName1", typeof(string));
        dtXBRLTupleContext.Columns.Add("Member1", typeof(string));
        dtXBRLTupleContext.Columns.Add("AxisName2", typeof(string));
        dtXBRLTupleContext.Columns.Add("Member2", typeof(string));
        dtXBRLTupleContext.Columns.Add("AxisName3", typeof(string));
        dtXBRLTupleContext.Columns.Add("Member3", typeof(string));
        dtXBRLTupleContext.Columns.Add("AxisName4", typeof(string));
        dtXBRLTupleContext.Columns.Add("Member4", typeof(string));
        dtXBRLTupleContext.Columns.Add("AxisName5", typeof(string));
        dtXBRLTupleContext.Columns.Add("Member5", typeof(string));

        // One row per turnover or quantity fact that carries an id. FootnoteValue is filled when a
        // matching footnote is read later in the same file.
        DataTable dtFootnote = new DataTable();
        dtFootnote.Columns.Add("FootnoteId", typeof(string));
        dtFootnote.Columns.Add("FootnoteName", typeof(string));
        dtFootnote.Columns.Add("FootnoteValue", typeof(string));

        objMain = new clsDBOperation();
        hstParameters.Clear();
        hstParameters.Add("Action", "GetTupleStructure");
        // Loads the tag mapping that GetTagDetail reads from ds.Tables[0]; this has to happen
        // before the parsing loop below.
        ds = objMain.GetDataSet("spSYXBRLImportNew1314", CommandType.StoredProcedure, hstParameters);

        // Current-year and previous-year holders. A general-information fact goes to the plain
        // object when its contextRef year matches sRecentYear and to the PrevFinYear object
        // otherwise.
        ClsCpGeneralInformation objGI = new ClsCpGeneralInformation();
        ClsCpGeneralInformation objGIPrevFinYear = new ClsCpGeneralInformation();
        ClsCpGeneralInformation400101 objGI400101 = new ClsCpGeneralInformation400101();
        ClsCpGeneralInformation400101 objGI400101PrevFinYear = new ClsCpGeneralInformation400101();
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(Server.MapPath(strFileName));

        // Each direct child of the xbrli:xbrl root goes through up to two steps. Contexts are
        // recorded first; then any element with more than one child node is treated as a footnote
        // link or a tuple, and an element with at most one child is treated as a simple fact.
        foreach (XmlNode _node in doc.ChildNodes)
        {
            if (_node.Name.ToLower() == "xbrli:xbrl".ToLower())
            {
                XmlNodeList _childNode = _node.ChildNodes;
                foreach (XmlNode _childNode1 in _childNode)
                {
                    // To skip all Comment Nodes
                    if (_childNode1.NodeType.ToString().ToLower() != "comment")
                    {
                        #region GetcontextRef   
                        // Attributes[0] is taken as the context name, so the id has to be the
                        // first attribute of the context element.
                        if (_childNode1.Name.ToString().ToLower() == "xbrli:context")
                        {
                            DataRow dRow = dtXBRLTupleContext.NewRow();
                            dRow["ContextName"] = _childNode1.Attributes[0].Value.ToString();

                            foreach (XmlNode childContext1 in _childNode1.ChildNodes)
                            {
                                if (childContext1.Name.ToString().ToLower() == "xbrli:entity")
                                {
                                }
                                else if (childContext1.Name.ToString().ToLower() == "xbrli:period")
                                {
                                    foreach (XmlNode childContext in childContext1.ChildNodes)
                                    {

                                        // An instant is given the fiscal span that ends in its
                                        // year: 2014-03-31 is stored with FinYear 2013-2014.
                                        if (childContext.Name.ToString().ToLower() == "xbrli:instant")
                                        {
                                            dRow["StartDate"] = childContext.InnerText.ToString();
                                            dRow["FinYear"] = (Convert.ToInt64(childContext.InnerText.Substring(0, 4)) - 1) + "-" + childContext.InnerText.Substring(0, 4).ToString();
                                        }
                                        else if (childContext.Name.ToString().ToLower() == "xbrli:startdate")
                                        {
                                            // A duration stores its start year here, and the
                                            // end-date branch appends '-' and the end year, so
                                            // 2013-04-01 to 2014-03-31 gives 2013-2014. This
                                            // depends on startDate coming before endDate in the
                                            // period.
                                            dRow["StartDate"] = childContext.InnerText.ToString();
                                            dRow["FinYear"] = childContext.InnerText.Substring(0, 4).ToString();

                                        }
                                        else if (childContext.Name.ToString().ToLower() == "xbrli:enddate")
                                        {
                                            dRow["EndDate"] = childContext.InnerText.ToString();
                                            dRow["FinYear"] += "-" + childContext.InnerText.Substring(0, 4).ToString();

                                        }
                                    }
                                }
                                else if (childContext1.Name.ToString().ToLower() == "xbrli:scenario")
                                {
                                    // nAxisCount counts every child of the scenario, not only
                                    // explicit members, so a member's slot is its position among
                                    // all scenario children; positions past five are dropped.
                                    int nAxisCount = 0;
                                    foreach (XmlNode childContext in childContext1.ChildNodes)
                                    {
                                        nAxisCount++;
                                        // The dimension attribute and the member text are both
                                        // split on ':' and the part after the prefix is kept, so
                                        // both are expected to carry a prefix.
                                        if (childContext.Name.ToString().ToLower().ToString() == "xbrdi:explicitmember")
                                        {

                                            string sAxisName = childContext.Attributes[0].InnerText.ToString();
                                            string sAxisNameMember = childContext.InnerText.ToString();
                                            switch (nAxisCount)
                                            {
                                                case 1:
                                                    dRow["AxisName1"] = sAxisName.Split(':')[1].ToString().Trim();
                                                    dRow["Member1"] = sAxisNameMember.Split(':')[1].ToString().Trim();
                                                    break;
                                                case 2:
                                                    dRow["AxisName2"] = sAxisName.Split(':')[1].ToString().Trim();
                                                    dRow["Member2"] = sAxisNameMember.Split(':')[1].ToString().Trim();
                                                    break;
                                                case 3:
                                                    dRow["AxisName3"] = sAxisName.Split(':')[1].ToString().Trim();
                                                    dRow["Member3"] = sAxisNameMember.Split(':')[1].ToString().Trim();
                                                    break;

                                                case 4:
                                                    dRow["AxisName4"] = sAxisName.Split(':')[1].ToString().Trim();
                                                    dRow["Member4"] = sAxisNameMember.Split(':')[1].ToString().Trim();
                                                    break;
                                                case 5:
                                                    dRow["AxisName5"] = sAxisName.Split(':')[1].ToString().Trim();
                                                    dRow["Member5"] = sAxisNameMember.Split(':')[1].ToString().Trim();
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                        else if (childContext.Name.ToString().ToLower().ToString() == "xbrdi:typedmember")
                                        {
                                            // A typed member is always written to slot 1, and its
                                            // member is the full inner text of its first child,
                                            // with no prefix removed.
                                            string sAxisName = childContext.Attributes[0].InnerText.ToString();
                                            string sAxisNameMember = childContext.FirstChild.InnerText.ToString();
                                            dRow["AxisName1"] = sAxisName.Split(':')[1].ToString().Trim();
                                            dRow["Member1"] = sAxisNameMember;
                                        }
                                    }
                                }
                            }
                            // The row is added even when no period or scenario was found, leaving
                            // those columns null.
                            dtXBRLTupleContext.Rows.Add(dRow);
                        }
                        #endregion

                        #region Get Footnote

                        // Every element with more than one child node comes here, including
                        // contexts already recorded above. Those reach the tuple branch and are
                        // skipped unless GetTableName finds a table for their name.
                        if (_childNode1.ChildNodes.Count > 1)
                        {
                            if (_childNode1.Name.ToLower() == "link:footnotelink")
                            {
                                string footNoteID = "";
                                string footNoteValue = "";
                                bool isValueActive = true;
                                // Pairs the last link:loc seen with the next link:footnote. The
                                // loc gives the target fact id (its href without the leading
                                // character, with quotes removed) and the footnote gives the text;
                                // arcs and other children only trigger the checks below.
                                foreach (XmlNode _childNodeFootNote in _childNode1)
                                {
                                    isValueActive = true;
                                    if (_childNodeFootNote.Name.ToLower() == "link:loc")
                                    {
                                        if (_childNodeFootNote.Attributes["xlink:href"] != null && _childNodeFootNote.Attributes["xlink:href"] != null)
                                        {
                                            footNoteID = _childNodeFootNote.Attributes["xlink:href"].Value.Substring(1).Replace("'", "");
                                        }
                                    }
                                    else if (_childNodeFootNote.Name.ToLower() == "link:footnote")
                                    {
                                        if (_childNodeFootNote.FirstChild != null)
                                        {
                                            footNoteValue = _childNodeFootNote.FirstChild.Value.Trim().Replace("'", "");
                                        }

                                    }


                                    // A pair whose id matches a fact already in dtFootnote fills
                                    // that row's value and is then cleared, so no UPDATE is
                                    // written for it. This only works when the footnote link comes
                                    // after the fact in the document.
                                    if (dtFootnote.Rows.Count > 0)
                                    {
                                        foreach (DataRow drFootnote in dtFootnote.Rows)
                                        {
                                            if (drFootnote["FootnoteId"].ToString() == footNoteID && footNoteValue != "")
                                            {
                                                drFootnote["FootnoteValue"] = footNoteValue;
                                                dtFootnote.AcceptChanges();
                                                footNoteValue = "";
                                                footNoteID = "";
                                                isValueActive = false;
                                            }
                                        }
                                    }

                                    // Any other complete pair becomes an UPDATE of tblSYImportXML
                                    // by TagId. It runs later through spRunQuery, after the bulk
                                    // insert has created the rows that carry those TagIds.
                                    if (footNoteID != "" && footNoteValue != "")
                                    {
                                        if (this.footnotetagid == "")
                                        {
                                            if (isValueActive == true)
                                            {
                                                strquery.Append("UPDATE tblSYImportXML SET FootNoteValue = " + "'"
                                                                                                                    + footNoteValue + "'" + " WHERE TagId = " + "'" + footNoteID + "';"
                                                                                                                  );
                                                footNoteValue = "";
                                                footNoteID = "";
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Tuple handling. The local name, lowercased, selects the target
                                // table through GetTableName. Child elements become a column list
                                // and a value list; each child is prepended to both, so the lists
                                // stay aligned in reverse document order.
                                string sMemberTagName = "";
                                strfieldname = "";
                                strfieldvalue = "";
                                strtagname = "";
                                strContextRef = "";

                                strtagname = (_childNode1.Name.Split(':').Length == 2) ? _childNode1.Name.Split(':')[1].ToString().Trim().ToLower() : _childNode1.Name;
                                strtablename = GetTableName(strtagname);
                                if (strtablename != "")
                                {
                                    switch (strtagname)
                                    {
                                        // Director tuples split their children. Identity fields,
                                        // compared after GetTagDetail has mapped their names, are
                                        // gathered on objDM for the director master, while every
                                        // other field is quoted for the tuple INSERT.
                                        case "detailsofdirectors":
                                        case "detailsofdirectorssigningboardreport":
                                        case "detailsofdirectorssigningbalancesheet":
                                            {
                                                ClsCpDirectorMaster objDM = new ClsCpDirectorMaster();
                                                foreach (XmlNode _childNode2 in _childNode1)
                                                {
                                                    if (_childNode2.NodeType.ToString().ToLower() != "comment")
                                                    {
                                                        strname = _childNode2.Name.Split(':')[1].ToString().Trim();
                                                        strvalue = _childNode2.FirstChild.Value.Trim();

                                                        if (strvalue != "")
                                                        {
                                                            GetTagDetail(strname, strvalue, sLeaveOfRounding, out strname, out strvalue);


                                                            // The contextRef minus its first character becomes
                                                            // the tuple's year; the last child processed decides
                                                            // it.
                                                            sMemberTagName = _childNode2.Attributes["contextRef"].Value.Substring(1);
                                                            switch (strname.ToLower())
                                                            {
                                                                case "nameofdirector":
                                                                case "firstnameofdirector":
                                                                case "middlenameofdirector":
                                                                case "lastnameofdirector":
                                                                case "directoridentificationnumberofdirector":
                                                                case "dateofbirthofdirector":
                                                                case "designationofdirector":
                                                                case "qualificationofdirector":
                                                                    objDM = SetDirectorMasterValue(objDM, strname, strvalue);
                                                                    break;
                                                                default:
                                                                    // Single quotes are doubled so the value can sit
                                                                    // inside a SQL string literal.
                                                                    strvalue = "'" + strvalue.Replace("'", "''") + "'";
                                                                    strfieldname = (strfieldname == "") ? strname : strname + "," + strfieldname;
                                                                    strfieldvalue = (strfieldvalue == "") ? strvalue : strvalue + "," + strfieldvalue;
                                                                    break;
                                                            }
                                                        }
                                                    }

                                                }
                                                // The director master record is saved only when at
                                                // least one non-identity field and a contextRef were
                                                // found, and its id is appended as nMasterId.
                                                if (strfieldname != "" && sMemberTagName != "")
                                                {
                                                    objDM.uCompId = uCompID;
                                                    objDM.nClientId = nClientId;
                                                    objDM.nUserId = uInsertId;
                                                    int nMasterId = DirectorMasterInsertAndGetInsertID(objDM);

                                                    // Example: a contextRef whose text after the first
                                                    // character is 2014 gives sFinYear 2013-2014, so
                                                    // that text has to be a number for Convert.ToInt32.
                                                    sMemberTagName = (Convert.ToInt32(sMemberTagName) - 1).ToString() + "-" + sMemberTagName;

                                                    strfieldname = strfieldname != "" ? strfieldname + ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy,nMasterId" : strfieldname;
                                                    strfieldvalue = strfieldvalue != "" ? strfieldvalue + ",'" + uCompID + "','" + nClientId + "','" + sMemberTagName + "','" + nIsConsolidated + "','" + uInsertId + "','" + nMasterId + "'" : strfieldvalue;

                                                }
                                            }
                                            break;




                                        // Auditor tuples follow the same pattern: identity fields
                                        // go to objAM and AuditorsMasterInsertAndGetInsertID.
                                        // objAM is given the company and the user but no client
                                        // id.
                                        case "detailsregardingauditors":
                                            {
                                                ClsCpAuditorMaster objAM = new ClsCpAuditorMaster();
                                                foreach (XmlNode _childNode2 in _childNode1)
                                                {
                                                    if (_childNode2.NodeType.ToString().ToLower() != "comment")
                                                    {
                                                        strname = _childNode2.Name.Split(':')[1].ToString().Trim();
                                                        strvalue = _childNode2.FirstChild.Value.Trim();

                                                        if (strvalue != "")
                                                        {
                                                            GetTagDetail(strname, strvalue, sLeaveOfRounding, out strname, out strvalue);


                                                            sMemberTagName = _childNode2.Attributes["contextRef"].Value.Substring(1);
                                                            switch (strname.ToLower())
                                                            {
                                                                case "nameofauditorsigningreport":
                                                                case "membershipnumberofauditor":
                                                                case "nameofauditfirm":
                                                                case "addressofauditors":
                                                                case "permanentaccountnumberofauditororauditorsfirm":
                                                                    objAM = SetAuditorMasterValue(objAM, strname, strvalue);
                                                                    break;
                                                                default:
                                                                    strvalue = "'" + strvalue.Replace("'", "''") + "'";
                                                                    strfieldname = (strfieldname == "") ? strname : strname + "," + strfieldname;
                                                                    strfieldvalue = (strfieldvalue == "") ? strvalue : strvalue + "," + strfieldvalue;
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (strfieldname != "" && sMemberTagName != "")
                                                {
                                                    objAM.uCompId = uCompID;
                                                    objAM.nUserId = uInsertId;
                                                    int nMasterId = AuditorsMasterInsertAndGetInsertID(objAM);

                                                    sMemberTagName = (Convert.ToInt32(sMemberTagName) - 1).ToString() + "-" + sMemberTagName;

                                                    strfieldname = strfieldname != "" ? strfieldname + ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy,nMasterId" : strfieldname;
                                                    strfieldvalue = strfieldvalue != "" ? strfieldvalue + ",'" + uCompID + "','" + nClientId + "','" + sMemberTagName + "','" + nIsConsolidated + "','" + uInsertId + "','" + nMasterId + "'" : strfieldvalue;
                                                }
                                            }
                                            break;
                                        // Other tuples. A child with more than one child node is a
                                        // nested group, with two guarantee groups given special
                                        // handling; any other child with text is mapped through
                                        // GetTagDetail and added to the lists.
                                        default:
                                            #region default code
                                            foreach (XmlNode _contextElements in _childNode1)
                                            {
                                                if (_contextElements.NodeType.ToString().ToLower() != "comment")
                                                {
                                                    if (_contextElements.ChildNodes.Count > 1)
                                                    {
                                                        strname = _contextElements.Name.Split(':')[1].ToString().Trim();
                                                        switch (strname.ToLower())
                                                        {

                                                            // In this guarantee group, the guaranteed party's
                                                            // name and CIN keep their element names and raw
                                                            // values, and all other fields go through
                                                            // GetTagDetail.
                                                            case "guaranteegivenforloansborrowedbysubsidiary":
                                                                {
                                                                    foreach (XmlNode _contextElements_ in _contextElements)
                                                                    {
                                                                        if (_contextElements_.NodeType.ToString().ToLower() != "comment")
                                                                        {
                                                                            strname = _contextElements_.Name.Split(':')[1].ToString().Trim();
                                                                            strvalue = _contextElements_.FirstChild.Value.Trim();
                                                                            switch (strname.ToLower())
                                                                            {
                                                                                case "nameofguarantedparty":
                                                                                case "cinofguarantedparty":
                                                                                    break;
                                                                                default:
                                                                                    GetTagDetail(strname, strvalue, sLeaveOfRounding, out strname, out strvalue);

                                                                                    break;
                                                                            }

                                                                            if (strvalue != "")
                                                                            {

                                                                                strvalue = "'" + strvalue.Replace("'", "''") + "'";

                                                                                strContextRef = _contextElements_.Attributes["contextRef"].Value.Substring(1);

                                                                                strfieldname = (strfieldname == "") ? strname : strname + "," + strfieldname;
                                                                                strfieldvalue = (strfieldvalue == "") ? strvalue : strvalue + "," + strfieldvalue;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                break;
                                                            // In this guarantee group, the party name and CIN
                                                            // get 'Com' appended to their element names and skip
                                                            // GetTagDetail; the other fields are mapped as
                                                            // usual.
                                                            case "guaranteebysubsidiaryforloansborrowedbycompany":
                                                                {
                                                                    foreach (XmlNode _contextElements_ in _contextElements)
                                                                    {
                                                                        if (_contextElements_.NodeType.ToString().ToLower() != "comment")
                                                                        {
                                                                            strname = _contextElements_.Name.Split(':')[1].ToString().Trim();
                                                                            strvalue = _contextElements_.FirstChild.Value.Trim();
                                                                            switch (strname.ToLower())
                                                                            {
                                                                                case "nameofguaranteedparty":
                                                                                case "cinofguaranteedparty":
                                                                                    strname = strname + "Com";
                                                                                    break;
                                                                                default:
                                                                                    GetTagDetail(strname, strvalue, sLeaveOfRounding, out strname, out strvalue);
                                                                                    break;
                                                                            }
                                                                            if (strvalue != "")
                                                                            {
                                                                                strvalue = "'" + strvalue.Replace("'", "''") + "'";


                                                                                strContextRef = _contextElements_.Attributes["contextRef"].Value.Substring(1);

                                                                                strfieldname = (strfieldname == "") ? strname : strname + "," + strfieldname;
                                                                                strfieldvalue = (strfieldvalue == "") ? strvalue : strvalue + "," + strfieldvalue;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                if (_contextElements.ChildNodes.Count > 0)
                                                                {
                                                                    strvalue = _contextElements.FirstChild.Value.Trim();
                                                                    strname = _contextElements.Name.Split(':')[1].ToString().Trim();
                                                                    GetTagDetail(strname, strvalue, sLeaveOfRounding, out strname, out strvalue);

                                                                    if (strvalue != "")
                                                                    {
                                                                        strvalue = "'" + strvalue.Replace("'", "''") + "'";

                                                                        strContextRef = _contextElements.Attributes["contextRef"].Value.Substring(1);

                                                                        strfieldname = (strfieldname == "") ? strname : strname + "," + strfieldname;
                                                                        strfieldvalue = (strfieldvalue == "") ? strvalue : strvalue + "," + strfieldvalue;
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A leaf child with a text node contributes its
                                                        // trimmed text. If its single child is an element,
                                                        // Value is null and the child is skipped.
                                                        if (_contextElements.ChildNodes.Count > 0)
                                                        {
                                                            strvalue = _contextElements.FirstChild.Value;
                                                            if (strvalue != null)
                                                            {
                                                                strvalue = strvalue.Trim();
                                                                strname = _contextElements.Name.Split(':')[1].ToString().Trim();
                                                                GetTagDetail(strname, strvalue, sLeaveOfRounding, out strname, out strvalue);

                                                                if (strvalue != "")
                                                                {
                                                                    strvalue = "'" + strvalue.Replace("'", "''") + "'";

                                                                    strContextRef = _contextElements.Attributes["contextRef"].Value.Substring(1);
                                                                    strfieldname = (strfieldname == "") ? strname : strname + "," + strfieldname;
                                                                    strfieldvalue = (strfieldvalue == "") ? strvalue : strvalue + "," + strfieldvalue;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Same year conversion as in the director case, with
                                            // company, client, year, consolidation and user
                                            // columns appended; no nMasterId column is added here.
                                            if (strfieldname != "" && strContextRef != "")
                                            {
                                                strContextRef = (Convert.ToInt32(strContextRef) - 1).ToString() + "-" + strContextRef;
                                                strfieldname = strfieldname != "" ? strfieldname + ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy" : strfieldname;
                                                strfieldvalue = strfieldvalue != "" ? strfieldvalue + ",'" + uCompID + "','" + nClientId + "','" + strContextRef + "','" + nIsConsolidated + "','" + uInsertId + "'" : strfieldvalue;
                                            }

                                            break;
                                            #endregion
                                    }

                                    // One INSERT per tuple is appended to strquery. Column names
                                    // are bracket-quoted by QuoteColumnList, and the values were
                                    // quoted while they were collected.
                                    if (strfieldname != "" && strfieldvalue != "" && strtablename != "")
                                    {

                                        strquery.Append("INSERT INTO " + strtablename + "( " + QuoteColumnList(strfieldname) + " ) VALUES "
                                                            + " (" + strfieldvalue + ") ; ");
                                    }
                                }
                            }
                        }
                        else if (_childNode1.NodeType.ToString().ToLower() != "comment")
                        {
                            // Simple facts. Only elements with a contextRef are kept, so elements
                            // such as units fall through without effect.
                            if (_childNode1.Attributes["contextRef"] != null)
                            {

                                strfieldname = "";
                                strfieldvalue = "";
                                // Tag names are lowercased, so an uppercase P at the end can only
                                // be the prior-year mark that this method appends itself.
                                if ((_childNode1.Name.Split(':')).Length > 1)
                                    strtagname = _childNode1.Name.Split(':')[1].ToString().Trim().ToLower();
                                else
                                    strtagname = _childNode1.Name;
                                string strCurrentYearAxis, strAxis, strAxis1, strAxis2, strAxis3, strAxis4, strAxis5;


                                strCurrentYearAxis = "";
                                strAxis = "";
                                strAxis1 = "";
                                strAxis2 = "";
                                strAxis3 = "";
                                strAxis4 = "";
                                strAxis5 = "";


                                #region Get Finyear
                                // Year and axes come from the contextRef text. Long refs
                                // containing _op_ get a P on the tag and their year from
                                // characters 5 to 8. Other long refs take the year after a D_ or
                                // I_ prefix, or from the second character, and read axes from
                                // segment 2 onward. Example: D_2014_Axis_Member gives the year
                                // 2014, strAxis Axis and strAxis1 Member.
                                if (_childNode1.Attributes["contextRef"].Value.Substring(1).Length > 5)
                                {
                                    if (_childNode1.Attributes["contextRef"].Value.ToLower().Contains("_op_"))
                                    {
                                        strtagname = strtagname + 'P';
                                        strCurrentYearAxis = _childNode1.Attributes["contextRef"].Value.Substring(5, 4);
                                        strAxis = _childNode1.Attributes["contextRef"].Value.Split('_')[3].ToString();
                                        strAxis1 = _childNode1.Attributes["contextRef"].Value.Split('_')[4].ToString();
                                    }
                                    else
                                    {
                                        if (_childNode1.Attributes["contextRef"].Value.Split('_')[0] == "D" || _childNode1.Attributes["contextRef"].Value.Split('_')[0] == "I")
                                            strCurrentYearAxis = _childNode1.Attributes["contextRef"].Value.Substring(2, 4);
                                        else
                                            strCurrentYearAxis = _childNode1.Attributes["contextRef"].Value.Substring(1, 4);

                                        int iChildIndex;

                                        if (_childNode1.Attributes["contextRef"].Value.Split('_').Length == 4) // Two axis
                                        {
                                            strAxis = _childNode1.Attributes["contextRef"].Value.Split('_')[2].ToString();
                                            strAxis1 = _childNode1.Attributes["contextRef"].Value.Split('_')[3].ToString();
                                        }
                                        if (_childNode1.Attributes["contextRef"].Value.Split('_').Length == 5) // Three axis
                                        {
                                            strAxis = _childNode1.Attributes["contextRef"].Value.Split('_')[2].ToString();

                                            string sMemberPair;
                                            sMemberPair = _childNode1.Attributes["contextRef"].Value.Split('_')[3].ToString();
                                            // A segment holding two names is cut after its first
                                            // 'Member', which is six characters long:
                                            // FooMemberBarMember gives FooMember and BarMember.
                                            // Without 'Member', IndexOf returns -1 and strAxis1
                                            // gets the first five characters.
                                            iChildIndex = sMemberPair.IndexOf("Member");
                                            strAxis1 = sMemberPair.Substring(0, iChildIndex + 6);
                                            strAxis2 = sMemberPair.Substring(iChildIndex + 6);

                                            strAxis3 = _childNode1.Attributes["contextRef"].Value.Split('_')[4].ToString();
                                        }
                                        if (_childNode1.Attributes["contextRef"].Value.Split('_').Length == 6) // More then Threeaxis
                                        {
                                            strAxis = _childNode1.Attributes["contextRef"].Value.Split('_')[2].ToString();

                                            string sMemberPair;
                                            sMemberPair = _childNode1.Attributes["contextRef"].Value.Split('_')[3].ToString();
                                            iChildIndex = sMemberPair.IndexOf("Member");
                                            strAxis1 = sMemberPair.Substring(0, iChildIndex + 6);
                                            strAxis2 = sMemberPair.Substring(iChildIndex + 6);

                                            string sMemberPair2;
                                            sMemberPair2 = _childNode1.Attributes["contextRef"].Value.Split('_')[4].ToString();
                                            int iChildIndex1 = sMemberPair2.IndexOf("Member");
                                            strAxis3 = sMemberPair2.Substring(0, iChildIndex1 + 6);
                                            strAxis4 = sMemberPair2.Substring(iChildIndex1 + 6);

                                            strAxis5 = _childNode1.Attributes["contextRef"].Value.Split('_')[5].ToString();

                                        }
                                    }
                                }
                                #endregion
                                else
                                {
                                    // Short refs are taken whole after the first character, so
                                    // D2014 gives 2014.
                                    strCurrentYearAxis = _childNode1.Attributes["contextRef"].Value.Substring(1);
                                }

                                // A fact with no child node throws on FirstChild here and is
                                // stored with an empty value; apostrophes are removed from the
                                // text.
                                try
                                {
                                    strfieldvalue = _childNode1.FirstChild.Value.ToString().Trim().Replace("'", "");
                                }
                                catch
                                {
                                    strfieldvalue = "";
                                }


                                // General-information facts are sent to objGI or objGIPrevFinYear
                                // by comparing the ref year with sRecentYear. continue then moves
                                // on to the next element, so these facts never become rows in
                                // dtXBRLXML; other tags break out of the switch and are stored as
                                // rows.
                                switch (strtagname.ToLower())
                                {
                                    #region GeneralInfo
                                    case "nameofcompany":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.NameOfCompany = strfieldvalue;
                                        else
                                            objGIPrevFinYear.NameOfCompany = strfieldvalue;
                                        continue;

                                    case "corporateidentitynumber":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.CorporateIdentityNumber = strfieldvalue;
                                        else
                                            objGIPrevFinYear.CorporateIdentityNumber = strfieldvalue;
                                        continue;

                                    case "permanentaccountnumberofentity":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.PermanentAccountNumberOfEntity = strfieldvalue;
                                        else
                                            objGIPrevFinYear.PermanentAccountNumberOfEntity = strfieldvalue;
                                        continue;

                                    case "addressofregisteredofficeofcompany":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.AddressOfRegisteredOfficeOfCompany = strfieldvalue;
                                        else
                                            objGIPrevFinYear.AddressOfRegisteredOfficeOfCompany = strfieldvalue;
                                        continue;

                                    case "typeofindustry":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.TypeOfIndustry = strfieldvalue;
                                        else
                                            objGIPrevFinYear.TypeOfIndustry = strfieldvalue;
                                        continue;

                                    case "periodcoveredbyfinancialstatements":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.PeriodCoveredByFinancialStatements = strfieldvalue;
                                        else
                                            objGIPrevFinYear.PeriodCoveredByFinancialStatements = strfieldvalue;
                                        continue;

                                    // Date facts go through Convert.ToDateTime, which parses with
                                    // the server's current culture and throws on text it cannot
                                    // read.
                                    case "dateofboardmeetingwhenfinalaccountswereapproved":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.DateOfBoardMeetingWhenFinalAccountsWereApproved = Convert.ToDateTime(strfieldvalue);
                                        else
                                            objGIPrevFinYear.DateOfBoardMeetingWhenFinalAccountsWereApproved = Convert.ToDateTime(strfieldvalue);
                                        continue;

                                    // The first start date is kept whatever year it belongs to, so
                                    // the first date-of-start fact in the file decides the year
                                    // check.
                                    case "dateofstartofreportingperiod":
                                        if (ctrcheckTurnOver == 0)
                                        {
                                            strCurrentYear = strfieldvalue;
                                        }

                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.DateOfStartOfReportingPeriod = Convert.ToDateTime(strfieldvalue);
                                        else
                                            objGIPrevFinYear.DateOfStartOfReportingPeriod = Convert.ToDateTime(strfieldvalue);
                                        ctrcheckTurnOver = ctrcheckTurnOver + 1;
                                        continue;

                                    case "dateofendofreportingperiod":
                                        if (ctrcheckTurnOver == 1)
                                        {
                                            strEndYear = strfieldvalue;
                                        }

                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.DateOfEndOfReportingPeriod = Convert.ToDateTime(strfieldvalue);
                                        else
                                            objGIPrevFinYear.DateOfEndOfReportingPeriod = Convert.ToDateTime(strfieldvalue);
                                        ctrcheckTurnOver = ctrcheckTurnOver + 1;
                                        continue;

                                    case "contentofreport":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.ContentOfReport = strfieldvalue;
                                        else
                                            objGIPrevFinYear.ContentOfReport = strfieldvalue;
                                        continue;

                                    case "descriptionofpresentationcurrency":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.DescriptionOfPresentationCurrency = strfieldvalue;
                                        else
                                            objGIPrevFinYear.DescriptionOfPresentationCurrency = strfieldvalue;
                                        continue;

                                    case "levelofroundingusedinfinancialstatements":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.LevelOfRoundingUsedInFinancialStatements = strfieldvalue;
                                        else
                                            objGIPrevFinYear.LevelOfRoundingUsedInFinancialStatements = strfieldvalue;
                                        continue;
                                    case "typeofbalancesheet":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.TypeOfBalanceSheet = strfieldvalue;
                                        else
                                            objGIPrevFinYear.TypeOfBalanceSheet = strfieldvalue;
                                        continue;
                                    case "typeofincomestatement":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.TypeOfIncomeStatement = strfieldvalue;
                                        else
                                            objGIPrevFinYear.TypeOfIncomeStatement = strfieldvalue;
                                        continue;
                                    case "typeofcashflowstatement":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.TypeOfCashFlowStatement = strfieldvalue;
                                        else
                                            objGIPrevFinYear.TypeOfCashFlowStatement = strfieldvalue;
                                        continue;
                                    case "srnofform66":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.SRNOfForm66 = strfieldvalue;
                                        else
                                            objGIPrevFinYear.SRNOfForm66 = strfieldvalue;
                                        continue;

                                    case "datefromwhichregisterofmembersremainedclosed":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.DateFromWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(strfieldvalue);
                                        else
                                            objGIPrevFinYear.DateFromWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(strfieldvalue);
                                        continue;

                                    case "datetillwhichregisterofmembersremainedclosed":
                                        if (sRecentYear == strCurrentYearAxis)
                                            objGI.DateTillWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(strfieldvalue);
                                        else
                                            objGIPrevFinYear.DateTillWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(strfieldvalue);
                                        continue;

                                    // This tag is neither stored on the objects nor turned into a
                                    // row.
                                    case "natureofreportstandaloneconsolidated":
                                        continue;
                                    #endregion

                                    #region General Info 400101
                                    // The two principal-product fields compare the ref year
                                    // directly, after an Int32 round trip that throws on a
                                    // non-numeric year. The 400101 fields below compare the ref
                                    // year plus one: with sRecentYear 2015, a ref year of 2014
                                    // counts as current.
                                    case "descriptionofprincipalproductorservicescategory":

                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis)))
                                            objGI.Descriptionofprincipalproductorservicescategory = strfieldvalue;
                                        else
                                            objGIPrevFinYear.Descriptionofprincipalproductorservicescategory = strfieldvalue;
                                        continue;
                                    case "totalnumberofproductorservicecategory":

                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis)))
                                            objGI.Totalnumberofproductorservicecategory = strfieldvalue;
                                        else
                                            objGIPrevFinYear.Totalnumberofproductorservicecategory = strfieldvalue;
                                        continue;

                                    case "productorservicecategoryitc4digitcode":
                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.ProductOrServiceCategoryITC4DigitCode = strfieldvalue;
                                        else
                                            objGI400101PrevFinYear.ProductOrServiceCategoryITC4DigitCode = strfieldvalue;

                                        continue;
                                    case "descriptionofproductorservicecategory":
                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.DescriptionOfProductOrServiceCategory = strfieldvalue;
                                        else
                                            objGI400101PrevFinYear.DescriptionOfProductOrServiceCategory = strfieldvalue;
                                        continue;
                                    // Turnover is scaled by the rounding text on objGI, matched
                                    // exactly with a capital letter: with Lakhs, 2500000 becomes
                                    // 25. objGI only has a level if the current-year rounding fact
                                    // came earlier in the file; otherwise the value stays
                                    // unscaled.
                                    case "turnoverofproductorservicecategory":
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Lakhs")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(100000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Thousands")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(1000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Millions")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(1000000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Crores")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(10000000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Billions")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(1000000000)).ToString();
                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.TurnoverOfProductOrServiceCategory = Convert.ToDecimal(strfieldvalue);
                                        else
                                            objGI400101PrevFinYear.TurnoverOfProductOrServiceCategory = Convert.ToDecimal(strfieldvalue);

                                        #region GetFootNote
                                        // A fact with an id gets a dtFootnote row so that a later
                                        // footnote link can attach its text. footnotetagid and
                                        // footnotetagname are cleared straight away.
                                        if (_childNode1.Attributes["id"] != null)
                                        {
                                            footnotetagid = _childNode1.Attributes["id"].Value;
                                            footnotetagname = strtagname;
                                            DataRow drFootnote = dtFootnote.NewRow();
                                            drFootnote["FootnoteId"] = footnotetagid;
                                            drFootnote["FootnoteName"] = strtagname;
                                            dtFootnote.Rows.Add(drFootnote);
                                            footnotetagname = footnotetagid = "";
                                        }
                                        #endregion
                                        continue;
                                    case "highestturnovercontributingproductorserviceitc8digitcode":

                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.HighestTurnoverContributingProductOrServiceITC8DigitCode = strfieldvalue;
                                        else
                                            objGI400101PrevFinYear.HighestTurnoverContributingProductOrServiceITC8DigitCode = strfieldvalue;

                                        continue;
                                    case "descriptionofproductorservice":
                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.DescriptionOfProductOrService = strfieldvalue;
                                        else
                                            objGI400101PrevFinYear.DescriptionOfProductOrService = strfieldvalue;

                                        continue;
                                    case "unitofmeasurementofhighestcontributingproductorservice":
                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.UnitOfMeasurementOfHighestContributingProductOrService = strfieldvalue;
                                        else
                                            objGI400101PrevFinYear.UnitOfMeasurementOfHighestContributingProductOrService = strfieldvalue;

                                        continue;
                                    case "turnoverofhighestcontributingproductorservice":
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Lakhs")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(100000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Thousands")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(1000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Millions")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(1000000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Crores")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(10000000)).ToString();
                                        if (objGI.LevelOfRoundingUsedInFinancialStatements == "Billions")
                                            strfieldvalue = (Convert.ToDecimal(strfieldvalue) / Convert.ToDecimal(1000000000)).ToString();

                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.TurnoverOfHighestContributingProductOrService = Convert.ToDecimal(strfieldvalue);
                                        else
                                            objGI400101PrevFinYear.TurnoverOfHighestContributingProductOrService = Convert.ToDecimal(strfieldvalue);

                                        #region GetFootNote
                                        if (_childNode1.Attributes["id"] != null)
                                        {
                                            footnotetagid = _childNode1.Attributes["id"].Value;
                                            footnotetagname = strtagname;
                                            DataRow drFootnote = dtFootnote.NewRow();
                                            drFootnote["FootnoteId"] = footnotetagid;
                                            drFootnote["FootnoteName"] = strtagname;
                                            dtFootnote.Rows.Add(drFootnote);
                                            footnotetagname = footnotetagid = "";
                                        }
                                        #endregion

                                        continue;


                                    // Quantity is stored unscaled, unlike the two turnover values.
                                    case "quantityofhighestcontributingproductorserviceinuom":
                                        if (sRecentYear == Convert.ToString(Convert.ToInt32(strCurrentYearAxis) + 1))
                                            objGI400101.QuantityOfHighestContributingProductOrServiceInUom = Convert.ToDecimal(strfieldvalue);
                                        else
                                            objGI400101PrevFinYear.QuantityOfHighestContributingProductOrServiceInUom = Convert.ToDecimal(strfieldvalue);
                                        #region GetFootNote
                                        if (_childNode1.Attributes["id"] != null)
                                        {
                                            footnotetagid = _childNode1.Attributes["id"].Value;
                                            footnotetagname = strtagname;
                                            DataRow drFootnote = dtFootnote.NewRow();
                                            drFootnote["FootnoteId"] = footnotetagid;
                                            drFootnote["FootnoteName"] = strtagname;
                                            dtFootnote.Rows.Add(drFootnote);
                                            footnotetagname = footnotetagid = "";
                                        }
                                        #endregion
                                        continue;
                                     #endregion
                                    default:

                                        break;
                                }

                                // Remaining facts become rows. finYear holds the ref year for now
                                // and is rewritten from the context after parsing; TagId is the
                                // element id with quotes removed, or -1 when the element has no
                                // id.
                                DataRow dr = dtXBRLXML.NewRow();
                                dr["uCompId"] = uCompID;
                                dr["nClientId"] = nClientId;
                                dr["finYear"] = strCurrentYearAxis;
                                dr["TagName"] = strtagname;
                                dr["Value"] = strfieldvalue;
                                dr["ReportType"] = FileType;
                                dr["ContextRef"] = _childNode1.Attributes["contextRef"].Value.ToString();

                                dr["Axisname"] = strAxis;
                                dr["Axisname1"] = strAxis1;
                                dr["Axisname2"] = strAxis2;
                                dr["Axisname3"] = strAxis3;
                                dr["Axisname4"] = strAxis4;
                                dr["Axisname5"] = strAxis5;

                                if (_childNode1.Attributes["id"] != null)
                                {
                                    dr["TagId"] = _childNode1.Attributes["id"].Value.ToString().Replace("'", "");
                                }

                                else
                                {

                                    dr["TagId"] = "-1";
                                }

                                // Line-break markup is removed from the stored value.
                                dr["Value"] = dr["Value"].ToString().Replace("<br/>", "");
                                dtXBRLXML.Rows.Add(dr);
                            }
                        }
                        #endregion

                    }
                }
            }
        }
        #endregion

        // Year check: the first start date must begin with the session's opening year and the end
        // date with sRecentYear. For 2014-2015, a period from 2014-04-01 to 2015-03-31 passes. Any
        // other file returns the mismatch message before general information or fact rows are
        // saved.
        if (strCurrentYear.Substring(0, 4) == Session["finyear"].ToString().Substring(0, 4) && strEndYear.Substring(0, 4) == sRecentYear)
        {

            #region if XBRL Any Type
            #region Import Only Requied Finyear Data

            // Both tables need rows; a file with no facts or no contexts returns ' Data Not Import
            // !'.
            if (dtXBRLXML.Rows.Count > 0 && dtXBRLTupleContext.Rows.Count > 0)
            {
               
                #region Get Previous Year Column and replace with P

                // Pass 1 marks facts whose context starts two years before the session's opening
                // year (2012 for 2014-2015) as prior-year by appending P, and maps the listed year
                // spans to one year, so a 2012-2013 context gives 2013. DataTable column names are
                // matched without regard to case, so finyear and finYear name the same column.
                foreach (DataRow dr in dtXBRLXML.Rows)
                {
                    string Id = dr["ContextRef"].ToString();
                    // The context name is quoted into the Select filter, and the first matching
                    // context is used.
                    DataRow[] drContext = dtXBRLTupleContext.Select("ContextName='" + Id + "'");
                    if (drContext.Length > 0)
                    {
                        if (drContext[0]["finyear"].ToString().Substring(0, 4) == (Convert.ToInt64(Session["finyear"].ToString().Substring(0, 4)) - 2).ToString())
                        {
                            if (!dr["TagName"].ToString().EndsWith("P"))
                            {
                                dr["TagName"] = dr["TagName"] + "P";
                            }

                            if (dr["TagName"].ToString().EndsWith("P"))
                            {
                                string sContextRef = dr["ContextRef"].ToString();
                                DataRow[] drContext1 = dtXBRLTupleContext.Select("ContextName='" + sContextRef + "'");
                                if (drContext1.Length > 0)
                                {
                                    if (drContext1[0]["finyear"].ToString() == "2009-2010")
                                    {
                                        dr["finyear"] = "2010";
                                    }
                                    if (drContext1[0]["finyear"].ToString() == "2010-2011")
                                    {
                                        dr["finyear"] = "2011";
                                    }
                                    if (drContext1[0]["finyear"].ToString() == "2011-2012" || drContext1[0]["finyear"].ToString() == "20112012")
                                    {
                                        dr["finyear"] = "2012";
                                    }
                                    if (drContext1[0]["finyear"].ToString() == "2012-2013" || drContext1[0]["finyear"].ToString() == "20122013")
                                    {
                                        dr["finyear"] = "2013";
                                    }
                                }
                            }
                        }
                    }
                }

                dtXBRLXML.AcceptChanges();

                #endregion
                #region Update previous axis

                string strPreviousRecord = "";
                // Pass 2 overwrites finYear for every fact that has a context. P rows get the
                // context's closing year plus one, so 2013-2014 becomes 2015; other rows get the
                // opening year, so 2014-2015 becomes 2014.
                foreach (DataRow dr in dtXBRLXML.Rows)
                {
                    string Id = dr["ContextRef"].ToString();
                    DataRow[] drContext = dtXBRLTupleContext.Select("ContextName='" + Id + "'");
                    if (drContext.Length > 0)
                    {
                        if (dr["TagName"].ToString().EndsWith("P"))
                        {
                            strPreviousRecord = strPreviousRecord + " " + dr["TagName"].ToString();
                            dr["finYear"] = (Convert.ToInt64(drContext[0]["FinYear"].ToString().Substring(5, 4)) + 1).ToString();
                        }
                        else
                        {
                            dr["finyear"] = drContext[0]["FinYear"].ToString().Substring(0, 4);
                        }
                    }

                }
                dtXBRLXML.AcceptChanges();
                // Pass 3 replaces the axis columns parsed from contextRef with the first three
                // axis/member pairs of the context: AxisName gets AxisName1, Axisname1 gets
                // Member1, and so on up to Axisname5 with Member3. Pairs 4 and 5 are not carried
                // over.
                foreach (DataRow dr in dtXBRLXML.Rows)
                {
                    string Id = dr["ContextRef"].ToString();
                    DataRow[] drContext = dtXBRLTupleContext.Select("ContextName='" + Id + "'");
                    if (drContext.Length > 0)
                    {
                        dr["AxisName"] = drContext[0]["AxisName1"].ToString();
                        dr["AxisName1"] = drContext[0]["Member1"].ToString();
                        dr["AxisName2"] = drContext[0]["AxisName2"].ToString();
                        dr["AxisName3"] = drContext[0]["Member2"].ToString();

                        dr["AxisName4"] = drContext[0]["AxisName3"].ToString();
                        dr["AxisName5"] = drContext[0]["Member3"].ToString();

                    }
                }
                dtXBRLXML.AcceptChanges();

                // Pass 4 repeats the year-span mapping of pass 1 for P rows, because pass 2
                // overwrote finYear on those rows.
                foreach (DataRow dr in dtXBRLXML.Rows)
                {
                    string Id = dr["ContextRef"].ToString();
                    DataRow[] drContext = dtXBRLTupleContext.Select("ContextName='" + Id + "'");
                    if (drContext.Length > 0)
                    {
                        if (drContext[0]["finyear"].ToString().Substring(0, 4) == (Convert.ToInt64(Session["finyear"].ToString().Substring(0, 4)) - 2).ToString())
                        {
                            if (dr["TagName"].ToString().EndsWith("P"))
                            {
                                string sContextRef = dr["ContextRef"].ToString();
                                DataRow[] drContext1 = dtXBRLTupleContext.Select("ContextName='" + sContextRef + "'");
                                if (drContext1.Length > 0)
                                {
                                    if (drContext1[0]["finyear"].ToString() == "2009-2010")
                                    {
                                        dr["finyear"] = "2010";
                                    }
                                    if (drContext1[0]["finyear"].ToString() == "2010-2011")
                                    {
                                        dr["finyear"] = "2011";
                                    }
                                    if (drContext1[0]["finyear"].ToString() == "2011-2012" || drContext1[0]["finyear"].ToString() == "20112012")
                                    {
                                        dr["finyear"] = "2012";
                                    }
                                    if (drContext1[0]["finyear"].ToString() == "2012-2013"|| drContext1[0]["finyear"].ToString() == "20122013")
                                    {
                                        dr["finyear"] = "2013";
                                    }
                                }
                            }
                        }
                    }
                }
                dtXBRLXML.AcceptChanges();
                #endregion

                // Clone copies the columns but no rows; dtPrevious collects extra prior-year rows.
                DataTable dtPrevious = new DataTable();
                dtPrevious = dtXBRLXML.Clone();

                if (dtXBRLXML.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtXBRLXML.Rows)
                    {
                        string sTagName = dr["TagName"].ToString();
                        // For each P row whose finYear is 2012 or 2011, every row of the base tag
                        // (without P) with finYear 2010 and a contextRef longer than eight
                        // characters is copied as a P row, with finYear 2011 or 2012 respectively.
                        if (sTagName.Substring(sTagName.Length - 1, 1) == "P")
                        {
                            if (dr["finYear"].ToString() == "2012")
                            {
                                string sValue = "";
                                DataRow[] drPrevious = dtXBRLXML.Select("TagName='" + sTagName.Substring(0, sTagName.Length - 1) + "' and finYear='2010' and Len(ContextRef)>8");
                                if (drPrevious.Length > 0)
                                {
                                    foreach (DataRow drOld in drPrevious)
                                    {
                                        DataRow drNew = dtPrevious.NewRow();
                                        sValue = drOld["Value"].ToString();
                                        drNew["uCompId"] = uCompID;
                                        drNew["nClientId"] = nClientId;
                                        drNew["finYear"] = "2011";
                                        drNew["TagId"] = drOld["TagId"].ToString();
                                        drNew["TagName"] = drOld["TagName"].ToString() + "P";
                                        drNew["Value"] = sValue;
                                        drNew["ReportType"] = drOld["ReportType"].ToString();
                                        drNew["ContextRef"] = drOld["ContextRef"].ToString();
                                        drNew["Axisname"] = drOld["Axisname"].ToString();
                                        drNew["Axisname1"] = drOld["Axisname1"].ToString();
                                        drNew["Axisname2"] = drOld["Axisname2"].ToString();
                                        drNew["Axisname3"] = drOld["Axisname3"].ToString();
                                        drNew["Axisname4"] = drOld["Axisname4"].ToString();
                                        drNew["Axisname5"] = drOld["Axisname5"].ToString();
                                        dtPrevious.Rows.Add(drNew);
                                    }
                                }
                            }
                            if (dr["finYear"].ToString() == "2011")
                            {
                                string sValue = "";
                                DataRow[] drPrevious = dtXBRLXML.Select("TagName='" + sTagName.Substring(0, sTagName.Length - 1) + "' and finYear='2010' and Len(ContextRef)>8");
                                if (drPrevious.Length > 0)
                                {
                                    foreach (DataRow drOld in drPrevious)
                                    {
                                        DataRow drNew = dtPrevious.NewRow();
                                        sValue = drOld["Value"].ToString();
                                        drNew["uCompId"] = uCompID;
                                        drNew["nClientId"] = nClientId;
                                        drNew["finYear"] = "2012";
                                        drNew["TagId"] = drOld["TagId"].ToString();
                                        drNew["TagName"] = drOld["TagName"].ToString() + "P";
                                        drNew["Value"] = sValue;
                                        drNew["ReportType"] = drOld["ReportType"].ToString();
                                        drNew["ContextRef"] = drOld["ContextRef"].ToString();
                                        drNew["Axisname"] = drOld["Axisname"].ToString();
                                        drNew["Axisname1"] = drOld["Axisname1"].ToString();
                                        drNew["Axisname2"] = drOld["Axisname2"].ToString();
                                        drNew["Axisname3"] = drOld["Axisname3"].ToString();
                                        drNew["Axisname4"] = drOld["Axisname4"].ToString();
                                        drNew["Axisname5"] = drOld["Axisname5"].ToString();
                                        dtPrevious.Rows.Add(drNew);
                                    }
                                }
                            }
                        }
                    }
                    // Merge appends the copies, since the table has no primary key against which
                    // rows could be matched.
                    dtXBRLXML.Merge(dtPrevious);
                }

                // General information is saved for the session year and for strXBRLLastFinalYear;
                // the two branches differ only in how the session year is written. nIsConsolidate
                // is saved as 0 regardless of the selected report type, and when both files are
                // imported this runs once for each file.
                if (Session["FinYear"].ToString() == "20122013")
                {
                    objGI.uCompID = uCompID;
                    objGI.nClientId = nClientId;
                    objGI.sFinYear = "20122013";
                    objGI.nIsConsolidate = 0;
                    objGI.uInsertBy = uInsertId;
                    obj400100.SaveGeneralInformation(objGI);

                    objGIPrevFinYear.uCompID = uCompID;
                    objGIPrevFinYear.nClientId = nClientId;
                    objGIPrevFinYear.sFinYear = strXBRLLastFinalYear;
                    objGIPrevFinYear.nIsConsolidate = 0;
                    objGIPrevFinYear.uInsertBy = uInsertId;
                    obj400100.SaveGeneralInformation(objGIPrevFinYear);
                }
                else
                {
                    objGI.uCompID = uCompID;
                    objGI.nClientId = nClientId;
                    objGI.sFinYear = Session["finyear"].ToString();
                    objGI.nIsConsolidate = 0;
                    objGI.uInsertBy = uInsertId;
                    obj400100.SaveGeneralInformation(objGI);

                    objGIPrevFinYear.uCompID = uCompID;
                    objGIPrevFinYear.nClientId = nClientId;
                    objGIPrevFinYear.sFinYear = strXBRLLastFinalYear;
                    objGIPrevFinYear.nIsConsolidate = 0;
                    objGIPrevFinYear.uInsertBy = uInsertId;
                    obj400100.SaveGeneralInformation(objGIPrevFinYear);
                }

                // Only PL imports save the 400101 record; its returned id becomes nPid of the
                // footnotes.
                if (FileType == "PL")
                {
                    int cmgrowid = 0;


                    objGI400101.uCompID = uCompID;
                    objGI400101.nClientId = nClientId;
                    if (Session["FinYear"].ToString() == "20122013")
                    {
                        objGI400101.sFinYear = "20122013";
                    }
                    else
                    {
                        objGI400101.sFinYear = Session["finyear"].ToString();
                    }
                    objGI400101.nIsConsolidate = nIsConsolidated;
                    objGI400101.uInsertBy = uInsertId;
                    cmgrowid = obj400100.SaveGeneralInformation400101New(objGI400101);

                    if (dtFootnote.Rows.Count > 0)
                    {
                        // Existing form 400101 footnotes for this company, client, session year
                        // and consolidation flag are deleted before the new ones are inserted, so
                        // importing again replaces them instead of adding to them.
                        string SqlQueryD = "DELETE FROM dbo.[tblSYFootNote]" +
                                                                          " WHERE uCompId = " + "'" + uCompID + "'" +
                                                                            " AND nClientId = " + "'" +
                                                                            nClientId + "'" +
                                                                            " AND sFinYear = " + "'" +
                                                                           Session["finyear"].ToString() + "'" +
                                                                           " AND nIsConsolidate = " + "'" +
                                                                           nIsConsolidated + "'" +
                                                                           " AND FormId = '400101'";
                        objMain.ExecuteNonQuery(SqlQueryD);


                        foreach (DataRow dr in dtFootnote.Rows)
                        {

                            int ftids = 0;

                            // TagID is chosen from the fact's tag name: the two turnover tags get
                            // their own numbers, and every other footnote, which can only be the
                            // quantity tag, gets 3477.
                            if (dr["FootnoteName"].ToString().ToLower().Trim() == "turnoverofproductorservicecategory")
                                ftids =3472;
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "turnoverofhighestcontributingproductorservice")
                                 ftids =3476;  
                            else
                                ftids =3477;


                            // A row whose footnote never arrived has a null FootnoteValue, which
                            // ToString turns into an empty TagValue.
                            string QFT = "INSERT INTO dbo.[tblSYFootNote]" +
                                                                     " (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue)" +
                                                                     " VALUES " +
                                                                     " ('" + cmgrowid +
                                                                     "','" + uCompID +
                                                                     "','" + nClientId +
                                                                     "','" + Session["finyear"].ToString() +
                                                                     "','" + nIsConsolidated +
                                                                     "','" + uInsertId +
                                                                     "','" + 400101 +
                                                                     "','" + ftids +
                                                                     "','" + dr["FootnoteValue"].ToString().Trim() +
                                                                     "')";
                            objMain.ExecuteNonQuery(QFT);
                           
                        }
                    }
                }

                //A.Delete Present Record
                hstParameters = new Hashtable();
                // DeleteRecord receives the company, the client and this file's ReportType before
                // the new rows are loaded.
                hstParameters.Clear();
                hstParameters.Add("Action", "DeleteRecord");
                hstParameters.Add("uCompID", uCompID);
                hstParameters.Add("nClientId", nClientId);
                hstParameters.Add("ReportType", FileType);

                objMain.ExecuteNonQuery("spSYXBRLImportNew1314", CommandType.StoredProcedure, hstParameters);

                //B.Insert XBRL Record
                bool isFileInseted = objMain.XMLImportBulkData(dtXBRLXML, "tblSYImportXML");
                // Fact rows and context rows are bulk-loaded separately; only the result of the
                // fact load decides whether the rest runs.
                objMain.BulkEnterData(dtXBRLTupleContext, "tblXBRLContextImport");


                //// C.Set Proper Record
                if (isFileInseted == true)
                {
                    DataSet dsNullcheck = new DataSet();
                    DataSet dsFinal = new DataSet();
                    hstParameters.Clear();
                    // SetRecord's first row must report QueryStates as true. Otherwise the tuple
                    // and footnote SQL in strquery is not run and the method returns 'Data Not
                    // Import !!'; director and auditor master records saved during parsing stay in
                    // either case.
                    hstParameters.Add("Action", "SetRecord");
                    hstParameters.Add("uCompID", uCompID);
                    hstParameters.Add("nClientId", nClientId);
                    if (Session["finyear"].ToString() == "20122013")
                    {
                        hstParameters.Add("sFinyear", "20122013");
                    }
                    else
                    {
                        hstParameters.Add("sFinyear", Session["finyear"].ToString());
                    }
                    
                    hstParameters.Add("IsConsolidated", nIsConsolidated);
                    hstParameters.Add("ReportType", FileType);
                    dsNullcheck = objMain.GetDataSet("spSYXBRLImportNew1314", CommandType.StoredProcedure, hstParameters);

                    if (dsNullcheck.Tables.Count > 0 && dsNullcheck.Tables[0].Rows.Count > 0)
                    {

                        if (dsNullcheck.Tables[0].Rows[0]["QueryStates"].ToString().ToLower() == "true")
                        {
                            hstParameters.Clear();
                            hstParameters.Add("Query", strquery.ToString());
                            // strquery runs here, after the bulk load, so its footnote UPDATEs can
                            // find the new rows by TagId.
                            objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hstParameters);

                            hstParameters.Clear();
                            hstParameters.Add("Action", "ImportDataNew");
                            hstParameters.Add("uCompID", uCompID);
                            hstParameters.Add("nClientId", nClientId);
                            if (Session["finyear"].ToString() == "20122013")
                            {
                                hstParameters.Add("sFinyear", "20122013");
                            }
                            else
                            {
                                hstParameters.Add("sFinyear", Session["finyear"].ToString());
                            }
                            hstParameters.Add("IsConsolidated", nIsConsolidated);
                            hstParameters.Add("ReportType", FileType);
                            hstParameters.Add("uInsertBy", uInsertId);
                            // ImportDataNew gets the same keys plus the user, and any returned
                            // table counts as success.
                            dsFinal = objMain.GetDataSet("spSYXBRLImportNew1314", CommandType.StoredProcedure, hstParameters);

                            // If ImportDataNew returns no tables, control falls out of these
                            // blocks to the generic success message at the end of the method.
                            if (dsFinal.Tables.Count > 0)
                            {
                                string serrormsg = "";
                                if (FileType == "PL")
                                {
                                    serrormsg = "XBRL of 'Profit & Loss' Imported Successfully !! ";
                                }
                                else
                                {
                                    serrormsg = "XBRL of 'Balance Sheet' Imported Successfully !! ";
                                }
                                 return serrormsg;
                            }
                        }
                        else
                        {
                            return "Data Not Import !! ";
                        }
                    }
                    else
                    {
                        return "Data Not Import !! ";
                    }
                }
                else
                {
                    return "Data Not Import !! ";
                }
            }
            else
            {
                return " Data Not Import !";
            }

            #endregion
            #endregion
        }
        else
        {
            return " Financial Year does not match !";
        }
        // Reached only when ImportDataNew returned a DataSet without tables; the message still
        // reports success.
        if (FileType.ToLower() == "pl")
        {
            return "Profit and Loss Statement XBRL Data Import successfully <br/>";
        }
        else
        {
            return "Balance sheet XBRL Data Import successfully <br/>";
        }
    }

    /// <summary>
    /// Maps an XBRL element name to its table column and scales its value, using the
    /// GetTupleStructure rows in ds.Tables[0]: a row whose Name equals the tag supplies FieldName
    /// and DataType. Monetary values are divided by the rounding level unless the field is one of
    /// seven debenture or share fields; pure values are multiplied by 100; other types keep their
    /// text. A tag with no row is returned unchanged.
    /// </summary>
    private void GetTagDetail(string sTagName, string sTagValue, string sLevelOfRounding, out string sTableFieldName, out string sTableFieldValue)
    {
        string sFieldName = sTagName;
        string sFieldValue = sTagValue;
        string sDataType = "";

        // The tag name is quoted into the filter, and the first matching row is used.
        DataRow[] drrows = ds.Tables[0].Select("Name = " + "'" + sTagName + "'");
        if (drrows.Length > 0)
        {
            sFieldName = drrows[0]["FieldName"].ToString();
            sDataType = drrows[0]["DataType"].ToString();
            if (sDataType.ToLower() == "monetary")
            {

                if (sFieldName.ToLower() == "numberofdebentures" || sFieldName.ToLower() == "nominalvalueperdebenture" || sFieldName.ToLower() == "valueofauthorisedshares" || sFieldName.ToLower() == "valueofissuedshares" || sFieldName.ToLower() == "valueofsubscribedshares" || sFieldName.ToLower() == "valueofpaidupshares" || sFieldName.ToLower() == "valueofdebenture")
                {
                    sFieldValue = sTagValue;
                }
                else
                {

                    // Example: with 'lakhs', 2500000 becomes 25. An empty or unlisted level leaves
                    // the value as written, and non-numeric text makes Convert.ToDecimal throw.
                    switch (sLevelOfRounding.ToLower())
                    {

                        case "thousands":
                            sFieldValue = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000);
                            break;
                        case "lakhs":
                            sFieldValue = Convert.ToString(Convert.ToDecimal(sTagValue) / 100000);
                            break;

                        case "millions":
                            sFieldValue = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000000);
                            break;
                        case "crores":
                            sFieldValue = Convert.ToString(Convert.ToDecimal(sTagValue) / 10000000);
                            break;
                        case "billions":
                            sFieldValue = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000000000);
                            break;
                        default:
                            sFieldValue = sTagValue;
                            break;
                    }
                }
            }
            else if (sDataType.ToLower() == "pure".ToLower())
            {
                // Example: 0.25 is stored as 25.
                sFieldValue = Convert.ToString(Convert.ToDecimal(sTagValue) * 100);
            }
        }
        sTableFieldName = sFieldName;
        sTableFieldValue = sFieldValue;
    }


    #region setValue
    /// <summary>
    /// Copies one mapped director field onto DM and returns it; an unknown name leaves DM
    /// unchanged.
    /// </summary>
    private BLayer.ClsCpDirectorMaster SetDirectorMasterValue(ClsCpDirectorMaster DM, string tagName, string tagValue)
    {
        switch (tagName.ToLower())
        {
            case "nameofdirector":
                // The full name is split by objMain.GetName, and elements 0, 1 and 2 of its result
                // fill the first, middle and last name. A later separate first, middle or last
                // name fact overwrites the matching part.
                string[] sDirector = objMain.GetName(tagValue);
                DM.DirectorFN = sDirector[0];
                DM.DirectorMN = sDirector[1];
                DM.DirectorLN = sDirector[2];
                break;
            case "firstnameofdirector":
                DM.DirectorFN = tagValue;
                break;
            case "middlenameofdirector":
                DM.DirectorMN = tagValue;
                break;
            case "lastnameofdirector":
                DM.DirectorLN = tagValue;
                break;
            case "directoridentificationnumberofdirector":
                DM.DIN = tagValue;
                break;
            case "dateofbirthofdirector":
                // Convert.ToDateTime throws on text it cannot parse.
                DM.DOB = Convert.ToDateTime(tagValue);
                break;
            case "designationofdirector":
                DM.Designation = tagValue;
                break;
            case "qualificationofdirector":
                DM.Qualification = tagValue;
                break;
        }
        return DM;
    }

    /// <summary>
    /// Copies one mapped auditor field onto AM and returns it; an unknown name leaves AM unchanged.
    /// </summary>
    private ClsCpAuditorMaster SetAuditorMasterValue(ClsCpAuditorMaster AM, string tagName, string tagValue)
    {
        switch (tagName.ToLower())
        {
            case "nameofauditorsigningreport":
                AM.AuditorName = tagValue;
                break;
            case "membershipnumberofauditor":
                AM.MembershipNo = tagValue;
                break;
            case "nameofauditfirm":
                AM.NameOfAuditFirm = tagValue;
                break;
            case "addressofauditors":
                AM.AddressAuditor = tagValue;
                break;
            case "permanentaccountnumberofauditororauditorsfirm":
                AM.PAN = tagValue;
                break;

        }
        return AM;
    }

    /// <summary>
    /// Looks up the director by DIN, client and session year, inserts or updates the record through
    /// BLLDirectorMaster, and returns objTbl.nId, which the tuple row stores as nMasterId. Null
    /// fields on CpDM leave stored values as they are, so a tuple without a designation does not
    /// erase one saved earlier.
    /// </summary>
    private int DirectorMasterInsertAndGetInsertID(ClsCpDirectorMaster CpDM)
    {
        BLLDirectorMaster objBLL = new BLLDirectorMaster();
        DbLayer.tblDirectorMaster objTbl = objBLL.DirectorMasterRecordId(CpDM.DIN.ToString(), nClientId, Session["FinYear"].ToString());


        if (objTbl == null)
        {


            objTbl = new tblDirectorMaster();
            objTbl.nUserId = CpDM.nUserId;
            objTbl.nClientId = CpDM.nClientId;
            objTbl.uCompID = CpDM.uCompId;
            objTbl.DIN = CpDM.DIN.ToString();
            if (CpDM.DirectorFN != null)
            {
                objTbl.DirectorFirstName = CpDM.DirectorFN;
            }
            if (CpDM.DirectorLN != null)
            {
                objTbl.DirectorLastName = CpDM.DirectorLN;
            }
            if (CpDM.DirectorMN != null)
            {
                objTbl.DirectorMiddleName = CpDM.DirectorMN;
            }
            // DOB is copied only when it differs from the default DateTime, which prints as
            // 01/01/0001 and means no date-of-birth fact was read.
            if (CpDM.DOB.ToString("dd/MM/yyyy") != "01/01/0001") { objTbl.DOB = Convert.ToDateTime(CpDM.DOB); }
            if (CpDM.Designation != null)
            {
                objTbl.Designation = CpDM.Designation;
            }
            if (CpDM.Qualification != null)
            {
                objTbl.Qualification = CpDM.Qualification;
            }
            if (Session["FinYear"].ToString() == "20122013")
            {
                objTbl.sFinYear = "20122013";
            }
            else
            {
                objTbl.sFinYear = Session["FinYear"].ToString();
            }
            objBLL.Save(objTbl, "Insert");
        }
        else
        {
            // The update branch keeps the record's sFinYear, which already matches the lookup.
            objTbl.nUserId = CpDM.nUserId;
            objTbl.nClientId = CpDM.nClientId;
            objTbl.uCompID = CpDM.uCompId;
            objTbl.DIN = CpDM.DIN.ToString();

            if (CpDM.DirectorFN != null)
            {
                objTbl.DirectorFirstName = CpDM.DirectorFN;
            }
            if (CpDM.DirectorLN != null)
            {
                objTbl.DirectorLastName = CpDM.DirectorLN;
            }
            if (CpDM.DirectorMN != null)
            {
                objTbl.DirectorMiddleName = CpDM.DirectorMN;
            }
            if (CpDM.DOB.ToString("dd/MM/yyyy") != "01/01/0001") { objTbl.DOB = Convert.ToDateTime(CpDM.DOB); }

            if (CpDM.Designation != null)
            {
                objTbl.Designation = CpDM.Designation;
            }
            if (CpDM.Qualification != null)
            {
                objTbl.Qualification = CpDM.Qualification;
            }

            objBLL.Save(objTbl, "Update");
        }
        return objTbl.nId;
    }

    /// <summary>
    /// Looks up the auditor by membership number alone and inserts or updates the record through
    /// BLLAuditorMaster. As for directors, null fields keep their stored values, and objTbl.nId is
    /// returned for nMasterId.
    /// </summary>
    private int AuditorsMasterInsertAndGetInsertID(ClsCpAuditorMaster AM)
    {
        BLLAuditorMaster objBLL = new BLLAuditorMaster();
        DbLayer.tblAuditorMaster objTbl = objBLL.AuditorMasterRecordId(AM.MembershipNo);

        if (objTbl == null)
        {
            objTbl = new tblAuditorMaster();
            objTbl.nUserId = AM.nUserId;
            objTbl.uCompId = AM.uCompId;
            objTbl.MembershipNo = AM.MembershipNo;
            if (AM.PAN != null)
            {
                objTbl.PAN = AM.PAN;
            }
            if (AM.AddressAuditor != null)
            {
                objTbl.AddressAuditor = AM.AddressAuditor;
            }
            if (AM.AuditorName != null)
            {
                objTbl.AuditorName = AM.AuditorName;
            }
            if (AM.NameOfAuditFirm != null)
            {
                objTbl.NameOfAuditFirm = AM.NameOfAuditFirm;
            }
            objBLL.Save(objTbl, "Insert");
        }
        else
        {
            objTbl.nUserId = AM.nUserId;
            objTbl.uCompId = AM.uCompId;
            objTbl.MembershipNo = AM.MembershipNo;
            if (AM.PAN != null)
            {
                objTbl.PAN = AM.PAN;
            }
            if (AM.AddressAuditor != null)
            {
                objTbl.AddressAuditor = AM.AddressAuditor;
            }
            if (AM.AuditorName != null)
            {
                objTbl.AuditorName = AM.AuditorName;
            }
            if (AM.NameOfAuditFirm != null)
            {
                objTbl.NameOfAuditFirm = AM.NameOfAuditFirm;
            }
            objBLL.Save(objTbl, "Update");
        }
        return objTbl.nId;
    }
    #endregion
    #endregion
    /// <summary>
    /// Reloads the page with a plain GET of the same URL, so IsPostBack is false, the dropdowns are
    /// refilled from Session and any chosen files are dropped. Session import paths are not cleared
    /// here.
    /// </summary>
    protected void btnReset_Click1(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
