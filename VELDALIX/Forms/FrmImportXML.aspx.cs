/*
 * Loads uploaded XBRL instance documents for a profit and loss statement and a balance sheet into
 * the database for the selected client and report type. btnImport_Click saves each uploaded .xml
 * file under ../attachments and checks it with checkValidation. When both checks pass, it puts the
 * file paths and rounding levels in session and shows mpdaddSlab. btnOK_Click reads those keys
 * back on a later postback and calls ImportTransactionData once per file. ImportTransactionData
 * turns tuples into queued SQL or business-object saves, and turns simple facts into
 * general-information objects or rows of a DataTable that is bulk-loaded into tblImportXML.
 * GetTagDetail maps names and scales values from the lookup held in the ds field, so that field
 * must be loaded before it is called.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;
using System.Text;
using System.Web.UI;

using AjaxControlToolkit;
using System.IO;

using BLayer;
using DbLayer;
using System.Collections.Generic;
public partial class Forms_FrmImportXML : System.Web.UI.Page
{
    /// <summary>
    /// Holds the "GetTupleStracture" result loaded in ImportTransactionData; GetTagDetail filters
    /// its first table, so ds must be filled in the same request before any GetTagDetail call,
    /// since page fields start fresh on every request.
    /// </summary>
    DataSet ds;
    /// <summary>
    /// Data-access object created in Page_Load (first load only), btnImport_Click and
    /// ImportTransactionData; GetTableName and SetDirectorMasterValue call it without creating it,
    /// so one of those must have set it earlier in the same request.
    /// </summary>
    clsDBOperation objDb;
    /// <summary>
    /// Shared stored-procedure parameter table; GetTableName replaces it with a new instance, so
    /// every caller clears or replaces it before adding keys rather than relying on earlier
    /// contents.
    /// </summary>
    Hashtable hstParameters;
    /// <summary>
    /// Rounding level read from the profit and loss file by checkValidation; it is copied into
    /// session in btnImport_Click because this field does not survive to the btnOK_Click postback.
    /// </summary>
    string sLeaveOfRoundingPL;
    /// <summary>
    /// Rounding level read from the balance sheet file, passed to session the same way as the
    /// profit and loss one.
    /// </summary>
    string sLeaveOfRoundingBS;
    /// <summary>
    /// Overwritten from Session["CompID"] in btnImport_Click and ImportTransactionData before any
    /// use.
    /// </summary>
    Guid uCompID = new Guid();
    /// <summary>
    /// Set from session in Page_Load but replaced by the ddlClientList selection in btnImport_Click
    /// and ImportTransactionData, so the dropdown choice is what the import uses.
    /// </summary>
    int nClientId;
    /// <summary>
    /// User id from Session["UserID"], written as the inserting user on every saved record.
    /// </summary>
    int uInsertId;
    /// <summary>
    /// Numeric value of the ddlReportType selection, passed to stored procedures and written into
    /// tuple rows.
    /// </summary>
    int nIsConsolidated;
    /// <summary>
    /// Accumulates HTML messages (joined with &lt;br/&gt;) that are finally shown in lblerror.
    /// </summary>
    string sErrorMsg = "";

    /// <summary>
    /// Guards every request on session state, then only on the first load fills and preselects the
    /// two dropdowns. A missing CompID opens the default page in the parent window through a
    /// startup script; a missing ClientId or FinYear/IsConsolidated redirects to the matching
    /// selection page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // The script only runs in the browser, so the return is what stops the rest of the
            // server code from reading absent session values.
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
            Response.Redirect("frmSelectYear.aspx", true);
            return;
        }
        // These two reads happen on every request, postbacks included, before the IsPostBack test.
        nClientId = Convert.ToInt32(Session["ClientId"].ToString());
        uInsertId = Convert.ToInt32(Session["UserID"].ToString());
        // On postbacks the dropdown items and selection come back from view state, so refilling
        // here would discard the user's choice.
        if (IsPostBack != true)
        {
            sLeaveOfRoundingPL = "";
            sLeaveOfRoundingBS = "";
            objDb = new clsDBOperation();
            hstParameters = new Hashtable();
            hstParameters.Clear();
            hstParameters.Add("uCompID", Session["CompID"].ToString());
            // Client list comes from spGETCLIENT for the session company, showing sCompanyName
            // with nClientId as the item value.
            objDb.FillDropDownList(ddlClientList, "spGETCLIENT", CommandType.StoredProcedure, hstParameters, "sCompanyName", "nClientId");
            // Preselects the client stored in session by matching it against item values.
            ddlClientList.SelectedIndex = ddlClientList.Items.IndexOf(ddlClientList.Items.FindByValue(Session["ClientId"].ToString()));
            clsGeneralInfo objGeneralInfo = new clsGeneralInfo();
            objGeneralInfo.FillReportTypeDDL(ddlReportType);
            // Report type items are preselected by the session IsConsolidated value, so item
            // values must use the same encoding as that session entry.
            ddlReportType.SelectedIndex = ddlReportType.Items.IndexOf(ddlReportType.Items.FindByValue(Session["IsConsolidated"].ToString()));
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves the page without touching any import session keys.
        Response.Redirect("~/Forms/Home.aspx");
    }
    /// <summary>
    /// Opens a saved file and inspects only the direct children of a root element whose qualified
    /// name is xbrli:xbrl (ignoring case). It compares CIN, content of report and nature of report
    /// with the caller's values, and reads the rounding level. It returns "" when nothing failed;
    /// otherwise it returns HTML messages each prefixed with scontentofreport. sLeaveOfRounding
    /// stays "" unless the rounding tag is found.
    /// </summary>
    private string checkValidation(string sFileName, string scontentofreport, string NatureOfReport,string sCINNumber,out string sLeaveOfRounding)
    {
        string sError = "";
        int nCount=0;

        XmlDocument doc = new XmlDocument();
        // With no resolver, loading the document does not fetch external DTDs or entities
        // referenced by the uploaded file.
        doc.XmlResolver = null;
        sLeaveOfRounding = "";
        // sFileName is the virtual "../attachments/..." path, mapped here to the physical file
        // saved by btnImport_Click.
        doc.Load(Server.MapPath(sFileName));
        XmlNodeReader reader = new XmlNodeReader(doc);
        // The document's child nodes include the XML declaration as well as the root element; only
        // the node named xbrli:xbrl is examined.
        XmlNodeList nodes = doc.ChildNodes;


        foreach (XmlNode xmlRootNode in nodes)
        {
            // The match uses the prefixed name, so a root element written with another prefix
            // fails here and ends in the start-tag error at the bottom.
            if (xmlRootNode.Name.ToLower() == "xbrli:xbrl".ToLower())
            {

                XmlNodeList xmlChildNodeList = xmlRootNode.ChildNodes;
                foreach (XmlNode xmlNode in xmlChildNodeList)
                {
                    // Both sides are lower-cased and trimmed, so tag names match regardless of
                    // case.
                    if (xmlNode.Name.ToLower().Trim() == "in-ca:CorporateIdentityNumber".ToLower().Trim())
                    {
                        // nCount counts occurrences of the four recognised tags, not passed
                        // checks.
                        nCount++;
                        if (xmlNode.ChildNodes.Count > 0)
                        {
                            // The first child's value is the element's text; both the expected CIN
                            // (already lower-cased by the caller) and the file value are compared
                            // trimmed and lower-cased.
                            if (sCINNumber.ToLower().Trim() != xmlNode.FirstChild.Value.Trim().ToLower())
                            {
                                sError += scontentofreport + ": CIN Number Not Match ! <br/>";
                            }
                        }
                        else
                        {
                            // A CIN element with no content is reported as an invalid file rather
                            // than a mismatch.
                            sError += scontentofreport + ": Worng XBRL File ! CIN Number Not  <br/>";
                        }
                    }
                    else if (xmlNode.Name.ToLower().Trim() == "in-ca:ContentOfReport".ToLower().Trim())
                    {
                        nCount++;
                        if (xmlNode.ChildNodes.Count > 0)
                        {
                            // scontentofreport doubles as the expected value; for example "Balance
                            // Sheet" passes against file text "balance sheet ". The expected side
                            // is lower-cased but not trimmed.
                            if (scontentofreport.ToLower() != xmlNode.FirstChild.Value.Trim().ToLower())
                            {
                                sError += scontentofreport + ": XBRL Not Match!<br/>";
                            }
                        }
                        else
                        {
                            sError += scontentofreport + ": Worng XBRL File ! Content of Report Not <br/>";
                        }
                    }
                    else if (xmlNode.Name.ToLower().Trim() == "in-ca:NatureOfReportStandaloneConsolidated".ToLower().Trim())
                    {
                        nCount++;
                        if (xmlNode.ChildNodes.Count > 0)
                        {
                            // NatureOfReport is the display text of ddlReportType, so that text
                            // must equal the file's nature-of-report value apart from case and
                            // surrounding spaces.
                            if (NatureOfReport.ToLower().Trim() != xmlNode.FirstChild.Value.Trim().ToLower().Trim())
                            {
                                sError += scontentofreport + ": Nature Of Report Not Match!<br/>";
                            }
                        }
                        else
                        {
                            sError += scontentofreport + ": Worng XBRL File ! Nature of Report Not <br/>";
                        }
                    }
                    else if (xmlNode.Name.ToLower().Trim() == "in-ca:LevelOfRoundingUsedInFinancialStatements".ToLower().Trim())
                    {
                        nCount++;
                        // Stored lower-cased, e.g. "Lakhs" becomes "lakhs", which is the form
                        // GetTagDetail's switch expects; this tag adds no error.
                        sLeaveOfRounding = xmlNode.FirstChild.Value.ToLower();
                    }
                    // Since nCount counts occurrences, any four matches end the scan, including
                    // repeats of the same tag.
                    if (nCount == 4)
                    {
                        break;
                    }
                }

            }
        }
        // Zero means either the root was not xbrli:xbrl or none of the four tags appeared; a file
        // that lacks only some of the four tags gets no message for the absent ones.
        if (nCount == 0)
        {
            sError += scontentofreport + ": Worng XML File ! XBRL start Tag Not match <br/>";
        }
        return sError;
    }
    protected void btnClose_Click(object sender, EventArgs e)
    {
        // Hides the popup; the session keys set by btnImport_Click remain until the next import
        // clears them.
        mpdaddSlab.Hide();
    }
    /// <summary>
    /// Runs after confirmation and imports whatever btnImport_Click left in session.
    /// Convert.ToString turns a missing key into "", so an absent key and a file that was not
    /// uploaded are both skipped. The profit and loss file is processed before the balance sheet,
    /// and each result message is appended to sErrorMsg.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        string sPLFile = Convert.ToString(Session["ImportXmlPL"]);
        string sBSFile = Convert.ToString(Session["ImportXmlBS"]);
        if (sPLFile != "")
        {
            sErrorMsg = sErrorMsg + ImportTransactionData(sPLFile, Convert.ToString(Session["ImportXmlPLRounding"]), "PL")+"<br/>";
        }
        if (sBSFile != "")
        {
            sErrorMsg = sErrorMsg + ImportTransactionData(sBSFile, Convert.ToString(Session["ImportXmlBSRounding"]), "BS") + "<br/>";
        }
        // The label shows success and failure messages alike, one line per imported file.
        lblerror.Visible = true;
        lblerror.Text = sErrorMsg;
        mpdaddSlab.Hide();
    }
    /// <summary>
    /// Validates and stages new uploads without importing them. Session keys from any earlier
    /// attempt are removed first, so a later confirmation can only pick up files staged by this
    /// click. The same session guards as Page_Load are repeated because this handler reads those
    /// values directly.
    /// </summary>
    protected void btnImport_Click(object sender, EventArgs e)
    {
        sLeaveOfRoundingPL = "";
        sLeaveOfRoundingBS = "";
        Session.Remove("ImportXmlPL");
        Session.Remove("ImportXmlBS");
        Session.Remove("ImportXmlPLRounding");
        Session.Remove("ImportXmlBSRounding");
        if (Session["CompID"] == null)
        {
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
            Response.Redirect("frmSelectYear.aspx", true);
            return;
        }
        uInsertId = Convert.ToInt32(Session["UserID"].ToString());
        uCompID = new Guid(Session["CompID"].ToString());
        // The client comes from the dropdown, not the session, so the user can stage files for a
        // client other than the session one.
        nClientId = Convert.ToInt32(ddlClientList.SelectedItem.Value);
        nIsConsolidated=Convert.ToInt16(ddlReportType.SelectedItem.Value);
        ds = new DataSet();
        string sXmlFileName11 = "";
        string sXmlFileName21 = "";
        string sRandom12 = "";
        string sError1;
        // Both flags start true so that a file that was not uploaded counts as passing; only a
        // failed validation sets one to false.
        bool flagXmlFileName12 = true;
        bool flagXmlFileName22 = true;


        sErrorMsg = "";
        BLayer.clsFrmClientMaster objclient = new clsFrmClientMaster();
        objDb = new clsDBOperation();
        // The client record supplies the CIN the files must carry; when it is null nothing is
        // saved, validated or shown.
        BLayer.clsCPfrmClientMaster cpclient = objclient.GetClientListByClientId(new Guid(Session["CompID"].ToString()), Convert.ToInt16(ddlClientList.SelectedItem.Value));

        if (cpclient != null)
        {

                // An empty FileName means no file was chosen in that upload control.
                if (fuProfitandLoss.FileName.Length != 0)
                {
                    // Files without an .xml extension are ignored without a message, leaving their
                    // path empty and their flag true.
                    if (Path.GetExtension(fuProfitandLoss.PostedFile.FileName).ToLower().Equals(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        // The stored name is "xmlImport" plus day, month, four-digit year, 12-hour
                        // hour, minutes, seconds and milliseconds, followed by the original
                        // extension.
                        sRandom12 = "xmlImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + Path.GetExtension(fuProfitandLoss.PostedFile.FileName);
                        sXmlFileName11 = "../attachments/" + sRandom12;
                        // The upload is written to disk before validation, because checkValidation
                        // and later ImportTransactionData read it back from this path.
                        fuProfitandLoss.PostedFile.SaveAs(Server.MapPath(sXmlFileName11));
                        // The profit and loss file must report "Profit and Loss Statement" as its
                        // content, and its rounding level comes back through the out argument into
                        // sLeaveOfRoundingPL.
                        sError1 = checkValidation(sXmlFileName11, "Profit and Loss Statement", ddlReportType.SelectedItem.Text, cpclient.sCIN.ToLower(), out sLeaveOfRoundingPL);
                        if (sError1 == "")
                        {
                            flagXmlFileName12 = true;
                        }
                        else
                        {
                            flagXmlFileName12 = false;
                            // Assigns rather than appends, which is enough because sErrorMsg was
                            // emptied at the start of this handler.
                            sErrorMsg = sError1 + "<br/>";
                        }
                    }
                }
                if (fuBalanceSheet.FileName.Length != 0)
                {
                    if (Path.GetExtension(fuBalanceSheet.PostedFile.FileName).ToLower().Equals(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        sRandom12 = "xmlImport" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + Path.GetExtension(fuBalanceSheet.PostedFile.FileName);
                        sXmlFileName21 = "../attachments/" + sRandom12;
                        fuBalanceSheet.PostedFile.SaveAs(Server.MapPath(sXmlFileName21));
                        sError1 = checkValidation(sXmlFileName21, "Balance Sheet", ddlReportType.SelectedItem.Text, cpclient.sCIN.ToLower(), out sLeaveOfRoundingBS);
                        if (sError1 == "")
                        {
                            flagXmlFileName22 = true;
                        }
                        else
                        {
                            flagXmlFileName22 = false;
                            // The balance sheet error is appended after any profit and loss error.
                            sErrorMsg = sErrorMsg + sError1 + "<br/>";
                        }
                    }
                }

                // The popup opens only when neither file failed and at least one file was saved.
                if (flagXmlFileName12 == true)
                {
                    if (flagXmlFileName22 == true)
                    {
                        if (sXmlFileName21 == "" && sXmlFileName11 == "")
                        {
                            sErrorMsg += "Please Select Any XML File <br/>";
                        }
                        else
                        {
                            // An empty path is stored for a file that was not uploaded;
                            // btnOK_Click treats "" as nothing to import.
                            Session["ImportXmlPL"] = sXmlFileName11;
                            Session["ImportXmlBS"] = sXmlFileName21;
                            Session["ImportXmlPLRounding"] = sLeaveOfRoundingPL;
                            Session["ImportXmlBSRounding"] = sLeaveOfRoundingBS;
                            // Shows mpdaddSlab; the actual import waits for btnOK_Click on a later
                            // request.
                            mpdaddSlab.Show();
                        }
                    }
                }
            // When validation passed, sErrorMsg is "" and the label is cleared.
            lblerror.Visible = true;
            lblerror.Text = sErrorMsg;
        }
    }
    /// <summary>
    /// Maps a tuple's lower-cased local name to its target table. Four names are fixed here; any
    /// other name is looked up through spImportXML with Action "GetTableNameAndDeleteRecord" for
    /// the current client and report type. An empty return tells ImportTransactionData to skip the
    /// tuple. The lookup runs once for every tuple element met, repeated names included.
    /// </summary>
    private string GetTableName(string sTagName)
    {
        string sTableName="";
        switch (sTagName)
        {
            case "detailsofdirectors":
                sTableName = "tblMCA402300_DetailsOfDirectors";
                break;
            case "detailsregardingauditors":
                sTableName = "tblMCA620000_DetailsRegardingAuditors";
                break;
            case "detailsofdirectorssigningboardreport":
                sTableName = "tblMCA630000_DetailsofDirectorsSigningBoardReport";
                break;
            case "detailsofdirectorssigningbalancesheet":
                sTableName = "tblMCA640000_DetailsofDirectorsSigningBalanceSheet";
                break;
            default:
                // Replaces the shared field, so any caller must not rely on parameters it added
                // before this call.
                hstParameters = new Hashtable();
                hstParameters.Clear();
                hstParameters.Add("Action", "GetTableNameAndDeleteRecord");
                hstParameters.Add("TagName", sTagName);
                hstParameters.Add("nClientId", nClientId);
                hstParameters.Add("IsConsolidated", nIsConsolidated);
                // Uses objDb without creating it; ImportTransactionData creates it before the
                // first call.
                DataTable dttag = objDb.GetDataTable("spImportXML", CommandType.StoredProcedure, hstParameters);
                if (dttag.Rows.Count > 0)
                {
                    // Only the first row's TableName is used when several rows come back.
                    sTableName = dttag.Rows[0]["TableName"].ToString();
                }
                else
                {
                    sTableName = "";
                }
                break;
        }
                              
        return sTableName;
    }
    private static string QuoteColumnName(string sColumnName)
    {
        // Wraps the name as a bracket-delimited SQL Server identifier and doubles any closing
        // bracket, e.g. a]b becomes [a]]b], so the whole name stays one identifier.
        return "[" + sColumnName.Replace("]", "]]") + "]";
    }
    /// <summary>
    /// Converts an XBRL element name and text into a column name and stored value using the
    /// tuple-structure table loaded into ds. A name with no row comes back unchanged with its
    /// value. Monetary values, apart from seven share and debenture columns, are divided by the
    /// factor for the rounding level. "pure" values are multiplied by 100. Any other data type only
    /// has its name mapped.
    /// </summary>
    private void GetTagDetail(string sTagName, string sTagValue, string sLevelOfRounding, out string sTableFieldName, out string sTableFieldValue)
    {
        string sTableFieldName1 = sTagName;
        string sTableFieldValue1 = sTagValue;
        string sDataType = "";
        // The tag name is embedded in a DataTable filter expression inside single quotes; the
        // first matching row supplies FieldName and DataType.
        DataRow[] dr2 = ds.Tables[0].Select("Name = '" + sTagName + "'");
        if (dr2.Length > 0)
        {
            sTableFieldName1 = dr2[0]["FieldName"].ToString();
            sDataType = dr2[0]["DataType"].ToString();
            if (sDataType.ToLower() == "monetary")
            {
                // The test uses the mapped FieldName, not the XBRL name, and these seven columns
                // keep the file's value unscaled.
                if (sTableFieldName1.ToLower() == "numberofdebentures"
                    || sTableFieldName1.ToLower() == "nominalvalueperdebenture"
                    || sTableFieldName1.ToLower() == "valueofauthorisedshares"
                    || sTableFieldName1.ToLower() == "valueofissuedshares"
                    || sTableFieldName1.ToLower() == "valueofsubscribedshares"
                    || sTableFieldName1.ToLower() == "valueofpaidupshares"
                    || sTableFieldName1.ToLower() == "valueofdebenture")
                {
                    sTableFieldValue1 = sTagValue;
                }
                else
                {
                    // Divides by the unit implied by the file's rounding level; for example
                    // "2500000" with "lakhs" becomes 2500000 / 100000 = 25. Any level not listed,
                    // including "", leaves the value as written. Non-numeric text makes
                    // Convert.ToDecimal throw.
                    switch (sLevelOfRounding.ToLower())
                    {
                        case "thousands":
                            // Decimal division keeps fractions, e.g. 1500 in thousands gives 1.5.
                            sTableFieldValue1 = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000);
                            break;
                        case "lakhs":
                            sTableFieldValue1 = Convert.ToString(Convert.ToDecimal(sTagValue) / 100000);
                            break;
                        case "millions":
                            sTableFieldValue1 = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000000);
                            break;
                        case "crores":
                            sTableFieldValue1 = Convert.ToString(Convert.ToDecimal(sTagValue) / 10000000);
                            break;
                        case "billions":
                            sTableFieldValue1 = Convert.ToString(Convert.ToDecimal(sTagValue) / 1000000000);
                            break;
                        default:
                            sTableFieldValue1 = sTagValue;
                            break;
                    }
                }
            }
            else if (sDataType.ToLower() == "pure".ToLower())
            {
                // Scales a ratio by 100, e.g. "0.18" becomes decimal 18.00 and is returned as
                // "18.00".
                sTableFieldValue1 = Convert.ToString(Convert.ToDecimal(sTagValue) * 100);
            }
        }
        sTableFieldName = sTableFieldName1;
        sTableFieldValue = sTableFieldValue1;
    }
    /// <summary>
    /// Imports one saved file: it parses every child of the xbrli:xbrl root, then writes the
    /// results in a fixed order. Director, auditor and related-party saves happen during parsing;
    /// other tuples and footnotes are queued as SQL. Simple facts go to two general-information
    /// objects or to dtImport. Afterwards it saves general information, runs DeleteRecord,
    /// bulk-loads dtImport, checks SetRecord, runs the queued SQL, then runs ImportDataNew for the
    /// current and previous year. The message's exclamation marks show where it stopped: one means
    /// no simple facts or no ImportDataNew result, two a failed bulk load or SetRecord, three a
    /// false current-year ImportDataNew.
    /// </summary>
    private string ImportTransactionData(string strFileName
                                           , string sLeaveOfRounding
                                           , string FileType
                                           )
    {
        // Re-read from session and dropdowns because field values set during btnImport_Click are
        // gone on this postback, while view state keeps the selections.
        uCompID = new Guid(Session["CompID"].ToString());
        nClientId = Convert.ToInt32(ddlClientList.SelectedItem.Value);
        nIsConsolidated = Convert.ToInt16(ddlReportType.SelectedItem.Value);
        // Makes the related-party delete run at most once per file even when several related-party
        // tuples appear.
        bool relatedPartyRowsDeleted = false;
        hstParameters = new Hashtable();
        #region Finyear Set
        // FinYear is expected as "A-B" with two numeric parts; each is reduced by one, so "A-B"
        // gives "(A-1)-(B-1)" as the previous year.
        string sPreviousFinYear = (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[0].ToString()) - 1) + "-" + (Convert.ToInt16(Session["FinYear"].ToString().Split('-')[1].ToString()) - 1);
        // Session keys are case-insensitive, so "finyear" reads the same entry as "FinYear";
        // characters 5 to 8 of "AAAA-BBBB" give the ending year BBBB, compared later with each
        // context year.
        string sFinyear = Session["finyear"].ToString().Substring(5, 4);
        #endregion
        #region Declaration
        StringBuilder sb = new StringBuilder();
        string sStatement = "";
        string sValues = "";
        string sTable = "";
        string sContextYear = "";
        string sTagValue = "";
        string sTagName = "";
        string sIsIdColumn = "";
        // One row per simple fact, later bulk-loaded into tblImportXML; the ContextRef and
        // AxisName columns are added but not filled in this method.
        DataTable dtImport = new DataTable();
        dtImport.Columns.Add("uCompId", typeof(System.Guid));
        dtImport.Columns.Add("nClientId", typeof(int));
        dtImport.Columns.Add("finYear", typeof(string));
        dtImport.Columns.Add("TagName", typeof(string));
        dtImport.Columns.Add("Value", typeof(string));
        dtImport.Columns.Add("ReportType", typeof(string));
        dtImport.Columns.Add("TagId", typeof(string));
        foreach (string sColumn in new[] { "ContextRef", "AxisName", "AxisName1", "AxisName2", "AxisName3", "AxisName4", "AxisName5" }) dtImport.Columns.Add(sColumn, typeof(string));
        #endregion
        objDb = new clsDBOperation();
        hstParameters.Clear();
        hstParameters.Add("Action", "GetTupleStracture");
        // Fills the ds field that GetTagDetail filters, so this call must come before the parse
        // loop.
        ds = objDb.GetDataSet("spImportXML", CommandType.StoredProcedure, hstParameters);

        // Current-year general information, filled from facts whose context year equals sFinyear.
        ClsCpGeneralInformation cpITIGeneral = new ClsCpGeneralInformation();
        // Every other context year feeds this object, which is saved under the computed previous
        // year.
        ClsCpGeneralInformation cpITIGeneralPast = new ClsCpGeneralInformation();

        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        // The same file that checkValidation accepted, read again with external resolution
        // switched off.
        doc.Load(Server.MapPath(strFileName));
        foreach (XmlNode xmlRootNode in doc.ChildNodes)
        {
            if (xmlRootNode.Name.ToLower() == "xbrli:xbrl".ToLower())
            {
                XmlNodeList xmlChildNodeList = xmlRootNode.ChildNodes;
                foreach (XmlNode xmlNode in xmlChildNodeList)
                {
                    // NodeType.ToString() gives "Comment" for XML comments, so comments between
                    // facts are passed over.
                    if (xmlNode.NodeType.ToString().ToLower() == "comment")
                    {
                        continue;
                    }
                    // XmlDocument drops insignificant whitespace by default, so a simple fact has
                    // a single text child. More than one child marks a tuple or footnote link,
                    // handled in this branch; everything else goes to the simple-fact branch.
                    if (xmlNode.ChildNodes.Count > 1)
                    {
                        // Pairs each link:loc with the next link:footnote by position, not by
                        // arcs. The pair can arrive in either order because the check runs after
                        // every child. Once both are set, an UPDATE keyed on TagId is queued and
                        // both are reset for the next pair.
                        if (xmlNode.Name.ToLower() == "link:footnotelink")
                        {
                            string sFootNoteLoc = "";
                            string sFootNoteNote = "";
                            foreach (XmlNode xmlNode2 in xmlNode)
                            {
                                if (xmlNode2.Name.ToLower() == "link:loc")
                                {
                                    if (xmlNode2.Attributes["xlink:href"] != null)
                                    {
                                        // The href is a fragment such as "#f1"; dropping the first
                                        // character leaves the id, and apostrophes are removed
                                        // just as they are from TagId values stored in dtImport.
                                        sFootNoteLoc = xmlNode2.Attributes["xlink:href"].Value.Substring(1).Replace("'", "");
                                    }
                                }
                                else if (xmlNode2.Name.ToLower() == "link:footnote" && xmlNode2.FirstChild != null)
                                {
                                    sFootNoteNote = xmlNode2.FirstChild.Value.Trim().Replace("'", "");
                                }
                                if (sFootNoteLoc != "" && sFootNoteNote != "")
                                {
                                    // The queued UPDATE only runs through spRunQuery after
                                    // dtImport has been bulk-loaded, so the TagId rows it targets
                                    // already exist.
                                    sb.Append("UPDATE tblImportXML SET FootNoteValue = '" + sFootNoteNote + "' WHERE TagId = '" + sFootNoteLoc + "';");
                                    sFootNoteLoc = "";
                                    sFootNoteNote = "";
                                }
                            }
                            continue;
                        }

                        // Per-tuple accumulators: sStatement collects column names and sValues the
                        // matching SQL literals.
                        sContextYear = "";
                        sStatement = "";
                        sValues = "";
                        sTagName = "";
                        if (xmlNode.Name.Split(':').Length > 1)
                        {
                            // Keeps the lower-cased local name after the prefix; a name without a
                            // prefix is used as written, without lower-casing.
                            sTagName = xmlNode.Name.Split(':')[1].ToString().Trim().ToLower();
                        }
                        else
                        {
                            sTagName = xmlNode.Name;
                        }
                        sTable = GetTableName(sTagName);
                        if (sTable == "")
                        {
                            // Tuples with no mapped table are skipped entirely, children included.
                            continue;
                        }

                        switch (sTagName)
                        {
                            #region Director Master
                            // The three director tuples share one path: identity fields go into DM
                            // for the director master, and every other child becomes a column of
                            // the tuple table linked to that master.
                            case "detailsofdirectors":
                            case "detailsofdirectorssigningboardreport":
                            case "detailsofdirectorssigningbalancesheet":
                                BLayer.ClsCpDirectorMaster DM = new ClsCpDirectorMaster();
                                foreach (XmlNode xmlNode2 in xmlNode)
                                {
                                    if (xmlNode2.NodeType.ToString().ToLower() == "comment")
                                    {
                                        continue;
                                    }
                                    // Children are expected to carry a prefix; the local name is
                                    // used without lower-casing.
                                    sIsIdColumn = xmlNode2.Name.Split(':')[1].ToString().Trim();
                                    // Children with no text, or whose first child is not a text
                                    // node, add nothing.
                                    if (xmlNode2.FirstChild == null || xmlNode2.FirstChild.Value == null)
                                    {
                                        continue;
                                    }
                                    sTagValue = xmlNode2.FirstChild.Value.Trim();
                                    if (sTagValue == "")
                                    {
                                        continue;
                                    }
                                    // After this call sIsIdColumn holds the mapped column name, so
                                    // the switch below compares mapped names.
                                    GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                    // Each child overwrites sContextYear, so the tuple's year
                                    // comes from the last child that had a value.
                                    sContextYear = xmlNode2.Attributes["contextRef"].Value.Substring(1);
                                    switch (sIsIdColumn.ToLower())
                                    {
                                        case "nameofdirector":
                                        case "firstnameofdirector":
                                        case "middlenameofdirector":
                                        case "lastnameofdirector":
                                        case "directoridentificationnumberofdirector":
                                        case "dateofbirthofdirector":
                                        case "designationofdirector":
                                        case "qualificationofdirector":
                                            DM = SetDirectorMasterValue(DM, sIsIdColumn, sTagValue);
                                            break;
                                        default:
                                            // Turns the value into a SQL string literal by
                                            // doubling apostrophes, e.g. O'Neil becomes 'O''Neil'.
                                            sTagValue = "\'" + sTagValue.Replace("'", "''") + "\'";
                                            // Both lists are built by prepending, so names and
                                            // values stay aligned; children A then B give
                                            // "[B],[A]" and "'b','a'".
                                            sStatement = (sStatement == "") ? QuoteColumnName(sIsIdColumn) : QuoteColumnName(sIsIdColumn) + "," + sStatement;
                                            sValues = (sValues == "") ? sTagValue : sTagValue + "," + sValues;
                                            break;
                                    }
                                }

                                // The master is saved and the common columns appended only when at
                                // least one non-master column and a context year were found;
                                // otherwise no INSERT is queued for this tuple.
                                if (sStatement != "" && sContextYear != "")
                                {
                                    DM.uCompId = uCompID;
                                    DM.nClientId =nClientId;
                                    DM.nUserId = uInsertId ;
                                    // The returned id becomes nMasterId, linking the tuple row to
                                    // the director master row.
                                    int nDirectorCpId = DirectorMasterInsertAndGetInsertID(DM);
                                    // A context year Y becomes the financial-year text "(Y-1)-Y";
                                    // the text after the first character of contextRef must
                                    // therefore be an integer.
                                    sContextYear = (Convert.ToInt32(sContextYear) - 1) + "-" + sContextYear;
                                    sStatement = sStatement + ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy,nMasterId";
                                    sValues = sValues + ",'" + uCompID + "','" + nClientId + "','" + sContextYear + "','" +nIsConsolidated + "','" + uInsertId + "','" + nDirectorCpId + "'";
                                }
                                break;
                            #endregion
                            #region Auditors Master
                            // Auditor tuples follow the director pattern, with identity fields
                            // going into AM and the rest into the tuple row.
                            case "detailsregardingauditors":
                                BLayer.ClsCpAuditorMaster AM = new ClsCpAuditorMaster();
                                foreach (XmlNode xmlNode2 in xmlNode)
                                {
                                    if (xmlNode2.NodeType.ToString().ToLower() == "comment")
                                    {
                                        continue;
                                    }
                                    sIsIdColumn = xmlNode2.Name.Split(':')[1].ToString().Trim();

                                    if (xmlNode2.FirstChild == null || xmlNode2.FirstChild.Value == null)
                                    {
                                        continue;
                                    }
                                    sTagValue = xmlNode2.FirstChild.Value.Trim();
                                    if (sTagValue == "")
                                    {
                                        continue;
                                    }
                                    GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                    sContextYear = xmlNode2.Attributes["contextRef"].Value.Substring(1);
                                    switch (sIsIdColumn.ToLower())
                                    {
                                        case "nameofauditorsigningreport":
                                        case "membershipnumberofauditor":
                                        case "nameofauditfirm":
                                        case "addressofauditors":
                                        case "permanentaccountnumberofauditororauditorsfirm":
                                            AM = SetAuditorMasterValue(AM,sIsIdColumn,sTagValue);
                                            break;
                                        default:
                                            sTagValue = "\'" + sTagValue.Replace("'", "''") + "\'";
                                            sStatement = (sStatement == "") ? QuoteColumnName(sIsIdColumn) : QuoteColumnName(sIsIdColumn) + "," + sStatement;
                                            sValues = (sValues == "") ? sTagValue : sTagValue + "," + sValues;
                                            break;
                                    }
                                }

                                if (sStatement != "" && sContextYear != "")
                                {
                                    // Only the company and user are set on AM before saving; the
                                    // auditor master is later matched by membership number alone.
                                    AM.uCompId = uCompID;
                                    AM.nUserId = uInsertId;
                                    int nAuditorCpId = AuditorsMasterInsertAndGetInsertID(AM);
                                    sContextYear = (Convert.ToInt32(sContextYear) - 1) + "-" + sContextYear;
                                    sStatement = sStatement + ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy,nMasterId";
                                    sValues = sValues + ",'" + uCompID + "','" + nClientId + "','" + sContextYear + "','" + nIsConsolidated + "','" + uInsertId + "','" + nAuditorCpId + "'";
                                }
                                break;
                            #endregion
                            #region Related Party Transaction
                            case "detailsofrelatedpartytransactions":
                                // The delete action runs on the first related-party tuple only, so
                                // later tuples in the same file add to the rows saved by earlier
                                // ones.
                                if (!relatedPartyRowsDeleted)
                                {
                                    hstParameters.Clear();
                                    hstParameters.Add("Action", "DeleteRelatedPartyTuppleRecord");
                                    hstParameters.Add("uCompID", uCompID);
                                    hstParameters.Add("nClientId", nClientId);
                                    hstParameters.Add("IsConsolidated", nIsConsolidated);
                                    objDb.ExecuteNonQuery("spImportXML", CommandType.StoredProcedure, hstParameters);
                                    relatedPartyRowsDeleted = true;
                                }
                                // One transaction object per tuple; nested elements with more than
                                // one child become entries in listTransactionAmount.
                                DbLayer.tblMCA401000_DetailsOfRelatedPartyTransaction objRPT = new DbLayer.tblMCA401000_DetailsOfRelatedPartyTransaction();
                                List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction> listTransactionAmount = new List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction>();
                                foreach (XmlNode xmlNode2 in xmlNode)
                                {
                                    if (xmlNode2.NodeType.ToString().ToLower() == "comment")
                                    {
                                        continue;
                                    }
                                    // A nested group contributes a description and an amount;
                                    // other children inside it are read but not stored.
                                    if (xmlNode2.ChildNodes.Count > 1)
                                    {
                                        DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objRPTA = new DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction();
                                        foreach (XmlNode xmlNode3 in xmlNode2)
                                        {
                                            if (xmlNode3.NodeType.ToString().ToLower() == "comment")
                                            {
                                                continue;
                                            }
                                            sIsIdColumn = xmlNode3.Name.Split(':')[1].ToString().Trim();                                            
                                            sTagValue = xmlNode3.FirstChild.Value.Trim();
                                            if (sTagValue == "")
                                            {
                                                continue;
                                            }
                                            GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                            sContextYear = xmlNode3.Attributes["contextRef"].Value.Substring(1);
                                            switch (sIsIdColumn.ToLower())
                                            {
                                                case "descriptionofrelatedpartytransaction":
                                                    objRPTA.DescriptionOfRelatedPartyTransaction = sTagValue;
                                                    break;
                                                case "amountofrelatedpartytransaction":
                                                    // The amount has already been scaled by GetTagDetail
                                                    // when monetary, e.g. 50000 in thousands is stored
                                                    // as 50.
                                                    objRPTA.AmountOfRelatedPartyTransaction = Convert.ToDecimal(sTagValue);
                                                    break;
                                            }
                                        }
                                        // The entry is added even when neither recognised field
                                        // was found in the group.
                                        listTransactionAmount.Add(objRPTA);
                                    }
                                    else
                                    {
                                        sIsIdColumn = xmlNode2.Name.Split(':')[1].ToString().Trim();
                                        // A null value means the first child is not a text node,
                                        // and the child is skipped.
                                        string sColumnValue = xmlNode2.FirstChild.Value;
                                        if (sColumnValue == null)
                                        {
                                            continue;
                                        }
                                        sTagValue = sColumnValue.Trim();
                                        if (sTagValue == "")
                                        {
                                            continue;
                                        }
                                        GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                        sContextYear = xmlNode2.Attributes["contextRef"].Value.Substring(1);
                                        Dictionary<string, int> myDicRPT;
                                        int nValue;
                                        switch (sIsIdColumn.ToLower())
                                        {
                                            case "nameofrelatedparty":
                                            case "cinofrelatedparty":
                                            case "countryofincorporationorresidenceofrelatedparty":
                                            case "permanentaccountnumberofrelatedparty":
                                            case "descriptionofnatureofrelatedpartyrelationship":
                                            case "outstandingbalancesforrelatedpartytransaction":
                                            case "provisionsfordoubtfuldebtsrelatedtooutstandingbalancesofrelatedpartytransaction":
                                            case "expenserecognisedduringperiodforbadanddoubtfuldebtsforrelatedpartytransaction":
                                            case "identificationnumberofforeignrelatedpartyincountryofincorporationorresidence":
                                            case "natureofissuingauthorityincountryofincorporationorresidence":
                                            case "explanationoftermsandconditionsofoutstandingbalancesforrelatedpartytransaction":
                                            case "explanationofdetailsofguaranteesgivenorreceivedofoutstandingbalancesforrelatedpartytransaction":
                                                // Translates the mapped column name to a number that
                                                // selects the property to set; names outside this
                                                // case list are read but not stored.
                                                myDicRPT = new Dictionary<string, int>(12){
                                                    {"nameofrelatedparty",1},
                                                    {"cinofrelatedparty",2},
                                                    {"countryofincorporationorresidenceofrelatedparty",3},
                                                    {"permanentaccountnumberofrelatedparty",4},
                                                    {"descriptionofnatureofrelatedpartyrelationship",5},
                                                    {"outstandingbalancesforrelatedpartytransaction",6},
                                                    {"provisionsfordoubtfuldebtsrelatedtooutstandingbalancesofrelatedpartytransaction",7},
                                                    {"expenserecognisedduringperiodforbadanddoubtfuldebtsforrelatedpartytransaction",8},
                                                    {"identificationnumberofforeignrelatedpartyincountryofincorporationorresidence",9},
                                                    {"natureofissuingauthorityincountryofincorporationorresidence",10},
                                                    {"explanationoftermsandconditionsofoutstandingbalancesforrelatedpartytransaction",11},
                                                    {"explanationofdetailsofguaranteesgivenorreceivedofoutstandingbalancesforrelatedpartytransaction",12}};
                                                if (myDicRPT.TryGetValue(sIsIdColumn.ToLower(), out nValue))
                                                {
                                                    switch (nValue)
                                                    {
                                                        case 1:
                                                            objRPT.NameOfRelatedParty = sTagValue;
                                                            break;
                                                        case 2:
                                                            objRPT.CINOfRelatedParty = sTagValue;
                                                            break;
                                                        case 3:
                                                            objRPT.CountryOfIncorporationOrResidenceOfRelatedParty = sTagValue;
                                                            break;
                                                        case 4:
                                                            objRPT.PermanentAccountNumberOfRelatedParty = sTagValue;
                                                            break;
                                                        case 5:
                                                            objRPT.DescriptionOfNatureOfRelatedPartyRelationship = sTagValue;
                                                            break;
                                                        case 6:
                                                            // Balances, provisions and expenses are stored as
                                                            // decimals after GetTagDetail's scaling.
                                                            objRPT.OutstandingBalancesForRelatedPartyTransaction = Convert.ToDecimal(sTagValue);
                                                            break;
                                                        case 7:
                                                            objRPT.ProvisionsForDoubtfulDebtsRelatedToOutstandingBalancesOfRelatedPartyTransaction = Convert.ToDecimal(sTagValue);
                                                            break;
                                                        case 8:
                                                            objRPT.ExpenseRecognisedDuringPeriodForBadAndDoubtfulDebtsForRelatedPartyTransaction = Convert.ToDecimal(sTagValue);
                                                            break;
                                                        case 9:
                                                            objRPT.IdentificationNumberOfForeignRelatedPartyInCountryOfIncorporationOrResidence = sTagValue;
                                                            break;
                                                        case 10:
                                                            objRPT.NatureOfIssuingAuthorityInCountryOfIncorporationOrResidence = sTagValue;
                                                            break;
                                                        case 11:
                                                            objRPT.ExplanationOfTermsAndConditionsOfOutstandingBalancesForRelatedPartyTransaction = sTagValue;
                                                            break;
                                                        case 12:
                                                            objRPT.ExplanationOfDetailsOfGuaranteesGivenOrReceivedOfOutstandingBalancesForRelatedPartyTransaction = sTagValue;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                // The year comes from the last contextRef read in this tuple, so
                                // at least one child must have supplied one for the conversion to
                                // succeed.
                                if (objRPT != null)
                                {
                                    cls400010 clsCp = new cls400010();
                                    objRPT.uCompID = uCompID;
                                    objRPT.nClientId = nClientId;
                                    objRPT.nIsConsolidate = nIsConsolidated;
                                    objRPT.sFinYear = Convert.ToString((Convert.ToInt32(sContextYear) - 1) + "-" + sContextYear);
                                    objRPT.uInsertBy = uInsertId;
                                    objRPT.dInsertDate = DateTime.Now;
                                    // After the save, objRPT.nId is read as the master id for each
                                    // amount row, so the amount rows are only saved after their
                                    // parent.
                                    clsCp.SaveRelatedPartyTransaction(objRPT, "Insert");
                                    foreach (DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objRPTAitem in listTransactionAmount)
                                    {
                                        objRPTAitem.nMasterId = objRPT.nId;
                                        objRPTAitem.uCompID = uCompID;
                                        objRPTAitem.nClientId = nClientId;
                                        clsCp.SaveRelatedPartyTransactionAmount(objRPTAitem, "Insert");
                                    }
                                }
                                // No INSERT is queued for related-party tuples, because sStatement
                                // stays "" on this path.
                                break;
                            #endregion
                            #region Other
                            // Generic tuples: every child with text becomes a column of the mapped
                            // table, and nested guarantee groups are flattened into the same row.
                            default:
                                foreach (XmlNode xmlNode2 in xmlNode)
                                {
                                    if (xmlNode2.NodeType.ToString().ToLower() == "comment")
                                    {
                                        continue;
                                    }
                                    if (xmlNode2.ChildNodes.Count > 1)
                                    {
                                        sIsIdColumn = xmlNode2.Name.Split(':')[1].ToString().Trim();
                                        switch (sIsIdColumn.ToLower())
                                        {
                                            // In this guarantee group the party name and CIN skip
                                            // GetTagDetail and keep their XBRL local names as
                                            // column names.
                                            case "guaranteegivenforloansborrowedbysubsidiary":
                                                foreach (XmlNode xmlNode3 in xmlNode2)
                                                {
                                                    if (xmlNode3.NodeType.ToString().ToLower() == "comment")
                                                    {
                                                        continue;
                                                    }
                                                    sIsIdColumn = xmlNode3.Name.Split(':')[1].ToString().Trim();
                                                    sTagValue = xmlNode3.FirstChild.Value.Trim();
                                                    switch(sIsIdColumn.ToLower())
                                                    {
                                                        case "nameofguaranteedparty":
                                                        case "cinofguaranteedparty":
                                                            break;
                                                        default:
                                                            GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                                            break;
                                                    }
                                                    if (sTagValue == "")
                                                    {
                                                        continue;
                                                    }
                                                    sTagValue = "\'" + sTagValue.Replace("'", "''") + "\'";
                                                    sContextYear = xmlNode3.Attributes["contextRef"].Value.Substring(1);
                                                    sStatement = (sStatement == "") ? QuoteColumnName(sIsIdColumn) : QuoteColumnName(sIsIdColumn) + "," + sStatement;
                                                    sValues = (sValues == "") ? sTagValue : sTagValue + "," + sValues;
                                                }
                                                break;
                                            case "guaranteebysubsidiaryforloansborrowedbycompany":
                                                foreach (XmlNode xmlNode3 in xmlNode2)
                                                {
                                                    if (xmlNode3.NodeType.ToString().ToLower() == "comment")
                                                    {
                                                        continue;
                                                    }
                                                    sIsIdColumn = xmlNode3.Name.Split(':')[1].ToString().Trim();
                                                    sTagValue = xmlNode3.FirstChild.Value.Trim();
                                                    switch (sIsIdColumn.ToLower())
                                                    {
                                                        case "nameofguaranteedparty":
                                                        case "cinofguaranteedparty":
                                                            // Suffixing "Com" keeps this group's party name and
                                                            // CIN in columns separate from the other guarantee
                                                            // group, e.g. NameOfGuaranteedParty becomes
                                                            // NameOfGuaranteedPartyCom.
                                                            sIsIdColumn = sIsIdColumn + "Com";
                                                            break;
                                                        default:
                                                            GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                                            break;
                                                    }
                                                    if (sTagValue == "")
                                                    {
                                                        continue;
                                                    }
                                                    sTagValue = "\'" + sTagValue.Replace("'", "''") + "\'";
                                                    sContextYear = xmlNode3.Attributes["contextRef"].Value.Substring(1);
                                                    sStatement = (sStatement == "") ? QuoteColumnName(sIsIdColumn) : QuoteColumnName(sIsIdColumn) + "," + sStatement;
                                                    sValues = (sValues == "") ? sTagValue : sTagValue + "," + sValues;
                                                }
                                                break;
                                            default:
                                                // Any other nested element is treated as one column
                                                // named after itself, with the value of its first
                                                // child.
                                                sTagValue = xmlNode2.FirstChild.Value.Trim();
                                                sIsIdColumn = xmlNode2.Name.Split(':')[1].ToString().Trim();
                                                GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                                if (sTagValue == "")
                                                {
                                                    continue;

                                                }
                                                sTagValue = "\'" + sTagValue.Replace("'", "''") + "\'";
                                                sContextYear = xmlNode2.Attributes["contextRef"].Value.Substring(1);
                                                sStatement = (sStatement == "") ? QuoteColumnName(sIsIdColumn) : QuoteColumnName(sIsIdColumn) + "," + sStatement;
                                                sValues = (sValues == "") ? sTagValue : sTagValue + "," + sValues;
                                                break;

                                        }
                                    }
                                    else if (xmlNode2.ChildNodes.Count != 0)
                                    {
                                        sTagValue = xmlNode2.FirstChild.Value;
                                        // A null value means the first child is not text, and the
                                        // child is skipped.
                                        if (sTagValue != null)
                                        {
                                            sTagValue = sTagValue.Trim();
                                            sIsIdColumn = xmlNode2.Name.Split(':')[1].ToString().Trim();
                                            GetTagDetail(sIsIdColumn, sTagValue, sLeaveOfRounding, out sIsIdColumn, out sTagValue);
                                            if (sTagValue == "")
                                            {
                                                continue;
                                            }
                                            sTagValue = "\'" + sTagValue.Replace("'", "''") + "\'";
                                            sContextYear = xmlNode2.Attributes["contextRef"].Value.Substring(1);
                                            sStatement = (sStatement == "") ? QuoteColumnName(sIsIdColumn) : QuoteColumnName(sIsIdColumn) + "," + sStatement;
                                            sValues = (sValues == "") ? sTagValue : sTagValue + "," + sValues;
                                        }
                                    }
                                }
                                // Generic rows get the common columns but no nMasterId, unlike
                                // director and auditor rows.
                                if (sStatement != "" && sContextYear != "")
                                {
                                    sContextYear = (Convert.ToInt32(sContextYear) - 1) + "-" + sContextYear;
                                    sStatement = sStatement + ",uCompId,nClientId,sFinYear,nIsConsolidate,uInsertBy";
                                    sValues = sValues + ",'" + uCompID + "','" + nClientId + "','" + sContextYear + "','" + nIsConsolidated + "','" + uInsertId + "'";
                                }
                                break;
                                #endregion
                        }
                        // One INSERT per tuple is appended to the batch that runs later through
                        // spRunQuery.
                        if (sStatement != "" && sValues != "" && sTable != "")
                        {
                            sb.Append("INSERT INTO " + sTable + "( " + sStatement + " ) VALUES  (" + sValues + ") ; ");
                        }
                    }
                    else
                    {
                        if (xmlNode.NodeType.ToString().ToLower() == "comment")
                        {
                            continue;
                        }
                        // Simple elements without a contextRef attribute are not facts for this
                        // import and are skipped.
                        if (xmlNode.Attributes["contextRef"] == null)
                        {
                            continue;
                        }
                        sTagName = "";
                        sTagValue = "";

                        if (xmlNode.Name.Split(':').Length > 1)
                        {
                            sTagName = xmlNode.Name.Split(':')[1].ToString().Trim().ToLower();
                        }
                        else
                        {
                            sTagName = xmlNode.Name;
                        }
                        // The context year is the contextRef text after its first character,
                        // compared as a string with sFinyear.
                        string sFinyearValue = xmlNode.Attributes["contextRef"].Value.Substring(1);
                        try
                        {
                            // An element with no child throws here and is stored with value "";
                            // apostrophes are removed rather than escaped because this value goes
                            // through the DataTable, not SQL text.
                            sTagValue = xmlNode.FirstChild.Value.ToString().Trim().Replace("'", "");
                        }
                        catch
                        {
                            sTagValue = "";
                        }
                        Dictionary<string, int> mydic;
                        int nvalue1;
                        // General-information tags go into the two objects and then to the next
                        // element through the continue at the end, so they never reach dtImport.
                        switch (sTagName.ToLower())
                        {
                            case "nameofcompany":
                            case "corporateidentitynumber":
                            case "permanentaccountnumberofentity":
                            case "addressofregisteredofficeofcompany":
                            case "typeofindustry":
                            case "periodcoveredbyfinancialstatements":
                            case "dateofboardmeetingwhenfinalaccountswereapproved":
                            case "dateofstartofreportingperiod":
                            case "dateofendofreportingperiod":
                            case "contentofreport":
                            case "descriptionofpresentationcurrency":
                            case "levelofroundingusedinfinancialstatements":
                            case "typeofbalancesheet":
                            case "typeofincomestatement":
                            case "typeofcashflowstatement":
                            case "srnofform66":
                            case "datefromwhichregisterofmembersremainedclosed":
                            case "datetillwhichregisterofmembersremainedclosed":
                                mydic = new Dictionary<string, int>(18){
                                    {"nameofcompany",0},
                                    {"corporateidentitynumber",1},
                                    {"permanentaccountnumberofentity",2},
                                    {"addressofregisteredofficeofcompany",3},
                                    {"typeofindustry",4},
                                    {"periodcoveredbyfinancialstatements",5},
                                    {"dateofboardmeetingwhenfinalaccountswereapproved",6},
                                    {"dateofstartofreportingperiod",7},
                                    {"dateofendofreportingperiod",8},
                                    {"contentofreport",9},
                                    {"descriptionofpresentationcurrency",10},
                                    {"levelofroundingusedinfinancialstatements",11},
                                    {"typeofbalancesheet",12},
                                    {"typeofincomestatement",13},
                                    {"typeofcashflowstatement",14},
                                    {"srnofform66",15},
                                    {"datefromwhichregisterofmembersremainedclosed",16},
                                    {"datetillwhichregisterofmembersremainedclosed",17}};
                                if (mydic.TryGetValue(sTagName.ToLower(), out nvalue1))
                                {
                                    switch (nvalue1)
                                    {
                                        case 0:
                                            // A fact whose year matches the session's ending year
                                            // sets the current object; any other year, older ones
                                            // included, overwrites the past object, so the last
                                            // such fact wins.
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.NameOfCompany = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.NameOfCompany = sTagValue;
                                            }
                                            break;
                                        case 1:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.CorporateIdentityNumber= sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.CorporateIdentityNumber = sTagValue;
                                            }
                                            break;
                                        case 2:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.PermanentAccountNumberOfEntity = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.PermanentAccountNumberOfEntity = sTagValue;
                                            }
                                            break;
                                        case 3:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.AddressOfRegisteredOfficeOfCompany = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.AddressOfRegisteredOfficeOfCompany = sTagValue;
                                            }
                                            break;
                                        case 4:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.TypeOfIndustry = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.TypeOfIndustry = sTagValue;
                                            }
                                            break;
                                        case 5:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.PeriodCoveredByFinancialStatements = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.PeriodCoveredByFinancialStatements = sTagValue;
                                            }
                                            break;
                                        case 6:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                // Convert.ToDateTime throws on empty or unparseable
                                                // text, which stops the whole import.
                                                cpITIGeneral.DateOfBoardMeetingWhenFinalAccountsWereApproved = Convert.ToDateTime(sTagValue);
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.DateOfBoardMeetingWhenFinalAccountsWereApproved = Convert.ToDateTime(sTagValue);
                                            }
                                            break;
                                        case 7:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.DateOfStartOfReportingPeriod = Convert.ToDateTime(sTagValue);
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.DateOfStartOfReportingPeriod = Convert.ToDateTime(sTagValue);
                                            }
                                            break;
                                        case 8:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.DateOfEndOfReportingPeriod = Convert.ToDateTime(sTagValue);
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.DateOfEndOfReportingPeriod = Convert.ToDateTime(sTagValue);
                                            }
                                            break;
                                        case 9:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.ContentOfReport = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.ContentOfReport = sTagValue;
                                            }
                                            break;
                                        case 10:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.DescriptionOfPresentationCurrency = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.DescriptionOfPresentationCurrency = sTagValue;
                                            }
                                            break;
                                        case 11:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.LevelOfRoundingUsedInFinancialStatements = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.LevelOfRoundingUsedInFinancialStatements = sTagValue;
                                            }
                                            break;
                                        case 12:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.TypeOfBalanceSheet = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.TypeOfBalanceSheet = sTagValue;
                                            }
                                            break;
                                        case 13:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.TypeOfIncomeStatement = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.TypeOfIncomeStatement = sTagValue;
                                            }
                                            break;
                                        case 14:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.TypeOfCashFlowStatement = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.TypeOfCashFlowStatement = sTagValue;
                                            }
                                            break;
                                        case 15:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.SRNOfForm66 = sTagValue;
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.SRNOfForm66 = sTagValue;
                                            }
                                            break;
                                        case 16:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.DateFromWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(sTagValue);
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.DateFromWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(sTagValue);
                                            }
                                            break;
                                        case 17:
                                            if (sFinyear == sFinyearValue)
                                            {
                                                cpITIGeneral.DateTillWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(sTagValue);
                                            }
                                            else
                                            {
                                                cpITIGeneralPast.DateTillWhichRegisterOfMembersRemainedClosed = Convert.ToDateTime(sTagValue);
                                            }
                                            break;
                                        default:
                                            break;
                                    }                                   
                                }
                                continue;
                        }
                        // Every other simple fact becomes a row with the raw context year and
                        // FileType, so profit and loss and balance sheet rows can be told apart.
                        DataRow dr = dtImport.NewRow();
                        dr["uCompId"] = uCompID;
                        dr["nClientId"] = nClientId;
                        dr["finYear"] = sFinyearValue;
                        dr["TagName"] = sTagName;
                        dr["Value"] = sTagValue;
                        dr["ReportType"] = FileType;
                        // TagId keeps the fact's id attribute without apostrophes, matching the
                        // key used by the queued footnote UPDATEs; "-1" marks a fact without an
                        // id.
                        if (xmlNode.Attributes["id"] != null)
                        {
                            dr["TagId"] = xmlNode.Attributes["id"].Value.ToString().Replace("'", "");
                        }
                        else
                        {
                            dr["TagId"] = "-1";
                        }
                        dtImport.Rows.Add(dr);
                    }
                }
            }
        }
        #region Save Data In Database
        // Without at least one simple-fact row, nothing below runs and the queued SQL is
        // discarded. Director, auditor and related-party saves made during parsing are already
        // written.
        if (dtImport.Rows.Count > 0)
        {
            #region General Information
            BLayer.cls610000 objGeneral = new BLayer.cls610000();
            cpITIGeneral.uCompID = uCompID;
            cpITIGeneral.nClientId =nClientId;
            // The current object is saved under the full session year and the past object under
            // sPreviousFinYear computed at the top.
            cpITIGeneral.sFinYear = Session["finyear"].ToString();
            cpITIGeneral.nIsConsolidate = 0;
            cpITIGeneral.uInsertBy = uInsertId;
            objGeneral.SaveGeneralInformation(cpITIGeneral);
            
            cpITIGeneralPast.uCompID = uCompID;
            cpITIGeneralPast.nClientId = nClientId;
            cpITIGeneralPast.sFinYear = sPreviousFinYear;
            cpITIGeneralPast.nIsConsolidate = 0;
            cpITIGeneralPast.uInsertBy = uInsertId;
            objGeneral.SaveGeneralInformation(cpITIGeneralPast);
            #endregion
            hstParameters = new Hashtable();
            hstParameters.Clear();
            // Runs the DeleteRecord action for this company, client and report type before the
            // bulk load.
            hstParameters.Add("Action", "DeleteRecord");
            hstParameters.Add("uCompID", uCompID);
            hstParameters.Add("nClientId", nClientId);
            hstParameters.Add("ReportType", FileType );
            objDb.ExecuteNonQuery("spImportXML", CommandType.StoredProcedure, hstParameters);

            // A false result ends the import with the two-exclamation message.
            bool bStatus = objDb.XMLImportBulkData(dtImport, "tblImportXML");
            if (bStatus)
            {
                DataSet dsImportState = new DataSet();
                hstParameters.Clear();
                hstParameters.Add("Action", "SetRecord");
                hstParameters.Add("uCompID", uCompID);
                hstParameters.Add("nClientId", nClientId);
                hstParameters.Add("sFinyear", Session["finyear"].ToString());
                hstParameters.Add("IsConsolidated", nIsConsolidated );
                hstParameters.Add("ReportType", FileType);
                // The import continues only if the first row's QueryStates reads "true", ignoring
                // case.
                dsImportState = objDb.GetDataSet("spImportXML", CommandType.StoredProcedure, hstParameters);
                if (dsImportState.Tables.Count > 0 && dsImportState.Tables[0].Rows.Count > 0)
                {
                    if (dsImportState.Tables[0].Rows[0]["QueryStates"].ToString().ToLower() == "true")
                    {
                        hstParameters.Clear();
                        hstParameters.Add("Query", sb.ToString());
                        // The queued INSERT and footnote UPDATE statements run as one text batch
                        // here, after tblImportXML has been loaded.
                        objDb.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hstParameters);
                        hstParameters.Clear();
                        hstParameters.Add("Action", "ImportDataNew");
                        hstParameters.Add("uCompID", uCompID);
                        hstParameters.Add("nClientId", nClientId);
                        hstParameters.Add("sFinyear", Session["finyear"].ToString());
                        hstParameters.Add("IsConsolidated", nIsConsolidated );
                        hstParameters.Add("ReportType", FileType );
                        hstParameters.Add("uInsertBy",uInsertId);
                        // ImportDataNew runs for the session year first; the previous-year run
                        // follows only when this one reports "true", and its own result is not
                        // checked.
                        dsImportState = objDb.GetDataSet("spImportXML", CommandType.StoredProcedure, hstParameters);
                        if (dsImportState.Tables.Count > 0 && dsImportState.Tables[0].Rows.Count > 0)
                        {
                            if (dsImportState.Tables[0].Rows[0]["QueryStates"].ToString().ToLower() == "true")
                            {
                                hstParameters.Clear();
                                hstParameters.Add("Action", "ImportDataNew");
                                hstParameters.Add("uCompID", uCompID);
                                hstParameters.Add("nClientId", nClientId);
                                hstParameters.Add("sFinyear", sPreviousFinYear);
                                hstParameters.Add("IsConsolidated", nIsConsolidated);
                                hstParameters.Add("ReportType", FileType);
                                hstParameters.Add("uInsertBy", uInsertId);
                                dsImportState = objDb.GetDataSet("spImportXML", CommandType.StoredProcedure, hstParameters);
                            }
                            else
                            {
                                return  " Data Not Import !!! " ;
                            }
                        }
                        else
                        {
                            return " Data Not Import !";
                        }
                    }
                    else
                    {
                        return  " Data Not Import !! " ;
                    }
                }
                else
                {
                    return  " Data Not Import !! " ;
                }
            }
            else
            {
                return  " Data Not Import !! " ;
            }
        }
        else
        {
            return " Data Not Import !";
        }
        #endregion
        // Reached only after every check above passed; "pl" (any case) selects the profit and loss
        // message, and any other FileType gets the balance sheet one.
        if (FileType.ToLower() == "pl")
            return "Profit and Loss Statement XBRL Data Import successfully <br/>";
        else
            return "Balance sheet XBRL Data Import successfully <br/>";
    }

    /// <summary>
    /// Copies one director identity field onto DM by tag name and returns the same instance; names
    /// not listed leave DM unchanged. For a full name, objDb.GetName must return at least three
    /// parts, read as first, middle and last. Separate first, middle or last name tags later in the
    /// tuple overwrite those parts.
    /// </summary>
    BLayer.ClsCpDirectorMaster SetDirectorMasterValue(BLayer.ClsCpDirectorMaster DM, string tagName, string tagValue)
    {
        switch (tagName.ToLower())
        {
            case "nameofdirector":
                string[] names = objDb.GetName(tagValue);
                DM.DirectorFN = names[0];
                DM.DirectorMN = names[1];                
                DM.DirectorLN = names[2];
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
    /// Copies one auditor identity field onto AM by tag name and returns the same instance; names
    /// not listed leave AM unchanged.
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
    /// Finds the director master row by DIN, client and session FinYear. A new row is inserted when
    /// none matches; otherwise the existing row is updated. Null fields from the file do not
    /// overwrite stored values. Returns objMaster.nId, read after the save, which becomes nMasterId
    /// in the queued tuple INSERT.
    /// </summary>
    private int DirectorMasterInsertAndGetInsertID(BLayer.ClsCpDirectorMaster CpDM)
    {        
        BLLDirectorMaster bllAudt = new BLLDirectorMaster();
        tblDirectorMaster objMaster = bllAudt.DirectorMasterRecordId(CpDM.DIN.ToString(),nClientId,Session["FinYear"].ToString());
        if (objMaster == null)
        {
            objMaster = new tblDirectorMaster();
            objMaster.nUserId = CpDM.nUserId;
            objMaster.nClientId = CpDM.nClientId;
            objMaster.uCompID = CpDM.uCompId;
            objMaster.DIN = CpDM.DIN.ToString();
            if (CpDM.DirectorFN != null)
                objMaster.DirectorFirstName = CpDM.DirectorFN;
            if (CpDM.DirectorLN != null)
                objMaster.DirectorLastName = CpDM.DirectorLN;
            if (CpDM.DirectorMN != null)
                objMaster.DirectorMiddleName = CpDM.DirectorMN;
            // Compares DOB's dd/MM/yyyy text with "01/01/0001", the text of DateTime's default
            // value, so a DOB that was never read is not copied.
            if (CpDM.DOB != null && CpDM.DOB.ToString("dd/MM/yyyy")!="01/01/0001")
            {
                
                objMaster.DOB = Convert.ToDateTime(CpDM.DOB);
            }
            if (CpDM.Designation != null)
                objMaster.Designation = CpDM.Designation;
            if (CpDM.Qualification != null)
                objMaster.Qualification = CpDM.Qualification;
            // The financial year is written only when inserting; an update keeps the stored year.
            objMaster.sFinYear = Session["FinYear"].ToString();
            bllAudt.Save(objMaster, "Insert");
        }
        else
        {
            
           
                    objMaster.nUserId = CpDM.nUserId;
                    objMaster.nClientId = CpDM.nClientId;
                    objMaster.uCompID = CpDM.uCompId;
                    objMaster.DIN = CpDM.DIN.ToString();
                    if (CpDM.DirectorFN != null)
                        objMaster.DirectorFirstName = CpDM.DirectorFN;
                    if (CpDM.DirectorLN != null)
                        objMaster.DirectorLastName = CpDM.DirectorLN;
                    if (CpDM.DirectorMN != null)
                        objMaster.DirectorMiddleName = CpDM.DirectorMN;
                    if (CpDM.DOB != null  && CpDM.DOB.ToString("dd/MM/yyyy") != "01/01/0001")
                    {
                        objMaster.DOB = Convert.ToDateTime(CpDM.DOB);
                    }
                    if (CpDM.Designation != null)
                        objMaster.Designation = CpDM.Designation;
                    if (CpDM.Qualification != null)
                        objMaster.Qualification = CpDM.Qualification;
                    bllAudt.Save(objMaster, "Update");
         }
        return objMaster.nId;
    }
    /// <summary>
    /// Finds the auditor master row by membership number alone, so matching is not limited to one
    /// client or year. A new row is inserted when none matches; otherwise the existing row is
    /// updated with the non-null fields. Returns objAudt.nId, read after the save, for use as
    /// nMasterId.
    /// </summary>
    private int AuditorsMasterInsertAndGetInsertID(BLayer.ClsCpAuditorMaster AM)
    {        
        BLLAuditorMaster bllAudt = new BLLAuditorMaster();
        tblAuditorMaster objAudt = bllAudt.AuditorMasterRecordId(AM.MembershipNo);
        if (objAudt == null)
        {
            objAudt = new tblAuditorMaster();
            objAudt.nUserId = AM.nUserId;
            objAudt.uCompId = AM.uCompId;
            objAudt.MembershipNo = AM.MembershipNo;
            if(AM.PAN!=null)
                objAudt.PAN = AM.PAN;
            if (AM.AddressAuditor != null)
                objAudt.AddressAuditor = AM.AddressAuditor;
            if (AM.AuditorName != null)
                objAudt.AuditorName = AM.AuditorName;
            if (AM.NameOfAuditFirm != null)
                objAudt.NameOfAuditFirm = AM.NameOfAuditFirm;
            bllAudt.Save(objAudt, "Insert");
        }

        else
        {

                    objAudt.nUserId = AM.nUserId;
                    objAudt.uCompId = AM.uCompId;
                    // Rewrites the same membership number that was used to find this record.
                    objAudt.MembershipNo = AM.MembershipNo;
                    if (AM.PAN != null)
                        objAudt.PAN = AM.PAN;
                    if (AM.AddressAuditor != null)
                        objAudt.AddressAuditor = AM.AddressAuditor;
                    if (AM.AuditorName != null)
                        objAudt.AuditorName = AM.AuditorName;
                    if (AM.NameOfAuditFirm != null)
                        objAudt.NameOfAuditFirm = AM.NameOfAuditFirm;
                    bllAudt.Save(objAudt, "Update");

         }
        return objAudt.nId;
    }
}
