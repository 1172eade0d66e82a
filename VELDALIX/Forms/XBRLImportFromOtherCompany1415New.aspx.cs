/*
 * Imports up to two XBRL instance files, a Profit and Loss file and a financial statements file,
 * into the database for the chosen client and report type. btnImport_Click saves each uploaded
 * .xml file under ../attachments and checks its CIN, content of report and nature of report with
 * checkValidation, which also returns the level of rounding. On success it puts the file paths and
 * rounding levels in session and shows a confirmation popup. btnOK_Click then clears the staging
 * rows and calls ImportTransactionData once per file. That method parses contexts, tuples, single
 * facts and footnote links into in-memory tables and SQL text, saves general information and
 * footnotes, bulk-loads the staged facts, and runs the stored procedure steps, helped by
 * GetTagDetail, GetTableName and the director and auditor master helpers.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using BLayer;
using DbLayer;

public partial class Forms_XBRLImportFromOtherCompany1415New : System.Web.UI.Page
{
    /// <summary>
    /// Holds the tuple structure that the GetTupleStructure action returns in
    /// ImportTransactionData. GetTagDetail reads its first table to map tag names to column names
    /// and data types, so it must be loaded before any tag value is converted. A new page instance
    /// on a later request starts with it null again.
    /// </summary>
    DataSet ds;
    /// <summary>
    /// Database helper shared by the methods of one request. Each handler creates a fresh instance
    /// before using it. GetTableName and SetDirectorMasterValue use the instance that
    /// ImportTransactionData creates, so they only work when called from inside that method.
    /// </summary>
    clsDBOperation objMain = null;
    /// <summary>
    /// Shared parameter table for stored procedure calls. GetTableName replaces it with a new
    /// Hashtable on every call, which is why ImportTransactionData creates a new one again before
    /// its later stored procedure calls.
    /// </summary>
    Hashtable hstParameters = null;
    /// <summary>
    /// Rounding levels that checkValidation reads for each file. Page fields do not survive between
    /// requests, so btnImport_Click copies them into session, and btnOK_Click reads them back from
    /// there rather than from these fields.
    /// </summary>
    private string sLeaveOfRoundingPL;
    private string sLeaveOfRoundingBS;
    /// <summary>
    /// Business object whose SaveGeneralInformation and SaveGeneralInformation400101New methods
    /// write the records built during an import.
    /// </summary>
    clsnew400100 obj400100 = new clsnew400100();  
     
    /// <summary>
    /// Selected client and logged-in user id. They are reloaded on every request from session or
    /// the client dropdown, because each postback works on a new page instance.
    /// </summary>
    int nClientId, uInsertId;
    /// <summary>
    /// Report type value from ddlReportType, parsed with Convert.ToInt16. It is sent with the
    /// deletes, inserts and stored procedure calls, so records of one report type stay apart from
    /// records of another.
    /// </summary>
    int nIsConsolidated;
	/// <summary>
	/// Company key. btnImport_Click and ImportTransactionData reassign it from Session["CompID"]
	/// before it is written to any row or query.
	/// </summary>
	private System.Guid uCompID = new System.Guid();
    /// <summary>
    /// Messages collected during one request and shown in lblerror. It is HTML text, with parts
    /// joined by &lt;br/&gt; tags.
    /// </summary>
    string sErrorMsg = "";
    /// <summary>
    /// Id and name of the fact whose row was last added to a footnote table. Every case that sets
    /// them clears both right after adding its row, so footnotetagid is empty again when the
    /// footnote link code tests it.
    /// </summary>
    private String footnotetagname; string footnotetagid = "";
    private string Newtagid;

    DbLayer.DataClasses1DataContext DCDC = new DbLayer.DataClasses1DataContext();
    clsGeneralInfo genInfo = new clsGeneralInfo();
    /// <summary>
    /// Runs on every request. It checks the session, reloads the client and user ids, and on the
    /// first load fills the two dropdowns that the import handlers read later.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Hides the message label by default; only the handlers that set its text make it visible
        // again.
        lblerror.Visible = false;
        // Without a company key the page registers a script that opens the start page in the
        // parent window and stops, so nothing below runs with a missing session.
        if (Session["CompID"] == null)
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }

        // Client and year must first be chosen on their own pages. The redirects below send the
        // user there, and the return ends the handler if the redirect does not.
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

        // Convert.ToInt32 throws on text that is not a number, so these lines expect the selection
        // pages to have stored plain integers in session.
        nClientId = Convert.ToInt32(Session["ClientId"].ToString());
        uInsertId = Convert.ToInt32(Session["UserID"].ToString());


        // The dropdowns are filled only on the first load. On postbacks view state keeps their
        // items and the user's selection, which the import handlers then read.
        if (!IsPostBack)
        {
            // Only resets the fields for this request; the rounding levels that matter travel
            // through session.
            sLeaveOfRoundingPL = ""; sLeaveOfRoundingBS = "";

            objMain = new clsDBOperation();
            hstParameters = new Hashtable();
            hstParameters.Clear();
            hstParameters.Add("uCompID", Session["CompID"].ToString());
            // The client list comes from spGETCLIENT for the session's company key. It shows
            // sCompanyName and uses nClientId as the item value.
            objMain.FillDropDownList(ddlClientList, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
            // Preselects the client stored in session. If that id is not in the list, FindByValue
            // returns null, IndexOf returns -1 and no item is selected.
            ddlClientList.SelectedIndex = ddlClientList.Items.IndexOf(ddlClientList.Items.FindByValue(Session["ClientId"].ToString()));

            clsGeneralInfo genInfo = new clsGeneralInfo();
            // A fresh clsGeneralInfo fills the report type list; the local variable hides the
            // field of the same name.
            genInfo.FillReportTypeDDL(ddlReportType);
            // Preselects the report type stored in session, in the same way as the client list.
            ddlReportType.SelectedIndex = ddlReportType.Items.IndexOf(ddlReportType.Items.FindByValue(Session["IsConsolidated"].ToString()));
        }
    }

    /// <summary>
    /// Checks one saved XBRL file against the expected content of report, nature of report and CIN,
    /// and returns through the out parameter the level of rounding the file declares. Only the
    /// direct children of a root element named xbrli:xbrl are examined, and comparisons ignore case
    /// and surrounding spaces. Each mismatch appends a message prefixed with scontentofreport, so
    /// an empty return means the file passed. Any exception appends a 'Wrong XML File' message to
    /// the ones already gathered.
    /// </summary>
    string checkValidation(string sFileName, string scontentofreport, string NatureOfReport, string sCINNumber, out string sLeaveOfRounding)
    {
        string sErrorMsg = "";
        sLeaveOfRounding = "";

        try
        {
            int nCount = 0;
            XmlDocument rootxml = new XmlDocument();
            // With no resolver set, external resources referenced by the file, such as DTDs, are
            // not fetched while it loads.
            rootxml.XmlResolver = null;
            // sFileName is a virtual path such as ../attachments/xmlImport....xml. Server.MapPath
            // turns it into the disk location where btnImport_Click saved the upload.
            rootxml.Load(Server.MapPath(sFileName));
            XmlReader reader = new XmlNodeReader(rootxml);

            XmlNodeList rootList = rootxml.ChildNodes;
            foreach (XmlNode rootNode in rootList)
            {
                // Compares the qualified name, so the root must use the xbrli prefix. A root with
                // any other prefix leaves nCount at 0 and produces the 'start Tag' error.
                if (rootNode.Name.ToLower() == "xbrli:xbrl".ToLower())
                {
                    XmlNodeList subChildNodes = rootNode.ChildNodes;
                    foreach (XmlNode subChildNode in subChildNodes)
                    {
                        // The caller passes sCINNumber already lowercased, and the element text is
                        // trimmed and lowercased, so 'ABC' in the client record matches ' abc ' in
                        // the file.
                        if (subChildNode.Name.ToLower().Trim() == "in-ca:CorporateIdentityNumber".ToLower().Trim())
                        {
                            nCount = nCount + 1;
                            // An element with no child nodes has no text to compare, and the code
                            // reports it as a wrong file rather than a mismatch.
                            if (subChildNode.ChildNodes.Count > 0)
                            {
                                if (sCINNumber.ToLower().Trim() != subChildNode.FirstChild.Value.Trim().ToLower())
                                    sErrorMsg = sErrorMsg + scontentofreport + ": CIN Number Not Match ! <br/>";
                            }
                            else
                                sErrorMsg = sErrorMsg + scontentofreport + ": Wrong XBRL File ! CIN Number Not  <br/>";
                        }
                        else if (subChildNode.Name.ToLower().Trim() == "in-ca:ContentOfReport".ToLower().Trim())
                        {
                            nCount = nCount + 1;
                            if (subChildNode.ChildNodes.Count > 0)
                            {

                                // Only the element text is trimmed here. scontentofreport is a
                                // fixed string from btnImport_Click and must match the file text
                                // exactly apart from case.
                                if (scontentofreport.ToLower() != subChildNode.FirstChild.Value.Trim().ToLower())
                                {
                                    sErrorMsg = sErrorMsg + scontentofreport + ": XBRL Not Match!<br/>";
                                }
                            }
                            else
                                sErrorMsg = sErrorMsg + scontentofreport + ": Wrong XBRL File ! Content of Report Not <br/>";
                        }
                        else if (subChildNode.Name.ToLower().Trim() == "in-ca:NatureOfReportStandaloneConsolidated".ToLower().Trim())
                        {
                            nCount = nCount + 1;
                            if (subChildNode.ChildNodes.Count > 0)
                            {
                                // NatureOfReport is the display text of the report type dropdown,
                                // so the dropdown labels must equal the nature-of-report values
                                // used in the files, ignoring case.
                                if (NatureOfReport.ToLower().Trim() != subChildNode.FirstChild.Value.Trim().ToLower().Trim())
                                {
                                    sErrorMsg = sErrorMsg + scontentofreport + ": Nature Of Report Not Match!<br/>";
                                }
                            }
                            else
                                sErrorMsg = sErrorMsg + scontentofreport + ": Wrong XBRL File ! Nature of Report Not <br/>";
                        }
                        else if (subChildNode.Name.ToLower().Trim() == "in-ca:LevelOfRoundingUsedInFinancialStatements".ToLower().Trim())
                        {
                            nCount = nCount + 1;
                            // Stored lowercased, so 'Lakhs' becomes 'lakhs', which is the form
                            // GetTagDetail's switch expects. An element with no text child throws
                            // here and the catch reports a wrong file.
                            sLeaveOfRounding = subChildNode.FirstChild.Value.ToLower();
                        }

                        // Once all four elements are seen, the remaining children are skipped. A
                        // duplicate element also raises nCount, so repeats can end the scan before
                        // a missing element is noticed.
                        if (nCount == 4)
                            break;
                    }
                }
            }
            // nCount stays 0 when the root is not xbrli:xbrl or none of the four elements occur. A
            // file that has only some of them gets no message for the missing ones.
            if (nCount == 0)
                sErrorMsg = sErrorMsg + scontentofreport + ": Wrong XML File ! XBRL start Tag Not match <br/>";
            return sErrorMsg;
        }
        catch
        {
            // Reached on any exception, including a file that is not well-formed XML. The messages
            // gathered before the failure are kept in front of this one.
            sErrorMsg = sErrorMsg + scontentofreport + ": Wrong XML File ! <br/>";
            return sErrorMsg;
        }
    }
    
    //calling when Import Button Click
    protected void btnImport_Click(object sender, EventArgs e)
    {

        // The rounding fields and the four session keys are cleared first. That way a failed or
        // partial validation cannot leave paths or rounding levels from an earlier attempt for
        // btnOK_Click to import.
        sLeaveOfRoundingPL = ""; sLeaveOfRoundingBS = "";
        Session.Remove("XbrlImport1415PL"); Session.Remove("XbrlImport1415BS"); Session.Remove("XbrlImport1415PLRounding"); Session.Remove("XbrlImport1415BSRounding");

        // Same session checks as Page_Load, repeated because the session can expire between
        // loading the page and clicking the button.
        if (Session["CompID"] == null)
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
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


        // The client and report type come from the dropdowns rather than from session, so the
        // import targets whatever the user selected on this page.
        uInsertId = Convert.ToInt32(Session["UserID"].ToString());
        uCompID = new Guid(Session["CompID"].ToString());
        nClientId = Convert.ToInt32(ddlClientList.SelectedItem.Value);
        nIsConsolidated = Convert.ToInt16(ddlReportType.SelectedItem.Value);
        ds = new DataSet();

        String FilePath = "";
        String FilePath1 = "";
        String MyfileName = "";
        String sMessage = "";
        // Both flags start true, so a file slot left empty counts as passed. Only a failed check
        // sets a flag to false.
        bool bvalidation1 = true;
        bool bvalidation2 = true;
        sErrorMsg = "";
        // objMain is created here for this request; checkValidation does not need it, but later
        // code in the same request may.
        clsFrmClientMaster objClient = new clsFrmClientMaster();
        objMain = new clsDBOperation();

        // The client record supplies the CIN the files are checked against. When it is null,
        // nothing is validated, no message is shown and the popup stays closed.
        BLayer.clsCPfrmClientMaster cClient = objClient.GetClientListByClientId(new Guid(Session["CompID"].ToString()), Convert.ToInt32(ddlClientList.SelectedItem.Value));
        if (cClient != null)
        {

            //Profit and Loss XBRL Validation
            if (fuProfitandLoss.FileName.Length != 0 && System.IO.Path.GetExtension(fuProfitandLoss.PostedFile.FileName).ToLower().Equals(".xml", StringComparison.OrdinalIgnoreCase))
            {
                // A file is handled only when one was chosen and its extension is .xml in any
                // case; other files are ignored and leave FilePath empty. The saved name adds a
                // timestamp down to milliseconds (pattern ddMMyyyyhhmmssfff) after 'xmlImport',
                // which keeps separate uploads apart.
                MyfileName = "xmlImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + System.IO.Path.GetExtension(fuProfitandLoss.PostedFile.FileName);
                FilePath = "../attachments/" + MyfileName;
                // The upload is written to disk before validation, because checkValidation loads
                // the file by path.
                fuProfitandLoss.PostedFile.SaveAs(Server.MapPath(FilePath));
                // The Profit and Loss file must declare 'Statement of Profit & Loss' as its
                // content of report. Its rounding level goes into sLeaveOfRoundingPL through the
                // out parameter.
                sMessage = checkValidation(FilePath, "Statement of Profit & Loss", ddlReportType.SelectedItem.Text, cClient.sCIN.ToLower(), out sLeaveOfRoundingPL);
                if (sMessage == "")
                    bvalidation1 = true;
                else
                {
                    bvalidation1 = false;
                    // Assigns rather than appends, since this is the first message that can arise
                    // in this click.
                    sErrorMsg = sMessage + "<br/>";
                }
            }
            // The balance sheet slot follows the same rules as the Profit and Loss slot, with its
            // own path variable.
            if (fuBalanceSheet.FileName.Length != 0 && System.IO.Path.GetExtension(fuBalanceSheet.PostedFile.FileName).ToLower().Equals(".xml", StringComparison.OrdinalIgnoreCase))
            {
                MyfileName = "xmlImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + System.IO.Path.GetExtension(fuBalanceSheet.PostedFile.FileName);
                FilePath1 = "../attachments/" + MyfileName;
                fuBalanceSheet.PostedFile.SaveAs(Server.MapPath(FilePath1));
                // The balance sheet file must declare 'Financial Statements' as its content of
                // report.
                sMessage = checkValidation(FilePath1, "Financial Statements", ddlReportType.SelectedItem.Text, cClient.sCIN.ToLower(), out sLeaveOfRoundingBS);
                if (sMessage == "")
                    bvalidation2 = true;
                else
                {
                    bvalidation2 = false;
                    // Appended after any Profit and Loss message, so the problems of both files
                    // show together.
                    sErrorMsg = sErrorMsg + sMessage + "<br/>";
                }
            }



            // The popup opens only when neither chosen file failed, so a failure in either file
            // stops both from being imported.
            if (bvalidation1 == true)
            {
                if (bvalidation2 == true)
                {
                    // Both paths are empty when no .xml file was chosen in either slot.
                    if (FilePath1 == "" && FilePath == "")
                    {
                        sErrorMsg += ("Please Select Any XML File <br/>");
                    }
                    else
                    {
                        // The paths and rounding levels reach btnOK_Click through session, because
                        // the confirm click is a new request with fresh page fields. An empty path
                        // tells btnOK_Click to skip that file.
                        Session["XbrlImport1415PL"] = FilePath;
                        Session["XbrlImport1415BS"] = FilePath1;
                        Session["XbrlImport1415PLRounding"] = sLeaveOfRoundingPL;
                        Session["XbrlImport1415BSRounding"] = sLeaveOfRoundingBS;

                        // Shows the confirmation popup; the import itself happens only when its OK
                        // button posts back.
                        mpdaddSlab.Show();
                    }
                }
            }

            // Shown whenever a client record was found, even when the text is empty.
            lblerror.Visible = true;
            lblerror.Text = sErrorMsg;
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves for home.aspx without changing session or any saved upload.
        Response.Redirect("home.aspx");
    }


    /// <summary>
    /// Asks spSYXBRLImportDataFULL1415New, using the GetTableNameAndDeleteRecord action with the
    /// tag, client and report type, which table a tuple tag belongs to. It returns the TableName of
    /// the first row, or an empty string when there is none, and ImportTransactionData then skips
    /// that tuple. It uses objMain, so it only works after ImportTransactionData has created the
    /// helper, and it replaces the shared hstParameters.
    /// </summary>
    string GetTableName(string sTagName)
    {
        string stableName = "";

        hstParameters = new Hashtable();
        hstParameters.Clear();
        hstParameters.Add("Action", "GetTableNameAndDeleteRecord");
        hstParameters.Add("TagName", sTagName);
        hstParameters.Add("nClientId", nClientId);
        hstParameters.Add("IsConsolidated", nIsConsolidated);

        DataTable dtGetTableName = new DataTable();
        dtGetTableName = objMain.GetDataTable("spSYXBRLImportDataFULL1415New", CommandType.StoredProcedure, hstParameters);
        // Only the first row counts when the procedure returns more than one.
        if (dtGetTableName.Rows.Count > 0)
        {
            stableName = dtGetTableName.Rows[0]["TableName"].ToString();
        }
        else
        {
            stableName = "";
        }
        return stableName;
    }

    /// <summary>
    /// Turns a comma-separated column list into bracketed SQL Server identifiers and doubles any
    /// closing bracket inside a name, so 'a, b]c' becomes '[a],[b]]c]'. Each name is trimmed first,
    /// so spaces after the commas do not end up inside the brackets.
    /// </summary>
    private static string QuoteColumnList(string sColumns)
    {
        return string.Join(",", sColumns.Split(',').Select(c => "[" + c.Trim().Replace("]", "]]") + "]"));
    }


    //calling when Click on OK Button
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Runs when the user confirms the popup. It clears this client's staged rows and the
        // context table, then imports the Profit and Loss file before the balance sheet file.
        Hashtable hstSave = new Hashtable();
        string sDeleteQuery = "";
        // The first statement deletes this company's and client's staged rows by parameter. The
        // second empties tblXBRLContextImport entirely, because TRUNCATE takes no WHERE clause.
        sDeleteQuery = "DELETE FROM tblSYImportXML WHERE uCompId = @uCompId AND nClientId = @nClientId";
        sDeleteQuery = sDeleteQuery + " TRUNCATE TABLE tblXBRLContextImport";
        hstSave.Clear();
        // The parameter names match the @uCompId and @nClientId placeholders in the delete text.
        hstSave.Add("uCompId", new Guid(Session["CompID"].ToString()));
        hstSave.Add("nClientId", Convert.ToInt32(ddlClientList.SelectedItem.Value));
        objMain = new clsDBOperation();
        objMain.ExecuteNonQuery(sDeleteQuery, CommandType.Text, hstSave);

        // Convert.ToString turns a missing session value into an empty string, so a slot with no
        // chosen file, or an expired key, is skipped.
        string sPLFile = Convert.ToString(Session["XbrlImport1415PL"]), sBSFile = Convert.ToString(Session["XbrlImport1415BS"]);
        if (sPLFile != "")  //PL            
            sErrorMsg += ImportTransactionData(sPLFile, Convert.ToString(Session["XbrlImport1415PLRounding"]), "PL") + "<br/>";

        // The balance sheet import runs second; its message is appended after the Profit and Loss
        // result.
        if (sBSFile != "")  //BS            
            sErrorMsg += ImportTransactionData(sBSFile, Convert.ToString(Session["XbrlImport1415BSRounding"]), "BS") + "<br/>";

        // Shows the messages of both imports, then closes the popup.
        lblerror.Visible = true;
        lblerror.Text = sErrorMsg;

        mpdaddSlab.Hide();
    }

    protected void btnClose_Click(object sender, EventArgs e)
    {
        // Closes the popup without importing. The session keys stay set until the next Import
        // click clears them.
        mpdaddSlab.Hide();
    }

    /// <summary>
    /// Imports one saved XBRL file of FileType 'PL' or 'BS' and returns the message to show. A
    /// single pass over the root's children fills dtContext with contexts, dt with single facts,
    /// dtFootnote and dt400100 with facts a footnote may point at, the current-year and
    /// previous-year general information objects, and sbInsert with SQL for tuples and unmatched
    /// footnotes. After checking the reporting dates against the session year, it saves general
    /// information and footnotes, bulk-loads dt and dtContext, and then runs the stored procedure
    /// steps in order.
    /// </summary>
    string ImportTransactionData(String strFileName, string sLeaveOfRounding, String FileType)
    {
        // Keys are read again because this runs in the OK postback, where the values set during
        // the Import click are gone.
        uCompID = new Guid(Session["CompID"].ToString());
        nClientId = Convert.ToInt32(ddlClientList.SelectedItem.Value);
        nIsConsolidated = Convert.ToInt16(ddlReportType.SelectedItem.Value);


        hstParameters = new Hashtable();

        // Date Time 
        string sFinYear = "";
        // The listed years are stored as eight digits such as '20142015'; any other year is
        // expected as 'yyyy-yyyy'. Both branches subtract one from each half, so '2014-2015' gives
        // '2013-2014' and '20142015' gives '20132014'. The result becomes the year of the
        // previous-year general information.
        if (Session["FinYear"].ToString() != "20122013" &&
             Session["FinYear"].ToString() != "20142015"
            && Session["FinYear"].ToString() != "20162017"
            && Session["FinYear"].ToString() != "20182019"
             && Session["FinYear"].ToString() != "20202021"
             && Session["FinYear"].ToString() != "20222023")
        {
            sFinYear = (Convert.ToInt64(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1) + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1);
        }
        else
        {
            sFinYear = (Convert.ToInt64(Session["FinYear"].ToString().Substring(0, 4).ToString()) - 1) + "" + (Convert.ToInt16(Session["FinYear"].ToString().Substring(4, 4).ToString()) - 1);
        }


        //EP Code
        string sFinYearCurrent = "";
        // sFinYearCurrent is the closing year: Substring(5, 4) of '2014-2015' and Substring(4, 4)
        // of '20142015' both give '2015'. Facts whose context year equals it count as current year
        // below.
        if (Session["FinYear"].ToString() != "20122013" && Session["FinYear"].ToString() != "20142015"
            && Session["FinYear"].ToString() != "20162017"
            && Session["FinYear"].ToString() != "20182019"
             && Session["FinYear"].ToString() != "20202021"
             && Session["FinYear"].ToString() != "20222023")
        {
            sFinYearCurrent = Session["Finyear"].ToString().Substring(5, 4);
        }
        else
        {
            sFinYearCurrent = Session["Finyear"].ToString().Substring(4, 4);
        }

        // sbInsert collects SQL text that runs later through spRunQuery1415. That happens after
        // the bulk load, so its UPDATEs of tblSYImportXML can find the rows loaded from dt.
        StringBuilder sbInsert = new StringBuilder();
        string tagName = "", tagValue = "", TableName = "", RecId = "", sFieldNames = "", sFieldValues = "", Query = "", QueryEnd = "";
        int nTupleCount, nTupleEndCount;
        // These counters make Query and QueryEnd keep only the first reporting start date and the
        // first reporting end date found, which the year check after the loop uses.
        nTupleCount = 0;
        nTupleEndCount = 0;

        #region DataTable For Save XBRL Data

        // One row for each single fact that the general information switch does not take. It is
        // bulk-loaded into tblSYImportXML. Axisname to Axisname5 hold first axis, first member,
        // second axis, second member, third axis and third member, in that order.
        System.Data.DataTable dt = new System.Data.DataTable();
        dt.Columns.Add("uCompId", typeof(System.Guid));
        dt.Columns.Add("nClientId", typeof(Int32));
        dt.Columns.Add("finYear", typeof(string));
        dt.Columns.Add("TagName", typeof(string));
        dt.Columns.Add("Value", typeof(string));
        dt.Columns.Add("ReportType", typeof(string));
        dt.Columns.Add("TagId", typeof(string));
        dt.Columns.Add("ContextRef", typeof(string));
        dt.Columns.Add("Axisname", typeof(string));
        dt.Columns.Add("Axisname1", typeof(string));
        dt.Columns.Add("Axisname2", typeof(string));
        dt.Columns.Add("Axisname3", typeof(string));
        dt.Columns.Add("Axisname4", typeof(string));
        dt.Columns.Add("Axisname5", typeof(string));

        // One row for each xbrli:context, named in ContextName after the context's id. Facts look
        // up their period and axes here by contextRef, and the table is bulk-loaded into
        // tblXBRLContextImport.
        System.Data.DataTable dtContext = new System.Data.DataTable();
        dtContext.Columns.Add("Id", typeof(Int64));
        dtContext.Columns.Add("ContextName", typeof(string));
        dtContext.Columns.Add("StartDate", typeof(string));
        dtContext.Columns.Add("EndDate", typeof(string));
        dtContext.Columns.Add("PeriodType", typeof(string));
        dtContext.Columns.Add("FinYear", typeof(string));
        dtContext.Columns.Add("AxisName1", typeof(string));
        dtContext.Columns.Add("Member1", typeof(string));
        dtContext.Columns.Add("AxisName2", typeof(string));
        dtContext.Columns.Add("Member2", typeof(string));
        dtContext.Columns.Add("AxisName3", typeof(string));
        dtContext.Columns.Add("Member3", typeof(string));
        dtContext.Columns.Add("AxisName4", typeof(string));
        dtContext.Columns.Add("Member4", typeof(string));
        dtContext.Columns.Add("AxisName5", typeof(string));
        dtContext.Columns.Add("Member5", typeof(string));

        // Form 400101 facts that carry an id. A footnote whose loc points at that id fills
        // FootnoteValue, and the rows are later grouped by axis into separate 400101 records.
        System.Data.DataTable dtFootnote = new System.Data.DataTable();
        dtFootnote.Columns.Add("FootnoteName", typeof(string));
        dtFootnote.Columns.Add("TagValue", typeof(string));
        dtFootnote.Columns.Add("FootnoteId", typeof(string));
        dtFootnote.Columns.Add("FootnoteValue", typeof(string));
        dtFootnote.Columns.Add("Axisname", typeof(string));
        dtFootnote.Columns.Add("AxisValue", typeof(string));

        // Same layout for form 400100 facts, plus FinYear, because the period-covered fact can
        // belong to the previous year and its footnote is saved under that year.
        System.Data.DataTable dt400100 = new System.Data.DataTable();
        dt400100.Columns.Add("FootnoteName", typeof(string));
        dt400100.Columns.Add("TagValue", typeof(string));
        dt400100.Columns.Add("FootnoteId", typeof(string));
        dt400100.Columns.Add("FootnoteValue", typeof(string));
        dt400100.Columns.Add("Axisname", typeof(string));
        dt400100.Columns.Add("AxisValue", typeof(string));
        dt400100.Columns.Add("FinYear", typeof(string));

        #endregion

        // Created here and kept for the whole import; GetTableName and SetDirectorMasterValue
        // depend on this instance.
        objMain = new clsDBOperation();

        hstParameters.Clear();
        // GetTupleStructure returns the tag-to-column map that GetTagDetail reads from
        // ds.Tables[0]. It has to be loaded before the parsing loop below converts any value.
        hstParameters.Add("Action", "GetTupleStructure");
        ds = objMain.GetDataSet("spSYXBRLImportDataFULL1415New", CommandType.StoredProcedure, hstParameters);

        // Current-year and previous-year general information. Each fact goes to one of them by
        // comparing its context year with sFinYearCurrent.
        BLayer.ClsCpGeneralInformation1415 clsCPYearClsGeneralInformation = new BLayer.ClsCpGeneralInformation1415();
        BLayer.ClsCpGeneralInformation1415 clsCPYearClsGeneralInformationPY = new BLayer.ClsCpGeneralInformation1415();
        // Product and service category data for form 400101. The first object is also reused for
        // every axis group when the 400101 records are saved.
        BLayer.ClsCpGeneralInformationnew400101 cClsCPYearClsGeneralInformation400101 = new ClsCpGeneralInformationnew400101();
        BLayer.ClsCpGeneralInformationnew400101 cClsCPYearClsGeneralInformation400101PY = new ClsCpGeneralInformationnew400101();

        XmlDocument rootxml = new XmlDocument();
        rootxml.XmlResolver = null;
        // The file saved by btnImport_Click is parsed again here, with external resources not
        // resolved, as in checkValidation.
        rootxml.Load(Server.MapPath(strFileName));

        foreach (XmlNode rootNode in rootxml.ChildNodes)
        {
            // Only the children of an xbrli:xbrl root are read. Contexts, tuples and footnote
            // links have their own children walked below.
            if (rootNode.Name.ToLower() == "xbrli:xbrl".ToLower())
            {
                XmlNodeList subChildNodes = rootNode.ChildNodes;

                foreach (XmlNode subChildNode in subChildNodes)
                {
                    // Comment nodes are skipped. By default XmlDocument drops whitespace-only
                    // text, so the child counts below see only elements and text.
                    if (subChildNode.NodeType.ToString().ToLower() != "comment")
                    {
                        //Context
                        if (subChildNode.Name.ToString().ToLower() == "xbrli:context")
                        {
                            // Each context becomes one row, named after the value of its first
                            // attribute, which facts then match through contextRef.
                            DataRow dr = dtContext.NewRow();
                            dr["ContextName"] = subChildNode.Attributes[0].Value.ToString();

                            foreach (XmlNode ContextChild in subChildNode.ChildNodes)
                            {
                                //Entity
                                if (ContextChild.Name.ToString().ToLower() == "xbrli:entity")
                                {
                                }
                                //Period
                                else if (ContextChild.Name.ToString().ToLower() == "xbrli:period")
                                {
                                    foreach (XmlNode PeriodChild in ContextChild.ChildNodes)
                                    {
                                        // An instant date fills StartDate and sets FinYear to the
                                        // year before and the year itself, so an instant starting
                                        // with 2015 gives '2014-2015'.
                                        if (PeriodChild.Name.ToString().ToLower() == "xbrli:instant")
                                        {
                                            dr["StartDate"] = PeriodChild.InnerText.ToString();
                                            dr["FinYear"] = Convert.ToInt64(PeriodChild.InnerText.Substring(0, 4)) - 1 + "-" + PeriodChild.InnerText.Substring(0, 4).ToString();
                                        }
                                        else if (PeriodChild.Name.ToString().ToLower() == "xbrli:startdate")
                                        {
                                            // For a duration, the start date sets FinYear to its
                                            // year and the end date appends '-' and its own year,
                                            // so start year 2014 and end year 2015 give
                                            // '2014-2015'. If no start date was read first, the
                                            // result is '-2015', because a null cell concatenates
                                            // as empty text.
                                            dr["StartDate"] = PeriodChild.InnerText.ToString();
                                            dr["FinYear"] = PeriodChild.InnerText.Substring(0, 4).ToString();
                                        }
                                        else if (PeriodChild.Name.ToString().ToLower() == "xbrli:enddate")
                                        {
                                            dr["EndDate"] = PeriodChild.InnerText.ToString();
                                            dr["FinYear"] = dr["FinYear"] + "-" + PeriodChild.InnerText.Substring(0, 4).ToString();
                                        }
                                    }
                                }
                                //Scenerio
                                else if (ContextChild.Name.ToString().ToLower() == "xbrli:scenario")
                                {
                                    int nCount = 0;
                                    foreach (XmlNode SenarioChild in ContextChild.ChildNodes)
                                    {
                                        nCount++;
                                        // nCount counts every child of the scenario, so a typed
                                        // member ahead of an explicit one moves the explicit
                                        // member to a later slot. Only the first five positions
                                        // are stored.
                                        if (SenarioChild.LocalName.ToString().ToLower() == "explicitmember")
                                        {
                                            String sAttribute = SenarioChild.Attributes[0].InnerText.ToString();
                                            String sAttribute1 = SenarioChild.InnerText.ToString();

                                            switch (nCount)
                                            {
                                                case 1:
                                                    // The dimension attribute and the member text must
                                                    // both contain a colon, because the part after the
                                                    // first colon is kept; without one, Split returns a
                                                    // single element and indexing [1] throws.
                                                    dr["AxisName1"] = sAttribute.Split(':')[1].ToString().Trim();
                                                    dr["Member1"] = sAttribute1.Split(':')[1].ToString().Trim();
                                                    break;
                                                case 2:
                                                    dr["AxisName2"] = sAttribute.Split(':')[1].ToString().Trim();
                                                    dr["Member2"] = sAttribute1.Split(':')[1].ToString().Trim();
                                                    break;
                                                case 3:
                                                    dr["AxisName3"] = sAttribute.Split(':')[1].ToString().Trim();
                                                    dr["Member3"] = sAttribute1.Split(':')[1].ToString().Trim();
                                                    break;
                                                case 4:
                                                    dr["AxisName4"] = sAttribute.Split(':')[1].ToString().Trim();
                                                    dr["Member4"] = sAttribute1.Split(':')[1].ToString().Trim();
                                                    break;
                                                case 5:
                                                    dr["AxisName5"] = sAttribute.Split(':')[1].ToString().Trim();
                                                    dr["Member5"] = sAttribute1.Split(':')[1].ToString().Trim();
                                                    break;
                                            }
                                        }
                                        // A typed member keeps the text of its first child as the
                                        // member. The defined benefit plans axis goes into slot 2
                                        // and any other typed axis into slot 1, overwriting
                                        // whatever an explicit member put there.
                                        if (SenarioChild.LocalName.ToString().ToLower() == "typedmember")
                                        {
                                            String sAttribute = SenarioChild.Attributes[0].InnerText.ToString();
                                            String sAttribute1 = SenarioChild.FirstChild.InnerText.ToString();
                                            if (sAttribute == "in-gaap:DefinedBenefitPlansCategoriesAxis")
                                            {
                                                dr["AxisName2"] = sAttribute.Split(':')[1].ToString().Trim();
                                                dr["Member2"] = sAttribute1;
                                            }
                                            else
                                            {
                                                dr["AxisName1"] = sAttribute.Split(':')[1].ToString().Trim();
                                                dr["Member1"] = sAttribute1;
                                            }
                                        }
                                    }
                                }
                            }
                            // The row is added even without a period or scenario, leaving those
                            // columns null, which later makes matching facts count as previous
                            // year.
                            dtContext.Rows.Add(dr);
                        }
                        //Footnote Information
                        if (subChildNode.ChildNodes.Count > 1)
                        {
                            // This block handles elements with more than one child node: footnote
                            // links, tuples, and containers such as a context, which also arrives
                            // here after being stored above. Single facts with one text child go
                            // to the else branch further down.
                            if (subChildNode.Name.ToLower() == "link:footnotelink")
                            {
                                // sLocId and sFootNote pair up the most recent loc and footnote.
                                // Each is cleared once used, so a loc waits for the next footnote
                                // and the other way round. b records whether the pair was already
                                // stored in a footnote table on this pass.
                                string sLocId = "";
                                string sFootNote = ""; bool b = true;
                                foreach (XmlNode FPNode in subChildNode)
                                {
                                    b = true;
                                    if (FPNode.Name.ToLower() == "link:loc")
                                    {
                                        if (FPNode.Attributes["xlink:href"] != null && FPNode.Attributes["xlink:href"] != null)
                                        {
                                            // The href is expected to start with '#', which
                                            // Substring(1) removes, leaving the fact id.
                                            // Apostrophes are removed because the id is later
                                            // written inside quoted SQL text.
                                            sLocId = FPNode.Attributes["xlink:href"].Value.Substring(1).Replace("'", "");
                                        }
                                    }
                                    else if (FPNode.Name.ToLower() == "link:footnote")
                                    {
                                        // Uses the text of the footnote's first child. A footnote
                                        // with no children leaves any earlier sFootNote in place.
                                        if (FPNode.FirstChild != null)
                                            sFootNote = FPNode.FirstChild.Value.Trim().Replace("'", "");
                                    }

                                    // The pair is matched against the dtFootnote rows with that
                                    // fact id. This only finds facts that were read before this
                                    // footnote link, because rows are added as facts are parsed.
                                    if (dtFootnote.Rows.Count > 0 && sFootNote != "" && sLocId != "")
                                    {
                                        foreach (DataRow dr in dtFootnote.Rows)
                                        {
                                            if (dr["FootnoteId"].ToString() == sLocId && sFootNote != "")
                                            {
                                                dr["FootnoteValue"] = sFootNote;
                                                // AcceptChanges commits the edit; the value stays in
                                                // the row for the save step after the loop.
                                                dtFootnote.AcceptChanges();
                                                sFootNote = "";
                                                sLocId = "";
                                                b = false;
                                            }
                                        }
                                    }

                                    // The same matching for form 400100 facts. If the pair was
                                    // already used above, sFootNote is empty and this block is
                                    // skipped.
                                    if (dt400100.Rows.Count > 0 && sFootNote != "" && sLocId != "")
                                    {
                                        foreach (DataRow dr in dt400100.Rows)
                                        {
                                            if (dr["FootnoteId"].ToString() == sLocId && sFootNote != "")
                                            {
                                                dr["FootnoteValue"] = sFootNote;
                                                dt400100.AcceptChanges();
                                                sFootNote = "";
                                                sLocId = "";
                                                b = false;
                                            }
                                        }
                                    }

                                    // A pair that matched no fact row becomes an UPDATE of the
                                    // staged tblSYImportXML row with that TagId, which runs after
                                    // the bulk load.
                                    if (sLocId != "" && sFootNote != "" && footnotetagid == "")
                                    {
                                        if (b == true)
                                        {
                                            sbInsert.Append("UPDATE tblSYImportXML SET FootNoteValue = '" + sFootNote + "' WHERE TagId = '" + sLocId + "';");
                                            sFootNote = ""; sLocId = "";
                                        }
                                    }
                                }

                                // A footnote link never goes on to the tuple handling below.
                                continue;
                            }

                            #region Sub Group Start
                            // From here the element is a tuple. Its children become one INSERT
                            // into the table that GetTableName returns.
                            string sTagName = "";
                            RecId = "";
                            sFieldNames = "";
                            sFieldValues = "";

                            // The prefix is dropped and the name lowercased, so
                            // 'in-gaap:DetailsOfDirectors' becomes 'detailsofdirectors' for the
                            // switch.
                            if (subChildNode.Name.ToString().Split(':').Length == 2)
                            {
                                sTagName = subChildNode.Name.ToString().Split(':')[1].ToString().Trim().ToLower();
                            }
                            else
                            {
                                sTagName = subChildNode.Name.ToString();
                            }


                            #region Get Table Name According Tag Name

                            // A tuple whose tag has no table gets an empty name here and produces
                            // no SQL.
                            TableName = GetTableName(sTagName);
                            if (TableName != "")
                            {
                                #region switch Case On Tag Name

                                switch (sTagName)
                                {
                                    // Director tuples put name parts, DIN, birth date, designation
                                    // and qualification into a director master record. All other
                                    // children go into the tuple row, which also gets the master's
                                    // id as nMasterId.
                                    case "detailsofdirectors":
                                    case "detailsofdirectorssigningboardreport":
                                    case "detailsofdirectorssigningbalancesheet":

                                        //set first time

                                        BLayer.ClsCpDirectorMaster clsCPDirectorMaster = new BLayer.ClsCpDirectorMaster();

                                        foreach (XmlNode Node in subChildNode)
                                        {
                                            if (Node.NodeType.ToString().ToLower() != "comment")
                                            {
                                                // Each child needs a prefixed name and a first
                                                // child. GetTagDetail then maps the tag to its
                                                // column name and converts the value, so the switch
                                                // below sees the mapped name.
                                                tagName = Node.Name.ToString().Split(':')[1].ToString().Trim();
                                                tagValue = Node.FirstChild.Value.Trim();

                                                if (tagValue != "")
                                                {
                                                    //get table name and value
                                                    GetTagDetail(tagName, tagValue, sLeaveOfRounding, out tagName, out tagValue);
                                                    // RecId comes from the last child that has a value.
                                                    // The first character of contextRef is dropped, and
                                                    // the rest must later parse as an integer.
                                                    RecId = Node.Attributes["contextRef"].Value.Substring(1);

                                                    switch (tagName.ToLower())
                                                    {
                                                        case "nameofdirector":
                                                        case "firstnameofdirector":
                                                        case "middlenameofdirector":
                                                        case "lastnameofdirector":
                                                        case "directoridentificationnumberofdirector":
                                                        case "dateofbirthofdirector":
                                                        case "designationofdirector":
                                                        case "qualificationofdirector":
                                                            clsCPDirectorMaster = SetDirectorMasterValue(clsCPDirectorMaster, tagName, tagValue);
                                                            break;
                                                        default:
                                                            // Values are wrapped in apostrophes, with inner
                                                            // apostrophes doubled. Names and values are both
                                                            // prepended, so they stay aligned: children A then B
                                                            // give names 'B,A' and values 'vB','vA'.
                                                            tagValue = "'" + tagValue.Replace("'", "''") + "'";
                                                            sFieldNames = sFieldNames == "" ? tagName :
                                                                 tagName + "," + sFieldNames;
                                                            sFieldValues = sFieldValues == "" ? tagValue :
                                                                 tagValue + "," + sFieldValues;
                                                            break;
                                                    }
                                                }
                                            }
                                        }

                                        // The master record is written only when at least one
                                        // child went into the tuple row, so a tuple holding only
                                        // master fields produces nothing.
                                        if (sFieldNames != "" && RecId != "")
                                        {
                                            clsCPDirectorMaster.uCompId = uCompID;
                                            clsCPDirectorMaster.nClientId = nClientId;
                                            clsCPDirectorMaster.nUserId = uInsertId;

                                            // The master is looked up by DIN, client and session
                                            // year, so importing the same director again updates
                                            // that record instead of adding another.
                                            int nInsertID = DirectorMasterInsertAndGetInsertID(clsCPDirectorMaster);
                                            // The number becomes a year range, so '2015' gives
                                            // '2014-2015', which is stored as the sFinYear of the
                                            // tuple row.
                                            RecId = Convert.ToInt32(RecId) - 1 + "-" + RecId;

                                            // The key columns go at the end of both lists, in the
                                            // same order as the values appended on the next line.
                                            sFieldNames += ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy,nMasterId";
                                            sFieldValues = sFieldValues + ",'" + uCompID + "','" + nClientId + "','" + RecId + "','" + nIsConsolidated + "','" + uInsertId + "','" + nInsertID + "'";
                                        }

                                        break;

                                    // Auditor tuples work like director tuples, with the auditor's
                                    // name, membership number, firm, address and PAN going into
                                    // the auditor master.
                                    case "detailsregardingauditors":
                                        BLayer.ClsCpAuditorMaster clsCPAuditorMaster = new ClsCpAuditorMaster();

                                        foreach (XmlNode Node in subChildNode)
                                        {
                                            if (Node.NodeType.ToString().ToLower() != "comment")
                                            {
                                                tagName = Node.Name.ToString().Split(':')[1].ToString().Trim();
                                                tagValue = Node.FirstChild.Value.Trim();

                                                if (tagValue != "")
                                                {
                                                    GetTagDetail(tagName, tagValue, sLeaveOfRounding, out tagName, out tagValue);
                                                    RecId = Node.Attributes["contextRef"].Value.Substring(1);

                                                    switch (tagName.ToLower())
                                                    {
                                                        case "nameofauditorsigningreport":
                                                        case "membershipnumberofauditor":
                                                        case "nameofauditfirm":
                                                        case "addressofauditors":
                                                        case "permanentaccountnumberofauditororauditorsfirm":
                                                            // The mapped tag name decides the field, so these
                                                            // cases expect GetTagDetail to return these names
                                                            // unchanged or mapped to the same text.
                                                            clsCPAuditorMaster = SetAuditorMasterValue(clsCPAuditorMaster, tagName, tagValue);
                                                            break;
                                                        default:
                                                            tagValue = "'" + tagValue.Replace("'", "''") + "'";
                                                            sFieldNames = sFieldNames == "" ? tagName :
                                                                 tagName + "," + sFieldNames;
                                                            sFieldValues = sFieldValues == "" ? tagValue :
                                                                 tagValue + "," + sFieldValues;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        if (sFieldNames != "" && RecId != "")
                                        {
                                            // Only company and user are set on the auditor master.
                                            // The lookup in AuditorsMasterInsertAndGetInsertID
                                            // uses the membership number alone.
                                            clsCPAuditorMaster.uCompId = uCompID;
                                            clsCPAuditorMaster.nUserId = uInsertId;

                                            int nInsertID = AuditorsMasterInsertAndGetInsertID(clsCPAuditorMaster);
                                            // Same year-range conversion as for directors.
                                            RecId = Convert.ToInt32(RecId) - 1 + "-" + RecId;
                                            sFieldNames += ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy,nMasterId";
                                            sFieldValues += ",'" + uCompID + "','" + nClientId + "','" + RecId + "','" + nIsConsolidated + "','" + uInsertId + "','" + nInsertID + "'";
                                        }
                                        break;

                                    // Any other tuple. Children with several child nodes are
                                    // nested groups and the rest are single values; all of them go
                                    // into one row.
                                    default:
                                        #region General Save (Second Time Set)
                                        foreach (XmlNode Node in subChildNode)
                                        {
                                            if (Node.NodeType.ToString().ToLower() != "comment")
                                            {
                                                // A child with several child nodes is a nested
                                                // tuple. Two guarantee groups are walked child by
                                                // child, and any other group uses only its first
                                                // node.
                                                if (Node.ChildNodes.Count > 1)
                                                {
                                                    tagName = Node.Name.ToString().Split(':')[1].ToString().Trim();

                                                    switch (tagName.ToLower())
                                                    {
                                                        // In the guarantee-given group, the guaranteed
                                                        // party's name and CIN keep their raw tag names and
                                                        // text. The other children are mapped and converted
                                                        // by GetTagDetail.
                                                        case "guaranteegivenforloansborrowedbysubsidiary":

                                                            foreach (XmlNode nodecomp in Node)
                                                            {
                                                                if (nodecomp.NodeType.ToString().ToLower() != "comment")
                                                                {
                                                                    tagName = nodecomp.Name.ToString().Split(':')[1].ToString().Trim();
                                                                    tagValue = nodecomp.FirstChild.Value.Trim();

                                                                    switch (tagName.ToLower())
                                                                    {
                                                                        case "nameofguarantedparty":
                                                                        case "cinofguarantedparty":
                                                                            break;
                                                                        default:
                                                                            GetTagDetail(tagName, tagValue, sLeaveOfRounding, out tagName, out tagValue);
                                                                            break;
                                                                    }

                                                                    // Empty values are left out of the row, and RecId is
                                                                    // taken from each child that is kept.
                                                                    if (tagValue != "")
                                                                    {
                                                                        tagValue = "'" + tagValue.Replace("'", "''") + "'";
                                                                        RecId = nodecomp.Attributes["contextRef"].Value.Substring(1);
                                                                        sFieldNames = sFieldNames == "" ? tagName : tagName + "," + sFieldNames;
                                                                        sFieldValues = sFieldValues == "" ? tagValue : tagValue + "," + sFieldValues;
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        // In this guarantee group, the party name and CIN
                                                        // tags get 'Com' appended to their names and are not
                                                        // converted; the other children go through
                                                        // GetTagDetail.
                                                        case "guaranteebysubsidiaryforloansborrowedbycompany":
                                                            foreach (XmlNode nodecos in Node)
                                                            {
                                                                if (nodecos.NodeType.ToString().ToLower() != "comment")
                                                                {
                                                                    tagName = nodecos.Name.ToString().Split(':')[1].ToString().Trim();
                                                                    tagValue = nodecos.FirstChild.Value.Trim();

                                                                    switch (tagName.ToLower())
                                                                    {
                                                                        case "nameofguaranteedparty":
                                                                        case "cinofguaranteedparty":
                                                                            tagName = tagName + "Com";
                                                                            break;
                                                                        default:
                                                                            GetTagDetail(tagName, tagValue, sLeaveOfRounding, out tagName, out tagValue);
                                                                            break;
                                                                    }

                                                                    if (tagValue != "")
                                                                    {
                                                                        tagValue = "'" + tagValue.Replace("'", "''") + "'";
                                                                        RecId = nodecos.Attributes["contextRef"].Value.Substring(1);
                                                                        sFieldNames = sFieldNames == "" ? tagName : tagName + "," + sFieldNames;
                                                                        sFieldValues = sFieldValues == "" ? tagValue : tagValue + "," + sFieldValues;
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        default:
                                                            // For any other nested group, the group's own tag
                                                            // name is used with the value of its first node.
                                                            tagValue = Node.FirstChild.Value.Trim();
                                                            tagName = Node.Name.ToString().Split(':')[1].ToString().Trim();

                                                            GetTagDetail(tagName, tagValue, sLeaveOfRounding, out tagName, out tagValue);
                                                            if (tagValue != "")
                                                            {
                                                                tagValue = "'" + tagValue.Replace("'", "''") + "'";
                                                                RecId = Node.Attributes["contextRef"].Value.Substring(1);
                                                                sFieldNames = sFieldNames == "" ? tagName :
                                                                     tagName + "," + sFieldNames;
                                                                sFieldValues = sFieldValues == "" ? tagValue :
                                                                     tagValue + "," + sFieldValues;
                                                            }
                                                            break;
                                                    }
                                                }
                                                else if (Node.ChildNodes.Count != 0)
                                                {
                                                    // Value is null when the first child is an element
                                                    // rather than text, and such children are skipped.
                                                    tagValue = Node.FirstChild.Value;

                                                    if (tagValue != null)
                                                    {
                                                        tagValue = tagValue.Trim();

                                                        tagName = Node.Name.ToString().Split(':')[1].ToString().Trim();

                                                        GetTagDetail(tagName, tagValue, sLeaveOfRounding, out tagName, out tagValue);
                                                        if (tagValue != "")
                                                        {
                                                            tagValue = "'" + tagValue.Replace("'", "''") + "'";
                                                            RecId = Node.Attributes["contextRef"].Value.Substring(1);
                                                            sFieldNames = sFieldNames == "" ? tagName :
                                                                 tagName + "," + sFieldNames;
                                                            sFieldValues = sFieldValues == "" ? tagValue :
                                                                 tagValue + "," + sFieldValues;
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        // The tuple row gets the key columns and the year range
                                        // taken from the last RecId. A tuple without any value
                                        // writes nothing.
                                        if (sFieldNames != "" && RecId != "")
                                        {
                                            RecId = Convert.ToInt32(RecId) - 1 + "-" + RecId;
                                            sFieldNames += ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy";
                                            sFieldValues = sFieldValues + ",'" + uCompID + "','" + nClientId + "','" + RecId + "','" + nIsConsolidated + "','" + uInsertId + "'";
                                        }
                                        #endregion
                                        break;
                                }

                                // Column names are bracketed by QuoteColumnList; the values were
                                // already quoted as they were added.
                                if (sFieldNames != "" && sFieldValues != "" && TableName != "")
                                {
                                    sbInsert.Append("INSERT INTO " + TableName + "( " + QuoteColumnList(sFieldNames) + " ) VALUES  (" + sFieldValues + ") ; ");
                                }
                                #endregion
                            }
                            #endregion

                            #endregion
                        }
                        else if (subChildNode.NodeType.ToString().ToLower() != "comment" && subChildNode.Attributes["contextRef"] != null)
                        {

                            #region Generla Save Time (Set first time)

                            // A single fact with a contextRef. General information tags fill the
                            // two objects or the footnote tables, and every other tag becomes a
                            // row of dt.
                            tagName = "";
                            tagValue = "";

                            //Select Its Related Context
                            DataRow[] drContext = dtContext.Select("ContextName = '" + subChildNode.Attributes["contextRef"].Value + "'");

                            string sTagName;
                            // The prefix is stripped and the name lowercased; tagName keeps this
                            // lowercased form for the rows below.
                            if (subChildNode.Name.Split(':').Length > 1)
                            {
                                sTagName = subChildNode.Name.Split(':')[1].ToString().Trim().ToLower();
                            }
                            else
                            {
                                sTagName = subChildNode.Name;
                            }
                            tagName = sTagName;

                            string FinYear = "";
                            string AxisName = "";
                            string Member1 = "";
                            string AxisName2 = "";
                            string Member2 = "";
                            string AxisName3 = "";
                            string Member3 = "";

                            // The fact's context is found by id. Contexts must come earlier in the
                            // file than the facts that use them, or no row is found and the year
                            // and axes stay empty.
                            if (drContext.Length > 0)
                            {

                                // FinYear is the year of the end date, or of the start date for an
                                // instant, so a period ending in 2015 gives '2015', which equals
                                // sFinYearCurrent for the current year.
                                if (drContext[0]["EndDate"].ToString() != "")
                                {
                                    FinYear = drContext[0]["EndDate"].ToString().Split('-')[0];
                                }
                                else
                                {
                                    FinYear = drContext[0]["StartDate"].ToString().Split('-')[0];
                                }


                                // Only the first three axis and member pairs of the context are
                                // carried over to the fact.
                                if (drContext[0]["AxisName1"].ToString() != "")
                                {
                                    AxisName = drContext[0]["AxisName1"].ToString();
                                }
                                if (drContext[0]["Member1"].ToString() != "")
                                {
                                    Member1 = drContext[0]["Member1"].ToString();
                                }
                                if (drContext[0]["AxisName2"].ToString() != "")
                                {
                                    AxisName2 = drContext[0]["AxisName2"].ToString();
                                }
                                if (drContext[0]["Member2"].ToString() != "")
                                {
                                    Member2 = drContext[0]["Member2"].ToString();
                                }
                                if (drContext[0]["AxisName3"].ToString() != "")
                                {
                                    AxisName3 = drContext[0]["AxisName3"].ToString();
                                }
                                if (drContext[0]["Member3"].ToString() != "")
                                {
                                    Member3 = drContext[0]["Member3"].ToString();
                                }

                            }

                            try
                            {
                                // Text containing 'bordered', and the share capital text block,
                                // keep their apostrophes doubled; other values have apostrophes
                                // removed. A fact with no child throws on FirstChild, and the
                                // catch leaves an empty value.
                                tagValue = subChildNode.FirstChild.Value.ToString().Trim();
                                if (tagValue.IndexOf("bordered") > 0 || sTagName == "disclosureofnotesonsharecapitalexplanatorytextblock" || tagValue.Contains("bordered"))
                                {
                                    tagValue = subChildNode.FirstChild.Value.ToString().Trim().Replace("'", "''");
                                }
                                else
                                {
                                    tagValue = subChildNode.FirstChild.Value.ToString().Trim().Replace("'", "");
                                }
                            }
                            catch
                            {
                                tagValue = "";
                            }



                            // Matched tags end with continue, which skips the generic row after
                            // the switch. Tags not listed fall through to that row.
                            switch (sTagName.ToLower())
                            {
                                case "nameofcompany":
                                    // A company name whose context id contains
                                    // ParticularsOfCompaniesAxis is stored as a fact row with its
                                    // axes. Any other company name sets the general information
                                    // name.
                                    if (subChildNode.Attributes["contextRef"].Value.ToString().Contains("ParticularsOfCompaniesAxis"))
                                    {
                                        DataRow dr = dt.NewRow();
                                        dr["uCompId"] = uCompID;
                                        dr["nClientId"] = nClientId;
                                        dr["finYear"] = FinYear;
                                        dr["TagName"] = tagName;
                                        dr["Value"] = tagValue;
                                        dr["ReportType"] = FileType;
                                        dr["ContextRef"] = subChildNode.Attributes["contextRef"].Value.ToString();
                                        dr["Axisname"] = AxisName;
                                        dr["Axisname1"] = Member1;
                                        dr["Axisname2"] = AxisName2;
                                        dr["Axisname3"] = Member2;
                                        dr["Axisname4"] = AxisName3;
                                        dr["Axisname5"] = Member3;
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            dr["TagId"] = subChildNode.Attributes["id"].Value.ToString().Replace("'", "");
                                        }
                                        else
                                            dr["TagId"] = "-1";
                                        dr["Value"] = dr["Value"].ToString().Replace("<br/>", "");
                                        dt.Rows.Add(dr);
                                    }
                                    else
                                    {
                                        if (sFinYearCurrent == FinYear)
                                            clsCPYearClsGeneralInformation.NameOfCompany = tagValue;
                                        else
                                            clsCPYearClsGeneralInformationPY.NameOfCompany = tagValue;
                                    }
                                    continue;
                                case "corporateidentitynumber":
                                    // sFinYearCurrent equals FinYear only for facts whose context
                                    // ends in the closing year. Everything else goes to the
                                    // previous-year object, including facts with no context row.
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.CorporateIdentityNumber = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.CorporateIdentityNumber = tagValue;
                                    continue;
                                case "permanentaccountnumberofentity":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.PermanentAccountNumberOfEntity = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.PermanentAccountNumberOfEntity = tagValue;
                                    continue;
                                case "disclosureweblinkofcompanyatwhichannualreportisplaced":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced = tagValue;

                                    // Current-year facts with an id are also recorded in dt400100,
                                    // so a footnote link that points at that id can fill
                                    // FootnoteValue for the 400100 footnote insert.
                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "whethercompanyislistedcompany":
                                    // Boolean text is capitalised by replacing every 't' and 'f',
                                    // so 'true' becomes 'True' and 'false' becomes 'False'.
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.WhetherCompanyIsListedCompany = tagValue.Replace('t', 'T').Replace('f', 'F');
                                    else
                                        clsCPYearClsGeneralInformationPY.WhetherCompanyIsListedCompany = tagValue.Replace('t', 'T').Replace('f', 'F');
                                    continue;
                                case "nameofregistrarandtransferagent":

                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.NameOfRegistrarAndTransferAgent = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.NameOfRegistrarAndTransferAgent = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "addressandcontactdetailsofregistrarandtransferagent":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.AddressAndContactDetailsOfRegistrarAndTransferAgent = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.AddressAndContactDetailsOfRegistrarAndTransferAgent = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "addressofregisteredofficeofcompany":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.AddressOfRegisteredOfficeOfCompany = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.AddressOfRegisteredOfficeOfCompany = tagValue;
                                    continue;
                                case "typeofindustry":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.TypeOfIndustry = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.TypeOfIndustry = tagValue;
                                    continue;
                                case "periodcoveredbyfinancialstatements":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.PeriodCoveredByFinancialStatements = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.PeriodCoveredByFinancialStatements = tagValue;

                                    // The period-covered fact is recorded for both years. The
                                    // previous-year row carries the previous year, so its footnote
                                    // is saved under that year.
                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    else
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            string strfinyear;
                                            // The previous year keeps the session format:
                                            // '2014-2015' gives '2013-2014' and '20142015' gives
                                            // '20132014'.
                                            if (Session["FinYear"].ToString().Contains('-'))
                                            {
                                                strfinyear = Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) - 1) + "-" + Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)));
                                            }
                                            else
                                            {
                                                strfinyear = Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) - 1) + Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)));
                                            }

                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = strfinyear;
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "dateofboardmeetingwhenfinalaccountswereapproved":
                                    // Convert.ToDateTime throws on text that is not a date.
                                    // Nothing catches that here, so the import stops with the
                                    // exception.
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.DateOfBoardMeetingWhenFinalAccountsWereApproved = Convert.ToDateTime(tagValue);
                                    else
                                        clsCPYearClsGeneralInformationPY.DateOfBoardMeetingWhenFinalAccountsWereApproved = Convert.ToDateTime(tagValue);
                                    continue;
                                case "registrationdate":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.RegistrationDate = Convert.ToDateTime(tagValue);
                                    else
                                        clsCPYearClsGeneralInformationPY.RegistrationDate = Convert.ToDateTime(tagValue);
                                    continue;
                                case "categoryorsubcategoryofcompany":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.CategoryOrSubcategoryOfCompany = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.CategoryOrSubcategoryOfCompany = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "dateofstartofreportingperiod":
                                    // Only the first reporting start date is kept in Query, for
                                    // the year check after the loop.
                                    if (nTupleCount == 0)
                                    {
                                        Query = tagValue;
                                    }
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.DateOfStartOfReportingPeriod = Convert.ToDateTime(tagValue);
                                    else
                                        clsCPYearClsGeneralInformationPY.DateOfStartOfReportingPeriod = Convert.ToDateTime(tagValue);

                                    nTupleCount++;
                                    continue;
                                case "dateofendofreportingperiod":
                                    // Likewise, only the first reporting end date is kept in
                                    // QueryEnd.
                                    if (nTupleEndCount == 0)
                                    {
                                        QueryEnd = tagValue;
                                    }
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.DateOfEndOfReportingPeriod = Convert.ToDateTime(tagValue);
                                    else
                                        clsCPYearClsGeneralInformationPY.DateOfEndOfReportingPeriod = Convert.ToDateTime(tagValue);

                                    nTupleEndCount++;
                                    continue;
                                case "contentofreport":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.ContentOfReport = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.ContentOfReport = tagValue;
                                    continue;
                                case "descriptionofpresentationcurrency":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.DescriptionOfPresentationCurrency = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.DescriptionOfPresentationCurrency = tagValue;
                                    continue;
                                case "levelofroundingusedinfinancialstatements":
                                    // The text is kept as written in the file. The turnover cases
                                    // below compare it, case-sensitively, with 'Lakhs',
                                    // 'Thousands', 'Millions', 'Crores' and 'Billions'.
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.LevelOfRoundingUsedInFinancialStatements = tagValue;
                                    continue;
                                case "typeofbalancesheet":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.TypeOfBalanceSheet = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.TypeOfBalanceSheet = tagValue;
                                    continue;
                                case "typeofincomestatement":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.TypeOfIncomeStatement = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.TypeOfIncomeStatement = tagValue;
                                    continue;
                                case "typeofcashflowstatement":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.TypeOfCashFlowStatement = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.TypeOfCashFlowStatement = tagValue;
                                    continue;
                                case "srnofform66":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.SRNOfForm66 = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.SRNOfForm66 = tagValue;
                                    continue;
                                case "datefromwhichregisterofmembersremainedclosed":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.DateFromWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(tagValue);
                                    else
                                        clsCPYearClsGeneralInformationPY.DateFromWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(tagValue);
                                    continue;
                                case "datetillwhichregisterofmembersremainedclosed":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.DateTillWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(tagValue);
                                    else
                                        clsCPYearClsGeneralInformationPY.DateTillWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(tagValue);
                                    continue;
                                case "whetherbooksofaccountandotherbooksandpapersaremaintainedoncloud":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.WhetherBooksOfAccountAndOtherBooksAndPapersAreMaintainedOnCloud = tagValue.Replace('t', 'T').Replace('f', 'F');
                                    else
                                        clsCPYearClsGeneralInformationPY.WhetherBooksOfAccountAndOtherBooksAndPapersAreMaintainedOnCloud = tagValue.Replace('t', 'T').Replace('f', 'F');
                                    continue;
                                case "whethercompanyismaintainingbooksofaccountandotherrelevantbooksandpapersinelectronicform":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.WhetherCompanyIsMaintainingBooksOfAccountAndOtherRelevantBooksAndPapersInElectronicForm = tagValue.Replace('t', 'T').Replace('f', 'F');
                                    else
                                        clsCPYearClsGeneralInformationPY.WhetherCompanyIsMaintainingBooksOfAccountAndOtherRelevantBooksAndPapersInElectronicForm = tagValue.Replace('t', 'T').Replace('f', 'F');
                                    continue;
                                case "nameofstateunionterritoryofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.NameOfStateUnionTerritoryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.NameOfStateUnionTerritoryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    continue;
                                case "completepostaladdressofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "nameofcityofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "pincodeofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "nameofdistrictofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "isocountrycodeofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "nameofcountryofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "phonewithstdisdcodeofplaceofmaintenanceofcomputerserversstoringaccountingdata":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "nameoftheserviceprovider":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.NameOfTheServiceProvider = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.NameOfTheServiceProvider = tagValue;
                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "internetprotocoladdressofserviceprovider":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.InternetProtocolAddressOfServiceProvider = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.InternetProtocolAddressOfServiceProvider = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "locationoftheserviceprovider":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.LocationOfTheServiceProvider = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.LocationOfTheServiceProvider = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "addressasprovidedbytheserviceprovider":
                                    if (sFinYearCurrent == FinYear)
                                        clsCPYearClsGeneralInformation.AddressAsProvidedByTheServiceProvider = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.AddressAsProvidedByTheServiceProvider = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "descriptionofprincipalproductorservicescategory":
                                    if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        clsCPYearClsGeneralInformation.Descriptionofprincipalproductorservicescategory = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.Descriptionofprincipalproductorservicescategory = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                case "totalnumberofproductorservicecategory":
                                    if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        clsCPYearClsGeneralInformation.Totalnumberofproductorservicecategory = tagValue;
                                    else
                                        clsCPYearClsGeneralInformationPY.Totalnumberofproductorservicecategory = tagValue;

                                    if (sFinYearCurrent == FinYear)
                                    {
                                        if (subChildNode.Attributes["id"] != null)
                                        {
                                            footnotetagid = subChildNode.Attributes["id"].Value;
                                            footnotetagname = tagName;
                                            DataRow dr = dt400100.NewRow();
                                            dr["FootnoteName"] = tagName;
                                            dr["TagValue"] = tagValue;
                                            dr["FootnoteId"] = footnotetagid;
                                            dr["Axisname"] = AxisName;
                                            dr["AxisValue"] = Member1;
                                            dr["FinYear"] = Session["FinYear"].ToString();
                                            dt400100.Rows.Add(dr);
                                            footnotetagname = footnotetagid = "";
                                        }
                                    }
                                    continue;
                                // Nature of report is checked during validation and is not stored
                                // by the import.
                                case "natureofreportstandaloneconsolidated":
                                    continue;
                                case "productorservicecategoryitc4digitcode":
                                    // A form 400101 fact goes to the current object when its year
                                    // equals sFinYearCurrent or is one less. With closing year
                                    // 2015, both 2015 and 2014 count as current, and only older
                                    // years go to the PY object.
                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.ProductOrServiceCategoryITC4DigitCode = tagValue;
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.ProductOrServiceCategoryITC4DigitCode = tagValue;
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.ProductOrServiceCategoryITC4DigitCode = tagValue;

                                    // Every form 400101 fact with an id is added to dtFootnote,
                                    // whatever its year. Its first axis member becomes AxisValue,
                                    // which later groups the facts into records.
                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                                case "descriptionofproductorservicecategory":
                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.DescriptionOfProductOrServiceCategory = tagValue;
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.DescriptionOfProductOrServiceCategory = tagValue;
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.DescriptionOfProductOrServiceCategory = tagValue;

                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                                case "turnoverofproductorservicecategory":
                                    // Turnover is scaled by the current-year rounding level, which
                                    // must appear earlier in the same file; 2500000 at 'Lakhs'
                                    // becomes 25. The comparisons are exact, so any other spelling
                                    // leaves the value unscaled.
                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Lakhs")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(100000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Thousands")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(1000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Millions")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(1000000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Crores")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(10000000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Billions")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(1000000000)).ToString();
                                    }

                                    // The scaled value is parsed to decimal, so text that is not a
                                    // number throws here.
                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.TurnoverOfProductOrServiceCategory = Convert.ToDecimal(tagValue);
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.TurnoverOfProductOrServiceCategory = Convert.ToDecimal(tagValue);
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.TurnoverOfProductOrServiceCategory = Convert.ToDecimal(tagValue);

                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                                case "highestturnovercontributingproductorserviceitc8digitcode":
                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.HighestTurnoverContributingProductOrServiceITC8DigitCode = tagValue;
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.HighestTurnoverContributingProductOrServiceITC8DigitCode = tagValue;
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.HighestTurnoverContributingProductOrServiceITC8DigitCode = tagValue;
                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                                case "descriptionofproductorservice":
                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.DescriptionOfProductOrService = tagValue;
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.DescriptionOfProductOrService = tagValue;
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.DescriptionOfProductOrService = tagValue;

                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                                case "unitofmeasurementofhighestcontributingproductorservice":
                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.UnitOfMeasurementOfHighestContributingProductOrService = tagValue;
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.UnitOfMeasurementOfHighestContributingProductOrService = tagValue;
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.UnitOfMeasurementOfHighestContributingProductOrService = tagValue;
                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                                case "turnoverofhighestcontributingproductorservice":
                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Lakhs")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(100000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Thousands")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(1000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Millions")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(1000000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Crores")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(10000000)).ToString();
                                    }

                                    if (clsCPYearClsGeneralInformation.LevelOfRoundingUsedInFinancialStatements == "Billions")
                                    {
                                        tagValue = (Convert.ToDecimal(tagValue) / Convert.ToDecimal(1000000000)).ToString();
                                    }

                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.TurnoverOfHighestContributingProductOrService = Convert.ToDecimal(tagValue);
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.TurnoverOfHighestContributingProductOrService = Convert.ToDecimal(tagValue);
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.TurnoverOfHighestContributingProductOrService = Convert.ToDecimal(tagValue);

                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                                // Quantities are not scaled by the rounding level.
                                case "quantityofhighestcontributingproductorserviceinuom":
                                    if (sFinYearCurrent == (Convert.ToInt16(FinYear) + 1).ToString())
                                        cClsCPYearClsGeneralInformation400101.QuantityOfHighestContributingProductOrServiceInUom = Convert.ToDecimal(tagValue);
                                    else if (sFinYearCurrent == Convert.ToInt32(FinYear).ToString())
                                        cClsCPYearClsGeneralInformation400101.QuantityOfHighestContributingProductOrServiceInUom = Convert.ToDecimal(tagValue);
                                    else
                                        cClsCPYearClsGeneralInformation400101PY.QuantityOfHighestContributingProductOrServiceInUom = Convert.ToDecimal(tagValue);

                                    if (subChildNode.Attributes["id"] != null)
                                    {
                                        footnotetagid = subChildNode.Attributes["id"].Value;
                                        footnotetagname = tagName;
                                        DataRow dr = dtFootnote.NewRow();
                                        dr["FootnoteName"] = tagName;
                                        dr["TagValue"] = tagValue;
                                        dr["FootnoteId"] = footnotetagid;
                                        dr["Axisname"] = AxisName;
                                        dr["AxisValue"] = Member1;
                                        dtFootnote.Rows.Add(dr);
                                        footnotetagname = footnotetagid = "";
                                    }
                                    continue;
                            }




                            //This is historical Table Data like Share Capital and All
                            DataRow drXBRL = dt.NewRow();
                            // The generic fact row carries the keys, context year, report type and
                            // the first three axes of the context.
                            drXBRL["uCompId"] = uCompID;
                            drXBRL["nClientId"] = nClientId;
                            drXBRL["finYear"] = FinYear;
                            drXBRL["TagName"] = tagName;
                            drXBRL["Value"] = tagValue;
                            drXBRL["ReportType"] = FileType;
                            drXBRL["ContextRef"] = subChildNode.Attributes["contextRef"].Value.ToString();
                            drXBRL["Axisname"] = AxisName;
                            drXBRL["Axisname1"] = Member1;
                            drXBRL["Axisname2"] = AxisName2;
                            drXBRL["Axisname3"] = Member2;
                            drXBRL["Axisname4"] = AxisName3;
                            drXBRL["Axisname5"] = Member3;
                            // Facts without an id get TagId '-1'. The footnote UPDATEs collected
                            // in sbInsert find rows by this column.
                            if (subChildNode.Attributes["id"] != null)
                            {
                                drXBRL["TagId"] = subChildNode.Attributes["id"].Value.ToString().Replace("'", "");
                            }
                            else
                                drXBRL["TagId"] = "-1";

                            // Literal '<br/>' tags are removed from the stored value.
                            drXBRL["Value"] = drXBRL["Value"].ToString().Replace("<br/>", "");

                            dt.Rows.Add(drXBRL);


                            #endregion
                        }
                    }
                }
            }
        }
        // The first start year must equal the first four characters of the session year and the
        // first end year its last four, or else the start and end must fall in the same calendar
        // year. With session '2014-2015', a period from 2014 to 2015 passes and one from 2013 to
        // 2014 fails. Both dates must have been found, because Substring(0, 4) needs four
        // characters.
        if (!((Query.Substring(0, 4) == Session["finyear"].ToString().Substring(0, 4) && QueryEnd.Substring(0, 4) == Session["finyear"].ToString().Substring(Session["finyear"].ToString().Length - 4, 4)) || QueryEnd.Substring(0, 4) == Query.Substring(0, 4)))
        {
            return " Financial Year does not match !";
        }

        // Nothing is saved unless at least one fact row and one context were read.
        if (dt.Rows.Count > 0 && dtContext.Rows.Count > 0)
        {

            clsCPYearClsGeneralInformation.uCompID = uCompID;
            clsCPYearClsGeneralInformation.nClientId = nClientId;

            if (Session["finyear"].ToString() == "20122013")
            {
                clsCPYearClsGeneralInformation.sFinYear = "20122013";
            }
            else
            {
                clsCPYearClsGeneralInformation.sFinYear = Session["finyear"].ToString();
            }

            // General information is saved with nIsConsolidate 0, whatever report type was
            // selected.
            clsCPYearClsGeneralInformation.nIsConsolidate = 0;
            clsCPYearClsGeneralInformation.uInsertBy = uInsertId;

            // Current-year general information is saved under the session year; the previous-year
            // object below is saved under sFinYear from the start of the method.
            obj400100.SaveGeneralInformation(clsCPYearClsGeneralInformation);

            clsCPYearClsGeneralInformationPY.uCompID = uCompID;
            clsCPYearClsGeneralInformationPY.nClientId = nClientId;
            clsCPYearClsGeneralInformationPY.sFinYear = sFinYear;
            clsCPYearClsGeneralInformationPY.nIsConsolidate = 0;
            clsCPYearClsGeneralInformationPY.uInsertBy = uInsertId;

            obj400100.SaveGeneralInformation(clsCPYearClsGeneralInformationPY);

            // Both calls in btnOK_Click pass 'PL' or 'BS', so this block runs for every import.
            if (FileType == "PL" || FileType == "BS")
            {
                int n400101;



                n400101 = 0;
                // Earlier 400101 records and their form 400101 footnotes for this client, year and
                // report type are deleted first, so importing again replaces them.
                tagName = "DELETE FROM dbo.[tblSYnew400101] WHERE uCompId = '" + uCompID + "' AND nClientId = '" + nClientId + "' AND sFinYear IN ( '" + Session["finyear"].ToString() + "') AND nIsConsolidate = '" + nIsConsolidated + "' ; " +
                  "DELETE FROM dbo.[tblSYnewFootNote] WHERE uCompId = '" + uCompID + "' AND nClientId = '" + nClientId + "' AND sFinYear = '" + Session["finyear"].ToString() + "' AND nIsConsolidate = '" + nIsConsolidated + "' AND FormId = '400101'";

                objMain.ExecuteNonQuery(tagName);

                DataView dv = new DataView(dtFootnote);

                // Distinct (Axisname, AxisValue) pairs; each pair becomes one 400101 record.
                System.Data.DataTable dtUnion = dv.ToTable(true, "Axisname", "AxisValue");

                foreach (System.Data.DataRow drUniq in dtUnion.Rows)
                {
                    string s_AxisValue = "";

                    s_AxisValue = drUniq["AxisValue"].ToString();


                    // Rows are picked by AxisValue only, so two axes that use the same member text
                    // share their rows.
                    foreach (System.Data.DataRow dr in dtFootnote.Select("AxisValue = '" + s_AxisValue + "'"))
                    {
                        // The same object is reused for every group, so a field a group lacks
                        // keeps the value from the previous group or from the parsing loop.
                        if (dr["footnotename"].ToString().Trim().ToLower() == "productorservicecategoryitc4digitcode")
                        {
                            cClsCPYearClsGeneralInformation400101.ProductOrServiceCategoryITC4DigitCode = dr["TagValue"].ToString();
                        }
                        else if (dr["footnotename"].ToString().Trim().ToLower() == "descriptionofproductorservicecategory")
                        {
                            cClsCPYearClsGeneralInformation400101.DescriptionOfProductOrServiceCategory = dr["TagValue"].ToString();
                        }
                        else if (dr["footnotename"].ToString().Trim().ToLower() == "turnoverofproductorservicecategory")
                        {
                            cClsCPYearClsGeneralInformation400101.TurnoverOfProductOrServiceCategory = Convert.ToDecimal(dr["TagValue"].ToString());
                        }
                        else if (dr["footnotename"].ToString().Trim().ToLower() == "highestturnovercontributingproductorserviceitc8digitcode")
                        {
                            cClsCPYearClsGeneralInformation400101.HighestTurnoverContributingProductOrServiceITC8DigitCode = dr["TagValue"].ToString();
                        }
                        else if (dr["footnotename"].ToString().Trim().ToLower() == "descriptionofproductorservice")
                        {
                            cClsCPYearClsGeneralInformation400101.DescriptionOfProductOrService = dr["TagValue"].ToString();
                        }
                        else if (dr["footnotename"].ToString().Trim().ToLower() == "unitofmeasurementofhighestcontributingproductorservice")
                        {
                            cClsCPYearClsGeneralInformation400101.UnitOfMeasurementOfHighestContributingProductOrService = dr["TagValue"].ToString();
                        }
                        else if (dr["footnotename"].ToString().Trim().ToLower() == "turnoverofhighestcontributingproductorservice")
                        {
                            cClsCPYearClsGeneralInformation400101.TurnoverOfHighestContributingProductOrService = Convert.ToDecimal(dr["TagValue"].ToString());
                        }
                        else if (dr["footnotename"].ToString().Trim().ToLower() == "quantityofhighestcontributingproductorserviceinuom")
                        {
                            cClsCPYearClsGeneralInformation400101.QuantityOfHighestContributingProductOrServiceInUom = Convert.ToDecimal(dr["TagValue"].ToString());
                        }
                    }

                    // The returned id becomes the nPid of this group's footnote rows.
                    n400101 = SaveRecordTable400101(cClsCPYearClsGeneralInformation400101);

                    if (dtFootnote.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in dtFootnote.Select("AxisValue = '" + s_AxisValue + "'"))
                        {
                            int nFootNoteFormId = 0;

                            // Each 400101 field name maps to a fixed TagID for its footnote. Names
                            // not listed keep 0 and are not inserted.
                            if (dr["FootnoteName"].ToString().ToLower().Trim() == "turnoverofproductorservicecategory")
                            {
                                nFootNoteFormId = 3472;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "turnoverofhighestcontributingproductorservice")
                            {
                                nFootNoteFormId = 3476;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "quantityofhighestcontributingproductorserviceinuom")
                            {
                                nFootNoteFormId = 3477;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "productorservicecategoryitc4digitcode")
                            {
                                nFootNoteFormId = 3470;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "descriptionofproductorservicecategory")
                            {
                                nFootNoteFormId = 3471;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "highestturnovercontributingproductorserviceitc8digitcode")
                            {
                                nFootNoteFormId = 3473;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "descriptionofproductorservice")
                            {
                                nFootNoteFormId = 3474;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "unitofmeasurementofhighestcontributingproductorservice")
                            {
                                nFootNoteFormId = 3475;
                            }

                            // Only facts whose footnote link supplied a value get a footnote row.
                            if (dr["FootnoteValue"].ToString() != "" && nFootNoteFormId != 0)
                            {
                                tagName = "INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + n400101 + "','" + uCompID + "','" + nClientId + "','" + Session["finyear"].ToString() + "','" + nIsConsolidated + "','" + uInsertId + "','400101','" + nFootNoteFormId + "','" + dr["FootnoteValue"].ToString().Trim() + "')";
                                objMain.ExecuteNonQuery(tagName);
                            }
                        }
                    }

                    // strPYFyear is built the same way as strfinyear above, so '20142015' gives
                    // '20132014'.
                    string strPYFyear;
                    if (Session["FinYear"].ToString().Contains('-'))
                    {
                        strPYFyear = Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) - 1) + "-" + Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)));
                    }
                    else
                    {
                        strPYFyear = Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) - 1) + Convert.ToString(Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)));
                    }

                    // Form 400100 footnotes for the current and previous year are deleted before
                    // they are written again. This sits inside the group loop, so it runs once per
                    // axis group, and not at all when dtFootnote is empty.
                    tagName = "DELETE FROM dbo.[tblSYnewFootNote] WHERE uCompId = '" + uCompID + "' AND nClientId = '" + nClientId + "' AND sFinYear = '" + Session["finyear"].ToString() + "' AND nIsConsolidate = '" + nIsConsolidated + "' AND FormId = '400100'";
                    objMain.ExecuteNonQuery(tagName);

                    tagName = "DELETE FROM dbo.[tblSYnewFootNote] WHERE uCompId = '" + uCompID + "' AND nClientId = '" + nClientId + "' AND sFinYear = '" + strPYFyear + "' AND nIsConsolidate = '" + nIsConsolidated + "' AND FormId = '400100'";
                    objMain.ExecuteNonQuery(tagName);

                    if (dt400100.Rows.Count > 0)
                    {
                        // Only rows with an empty AxisValue, meaning facts without a first axis
                        // member, are saved as 400100 footnotes.
                        foreach (System.Data.DataRow dr in dt400100.Select("AxisValue=''"))
                        {
                            int nFootNoteFormId = 0;

                            if (dr["FootnoteName"].ToString().ToLower().Trim() == "CategoryOrSubcategoryOfCompany".ToLower())
                            {
                                nFootNoteFormId = 3656;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "PeriodCoveredByFinancialStatements".ToLower() && dr["FinYear"].ToString() == Session["finyear"].ToString())
                            {
                                // A current-year period-covered row gets its TagID and is inserted
                                // by the shared code at the end of the loop.
                                nFootNoteFormId = 3449;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "PeriodCoveredByFinancialStatements".ToLower() && dr["FinYear"].ToString() != Session["finyear"].ToString())
                            {
                                // A previous-year period-covered row is inserted here under the
                                // row's own FinYear.
                                nFootNoteFormId = 3449;

                                if (dr["FootnoteValue"].ToString() != "" && nFootNoteFormId != 0)
                                {
                                    tagName = "INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + 0 + "','" + uCompID + "','" + nClientId + "','" + dr["FinYear"].ToString() + "','" + nIsConsolidated + "','" + uInsertId + "','400100','" + nFootNoteFormId + "','" + dr["FootnoteValue"].ToString().Trim() + "')";
                                    objMain.ExecuteNonQuery(tagName);
                                }

                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced".ToLower())
                            {
                                nFootNoteFormId = 3653;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "NameOfRegistrarAndTransferAgent".ToLower())
                            {
                                nFootNoteFormId = 3657;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "AddressAndContactDetailsOfRegistrarAndTransferAgent".ToLower())
                            {
                                nFootNoteFormId = 3658;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "DescriptionOfPrincipalProductOrServicesCategory".ToLower())
                            {
                                nFootNoteFormId = 3466;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "TotalNumberOfProductOrServiceCategory".ToLower())
                            {
                                nFootNoteFormId = 3465;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData".ToLower())
                            {
                                nFootNoteFormId = 4835;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData".ToLower())
                            {
                                nFootNoteFormId = 4836;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData".ToLower())
                            {
                                nFootNoteFormId = 4838;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData".ToLower())
                            {
                                nFootNoteFormId = 4839;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData".ToLower())
                            {
                                nFootNoteFormId = 4840;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData".ToLower())
                            {
                                nFootNoteFormId = 4841;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData".ToLower())
                            {
                                nFootNoteFormId = 4842;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "NameOfTheServiceProvider".ToLower())
                            {
                                nFootNoteFormId = 4844;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "InternetProtocolAddressOfServiceProvider".ToLower())
                            {
                                nFootNoteFormId = 4845;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "LocationOfTheServiceProvider".ToLower())
                            {
                                nFootNoteFormId = 4846;
                            }
                            else if (dr["FootnoteName"].ToString().ToLower().Trim() == "AddressAsProvidedByTheServiceProvider".ToLower())
                            {
                                nFootNoteFormId = 4848;
                            }

                            // Inserts with nPid 0 and FormId 400100 under the session year.
                            if (dr["FootnoteValue"].ToString() != "" && nFootNoteFormId != 0)
                            {
                                tagName = "INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + 0 + "','" + uCompID + "','" + nClientId + "','" + Session["finyear"].ToString() + "','" + nIsConsolidated + "','" + uInsertId + "','400100','" + nFootNoteFormId + "','" + dr["FootnoteValue"].ToString().Trim() + "')";
                                objMain.ExecuteNonQuery(tagName);
                            }
                        }
                    }
                }
            }

            #region Import XML Data
            // Starts a new parameter table, because GetTableName replaced the shared one during
            // parsing.
            hstParameters = new Hashtable();

            hstParameters.Clear();
            // The DeleteRecord action is called with company, client and report type before the
            // new rows are loaded.
            hstParameters.Add("Action", "DeleteRecord");
            hstParameters.Add("uCompID", uCompID);
            hstParameters.Add("nClientId", nClientId);
            hstParameters.Add("ReportType", FileType);
            objMain.ExecuteNonQuery("spSYXBRLImportDataFULL1415New", CommandType.StoredProcedure, hstParameters);

            // bFlag, the result of loading dt, decides whether the stored procedure steps run. The
            // contexts are loaded right after it.
            bool bFlag = objMain.XMLImportBulkData(dt, "tblSYImportXML");
            //Save Context
            objMain.BulkEnterData(dtContext, "tblXBRLContextImport");
            //END
            if (bFlag == true)
            {
                var dsImportQuery = new DataSet();
                var dsImportQuery1 = new DataSet();
                hstParameters.Clear();
                // The SetRecord action runs first. Its QueryStates column must read 'true', in any
                // case, before the collected SQL and ImportDataNew run; otherwise 'Data Not
                // Import' is returned.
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
                dsImportQuery = objMain.GetDataSet("spSYXBRLImportDataFULL1415New", CommandType.StoredProcedure, hstParameters);
                if (dsImportQuery.Tables.Count > 0 && dsImportQuery.Tables[0].Rows.Count > 0)
                {
                    if (dsImportQuery.Tables[0].Rows[0]["QueryStates"].ToString().ToLower() == "true")
                    {
                        hstParameters.Clear();
                        hstParameters.Add("Query", sbInsert.ToString());
                        // The tuple INSERTs and footnote UPDATEs collected in sbInsert run now,
                        // once the staged rows exist.
                        objMain.ExecuteNonQuery("spRunQuery1415", CommandType.StoredProcedure, hstParameters);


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
                        // ImportDataNew is called with the same keys plus the user id as
                        // uInsertBy.
                        dsImportQuery1 = objMain.GetDataSet("spSYXBRLImportDataFULL1415New", CommandType.StoredProcedure, hstParameters);  //for trancation structure

                        if (dsImportQuery.Tables.Count > 0)
                        {
                            string sSuccessMsg = "";
                            if (FileType == "PL")
                            {
                                sSuccessMsg = "XBRL of 'Profit & Loss' Imported Successfully !! ";
                            }
                            else
                            {
                                sSuccessMsg = "XML of Financial Statement is Imported Successfully !!";
                                // Writes each matching row's column back with its own value, for
                                // this client and company.
                                objMain.ExecuteNonQuery("update tbldirectormaster set din=din where nclientid=" + nClientId + " and ucompid='" + uCompID + "'");
                                objMain.ExecuteNonQuery("update tblsynew200101 set NumberOfSharesAuthorised=NumberOfSharesAuthorised where nclientid=" + nClientId + " and ucompid='" + uCompID + "'");

                                Hashtable hstrole = new Hashtable();

                                #region Non Promoter/Promoter/Equity/Preference for hirarchy
                                // sp_ParentChilds1415 runs for equity share members and then
                                // preference share members, under ClassesOfShareCapitalAxis of
                                // form 200101 in tblsynew200101, for the current year first.
                                hstrole.Clear();
                                hstrole.Add("Member", "EquitySharesMember");
                                hstrole.Add("Member1", "");
                                hstrole.Add("Member2", "");
                                hstrole.Add("AxisName", "ClassesOfShareCapitalAxis");
                                hstrole.Add("AxisName1", "");
                                hstrole.Add("AxisName2", "");
                                hstrole.Add("uCompId", uCompID);
                                hstrole.Add("nClientId", nClientId);
                                hstrole.Add("sFinYear", Session["FinYear"]);
                                hstrole.Add("nIsConsolidate", Session["IsConsolidated"]);
                                hstrole.Add("FormName", "200101");
                                hstrole.Add("TableName", "tblsynew200101");
                                hstrole.Add("uInsertBy", uInsertId);
                                objMain.ExecuteNonQuery("sp_ParentChilds1415", CommandType.StoredProcedure, hstrole);

                                // Hashtable.Add throws on an existing key, so Member is removed
                                // before the new value is added.
                                hstrole.Remove("Member");
                                hstrole.Add("Member", "PreferenceSharesMember");
                                objMain.ExecuteNonQuery("sp_ParentChilds1415", CommandType.StoredProcedure, hstrole);
                                #endregion

                                #region previous year data for conditional member EquitySharesMember 
                                clsGeneralInfo ObjGeneralInfo = new clsGeneralInfo();
                                // The same two calls are repeated for the previous year that
                                // getPreviousYear returns.
                                string sPy = ObjGeneralInfo.getPreviousYear(Session["FinYear"].ToString());

                                hstrole.Clear();
                                hstrole.Add("Member", "EquitySharesMember");
                                hstrole.Add("Member1", "");
                                hstrole.Add("Member2", "");
                                hstrole.Add("AxisName", "ClassesOfShareCapitalAxis");
                                hstrole.Add("AxisName1", "");
                                hstrole.Add("AxisName2", "");
                                hstrole.Add("uCompId", uCompID);
                                hstrole.Add("nClientId", nClientId);
                                hstrole.Add("sFinYear", sPy);
                                hstrole.Add("nIsConsolidate", Session["IsConsolidated"]);
                                hstrole.Add("FormName", "200101");
                                hstrole.Add("TableName", "tblsynew200101");
                                hstrole.Add("uInsertBy", uInsertId);
                                objMain.ExecuteNonQuery("sp_ParentChilds1415", CommandType.StoredProcedure, hstrole);

                                hstrole.Remove("Member");
                                hstrole.Add("Member", "PreferenceSharesMember");
                                objMain.ExecuteNonQuery("sp_ParentChilds1415", CommandType.StoredProcedure, hstrole);
                                #endregion

                                #region Data Correction code
                                hstrole = new Hashtable();
                                hstrole.Clear();
                                // Finally spxbrl1415 runs its form400406 action for this client,
                                // year and report type.
                                hstrole.Add("Action", "form400406");
                                hstrole.Add("uCompId", uCompID);
                                hstrole.Add("nClientId", nClientId);
                                hstrole.Add("sFinYear", Session["FinYear"]);
                                hstrole.Add("IsConsolidated", Session["IsConsolidated"]);
                                objMain.ExecuteNonQuery("spxbrl1415 ", CommandType.StoredProcedure, hstrole);
                                #endregion

                            }

                            // btnOK_Click appends the returned message to sErrorMsg.
                            return sSuccessMsg;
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

            #endregion
        }
        else
        {
            return " Data Not Import !";
        }
        // Profit and Loss files get the Profit and Loss message, and others get the financial
        // statement message.
        if (FileType.ToLower() == "pl")
        {
            return "Profit and Loss Statement XBRL Data Import successfully <br/>";
        }
        else
            return "XML of Financial Statement is Imported Successfully <br/>";
    }

    /// <summary>
    /// Stamps the 400101 object with company, client, session year, report type and user, saves it
    /// through obj400100, and returns the id that call gives back. The caller uses it as the nPid
    /// of the group's footnotes.
    /// </summary>
    int SaveRecordTable400101(BLayer.ClsCpGeneralInformationnew400101 cYearClsPropGenInformation400101)
    {
        int nId = 0;

        cYearClsPropGenInformation400101.uCompID = uCompID;
        cYearClsPropGenInformation400101.nClientId = nClientId;

        // Both branches store the session year unchanged.
        if (Session["finyear"].ToString() == "20122013")
        {
            cYearClsPropGenInformation400101.sFinYear = "20122013";
        }
        else
        {
            cYearClsPropGenInformation400101.sFinYear = Session["finyear"].ToString();
        }

        cYearClsPropGenInformation400101.nIsConsolidate = nIsConsolidated;
        cYearClsPropGenInformation400101.uInsertBy = uInsertId;

        nId = obj400100.SaveGeneralInformation400101New(cYearClsPropGenInformation400101);
        return nId;
    }

    /// <summary>
    /// Maps an XBRL tag to its table column and converts its value using the tuple structure in ds.
    /// An unknown tag comes back with its name and value unchanged. Monetary values are divided
    /// according to the rounding level unless the column is one of the listed share or debenture
    /// columns, and 'pure' values are multiplied by 100. For those two data types, text that is not
    /// a number makes Convert.ToDecimal throw.
    /// </summary>
    void GetTagDetail(string sTagName, string sTagValue, string sLevelOfRounding, out string sTableFieldName, out string sTableFieldValue)
    {
        string sTableField = sTagName;
        string sTableFieldValues = sTagValue;
        string sDataType = "";
        // Tag names are matched against the Name column, and only the first matching row is used.
        DataRow[] dr = ds.Tables[0].Select("Name = '" + sTagName + "'");
        if (dr.Length > 0)
        {
            sTableField = dr[0]["FieldName"].ToString();
            sDataType = dr[0]["DataType"].ToString();

            if (sDataType.ToLower() == "monetary")
            {
                // These share and debenture columns are stored as written in the file, without
                // scaling.
                if (sTableField.ToLower() == "numberofdebentures" || sTableField.ToLower() == "nominalvalueperdebenture"
                    || sTableField.ToLower() == "valueofauthorisedshares" || sTableField.ToLower() == "valueofissuedshares" ||
                    sTableField.ToLower() == "valueofsubscribedshares" || sTableField.ToLower() == "valueofpaidupshares" ||
                    sTableField.ToLower() == "valueofdebenture")
                {
                    sTableFieldValues = sTagValue;
                }
                else
                {
                    // sLevelOfRounding is the lowercased text from checkValidation, so 1500000
                    // becomes 15 at 'lakhs' and 1500 at 'thousands'. Any other level leaves the
                    // value as it is.
                    switch (sLevelOfRounding.ToLower())
                    {
                        case "thousands":
                            sTableFieldValues = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000);
                            break;
                        case "lakhs":
                            sTableFieldValues = Convert.ToString(Convert.ToDecimal(sTagValue) / 100000);
                            break;
                        case "millions":
                            sTableFieldValues = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000000);
                            break;
                        case "crores":
                            sTableFieldValues = Convert.ToString(Convert.ToDecimal(sTagValue) / 10000000);
                            break;
                        case "billions":
                            sTableFieldValues = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000000000);
                            break;
                        default:
                            sTableFieldValues = sTagValue;
                            break;
                    }
                }
            }
            else if (sDataType.ToLower() == "pure".ToLower())
            {
                // 'pure' values become percentages, so 0.25 becomes 25.00.
                sTableFieldValues = Convert.ToString(Convert.ToDecimal(sTagValue) * 100);
            }
        }

        // The out values fall back to the inputs when no structure row matched.
        sTableFieldName = sTableField;
        sTableFieldValue = sTableFieldValues;
    }

    /// <summary>
    /// Copies one director field onto DM and returns the same object, which the caller assigns
    /// back. When both a full name and separate name parts appear, the element read last wins.
    /// </summary>
    BLayer.ClsCpDirectorMaster SetDirectorMasterValue(BLayer.ClsCpDirectorMaster DM, string tagName, string tagValue)
    {
        switch (tagName.ToLower())
        {
            case "nameofdirector":
                string[] sName;
                // The array GetName returns must have at least three entries, taken as first,
                // middle and last name. The call needs the objMain created in
                // ImportTransactionData.
                sName = objMain.GetName(tagValue);
                DM.DirectorFN = sName[0];
                DM.DirectorMN = sName[1];
                DM.DirectorLN = sName[2];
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
                // Convert.ToDateTime throws on text that is not a date, which ends the import.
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
    /// Copies one auditor field onto AM and returns it; tags that are not listed leave it
    /// unchanged.
    /// </summary>
    BLayer.ClsCpAuditorMaster SetAuditorMasterValue(BLayer.ClsCpAuditorMaster AM, string tagName, string tagValue)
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
    /// Inserts or updates the director master record for this DIN, client and session year, and
    /// returns its nId, which the tuple row stores as nMasterId. Only the fields the import
    /// supplied overwrite stored values, so importing again without a designation keeps the old
    /// one.
    /// </summary>
    int DirectorMasterInsertAndGetInsertID(BLayer.ClsCpDirectorMaster CpDM)
    {
        BLLDirectorMaster blldm = new BLLDirectorMaster();
        // DIN must have been set from the tuple, because ToString is called on it.
        DbLayer.tblDirectorMaster dbdm = blldm.DirectorMasterRecordId(CpDM.DIN.ToString(), nClientId, Session["FinYear"].ToString());

        if (dbdm == null)
        {
            dbdm = new DbLayer.tblDirectorMaster();

            dbdm.nUserId = CpDM.nUserId;
            dbdm.nClientId = CpDM.nClientId;
            dbdm.uCompID = CpDM.uCompId;
            dbdm.DIN = CpDM.DIN.ToString();

            if (CpDM.DirectorFN != null)
            {
                dbdm.DirectorFirstName = CpDM.DirectorFN;
            }
            if (CpDM.DirectorLN != null)
            {
                dbdm.DirectorLastName = CpDM.DirectorLN;
            }
            if (CpDM.DirectorMN != null)
            {
                dbdm.DirectorMiddleName = CpDM.DirectorMN;
            }
            if (CpDM.DOB != null)
            {
                // An unset DateTime formats as 01/01/0001, so a birth date is copied only when the
                // tuple had one.
                if (CpDM.DOB.ToString("dd/MM/yyyy") != "01/01/0001")
                {
                    dbdm.DOB = Convert.ToDateTime(CpDM.DOB);
                }
            }
            if (CpDM.Designation != null)
            {
                dbdm.Designation = CpDM.Designation;
            }
            if (CpDM.Qualification != null)
            {
                dbdm.Qualification = CpDM.Qualification;
            }

            // Both branches use the session year.
            if (Session["FinYear"].ToString() == "20122013")
            {
                dbdm.sFinYear = "20122013";
            }
            else
            {
                dbdm.sFinYear = Session["FinYear"].ToString();
            }

            // A new record is saved in Insert mode, and an existing one in Update mode below.
            blldm.Save(dbdm, "Insert");
        }
        else
        {
            dbdm.nUserId = CpDM.nUserId;
            dbdm.nClientId = CpDM.nClientId;
            dbdm.uCompID = CpDM.uCompId;
            dbdm.DIN = CpDM.DIN.ToString();

            if (CpDM.DirectorFN != null)
            {
                dbdm.DirectorFirstName = CpDM.DirectorFN;
            }
            if (CpDM.DirectorLN != null)
            {
                dbdm.DirectorLastName = CpDM.DirectorLN;
            }
            if (CpDM.DirectorMN != null)
            {
                dbdm.DirectorMiddleName = CpDM.DirectorMN;
            }
            if (CpDM.DOB != null)
            {
                if (CpDM.DOB.ToString("dd/MM/yyyy") != "01/01/0001")
                {
                    dbdm.DOB = Convert.ToDateTime(CpDM.DOB);
                }
            }
            if (CpDM.Designation != null)
            {
                dbdm.Designation = CpDM.Designation;
            }
            if (CpDM.Qualification != null)
            {
                dbdm.Qualification = CpDM.Qualification;
            }

            blldm.Save(dbdm, "Update");
        }
        // Returns the record's nId after the save.
        return dbdm.nId;
    }

    /// <summary>
    /// The same insert-or-update pattern for auditors, but the lookup uses only the membership
    /// number. Every client and year with that number therefore shares one auditor record, and
    /// nClientId is not written here.
    /// </summary>
    int AuditorsMasterInsertAndGetInsertID(BLayer.ClsCpAuditorMaster AM)
    {
        BLLAuditorMaster blldm = new BLLAuditorMaster();
        // A null result means no auditor record exists yet for this membership number.
        DbLayer.tblAuditorMaster dbdm = blldm.AuditorMasterRecordId(AM.MembershipNo);

        if (dbdm == null)
        {
            dbdm = new DbLayer.tblAuditorMaster();

            dbdm.nUserId = AM.nUserId;
            dbdm.uCompId = AM.uCompId;
            dbdm.MembershipNo = AM.MembershipNo;

            if (AM.PAN != null)
            {
                dbdm.PAN = AM.PAN;
            }
            if (AM.AddressAuditor != null)
            {
                dbdm.AddressAuditor = AM.AddressAuditor;
            }
            if (AM.AuditorName != null)
            {
                dbdm.AuditorName = AM.AuditorName;
            }
            if (AM.NameOfAuditFirm != null)
            {
                dbdm.NameOfAuditFirm = AM.NameOfAuditFirm;
            }

            // A new auditor record is saved in Insert mode, and an existing one in Update mode
            // below.
            blldm.Save(dbdm, "Insert");
        }
        else
        {
            dbdm.nUserId = AM.nUserId;
            dbdm.uCompId = AM.uCompId;
            dbdm.MembershipNo = AM.MembershipNo;

            if (AM.PAN != null)
            {
                dbdm.PAN = AM.PAN;
            }
            if (AM.AddressAuditor != null)
            {
                dbdm.AddressAuditor = AM.AddressAuditor;
            }
            if (AM.AuditorName != null)
            {
                dbdm.AuditorName = AM.AuditorName;
            }
            if (AM.NameOfAuditFirm != null)
            {
                dbdm.NameOfAuditFirm = AM.NameOfAuditFirm;
            }

            blldm.Save(dbdm, "Update");
        }
        return dbdm.nId;
    }


    /// <summary>
    /// Reloads the page with a fresh request to the same address, which drops view state and the
    /// chosen files. Passing true ends the current response at once.
    /// </summary>
    protected void btnReset_Click1(object sender, EventArgs e)
    {
        Response.Redirect(Request.Url.AbsoluteUri, true);
    }
}
