/*
 * Exposes script-callable web methods that move form data for one client between an XML workbook
 * layout and database tables; the client is identified by company code, user credentials and CIN.
 * SaveRecord parses the XML, maps each sheet node to a table through a stored procedure, and
 * routes it to InsertMasterRecord, InsertRecordWithNested or InsertRecord. Those helpers turn
 * positional or named child elements into stored procedure parameters, or into SQL batches run
 * through spRunQuery. GetRecordNew and GetTextBlock read data back out as the same sheet-and-year
 * XML, and SetTextBlock saves text blocks only. The entry points share the instance fields
 * objMain, hst and Uid with the helpers, so they must set them before any helper runs. The year
 * labels 2012-2013 and 2014-2015 are compacted, while 2010-2011 selects the older procedures and
 * footnote tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;

/// <summary>
/// ScriptService lets browser script call the WebMethod members besides SOAP. Each entry point that
/// takes credentials returns a plain string: an XML fragment, or a short &lt;auth&gt; or
/// &lt;msgbox&gt; message when the login or CIN check fails, rather than throwing.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
public class wsExcelImport : System.Web.Services.WebService
{
    /// <summary>
    /// Scratch state for the axis members of one year node in InsertRecord. The six fields are
    /// filled while that node's value elements are read, then used in the same pass to find an
    /// existing row and to feed sp_ParentChilds. InsertRecord blanks all six at the start of each
    /// year node, so nothing carries over between nodes.
    /// </summary>
    private string Member1 = "";
    private string Member2 = "";
    private string Member3 = "";
    private string AxisName1 = "";
    private string AxisName2 = "";
    private string AxisName3 = "";
    /// <summary>
    /// Shared DataSet that InsertMasterRecord and InsertRecord assign. Several other methods
    /// declare a local ds that hides this field, so only those two touch it.
    /// </summary>
    DataSet ds = new DataSet();
    /// <summary>
    /// Supplies getPreviousYear, which turns the requested financial year into the year stored for
    /// PreviousYear nodes and used in the two-year footnote deletes.
    /// </summary>
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();
    /// <summary>
    /// User id of the authenticated caller, set through the out parameter of the five-argument
    /// CheckuserAuthication in SaveRecord and SetTextBlock. InsertRecord reads this field for the
    /// uInsertBy column of its main INSERT and UPDATE, while its footnote rows use the uInsertBy
    /// parameter; SaveRecord passes the same value to both. The four-argument overload leaves the
    /// field untouched.
    /// </summary>
    private string Uid;
    /// <summary>
    /// Database helper shared by all methods. Each entry point creates it. GetClientIdFromCIN,
    /// GetTagId and GetTagIdTextBlock replace it with a new instance on every call, so code after
    /// those calls works with a different object than before.
    /// </summary>
    private clsDBOperation objMain;
    /// <summary>
    /// Parameter table shared between SaveRecord and the insert helpers, which clear and refill it
    /// before each stored procedure call. RemoveExitsRecords and GetRecordId build their own local
    /// table. Calling them therefore leaves the pending parameters in hst intact, and InsertRecord
    /// depends on this between setting Query and executing it.
    /// </summary>
    private Hashtable hst;
    /// <summary>
    /// Returns the first cell of the first row from spExcelImportServices with Action
    /// GetCompanysId, needing no credentials. It runs only when clsVersion.IsSAAS() is false; in
    /// SaaS mode, or when the procedure returns no table or no row, the result is an empty string.
    /// </summary>
    [WebMethod]
    public string GetCompanyId()
    {
        if (clsVersion.IsSAAS() == false)
        {
            // This local DataSet hides the shared field, so this lookup leaves the field
            // unchanged.
            DataSet ds = new DataSet();
            objMain = new clsDBOperation();
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetCompanysId");
            ds = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }
        return "";
    }

    /// <summary>
    /// Imports a whole workbook sent as XML. The order is: authenticate, resolve the CIN to a
    /// client id for the caller's company, create objMain and hst, normalise the year, parse the
    /// XML, fetch the sheet-to-table map, then hand each sheet node to one of three insert helpers.
    /// The per-sheet messages are joined into one &lt;msgbox&gt; reply. A bad login, an unknown CIN
    /// or a root other than forms gives an &lt;auth&gt; reply instead. Exceptions not caught inside
    /// the helpers reach the caller as a fault.
    /// </summary>
    [WebMethod]
    public string SaveRecord(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData)
    {
        string uCompId = "";
        string sResult = "";
        // This overload also fills the Uid field, which the helpers read for the uInsertBy
        // columns. uCompId comes back as the company GUID in string form.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId, out Uid))
        {
            // An empty string means no vwClientMaster row has this CIN under the caller's company,
            // and nothing is written.
            string nClientId = GetClientIdFromCIN(Convert.ToString(uCompId), sCIN);
            if (nClientId != "")
            {
                // hst and objMain are shared fields that the helpers use without creating them, so
                // both must be set here before the sheet loop starts.
                hst = new Hashtable();
                objMain = new clsDBOperation();
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, LoadXml does not fetch any external resource referenced from
                // the document.
                xmlDoc.XmlResolver = null;

                // Only these two labels are compacted; for example, 2014-2015 becomes 20142015.
                // The label 2010-2011 and any other value pass through unchanged, and the
                // hyphenated 2010-2011 is what later selects the older procedures and footnote
                // tables.
                if (sFinyear == "2012-2013")
                {
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                // Single quotes are doubled because the helpers paste both values into SQL text;
                // for example, a'b becomes a''b. A normal year or a 0/1 flag is not changed.
                sFinyear = EscapeSqlValue(sFinyear);
                sIsConsolidate = EscapeSqlValue(sIsConsolidate);
                // Malformed XML makes LoadXml throw. This method has no catch, so the call ends
                // with a fault and nothing is imported.
                xmlDoc.LoadXml(sXMLData);
                // The document's first node must be an element named forms, in any letter case. If
                // the text starts with an XML declaration, FirstChild is that declaration and the
                // else branch below is taken.
                if (xmlDoc.FirstChild.Name.ToLower() == "forms")
                {
                    hst.Clear();
                    // Reads the sheet-to-table map for every sheet. Each row gives ExcelSheetName,
                    // TableName and IsTupple, which are used below to route each sheet.
                    hst.Add("Action", "GetTablesName");
                    hst.Add("SheetName", "ALL");
                    // The 2010-2011 year reads the map from spExcelImportServices; every other
                    // year, including the compacted ones, uses spSYExcelImportServices.
                    if (sFinyear == "2010-2011")
                    {
                        dt = objMain.GetDataTable("spExcelImportServices", CommandType.StoredProcedure, hst);
                    }
                    else
                    {
                        dt = objMain.GetDataTable("spSYExcelImportServices", CommandType.StoredProcedure, hst);
                    }
                    // Each child of the root is one sheet. Its own children are the CurrentYear
                    // and PreviousYear nodes or the master rows, depending on the helper that
                    // receives it.
                    foreach (XmlNode xmForms in xmlDoc.ChildNodes[0].ChildNodes)
                    {
                        // Substring(1) drops the leading letter that makes the sheet number a
                        // legal XML name; for example, <s200101> looks up sheet 200101. XML names
                        // cannot contain a single quote, so the filter text always stays well
                        // formed.
                        DataRow[] TableRow = dt.Select("ExcelSheetName='" + xmForms.Name.Substring(1) + "'");
                        string TableName = "";
                        string sTableType = "";
                        if (TableRow.Count() > 0)
                        {
                            // Only the first matching map row is used. IsTupple is passed on as
                            // sTableType, and InsertRecord uses it to choose between deleting old
                            // rows first and looking up an existing row.
                            TableName = TableRow[0]["TableName"].ToString();
                            sTableType = TableRow[0]["IsTupple"].ToString();
                            string sMsg = "";
                            // Table names are compared in lower case. Master, director and auditor
                            // tables go to InsertMasterRecord, the related-party table goes to
                            // InsertRecordWithNested, and every other table goes to InsertRecord.
                            // The argument order differs: InsertMasterRecord takes Uid before the
                            // year, while the other two take the year before Uid.
                            switch (TableName.ToLower())
                            {
                                case "vwclientmaster":
                                    {
                                        // new Guid(uCompId) parses the company id returned by
                                        // authentication and throws FormatException if it is not
                                        // in GUID form.
                                        sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                        break;
                                    }
                                case "tblauditormaster":
                                    {
                                        sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                        break;
                                    }
                                case "tbldirectormaster":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;

                                case "vwdirector402300":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;

                                case "vwdirector630000":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;

                                case "vwdirector640000":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;

                                case "vwauditor":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;
                                case "vwsydirector300701":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;
                                case "vwsyauditor400202":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;
                                case "vwsydirector400301":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;
                                case "vwsydirector400403":
                                    sMsg = InsertMasterRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmForms);
                                    break;
                                case "tblmca401000_detailsofrelatedpartytransactions":
                                    // Related-party transactions carry a nested list of amounts,
                                    // so they use the helper that saves a parent row plus child
                                    // rows.
                                    sMsg = InsertRecordWithNested(TableName, new Guid(uCompId), nClientId, sIsConsolidate, sFinyear, Uid, xmForms, sTableType);
                                    break;
                                default:
                                    // Any mapped table not named above is treated as a form table,
                                    // flat or tuple, according to sTableType.
                                    sMsg = InsertRecord(TableName, new Guid(uCompId), nClientId, sIsConsolidate, sFinyear, Uid, xmForms, sTableType);
                                    break;
                            }
                            // Messages are joined with a space in sheet order, so the reply holds
                            // one status per sheet, for example Save TableName : tblSY200101
                            // followed by Save Record.
                            sResult += sMsg + " ";
                        }
                        else
                        {
                            // An unmapped sheet adds this text but does not stop the remaining
                            // sheets.
                            sResult += "Forms Name Not Match in database  ";
                        }
                    }
                    // sResult is empty only when the forms root had no child elements, because
                    // every sheet adds at least a space.
                    sResult = "<msgbox>" + (sResult == "" ? "Get All Table Name " : sResult) + "</msgbox>";
                }
                else
                {
                    sResult = "<auth>Invalid CIN Number</auth>";
                }
            }
            else
            {
                sResult = "<auth>Invalid CIN Number</auth>";
            }
        }
        else
        {
            // An authentication failure returns at once, before objMain or hst are created.
            return "<auth>Invalid UserName / Password</auth>";
        }
        return sResult;
    }

    /// <summary>
    /// Replaces the related-party transactions of a client. It first deletes the stored tuple rows
    /// through spImportXML with Action DeleteRelatedPartyTuppleRecord, and the table rows for the
    /// year through RemoveExitsRecords. Then, for each year node, it saves one parent record and
    /// its child amount records through cls400010. Uid here is the parameter, which hides the
    /// field. The returned text is Save Record followed by the raw nested text, any parse error
    /// messages and the saved ids.
    /// </summary>
    private string InsertRecordWithNested(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Finyear, string Uid, XmlNode xmForms, string sTableType)
    {
        string sElementName = "", sElementValue = "";
        string sMsg = "";
        string sReturn = "";
        // hst is the shared table created in SaveRecord, so this method must not run before that
        // table exists.
        hst.Clear();
        hst.Add("Action", "DeleteRelatedPartyTuppleRecord");
        hst.Add("uCompID", uCompId);
        hst.Add("nClientId", nClientId);
        hst.Add("IsConsolidated", sIsConsolidate);
        objMain.ExecuteNonQuery("spImportXML", CommandType.StoredProcedure, hst);
        // Both deletions happen once, before any year node is read, so the sheet's rows are
        // replaced rather than merged with what was stored.
        RemoveExitsRecords(sTableName, uCompId, nClientId, sIsConsolidate, Finyear);
        // A single parent object serves every year node. Each node overwrites only the fields
        // named by its own elements before the object is saved again.
        DbLayer.tblMCA401000_DetailsOfRelatedPartyTransaction objParty = new DbLayer.tblMCA401000_DetailsOfRelatedPartyTransaction();
        List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction> lstRevisedValue = new List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction>();
        foreach (XmlNode xnForm in xmForms)
        {
            // The child list is rebuilt for each year node, so amounts are linked only to the
            // parent saved for that node.
            lstRevisedValue = new List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction>();
            string sYear = "";
            // Any node not named CurrentYear, in any case, is stored under the previous year. For
            // example, PreviousYear with a 20142015 request gets getPreviousYear of 20142015.
            if (xnForm.Name.ToLower() != "currentyear")
            {
                sYear = clsGenInfo.getPreviousYear(Finyear);
            }
            else
            {
                sYear = Finyear;
            }
            // Nested values are separated by '!' and each holds description and amount separated by '|'
            foreach (XmlNode xnFormValue in xnForm)
            {
                sElementName = xnFormValue.Name.Trim();
                if (xnFormValue.ChildNodes.Count == 0)
                {
                    sElementValue = null; // If not having a value then it should insert as a null value
                }
                else
                {
                    sElementValue = xnFormValue.FirstChild.Value.Trim();
                }
                // Element names are matched in lower case. Unknown elements are ignored and raise
                // no error.
                switch (sElementName.ToLower())
                {
                    case "nameofrelatedparty":
                        objParty.NameOfRelatedParty = sElementValue;
                        break;
                    case "cinofrelatedparty":
                        objParty.CINOfRelatedParty = sElementValue;
                        break;
                    case "countryofincorporationorresidenceofrelatedparty":
                        objParty.CountryOfIncorporationOrResidenceOfRelatedParty = sElementValue;
                        break;
                    case "permanentaccountnumberofrelatedparty":
                        objParty.PermanentAccountNumberOfRelatedParty = sElementValue;
                        break;
                    case "descriptionofnatureofrelatedpartyrelationship":
                        objParty.DescriptionOfNatureOfRelatedPartyRelationship = sElementValue;
                        break;
                    case "outstandingbalancesforrelatedpartytransaction":
                        // Convert.ToDecimal of a null string gives 0, so an empty element stores
                        // zero. Text that is not a number throws FormatException, which nothing in
                        // this method catches.
                        objParty.OutstandingBalancesForRelatedPartyTransaction = Convert.ToDecimal(sElementValue);
                        break;
                    case "provisionsfordoubtfuldebtsrelatedtooutstandingbalancesofrelatedpartytransaction":
                        objParty.ProvisionsForDoubtfulDebtsRelatedToOutstandingBalancesOfRelatedPartyTransaction = Convert.ToDecimal(sElementValue);
                        break;
                    case "expenserecognisedduringperiodforbadanddoubtfuldebtsforrelatedpartytransaction":
                        objParty.ExpenseRecognisedDuringPeriodForBadAndDoubtfulDebtsForRelatedPartyTransaction = Convert.ToDecimal(sElementValue);
                        break;
                    case "identificationnumberofforeignrelatedpartyincountryofincorporationorresidence":
                        objParty.IdentificationNumberOfForeignRelatedPartyInCountryOfIncorporationOrResidence = sElementValue;
                        break;
                    case "natureofissuingauthorityincountryofincorporationorresidence":
                        objParty.NatureOfIssuingAuthorityInCountryOfIncorporationOrResidence = sElementValue;
                        break;
                    case "explanationoftermsandconditionsofoutstandingbalancesforrelatedpartytransaction":
                        objParty.ExplanationOfTermsAndConditionsOfOutstandingBalancesForRelatedPartyTransaction = sElementValue;
                        break;
                    case "explanationofdetailsofguaranteesgivenorreceivedofoutstandingbalancesforrelatedpartytransaction":
                        objParty.ExplanationOfDetailsOfGuaranteesGivenOrReceivedOfOutstandingBalancesForRelatedPartyTransaction = sElementValue;
                        break;
                    case "nestedvalue":
                        if (string.IsNullOrEmpty(sElementValue))
                        {
                            break;
                        }
                        // Worked example: Loan|1000!Rent|250 splits into Loan|1000 and Rent|250,
                        // giving two child rows with amounts 1000 and 250. A piece with no bar is
                        // skipped. A piece whose amount does not parse adds the exception message
                        // to sMsg and is skipped without stopping the rest.
                        string[] strNestedValue = sElementValue.Trim().Split('!');
                        // The raw nested text is echoed into the reply message.
                        sMsg += sElementValue;
                        foreach (string strRevisedValue in strNestedValue)
                        {
                            string[] strRevised = strRevisedValue.Trim().Split('|');
                            if (strRevised.Length > 1)
                            {
                                try
                                {
                                    DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objChild = new DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction();
                                    objChild.DescriptionOfRelatedPartyTransaction = strRevised[0].Trim();
                                    objChild.AmountOfRelatedPartyTransaction = Convert.ToDecimal(strRevised[1].Trim());
                                    lstRevisedValue.Add(objChild);
                                }
                                catch (Exception ex)
                                {
                                    sMsg += ex.Message;
                                }
                            }
                        }
                        break;
                }
            }
            if (objParty != null)
            {
                // Key and audit fields are set just before saving. Client, consolidation and user
                // ids are converted with Convert.ToInt32, which throws on non-numeric text.
                cls400010 objService = new cls400010();
                objParty.uCompID = uCompId;
                objParty.nClientId = Convert.ToInt32(nClientId);
                objParty.nIsConsolidate = Convert.ToInt32(sIsConsolidate);
                objParty.sFinYear = sYear;
                objParty.uInsertBy = Convert.ToInt32(Uid);
                objParty.dInsertDate = DateTime.Now;
                // The parent is saved first because each child takes objParty.nId as its nMasterId
                // in the loop below.
                objService.SaveRelatedPartyTransaction(objParty, "Insert");
                foreach(DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objevalue in lstRevisedValue)
                {
                    // Ids are appended to the message around each child save; they only show in
                    // the reply.
                    sMsg += objParty.nId.ToString();
                    objevalue.nMasterId = objParty.nId;
                    objevalue.uCompID = uCompId;
                    objevalue.nClientId = Convert.ToInt32(nClientId);
                    objService.SaveRelatedPartyTransactionAmount(objevalue, "Insert");
                    sMsg += objevalue.nId.ToString();
                }
            }
        }
        sReturn = "Save Record" + sMsg;
        return sReturn;
    }

    /// <summary>
    /// Writes rows for the master, director and auditor sheets. It prepares a footnote DELETE for
    /// the form and clears the form's detail table when the sheet is a view. It then treats each
    /// child of the sheet node as one row whose fields are read by position, and sends each row to
    /// the stored procedure for that sheet. It returns Save Record when every row succeeds,
    /// otherwise the first exception message, and rows after the failing one are not processed.
    /// </summary>
    private string InsertMasterRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Uid, string sFinyear, XmlNode xmFormNodes)
    {
        string SQL = "";
        string SQLSTR = "";
        string SQLSTR1 = "";
        // The footnote delete is built first but runs only in the director 402300/300701 branch,
        // where it is put at the front of the footnote batch. For 2010-2011 the FormID is
        // everything after the sixth character of the table name; for other years it is the last
        // six characters, so vwsydirector300701 gives 300701.
        if (sFinyear == "2010-2011")
        {
            SQLSTR = " ; DELETE FROM dbo.[tblMCAFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND FormID = '" + sTableName.Substring(6).ToString() + "'";
        }
        else
        {
            string sPreviousYear = "";
            // Footnotes for both the requested year and its previous year are deleted, matching
            // the two year sections a sheet can carry.
            sPreviousYear = clsGenInfo.getPreviousYear(sFinyear);
            SQLSTR = " ; DELETE FROM dbo.[tblSYFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + sFinyear + "','" + sPreviousYear + "') AND  FormID = '" + sTableName.Substring(sTableName.Length - 6, 6).ToString() + "'";
        }
        try
        {
            // Only the view-backed sheets clear their detail table first, using the requested
            // year. tblAuditorMaster and tblDirectorMaster rows are saved without a prior delete.
            if (sTableName.ToLower() == "vwdirector402300")
            {
                RemoveExitsRecords("tblMCA402300_DetailsOfDirectors", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwdirector630000")
            {
                RemoveExitsRecords("tblMCA630000_DetailsofDirectorsSigningBoardReport", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwdirector640000")
            {
                RemoveExitsRecords("tblMCA640000_DetailsofDirectorsSigningBalanceSheet", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwauditor")
            {
                RemoveExitsRecords("tblMCA620000_DetailsRegardingAuditors", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwsydirector300701")
            {
                RemoveExitsRecords("tblSY300701", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwsyauditor400202")
            {
                RemoveExitsRecords("tblSY400202", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwsydirector400301")
            {
                RemoveExitsRecords("tblSY400301", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwsydirector400403")
            {
                RemoveExitsRecords("tblSY400403", uCompId, nClientId, sIsConsolidate, sFinyear);
            }


            // Every child of the sheet node is one row, and each field is taken by index from that
            // row's children. Element order therefore matters, not element names.
            foreach (XmlNode xmForms in xmFormNodes)
            {
                if (sTableName.ToLower() == "tblauditormaster")
                {
                    //insert records to Master table
                    if (xmForms.ChildNodes.Count == 5)
                    {
                        // Auditor rows with five children have no firm registration number. Six
                        // children insert it at index 2 and shift the firm name, PAN and address
                        // by one place. Rows with any other count are skipped silently.
                        hst.Clear();
                        hst.Add("Action", "SaveAuditor");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());

                        hst.Add("MembershipNo", xmForms.ChildNodes[0].InnerText);
                        hst.Add("AuditorName", xmForms.ChildNodes[1].InnerText);
                        hst.Add("NameOfAuditFirm", xmForms.ChildNodes[2].InnerText);
                        hst.Add("PAN", xmForms.ChildNodes[3].InnerText);
                        hst.Add("AddressAuditor", xmForms.ChildNodes[4].InnerText);

                        objMain.ExecuteNonQuery("spAuditorMaster", CommandType.StoredProcedure, hst);
                    }
                    if (xmForms.ChildNodes.Count == 6)
                    {
                        hst.Clear();
                        hst.Add("Action", "SaveAuditor");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());

                        hst.Add("MembershipNo", xmForms.ChildNodes[0].InnerText);
                        hst.Add("AuditorName", xmForms.ChildNodes[1].InnerText);
                        hst.Add("FirmsRegistrationNumber", xmForms.ChildNodes[2].InnerText);
                        hst.Add("NameOfAuditFirm", xmForms.ChildNodes[3].InnerText);
                        hst.Add("PAN", xmForms.ChildNodes[4].InnerText);
                        hst.Add("AddressAuditor", xmForms.ChildNodes[5].InnerText);

                        objMain.ExecuteNonQuery("spAuditorMaster", CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "tbldirectormaster")
                {
                    //insert records to Master table
                    if (xmForms.ChildNodes.Count == 7)
                    {                        
                        // Only director rows with exactly seven children reach here; other rows
                        // are skipped without a message. The year is sent as sCYear and the
                        // remaining fields by position.
                        hst.Clear();
                        hst.Add("Action", "SaveDirecter");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());
                        hst.Add("sCYear", sFinyear);
                        hst.Add("DirDIN", xmForms.ChildNodes[0].InnerText);
                        hst.Add("DirFN", xmForms.ChildNodes[1].InnerText);
                        hst.Add("DirMN", xmForms.ChildNodes[2].InnerText);
                        hst.Add("DirLN", xmForms.ChildNodes[3].InnerText);
                        // An empty date is left out of the parameters instead of being sent. A
                        // non-empty one is parsed with Convert.ToDateTime in the server culture,
                        // and an unparseable value throws into the catch below, ending this sheet.
                        if (xmForms.ChildNodes[4].InnerText != "")
                        {
                          hst.Add("DirDob", Convert.ToDateTime(xmForms.ChildNodes[4].InnerText));
                        }

                        hst.Add("DirQua", xmForms.ChildNodes[5].InnerText);
                        hst.Add("DirDes", xmForms.ChildNodes[6].InnerText);
                        objMain.ExecuteNonQuery("spDirectorMaster", CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "vwdirector630000" || sTableName.ToLower() == "vwsydirector400403")
                {
                    hst.Clear();
                    // Both layouts call spDirector630000 and differ in Action and field positions.
                    // The 630000 layout takes the DIN at index 0 and the 400403 layout at index 4;
                    // both read the signing date at index 5.
                    if (sTableName.ToLower() == "vwdirector630000")
                    {
                        hst.Add("Action", "SaveDirecter630000");
                       
                        if (xmForms.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningBoardReport", Convert.ToDateTime(xmForms.ChildNodes[5].InnerText));
                        }

                        hst.Add("DirDIN", xmForms.ChildNodes[0].InnerText);
                    }
                    else if (sTableName.ToLower() == "vwsydirector400403")
                    {
                        hst.Add("Action", "SaveDirecter400403");

                        if (xmForms.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningBoardReport", Convert.ToDateTime(xmForms.ChildNodes[5].InnerText));
                        }

                        hst.Add("DirDIN", xmForms.ChildNodes[4].InnerText);
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());                    
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());

                    objMain.ExecuteNonQuery("spDirector630000", CommandType.StoredProcedure, hst);
                }
                else if (sTableName.ToLower() == "vwdirector402300" || sTableName.ToLower() == "vwsydirector300701")
                {
                    // Both layouts call spDirector402300. The 402300 layout has the DIN at 0 and
                    // the pay fields at 5 to 15. The 300701 layout has shares at 4 and pay fields
                    // at 6 to 15. Empty fields are left out of the parameters.
                    hst.Clear();
                    if (sTableName.ToLower() == "vwdirector402300")
                    {
                        hst.Add("Action", "Savedirector402300");
                        if (xmForms.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("SharesHeldByDirector", xmForms.ChildNodes[5].InnerText);
                        }
                        if (xmForms.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("TotalSalarytoDirector", xmForms.ChildNodes[6].InnerText);
                        }
                        if (xmForms.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("BasicPayDirector", xmForms.ChildNodes[7].InnerText);
                        }
                        if (xmForms.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("AllowancesDirector", xmForms.ChildNodes[8].InnerText);
                        }
                        if (xmForms.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("PerquisitesDirector", xmForms.ChildNodes[9].InnerText);
                        }
                        if (xmForms.ChildNodes[10].InnerText != "")
                        {
                            hst.Add("CommissionDirector", xmForms.ChildNodes[10].InnerText);
                        }
                        if (xmForms.ChildNodes[11].InnerText != "")
                        {
                            hst.Add("SittingFeesDirector", xmForms.ChildNodes[11].InnerText);
                        }
                        if (xmForms.ChildNodes[12].InnerText != "")
                        {
                            hst.Add("StockCompensationDirector", xmForms.ChildNodes[12].InnerText);
                        }

                        if (xmForms.ChildNodes[13].InnerText != "")
                        {
                            hst.Add("PostRetirementBenefitsDirector", xmForms.ChildNodes[13].InnerText);
                        }
                        if (xmForms.ChildNodes[14].InnerText != "")
                        {
                            hst.Add("OtherCompensationDirector", xmForms.ChildNodes[14].InnerText);
                        }
                        if (xmForms.ChildNodes[15].InnerText != "")
                        {
                            hst.Add("DirectorRemuneration", xmForms.ChildNodes[15].InnerText);
                        }
                    } //end
                    else if (sTableName.ToLower() == "vwsydirector300701")
                    {
                        hst.Add("Action", "Savedirector300701");
                        if (xmForms.ChildNodes[4].InnerText != "")
                        {
                            hst.Add("SharesHeldByDirector", xmForms.ChildNodes[4].InnerText);
                            // In the 300701 layout, a field carrying any attribute adds a footnote
                            // INSERT to SQLSTR, linked to @npid and keyed by a fixed tag id for
                            // that field. The attribute named FootNote must then be present, or
                            // reading its Value throws into the catch below.
                            if (xmForms.ChildNodes[4].Attributes.Count > 0)
                            {
                                // Footnote text has single quotes removed rather than doubled, so
                                // Director's fee is stored as Directors fee.
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3323','" + xmForms.ChildNodes[4].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[10].InnerText != "")
                        {
                            hst.Add("TotalSalarytoDirector", xmForms.ChildNodes[10].InnerText);
                            if (xmForms.ChildNodes[10].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3332','" + xmForms.ChildNodes[10].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[11].InnerText != "")
                        {
                            hst.Add("SittingFeesDirector", xmForms.ChildNodes[11].InnerText);
                            if (xmForms.ChildNodes[11].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3333','" + xmForms.ChildNodes[11].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[12].InnerText != "")
                        {
                            hst.Add("StockCompensationDirector", xmForms.ChildNodes[12].InnerText);
                            if (xmForms.ChildNodes[12].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3334','" + xmForms.ChildNodes[12].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }

                        if (xmForms.ChildNodes[13].InnerText != "")
                        {
                            hst.Add("PostRetirementBenefitsDirector", xmForms.ChildNodes[13].InnerText);
                            if (xmForms.ChildNodes[13].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3335','" + xmForms.ChildNodes[13].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[14].InnerText != "")
                        {
                            hst.Add("OtherCompensationDirector", xmForms.ChildNodes[14].InnerText);
                            if (xmForms.ChildNodes[14].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3336','" + xmForms.ChildNodes[14].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[15].InnerText != "")
                        {
                            hst.Add("DirectorRemuneration", xmForms.ChildNodes[15].InnerText);
                            if (xmForms.ChildNodes[15].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3337','" + xmForms.ChildNodes[15].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        // Fields 6 to 9 are handled after 10 to 15. This only changes the order of
                        // the footnote INSERT statements in the batch, because Hashtable entries
                        // have no order.
                        if (xmForms.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("BasicPayDirector", xmForms.ChildNodes[6].InnerText);
                            if (xmForms.ChildNodes[6].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3328','" + xmForms.ChildNodes[6].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("AllowancesDirector", xmForms.ChildNodes[7].InnerText);
                            if (xmForms.ChildNodes[7].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3329','" + xmForms.ChildNodes[7].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("PerquisitesDirector", xmForms.ChildNodes[8].InnerText);
                            if (xmForms.ChildNodes[8].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3330','" + xmForms.ChildNodes[8].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmForms.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("CommissionDirector", xmForms.ChildNodes[9].InnerText);
                            if (xmForms.ChildNodes[9].Attributes.Count > 0)
                            {
                                SQLSTR = SQLSTR + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3331','" + xmForms.ChildNodes[9].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                    } //end                    
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    // The DIN is at index 0 in both layouts and is sent only when present.
                    if (xmForms.ChildNodes[0].InnerText != "")
                    {
                        hst.Add("DirDIN", xmForms.ChildNodes[0].InnerText);
                    }
                    // The procedure's first returned cell is used as the parent id for this row's
                    // footnotes.
                    ds = objMain.GetDataSet("spDirector402300", CommandType.StoredProcedure, hst);
                    // Worked example: with 57 returned, the batch is declare @npid int; SELECT
                    // @npid= 57, then the footnote DELETE, then INSERT INTO dbo.[tblSYFootNote]
                    // with @npid as nPid. A first table with no rows makes Rows[0] throw into the
                    // catch below.
                    if (ds.Tables.Count > 0)
                    {                        
                        SQLSTR1 = "declare @npid int; SELECT @npid= " + ds.Tables[0].Rows[0][0].ToString() + "" + SQLSTR + ";";
                        hst.Clear();
                        hst.Add("Query", SQLSTR1);
                        objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                        // SQLSTR is cleared after running, so the footnote DELETE goes only with
                        // the first row's batch and later rows add just their own INSERTs. If no
                        // table came back, the text is kept and runs with the next row.
                        SQLSTR = "";
                    }
                }
                else if (sTableName.ToLower() == "vwdirector640000" || sTableName.ToLower() == "vwsydirector400301")
                {
                    hst.Clear();
                    // Both layouts call spDirector640000 with the DIN at index 0. The 640000
                    // layout reads the balance sheet signing date at index 5, and the 400301
                    // layout at index 1.
                    if (sTableName.ToLower() == "vwdirector640000")
                    {
                        hst.Add("Action", "Savedirector640000");
                        if (xmForms.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByDirector", Convert.ToDateTime(xmForms.ChildNodes[5].InnerText));
                        }

                    }
                    else if (sTableName.ToLower() == "vwsydirector400301")
                    {
                        hst.Add("Action", "Savedirector400301");
                        if (xmForms.ChildNodes[1].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByDirector", Convert.ToDateTime(xmForms.ChildNodes[1].InnerText));
                        }
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    hst.Add("DirDIN", xmForms.ChildNodes[0].InnerText);


                    objMain.ExecuteNonQuery("spDirector640000", CommandType.StoredProcedure, hst);
                }

                else if (sTableName.ToLower() == "vwauditor" || sTableName.ToLower() == "vwsyauditor400202")
                {
                    hst.Clear();


                    // Both layouts call spAuditor620000. The 620000 layout reads the membership
                    // number at 0, the SRN at 5 and the two dates at 6 and 7. The 400202 layout
                    // reads the membership number at 2, the SRN at 4, the dates at 5 and 6, and
                    // the auditor category at 9.
                    if (sTableName.ToLower() == "vwauditor")
                    {
                        hst.Add("Action", "Saveauditors620000");
                        if (xmForms.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("SRNOfForm23B", xmForms.ChildNodes[5].InnerText);
                        }
                        if (xmForms.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("DateOfSigningAuditReportByAuditors", Convert.ToDateTime(xmForms.ChildNodes[6].InnerText));
                        }
                        if (xmForms.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByAuditors", Convert.ToDateTime(xmForms.ChildNodes[7].InnerText));
                        }
                        hst.Add("MembershipNo", xmForms.ChildNodes[0].InnerText);
                    } //end
                    else if (sTableName.ToLower() == "vwsyauditor400202")
                    {
                        hst.Add("Action", "Saveauditors400202");
                        if (xmForms.ChildNodes[4].InnerText != "")
                        {
                            hst.Add("SRNOfForm23B", xmForms.ChildNodes[4].InnerText);
                        }
                        if (xmForms.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningAuditReportByAuditors", Convert.ToDateTime(xmForms.ChildNodes[5].InnerText));
                        }
                        if (xmForms.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByAuditors", Convert.ToDateTime(xmForms.ChildNodes[6].InnerText));
                        }
                        if (xmForms.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("categoryofauditor", xmForms.ChildNodes[9].InnerText);
                        }
                        
                        hst.Add("MembershipNo", xmForms.ChildNodes[2].InnerText);
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());                    
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());

                    objMain.ExecuteNonQuery("spAuditor620000", CommandType.StoredProcedure, hst);
                }
            }
            // Reached only when every row was processed without an exception.
            SQL = "Save Record ";
        }
        catch (Exception ex)
        {
            // Any exception ends the loop, and its message becomes the result. Examples are a
            // short row, where ChildNodes[n] gives null and InnerText then throws, a bad date, or
            // a failed procedure call.
            SQL = ex.Message;
        }
        return SQL;
    }

    private string InsertRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Finyear, string uInsertBy, XmlNode xmForms, string sType)
    {
        string sReturn = "";
        if (sTableName.ToLower() == "tblmca610000" || sTableName.ToLower() == "tblsy400100")
        {
            sIsConsolidate = "0";  // Set to Zero due to form 610000 will not contain Consolidated option
        }
        string SQL = "";
        string SQLSTR = "";
        string FNSql = "";
        string TBSql = "";
        if (sType == "1") // 0 = Insert, 1 = Set, 2 = transaction because exsiting record deleted
        {
            RemoveExitsRecords(sTableName, uCompId, nClientId, sIsConsolidate, Finyear);
        }
        // FNSql and TBSql start with DELETEs of this form's footnotes and text blocks, so the
        // first batch clears them before adding new ones. FormID comes from the table name:
        // tblMCA610000 with Substring(6) gives 610000, and tblSY200101 with Substring(5) gives
        // 200101. For 2010-2011 no text-block delete is built.
        if (Finyear == "2010-2011")
        {
            FNSql = " ; DELETE FROM dbo.[tblMCAFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND FormID = '" + sTableName.Substring(6).ToString() + "'";
        }
        else
        {
            string sPreviousYear = "";
            sPreviousYear = clsGenInfo.getPreviousYear(Finyear);
            // Both the requested year and the previous year are cleared, because a sheet may hold
            // both year nodes.
            TBSql = " ; DELETE FROM dbo.[tblSYTextBlock] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + Finyear + "','" + sPreviousYear + "') AND  FormID = '" + sTableName.Substring(5).ToString() + "'";
            FNSql = " ; DELETE FROM dbo.[tblSYFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + Finyear + "','" + sPreviousYear + "') AND  FormID = '" + sTableName.Substring(5).ToString() + "'";
        }
        foreach (XmlNode xnForm in xmForms)
        {
            // Axis state is cleared for every year node, so one node's members never match the
            // rows of another.
            Member1 = "";
            Member2 = "";
            Member3 = "";
            AxisName1 = "";
            AxisName2 = "";
            AxisName3 = "";
            string sYear = "";
            if (xnForm.Name.ToLower() != "currentyear")
            {
                sYear = clsGenInfo.getPreviousYear(Finyear);
            }
            else
            {
                sYear = Finyear;
            }
            string sValue = "0";
            // Only types 0 and 3 look up an existing row. For types 1 and 2, sValue stays 0 and
            // the INSERT path is always taken.
            if (sType == "0" || sType == "3")
            {
                // GetRecordId returns 0 when the table has no row for this key, which also selects
                // the INSERT path.
                sValue = GetRecordId(sTableName, "nId", uCompId, nClientId, sIsConsolidate, sYear);
            }
            if (sValue == "0")
            {
                // The column list starts with the fixed key columns. Their values come from sYear
                // and the Uid field, and each element with text then adds one column and value
                // pair.
                SQL = "uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy";
                SQLSTR = "'" + uCompId.ToString() + "','" + nClientId.ToString() + "','" + sYear.ToString() + "','" + sIsConsolidate + "','" + Uid + "'";
                int valueCount = 0;

                foreach (XmlNode xnFormValue in xnForm)
                {
                    // Elements with no text are skipped on the INSERT path, so their columns get
                    // the table default; the UPDATE path below sets them to null instead.
                    if (xnFormValue.ChildNodes.Count > 0)
                    {
                        // Any attribute marks a footnote, read from the FootNote attribute with
                        // single quotes removed. For 2010-2011 the element name is stored in
                        // tblMCAFootNote. Later years store the tag id from GetTagId in
                        // tblSYFootNote, linked to the new row through @npid, except type 0, which
                        // stores no nPid.
                        if (xnFormValue.Attributes.Count > 0)
                        {
                            if(Finyear == "2010-2011")
                            {
                                FNSql = FNSql + ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sYear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + EscapeSqlValue(xnFormValue.Name) + "','" + xnFormValue.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else if (sType == "0")
                            {
                                FNSql = FNSql + ";  INSERT INTO dbo.[tblSYFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sYear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagId(xnFormValue.Name, sTableName.Substring(5).ToString()) + "','" + xnFormValue.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else
                            {
                                FNSql = FNSql + ";  INSERT INTO dbo.[tblSYFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sYear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagId(xnFormValue.Name, sTableName.Substring(5).ToString()) + "','" + xnFormValue.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        string sElementName = xnFormValue.Name.ToString();
                        string subStr = "";
                        // Elements whose name ends in textblock, in any case, such as
                        // NotesTextBlock, go to tblSYTextBlock instead of a column. Names of nine
                        // characters or fewer never match, because subStr stays empty.
                        if (sElementName.Length > 9)
                        {
                            subStr = (sElementName.Substring(sElementName.Length - 9, 9)).ToLower();
                        }

                        if (subStr == "textblock")
                        {
                            if (sType == "0")
                            {
                                TBSql = TBSql + ";  INSERT INTO dbo.[tblSYTextBlock] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sYear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagIdTextBlock(xnFormValue.Name, sTableName.Substring(5).ToString()) + "','" + xnFormValue.FirstChild.Value.Replace("'", "''") + "')";
                            }
                            else
                            {
                                TBSql = TBSql + ";  INSERT INTO dbo.[tblSYTextBlock] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sYear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagIdTextBlock(xnFormValue.Name, sTableName.Substring(5).ToString()) + "','" + xnFormValue.FirstChild.Value.Replace("'", "''") + "')";
                            }
                        }
                        else
                        {
                            // Column names are bracketed and values have single quotes doubled;
                            // for example, element Name with text O'Neil adds [Name] and
                            // 'O''Neil'.
                            SQL = SQL + "," + QuoteSqlName(xnFormValue.Name);
                            SQLSTR = SQLSTR + ",'" + xnFormValue.FirstChild.Value.Replace("'", "''") + "'";
                        }

                        // Only the first three elements with text can become axes, because
                        // valueCount counts them and the inner loop runs only while it is below 4.
                        // For the k-th element, the loop checks slots 1 to k, and the element
                        // fills each of those slots that is still empty, provided its name ends in
                        // axis. Example: A_Axis, B_Axis, Amount put A_Axis in slot 1 and B_Axis in
                        // slot 2, and leave slot 3 empty. Element names must be at least four
                        // characters long, or Substring throws outside the try below.
                        valueCount = valueCount + 1;
                        for (int i = 0; i < valueCount; i++)
                        {
                            if (valueCount < 4)
                            {
                                if (i == 0)
                                {
                                    string strAxis = xnFormValue.Name.ToString();
                                    string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                    if (strAxisValue == "axis")
                                    {
                                        // For these two tables the first two slots are swapped.
                                        // With A_Axis then B_Axis, A_Axis goes to
                                        // AxisName2/Member2 and B_Axis to AxisName1/Member1.
                                        if (sTableName == "tblSY200301" || sTableName == "tblSY200604")
                                        {
                                            if (AxisName2 == "" && Member2 == "")
                                            {
                                                AxisName2 = xnFormValue.Name.ToString();
                                                Member2 = xnFormValue.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                        else
                                        {
                                            if (AxisName1 == "" && Member1 == "")
                                            {
                                                AxisName1 = xnFormValue.Name.ToString();
                                                Member1 = xnFormValue.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                    }
                                }
                                else if (i == 1)
                                {
                                    string strAxis = xnFormValue.Name.ToString();
                                    string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                    if (strAxisValue == "axis")
                                    {
                                        if (sTableName == "tblSY200301" || sTableName == "tblSY200604")
                                        {
                                            if (AxisName1 == "" && Member1 == "")
                                            {
                                                AxisName1 = xnFormValue.Name.ToString();
                                                Member1 = xnFormValue.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                        else
                                        {
                                            if (AxisName2 == "" && Member2 == "")
                                            {
                                                AxisName2 = xnFormValue.Name.ToString();
                                                Member2 = xnFormValue.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                    }
                                }
                                else if (i == 2)
                                {
                                    string strAxis = xnFormValue.Name.ToString();
                                    string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                    if (strAxisValue == "axis")
                                    {
                                        if (AxisName3 == "" && Member3 == "")
                                        {
                                            AxisName3 = xnFormValue.Name.ToString();
                                            Member3 = xnFormValue.FirstChild.Value.Replace("'", "''");
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                // Worked example: declare @npid int;INSERT INTO tblSY200101 (
                // uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,[Amount]) Values
                // (company,'12','20142015','0','5','100') ; SELECT @npid= SCOPE_IDENTITY(). The
                // footnote and text-block statements follow and read @npid for the new row.
                SQLSTR = "declare @npid int;INSERT INTO " + sTableName + " ( " + SQL + ") Values (" + SQLSTR + ") ; SELECT @npid= SCOPE_IDENTITY() ";
                SQLSTR = SQLSTR + "  " + FNSql + "  " + TBSql;
            }
            else
            {
                // On the update path, each element becomes [Name] = 'value' , or [Name] = null ,
                // and the WHERE clause fixes the row by nId, company, client and year. Footnotes
                // on this path never carry an nPid.
                SQLSTR = " ; UPDATE [" + sTableName + "] SET [uInsertBy] = '" + Uid + "' ,";

                SQL = " WHERE [nId] = " + sValue + " And [uCompID] = '" + uCompId + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sYear + "'";
                foreach (XmlNode xnFormValue in xnForm)
                {
                    if (xnFormValue.ChildNodes.Count > 0)
                    {
                        if (xnFormValue.Attributes.Count > 0)
                        {
                            if (Finyear == "2010-2011")
                            {
                            FNSql = FNSql + ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sYear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + EscapeSqlValue(xnFormValue.Name) + "','" + xnFormValue.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else
                            {
                                FNSql = FNSql + ";  INSERT INTO dbo.[tblSYFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sYear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagId(xnFormValue.Name, sTableName.Substring(5).ToString()) + "','" + xnFormValue.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        SQLSTR = SQLSTR + QuoteSqlName(xnFormValue.Name) + " = '" + xnFormValue.FirstChild.Value.Replace("'", "''") + "' ,";
                    }
                    else
                    {
                        SQLSTR = SQLSTR + QuoteSqlName(xnFormValue.Name) + " = null ,";
                    }
                }
                // For example, a text ending [A] = '1' , loses its last comma before the WHERE
                // text is added. With no elements, only the comma after uInsertBy is dropped.
                SQLSTR = SQLSTR.Substring(0, SQLSTR.Length - 1) + SQL; // to remove ',' for last field
                SQLSTR = SQLSTR + "  " + FNSql + "  " + TBSql;
            }
            if (SQLSTR != "")
            {
                try
                {
                    hst.Clear();
                    hst.Add("Query", SQLSTR);
                  
                    // These fifteen tables hold rows per axis member. They go through the
                    // duplicate check below instead of running the batch directly.
                    if (sTableName == "tblSY200101" || sTableName == "tblSY200201" || sTableName == "tblSY200301" || sTableName == "tblSY200604" || sTableName == "tblSY200606" || sTableName == "tblSY201001" || sTableName == "tblSY201002" || sTableName == "tblSY201101" || sTableName == "tblSY201102" || sTableName == "tblSY201103" || sTableName == "tblSY201301" || sTableName == "tblSY201302" || sTableName == "tblSY202102" || sTableName == "tblSY300603" || sTableName == "tblSY300606")
                    {
                        DataSet dsTopMembers = new DataSet();
                        DataSet dsExistingRecord = new DataSet();
                        string ParentRecord = "";
                        // Substring(5,6) takes the form number, so tblSY200301 gives 200301.
                        // MIN(Depth) gives the top depth of that form's member elements.
                        ds = objMain.GetDataSet("Select MIN(Depth) from tblSYFormDetail where FormNameID= " + sTableName.Substring(5, 6) + " and ElementType in ('Member','ShowMember')");

                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            int nMinDepth = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                            dsTopMembers = objMain.GetDataSet("Select Name,Depth from tblSYFormDetail where FormNameID= " + sTableName.Substring(5, 6) + " and ElementType in ('Member','ShowMember') and Depth=" + nMinDepth);
                        }

                        // Member1 already has its quotes doubled, which DataTable.Select reads as
                        // one quote. If the first axis member is a top-depth member, a matching
                        // stored row only gets its footnotes rewritten; otherwise the batch runs
                        // with no further call. If it is not a top member, a newly inserted row is
                        // also passed to sp_ParentChilds.
                        DataRow[] foundRows = dsTopMembers.Tables[0].Select("Name='" + Member1 + "'");
                        if (foundRows.Length > 0)
                        {
                            bool bRecordFound = false;
                            DataRow[] matchedRows = null;

                            // Existing rows for the same key are loaded, and their columns 7, 8
                            // and 9 are taken as the stored axis member columns, so these tables
                            // must keep that column order.
                            ds = objMain.GetDataSet("Select * from " + sTableName + " WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Which columns are compared depends on how many axis slots were
                                // filled: one, two or three members.
                                if (Member1 != "" && Member2 == "" && Member3 == "")
                                {
                                    string foundField1 = ds.Tables[0].Columns[7].ColumnName;
                                    matchedRows = ds.Tables[0].Select(foundField1 + "='" + Member1 + "'");
                                    dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + "='" + Member1 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                }
                                if (Member1 != "" && Member2 != "" && Member3 == "")
                                {
                                    string foundField1 = ds.Tables[0].Columns[7].ColumnName;
                                    string foundField2 = ds.Tables[0].Columns[8].ColumnName;
                                    matchedRows = ds.Tables[0].Select(foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "'");
                                    dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                }
                                if (Member1 != "" && Member2 != "" && Member3 != "")
                                {
                                    string foundField1 = ds.Tables[0].Columns[7].ColumnName;
                                    string foundField2 = ds.Tables[0].Columns[8].ColumnName;
                                    string foundField3 = ds.Tables[0].Columns[9].ColumnName;

                                    // For the two tables whose first two slots are swapped,
                                    // Member2 is compared with column 7 and Member1 with column 8,
                                    // which undoes the swap.
                                    if (sTableName == "tblSY200301" || sTableName == "tblSY200604")
                                    {
                                        matchedRows = ds.Tables[0].Select(foundField1 + " = '" + Member2 + "' and " + foundField2 + " = '" + Member1 + "' and " + foundField3 + " = '" + Member3 + "'");
                                        dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + " = '" + Member2 + "' and " + foundField2 + " = '" + Member1 + "' and " + foundField3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                    }
                                    else
                                    {
                                        matchedRows = ds.Tables[0].Select(foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "' and " + foundField3 + " = '" + Member3 + "'");
                                        dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "' and " + foundField3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                    }

                                }
                                // A match means the row already exists. Its nid is placed in @npid
                                // and only the footnote batch runs, so the values are not inserted
                                // again. Example: nid 42 gives DECLARE @npid NVARCHAR (MAX); SET
                                // @npid= 42, followed by the footnote DELETE and INSERTs using
                                // @npid.
                                if (matchedRows.Length > 0)
                                {
                                    bRecordFound = true;
                                    if (FNSql != "")
                                    {
                                        hst.Clear();
                                        ParentRecord = "DECLARE @npid NVARCHAR (MAX); SET @npid= " + dsExistingRecord.Tables[0].Rows[0]["nid"].ToString() + "" + FNSql;
                                        hst.Add("Query", ParentRecord);
                                        objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                                    }
                                }

                            }
                            // hst still holds the Query set before the lookups, because those
                            // lookups used GetDataSet with plain SQL and left hst alone.
                            if (!bRecordFound)
                            {

                                objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                            }
                        }
                        else
                        {
                            bool bRecordFound = false;
                            DataRow[] matchedRows = null;
                            ds = objMain.GetDataSet("Select * from " + sTableName + " WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                if (Member1 != "" && Member2 == "" && Member3 == "")
                                {
                                    string foundField1 = ds.Tables[0].Columns[7].ColumnName;
                                    matchedRows = ds.Tables[0].Select(foundField1 + "='" + Member1 + "'");
                                    dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + "='" + Member1 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                }
                                if (Member1 != "" && Member2 != "" && Member3 == "")
                                {
                                    string foundField1 = ds.Tables[0].Columns[7].ColumnName;
                                    string foundField2 = ds.Tables[0].Columns[8].ColumnName;
                                    matchedRows = ds.Tables[0].Select(foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "'");
                                    dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                }
                                if (Member1 != "" && Member2 != "" && Member3 != "")
                                {
                                    string foundField1 = ds.Tables[0].Columns[7].ColumnName;
                                    string foundField2 = ds.Tables[0].Columns[8].ColumnName;
                                    string foundField3 = ds.Tables[0].Columns[9].ColumnName;

                                    if (sTableName == "tblSY200301" || sTableName == "tblSY200604")
                                    {
                                        matchedRows = ds.Tables[0].Select(foundField1 + " = '" + Member2 + "' and " + foundField2 + " = '" + Member1 + "' and " + foundField3 + " = '" + Member3 + "'");
                                        dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + " = '" + Member2 + "' and " + foundField2 + " = '" + Member1 + "' and " + foundField3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                    }
                                    else
                                    {
                                        matchedRows = ds.Tables[0].Select(foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "' and " + foundField3 + " = '" + Member3 + "'");
                                        dsExistingRecord = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + foundField1 + " = '" + Member1 + "' and " + foundField2 + " = '" + Member2 + "' and " + foundField3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sYear + "'");
                                    }
                                }
                                if (matchedRows != null && matchedRows.Length > 0)
                                {
                                    bRecordFound = true;
                                    if (FNSql != "")
                                    {
                                        hst.Clear();
                                        ParentRecord = "DECLARE @npid NVARCHAR (MAX); SET @npid= " + dsExistingRecord.Tables[0].Rows[0]["nid"].ToString() + "" + FNSql;
                                        hst.Add("Query", ParentRecord);
                                        objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                                    }
                                }

                            }
                            if (!bRecordFound)
                            {
                                // The first axis member is not a top-level member and no stored
                                // row matched, so the full batch runs and the parent/child
                                // procedure is then called for the new row.
                                objMain.ExecuteNonQuery("spRunQuery", CommandType.StoredProcedure, hst);
                                if (sTableName == "tblSY200101" || sTableName == "tblSY200201" || sTableName == "tblSY200301" || sTableName == "tblSY200604" || sTableName == "tblSY200606" || sTableName == "tblSY201001" || sTableName == "tblSY201002" || sTableName == "tblSY201101" || sTableName == "tblSY201102" || sTableName == "tblSY201103" || sTableName == "tblSY201301" || sTableName == "tblSY201302" || sTableName == "tblSY202102" || sTableName == "tblSY300603" || sTableName == "tblSY300606")
                                {
                                    hst.Clear();
                                    // The names of the member and axis parameters are shifted down
                                    // by one: Member gets Member1, Member1 gets Member2 and
                                    // Member2 gets Member3, and the same shift applies to
                                    // AxisName.
                                    hst.Add("Member", Member1);
                                    hst.Add("Member1", Member2);
                                    hst.Add("Member2", Member3);
                                    hst.Add("AxisName", AxisName1);
                                    hst.Add("AxisName1", AxisName2);
                                    hst.Add("AxisName2", AxisName3);
                                    hst.Add("uCompId", uCompId);
                                    hst.Add("nClientId", nClientId);
                                    hst.Add("sFinYear", sYear);
                                    hst.Add("nIsConsolidate", sIsConsolidate);
                                    hst.Add("FormName", sTableName.Substring(5, 6));
                                    hst.Add("TableName", sTableName);
                                    hst.Add("uInsertBy", uInsertBy);
                                    objMain.ExecuteNonQuery("sp_ParentChilds", CommandType.StoredProcedure, hst);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Tables outside the list run the batch as built, with no duplicate check.
                        objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                    }
                    // Cleared after a successful run, so the footnote and text-block DELETEs go
                    // with the first year node only, and a later node's batch carries just its own
                    // statements.
                    FNSql = "";
                    TBSql = "";
                    // Overwritten for each year node, so the reply reflects the last node.
                    sReturn = "Save TableName : " + sTableName;
                }
                catch (Exception ex)
                {
                    // The first failure stops the remaining year nodes, and rows written by
                    // earlier nodes stay in place.
                    sReturn = ex.Message + " TableName : " + sTableName;
                    break;
                }
            }
            else
            {
                sReturn = "Query Not Set : " + sTableName;
            }
        }
        return sReturn;
    }

    /// <summary>
    /// Asks spExcelImportServices, with Action RemoveRecord, to delete the named table's rows for
    /// company, client, consolidation flag and year, whatever the year format. A local Hashtable is
    /// used so the shared hst is not cleared, and the scalar result is discarded.
    /// </summary>
    private void RemoveExitsRecords(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string sfinyear)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "RemoveRecord");
        hst.Add("uCompID", uCompId);
        hst.Add("nClientId", nClientId);
        hst.Add("nIsConsolidate", sIsConsolidate);
        hst.Add("sCYear", sfinyear);
        hst.Add("TableName", sTableName);
        objMain.ExecuteScalar("spExcelImportServices", CommandType.StoredProcedure, hst);
    }

    /// <summary>
    /// Returns, as text, the id that spExcelImportServices with Action GetAnyRecord reports for
    /// this table and key. It returns 0 when the call returns null, which callers read as no
    /// existing row. It uses a local Hashtable, so the shared hst keeps its contents.
    /// </summary>
    private string GetRecordId(string sTableName, string sColumnname, Guid uCompId, string nClientId, string sIsConsolidate, string sYear)
    {
        Hashtable hst = new Hashtable();
        hst.Add("Action", "GetAnyRecord");
        hst.Add("uCompID", uCompId);
        hst.Add("nClientId", nClientId);
        hst.Add("nIsConsolidate", sIsConsolidate);
        hst.Add("sCYear", sYear);
        hst.Add("TableName", sTableName);
        hst.Add("COLUMNNAME", "nID");
        object oRecordId = objMain.ExecuteScalar("spExcelImportServices", CommandType.StoredProcedure, hst);
        if (oRecordId == null)
        {
            return "0";
        }
        else
        {
            return oRecordId.ToString();
        }
    }

    /// <summary>
    /// Returns the stored text blocks of the requested sheet as &lt;Forms&gt;, holding one
    /// s-prefixed element per form with CurrentYear and PreviousYear sections. It authenticates
    /// without the user id, resolves the CIN and normalises the year. It then reads two tables with
    /// Action GetTextBlcok, from spExcelImportServices for 2010-2011 and from
    /// spSYExcelImportServices otherwise.
    /// </summary>
    [WebMethod]
    public string GetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        string uCompId = "";
        // Uses the overload without the user id, because reading needs no uInsertBy value.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId))
        {
            string nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                objMain = new clsDBOperation();
                // This local hst hides the shared field, so only objMain is reset on the instance.
                Hashtable hst = new Hashtable();
                DataSet ds = new DataSet();
                if (sFinyear == "2012-2013")
                {
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                string sReturn = "<Forms>";
                hst.Clear();
                hst.Add("Action", "GetTextBlcok");
                hst.Add("uCompID", uCompId);
                hst.Add("nClientId", nClientId);
                hst.Add("nIsConsolidate", sIsConsolidate);
                hst.Add("SheetName", sSheetName);
                hst.Add("sCYear", sFinyear);
                if (sFinyear == "2010-2011")
                    ds = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);
                else
                    ds = objMain.GetDataSet("spSYExcelImportServices", CommandType.StoredProcedure, hst);

                // Tables[0] lists the forms and Tables[1] their stored text blocks. A form with no
                // text-block rows is left out of the reply.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DataRow[] ResultRow = ds.Tables[1].Select("FormId='" + dr["FormId"].ToString() + "'");
                    if (ResultRow.Length > 0)
                    {
                        sReturn = sReturn + "<s" + dr["FormId"].ToString() + ">";
                        string sCurrentYear = "<CurrentYear>";
                        string sPreviousYear = "<PreviousYear>";
                        foreach (DataRow dr1 in ResultRow)
                        {
                            // Rows for the requested year go under CurrentYear; a row with any
                            // other year goes under PreviousYear.
                            if (dr1["sFinYear"].ToString() == sFinyear)
                            {
                                // TagName is used unescaped as the element name, while the value
                                // is escaped by GetXMLValueTextBlock, which also encodes line
                                // breaks.
                                sCurrentYear = sCurrentYear + "<" + dr1["TagName"].ToString() + ">" + GetXMLValueTextBlock(dr1["TagValue"].ToString()) + "</" + dr1["TagName"].ToString() + ">";
                            }
                            else
                            {
                                sPreviousYear = sPreviousYear + "<" + dr1["TagName"].ToString() + ">" + GetXMLValueTextBlock(dr1["TagValue"].ToString()) + "</" + dr1["TagName"].ToString() + ">";
                            }
                        }
                        sCurrentYear += "</CurrentYear>";
                        sPreviousYear += "</PreviousYear>";
                        // Example: form 200101 with one current row NotesTextBlock gives
                        // <s200101><CurrentYear><NotesTextBlock>text</NotesTextBlock></CurrentYear><PreviousYear></PreviousYear></s200101>.
                        sReturn = sReturn + sCurrentYear + sPreviousYear + "</s" + dr["FormId"].ToString() + ">";
                    }
                }
                sReturn += "</Forms>";
                return sReturn;
            }
            else
            {
                return "<auth>Invalid CIN Number</auth>";
            }
        }
        else
        {
            return "<auth>Invalid UserName / Password</auth>";
        }
    }

    /// <summary>
    /// Saves text blocks sent in the same form and year XML shape that GetTextBlock returns. After
    /// authentication and the CIN lookup, every text element under each year node of each form is
    /// saved as one record through BLayer.clsExcelImportService. The reply is &lt;msgbox&gt;save
    /// Record&lt;/msgbox&gt;, or an &lt;auth&gt; message for a bad login, an unknown CIN or a root
    /// other than forms. Parse and conversion errors are not caught here and end the call with a
    /// fault.
    /// </summary>
    [WebMethod]
    public string SetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData)
    {
        string sReturn = "";
        string uCompId = "";

        // The year is normalised before authentication, the same way as in SaveRecord.
        if (sFinyear == "2012-2013")
        {
            sFinyear = "20122013";
        }
        else if (sFinyear == "2014-2015")
        {
            sFinyear = "20142015";
        }
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId, out Uid))
        {
            string nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                hst = new Hashtable();
                objMain = new clsDBOperation();
                DataSet ds = new DataSet();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(sXMLData);
                if (xmlDoc.FirstChild.Name.ToLower() == "forms")
                {
                    foreach (XmlNode xmForms in xmlDoc.ChildNodes[0].ChildNodes)
                    {
                        // The leading letter is dropped, so <s200101> gives form 200101. A
                        // one-letter element gives an empty id and is skipped.
                        string sFormId = xmForms.Name.Substring(1);
                        if (sFormId != "")
                        {
                            foreach (XmlNode xmForms1 in xmForms.ChildNodes)
                            {
                                string sCurrentYear = sFinyear;
                                if (xmForms1.Name.ToLower() != "currentyear")
                                {
                                    sCurrentYear = clsGenInfo.getPreviousYear(sFinyear);
                                }
                                // For 2010-2011, ClsCpTextBlock rows are saved, keyed by tag name.
                                // Any other year saves ClsCpSYTextBlock rows keyed by the tag id
                                // that GetTagIdTextBlock finds for the element name and form.
                                if (sFinyear == "2010-2011")
                                {
                                    foreach (XmlNode xmTextFields in xmForms1.ChildNodes)
                                    {
                                        BLayer.ClsCpTextBlock objClsTextBlock = new BLayer.ClsCpTextBlock();
                                        objClsTextBlock.uCompID = new Guid(uCompId);
                                        // Client and user ids are converted with Convert.ToInt16,
                                        // so values above 32767 throw OverflowException here,
                                        // unlike the Int32 conversions in the import helpers.
                                        objClsTextBlock.nClientId = Convert.ToInt16(nClientId);
                                        objClsTextBlock.sFinYear = sCurrentYear;
                                        objClsTextBlock.FormID = sFormId;
                                        objClsTextBlock.uInsertBy = Convert.ToInt16(Uid);
                                        objClsTextBlock.nIsConsolidate = Convert.ToInt16(sIsConsolidate);
                                        objClsTextBlock.TagName = xmTextFields.Name;
                                        clsPDFExport objPDFExport = new clsPDFExport();
                                        // InnerXml keeps the entity form of the text, so
                                        // XMLToStringValue first turns it back into plain
                                        // characters; for example, a&amp;b becomes a&b and <BR>
                                        // becomes a newline. After HtmlText, every </br> becomes
                                        // CR LF.
                                        objClsTextBlock.TagValue = objPDFExport.HtmlText(XMLToStringValue(xmTextFields.InnerXml.ToString())).Replace("</br>", "\r\n");
                                        BLayer.clsExcelImportService objService = new BLayer.clsExcelImportService();
                                        objService.SaveTextBlock(objClsTextBlock);
                                    }
                                }                                
                                else
                                {
                                    foreach (XmlNode xmTextFields in xmForms1.ChildNodes)
                                    {
                                        BLayer.ClsCpSYTextBlock objClsTextBlock = new BLayer.ClsCpSYTextBlock();
                                        objClsTextBlock.uCompID = new Guid(uCompId);
                                        objClsTextBlock.nClientId = Convert.ToInt16(nClientId);
                                        objClsTextBlock.sFinYear = sCurrentYear;
                                        objClsTextBlock.FormID = sFormId;
                                        objClsTextBlock.uInsertBy = Convert.ToInt16(Uid);
                                        objClsTextBlock.nIsConsolidate = Convert.ToInt16(sIsConsolidate);
                                        // When no tag id is found, GetTagIdTextBlock returns an
                                        // empty string and Convert.ToInt32 throws FormatException,
                                        // which is not caught here.
                                        objClsTextBlock.TagID = Convert.ToInt32(GetTagIdTextBlock(xmTextFields.Name, sFormId));
                                        clsPDFExport objPDFExport = new clsPDFExport();
                                        objClsTextBlock.TagValue = objPDFExport.HtmlText(XMLToStringValue(xmTextFields.InnerXml.ToString())).Replace("</br>", "\r\n");
                                        BLayer.clsExcelImportService objService = new BLayer.clsExcelImportService();
                                        objService.SaveSYTextBlock(objClsTextBlock);
                                    }
                                }
                            }
                        }
                    }
                    sReturn = "save Record";
                    return "<msgbox>" + sReturn + "</msgbox>";
                }
                else
                {
                    return "<auth>Invalid CIN Number</auth>";
                }
            }
            else
            {
                return "<auth>Invalid CIN Number</auth>";
            }
        }
        else
        {
            return "<auth>Invalid UserName / Password</auth>";
        }
    }

    /// <summary>
    /// Exports stored data for the sheets selected by sSheetName as &lt;Forms&gt; with one
    /// s-prefixed element per sheet. The GetTablesName map decides how each sheet is read and
    /// written: as a flat form through CreateXMLfromDataset, or as a tuple form or master table
    /// through CreateXMLfromDatasetTupple. It authenticates without the user id and normalises the
    /// year as the other entry points do.
    /// </summary>
    [WebMethod]
    public string GetRecordNew(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        string uCompId = "";
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId))
        {
            string nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                objMain = new clsDBOperation();
                Hashtable hst = new Hashtable();
                DataSet ds = new DataSet();
                if (sFinyear == "2012-2013")
                {
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                string sXML = "<Forms>";
                hst.Clear();
                hst.Add("Action", "GetTablesName");
                hst.Add("SheetName", sSheetName);
                // The year selects the procedure for the map here and for the flat and tuple reads
                // below; master tables always use spExcelImportServices.
                if (sFinyear == "2010-2011")
                    ds = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);
                else
                    ds = objMain.GetDataSet("spSYExcelImportServices", CommandType.StoredProcedure, hst);
                // Each map row is one sheet, and IsTupple decides how its data is read. Rows with
                // any other IsTupple value add nothing to the reply.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DataSet dsFormRecords = new DataSet();
                    if (dr["IsTupple"].ToString() == "0")  // For Simple test form
                    {
                        hst.Clear();
                        hst.Add("Action", "GetRecord");
                        hst.Add("uCompID", uCompId);
                        hst.Add("nClientId", nClientId);
                        hst.Add("Tablename", dr["TableName"].ToString());
                        hst.Add("FormName", dr["FormId"].ToString());
                        hst.Add("sCYear", sFinyear);
                        hst.Add("nIsConsolidate", sIsConsolidate);
                        if (sFinyear == "2010-2011")
                            dsFormRecords = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);
                        else
                            dsFormRecords = objMain.GetDataSet("spSYExcelImportServices", CommandType.StoredProcedure, hst);
                        // A procedure that returns no table aborts the reply, returning a short
                        // text in place of the XML built so far.
                        if (dsFormRecords.Tables.Count > 0)
                        {
                            // Sheets are wrapped in s plus the sheet name, such as <s200101>,
                            // which is the same leading letter SaveRecord strips on import.
                            sXML = sXML + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            // The table is renamed to the sheet name. CreateXMLfromDatasetTupple
                            // tests this name for the master sheets and uses it as FormNameId in
                            // its lookups.
                            dsFormRecords.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDataset(ref sXML, dsFormRecords, sFinyear);
                            sXML = sXML + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            return "DS Table";
                        }
                    }
                    else if (dr["IsTupple"].ToString() == "1") // For Tuple test form
                    {
                        hst.Clear();
                        // The related-party table uses a separate action for its records.
                        if (dr["TableName"].ToString().ToLower() == "tblmca401000_detailsofrelatedpartytransactions")
                        {
                            hst.Add("Action", "GettuppleRecordWithNasted");
                        }
                        else
                        {
                            hst.Add("Action", "GettuppleRecord");
                        }
                        hst.Add("TableName", dr["TableName"].ToString());
                        hst.Add("uCompID", uCompId);
                        hst.Add("nClientId", nClientId);
                        hst.Add("nIsConsolidate", sIsConsolidate);
                        hst.Add("sCYear", sFinyear);
                        if (sFinyear == "2010-2011")
                            dsFormRecords = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);
                        else
                            dsFormRecords = objMain.GetDataSet("spSYExcelImportServices", CommandType.StoredProcedure, hst);

                        if (dsFormRecords.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            dsFormRecords.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXML, dsFormRecords, sFinyear);
                            sXML = sXML + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            return "DS Table Tuple";
                        }
                    }
                    else if (dr["IsTupple"].ToString() == "2") // For Master Tables
                    {
                        hst.Clear();
                        hst.Add("Action", "GetAnyRecord");
                        hst.Add("TableName", dr["TableName"].ToString());
                        hst.Add("uCompID", uCompId);
                        if (dr["TableName"].ToString() == "tblDirectorMaster") // To get the value directly from the table
                        {
                            hst.Add("sCYear", sFinyear);
                        }
                        // Auditor master rows are read for the whole company, not per client.
                        if (dr["TableName"].ToString() != "tblAuditorMaster")
                        {
                            hst.Add("nClientId", nClientId);
                        }
                        dsFormRecords = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);
                        if (dsFormRecords.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            dsFormRecords.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXML, dsFormRecords, sFinyear);
                            sXML = sXML + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            return "DS Table Master Table";
                        }
                    }
                }
                sXML = sXML + "</Forms>";
                return sXML;
            }
            else
            {
                return "<auth>Invalid CIN Number</auth>";
            }
        }
        else
        {
            return "<auth>Invalid UserName / Password</auth>";
        }
    }

    /// <summary>
    /// Turns a flat form result into two sections. Each row must have FieldName, cYear, pYear,
    /// CFootNote and PFootNote, and becomes one element in CurrentYear and one in PreviousYear,
    /// with a non-empty footnote as a FootNote attribute. Example: FieldName Revenue, cYear 100,
    /// pYear 90 and CFootNote Audited give &lt;Revenue FootNote='Audited' &gt;100&lt;/Revenue&gt;
    /// and &lt;Revenue&gt;90&lt;/Revenue&gt;. A null DataSet, no table or no rows appends nothing,
    /// leaving the sheet element empty.
    /// </summary>
    private void CreateXMLfromDataset(ref string sXML, DataSet ds, string sFinYear)
    {
        string TableName = string.Empty;
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            TableName = ds.Tables[0].TableName.ToString();
            string sCurrent = "<CurrentYear>";
            string sPrevious = "<PreviousYear>";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                //CurrentYear
                if (dr["CFootNote"].ToString() != "")
                {
                    // Footnote and value are escaped with GetXMLValue, which also turns the single
                    // quote into &apos;, so the single-quoted attribute stays well formed.
                    sCurrent = sCurrent + "<" + dr["FieldName"].ToString() + " FootNote='" + GetXMLValue(dr["CFootNote"].ToString()) + "' >" + GetXMLValue(dr["cYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
                else
                {
                    sCurrent = sCurrent + "<" + dr["FieldName"].ToString() + ">" + GetXMLValue(dr["cYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
                //PreviousYear
                if (dr["PFootNote"].ToString() != "")
                {
                    sPrevious = sPrevious + "<" + dr["FieldName"].ToString() + " FootNote='" + GetXMLValue(dr["PFootNote"].ToString()) + "' >" + GetXMLValue(dr["pYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
                else
                {
                    sPrevious = sPrevious + "<" + dr["FieldName"].ToString() + ">" + GetXMLValue(dr["pYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
            }
            sCurrent += "</CurrentYear>";
            sPrevious += "</PreviousYear>";
            sXML = sXML + sCurrent + sPrevious;
        }
    }

    /// <summary>
    /// Turns a tuple or master result into one CurrentYear or PreviousYear section per row. Columns
    /// other than the key columns are written as lowercase elements, and dates are formatted or
    /// skipped. For non-master sheets, footnotes from Tables[1] become FootNote attributes, and
    /// text blocks from Tables[2] are appended after the columns. Master sheets use only Tables[0].
    /// </summary>
    private void CreateXMLfromDatasetTupple(ref string sXML, DataSet ds, string sFinYear)
    {
        DataTable dtTextBlocks = new DataTable();
        string sTextBlockName = "";
        int nRecordIndex = 0;
        string TableName = string.Empty;
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            TableName = ds.Tables[0].TableName.ToString();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Master sheets always go under CurrentYear. Other rows go under CurrentYear only
                // when their sFinYear equals the requested year.
                if (TableName == "CompanyMaster" || TableName == "DirectorMaster" || TableName == "AuditorMaster")
                {
                    sXML = sXML + "<CurrentYear>";
                }
                else if (dr["sFinYear"].ToString() == sFinYear)
                {
                    sXML = sXML + "<CurrentYear>";
                }
                else
                {
                    sXML = sXML + "<PreviousYear>";
                }

                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    // Column names are lowered here and used as element names, so column DirDIN is
                    // written as <dirdin>.
                    string sColumnName = dc.ColumnName.ToString().ToLower();
                    string[] strno = { "nid", "ucompid", "nclientid", "uinsertby", "nisconsolidate", "sfinyear", "dinsertdate", "dinsertdate", "nuserid" };
                    // The key-column list is sorted because Array.BinarySearch needs sorted input;
                    // a name not in the list gives a negative index, and that column is written
                    // out.
                    Array.Sort(strno);
                    if (Array.BinarySearch(strno, sColumnName) <= 0)
                    {
                        if (dc.DataType == typeof(DateTime))
                        {
                            // Dates that are empty or equal to 1 January 1900 are left out, and
                            // the literal 01/01/1900 reads the same whether the culture puts the
                            // day or the month first. Other dates are written as dd/MMM/yyyy, such
                            // as 31/Mar/2015 with an English month name.
                            if (dr[dc.ColumnName].ToString() != "" && Convert.ToDateTime(dr[dc.ColumnName].ToString()) != Convert.ToDateTime("01/01/1900"))
                            {
                                sXML = sXML + "<" + sColumnName + ">" + Convert.ToDateTime(dr[dc.ColumnName].ToString()).ToString("dd/MMM/yyyy") + "</" + sColumnName + ">";
                            }
                        }
                        else
                        {
                            // footnotes
                            if (TableName != "CompanyMaster" && TableName != "DirectorMaster" && TableName != "AuditorMaster")
                            {
                                string fooStr = "";
                                // This query depends only on TableName, so each pass gets the same
                                // list of text-block fields, and the last result is used after the
                                // column loop.
                                dtTextBlocks = objMain.GetDataTable("SELECT NAME,nID FROM tblSYFormDetail where FormNameId ='" + TableName + "' and DataType = 'textblock'");

                                // The column's tag id is looked up by field name, so it can be
                                // matched with the footnote rows in Tables[1].
                                object oTagId = objMain.ExecuteScalar("SELECT nID FROM tblSYFormDetail Where FieldName ='" + dc.ColumnName.ToString() + "' AND FormNameId ='" + ds.Tables[0].TableName.ToString() + "'");
                                if (ds.Tables[1].Rows.Count > 0)
                                {
                                    string foot = "";
                                    // A footnote row matches on tag id, year and parent id, where
                                    // nPId equals the record's nId. A match replaces foot with the
                                    // element carrying a FootNote attribute. A non-matching row
                                    // adds the plain element only if foot does not already contain
                                    // the column name, so each column is written once.
                                    foreach (DataRow fr in ds.Tables[1].Rows)
                                    {
                                        if (oTagId.ToString() == fr["TagId"].ToString() && dr["sFinYear"].ToString() == fr["sFinYear"].ToString() && dr["nId"].ToString() == fr["nPId"].ToString())
                                        {
                                            fooStr = fr["TagValue"].ToString();

                                            if (fooStr != "")
                                            {
                                                foot = "";
                                                foot = foot + "<" + sColumnName + " FootNote = '" + GetXMLValue(fooStr.ToString()) + "'>" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + sColumnName + ">";
                                            }
                                            else
                                            {
                                                foot = foot + "<" + sColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + sColumnName + ">";
                                            }
                                        }
                                        else
                                        {
                                            if (!foot.Contains(sColumnName))
                                            {
                                                foot = foot + "<" + sColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + sColumnName + ">";
                                            }
                                        }
                                    }
                                    sXML = sXML + foot;
                                }
                                else
                                {
                                    sXML = sXML + "<" + sColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + sColumnName + ">";
                                }
                            }
                            else
                            {
                                sXML = sXML + "<" + sColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + sColumnName + ">";
                            }
                        }
                    }
                }

                // After the columns, each text-block field of the form is written as an element.
                // Its value is taken from the first Tables[2] row whose npid and sFinYear match
                // the current record and whose TagId matches the field; with no match the element
                // is empty.
                if (dtTextBlocks.Rows.Count > 0)
                {
                    // jk walks dtTextBlocks in step with the outer foreach, and k walks Tables[2]
                    // in step with the inner one, so both indexes follow the enumerated rows.
                    int jk = 0;
                    foreach (DataRow myTable in dtTextBlocks.Rows)
                    {
                        int k = 0;
                        string sTextBlockValue = "";
                        int nTagId = Convert.ToInt32(dtTextBlocks.Rows[jk]["nid"]);
                        sTextBlockName = dtTextBlocks.Rows[jk]["Name"].ToString();

                        foreach (DataRow myTable1 in ds.Tables[2].Rows)
                        {
                            if (ds.Tables[0].Rows.Count > nRecordIndex)
                            {
                                if (ds.Tables[0].Rows[nRecordIndex]["nid"].ToString() == ds.Tables[2].Rows[k]["npid"].ToString() && ds.Tables[0].Rows[nRecordIndex]["sFinYear"].ToString() == ds.Tables[2].Rows[k]["sFinYear"].ToString())
                                {
                                    if (nTagId == Convert.ToInt32(ds.Tables[2].Rows[k]["TagId"]) && sTextBlockValue == "")
                                    {
                                        sTextBlockValue = ds.Tables[2].Rows[k]["TagValue"].ToString();
                                    }
                                }
                                k++;
                            }
                        }
                        sXML = sXML + "<" + sTextBlockName + ">" + GetXMLValueTextBlock(sTextBlockValue) + "</" + sTextBlockName + ">";
                        jk++;
                    }
                    // nRecordIndex advances once per row whenever text-block fields exist, so it
                    // tracks the position of the current row in Tables[0].
                    nRecordIndex = nRecordIndex + 1;
                }
                // The closing tag is chosen by the same test as the opening one, so each row's
                // section is balanced.
                if (TableName == "CompanyMaster" || TableName == "DirectorMaster" || TableName == "AuditorMaster")
                {
                    sXML = sXML + "</CurrentYear>";
                }
                else if (dr["sFinYear"].ToString() == sFinYear)
                {
                    sXML = sXML + "</CurrentYear>";
                }
                else
                {
                    sXML = sXML + "</PreviousYear>";
                }
            }
        }
    }

    /// <summary>
    /// Escapes text for XML element content and single-quoted attributes. The ampersand is replaced
    /// first so the entities added later are not escaped again; for example, A&amp;B &lt;x&gt;
    /// becomes A&amp;amp;B &amp;lt;x&amp;gt;.
    /// </summary>
    private string GetXMLValue(string sValue)
    {
        string strReturn = sValue.Replace("&", "&amp;");
        strReturn = strReturn.Replace("'", "&apos;");
        strReturn = strReturn.Replace("\"".ToString(), "&quot;");
        strReturn = strReturn.Replace("<", "&lt;");
        strReturn = strReturn.Replace(">", "&gt;");
        return strReturn;
    }

    /// <summary>
    /// Reverses GetXMLValue, so a &amp;lt;b&amp;gt; becomes a &lt;b&gt;. Because &amp;amp; is
    /// decoded first, doubly encoded text such as &amp;amp;lt; ends up as the character &lt;. Only
    /// the upper-case &lt;BR&gt; is turned into a newline.
    /// </summary>
    private string XMLToStringValue(string sValue)
    {
        string strReturn = sValue.Replace("&amp;", "&");
        strReturn = strReturn.Replace("&apos;", "'");
        strReturn = strReturn.Replace("&quot;", "\"".ToString());
        strReturn = strReturn.Replace("&lt;", "<");
        strReturn = strReturn.Replace("&gt;", ">");
        strReturn = strReturn.Replace("<BR>", "\n");
        return strReturn;
    }

    /// <summary>
    /// Like GetXMLValue, but a newline becomes &lt;br/&gt; before the angle brackets are escaped.
    /// The text a, newline, b therefore becomes a&amp;lt;br/&amp;gt;b, which a reader decodes to
    /// a&lt;br/&gt;b.
    /// </summary>
    private string GetXMLValueTextBlock(string sValue)
    {
        string strReturn = sValue.Replace("&", "&amp;");
        strReturn = strReturn.Replace("\n", "<br/>");
        strReturn = strReturn.Replace("'", "&apos;");
        strReturn = strReturn.Replace("\"".ToString(), "&quot;");
        strReturn = strReturn.Replace("<", "&lt;");
        strReturn = strReturn.Replace(">", "&gt;");
        return strReturn;
    }

    /// <summary>
    /// Doubles single quotes for values pasted into SQL text, so O'Neil becomes O''Neil. Null is
    /// returned as null, not as an empty string.
    /// </summary>
    private string EscapeSqlValue(string sValue)
    {
        if (sValue == null)
        {
            return sValue;
        }
        return sValue.Replace("'", "''");
    }

    /// <summary>
    /// Brackets a name for SQL and doubles any closing bracket, so a]b becomes [a]]b].
    /// </summary>
    private string QuoteSqlName(string sName)
    {
        return "[" + sName.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Finds the client id for a CIN within one company, returning an empty string when no row
    /// matches. It replaces the shared objMain, which is why SaveRecord creates a fresh one after
    /// calling it.
    /// </summary>
    private string GetClientIdFromCIN(string uCompId, string sCIN)
    {
        objMain = new clsDBOperation();

        object oClientId = objMain.ExecuteScalar("SELECT nClientId FROM vwClientMaster WHERE uCompId = '" + uCompId.ToString() + "' AND sCin='" + EscapeSqlValue(sCIN) + "'");

        if (oClientId == null)
        {
            return "";
        }
        else
        {
            return oClientId.ToString();
        }
    }

    /// <summary>
    /// Overload for the read-only calls. It discards the user id and leaves the Uid field
    /// unchanged.
    /// </summary>
    private bool CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId)
    {
        string sUserId = "";
        return CheckuserAuthication(Compid, Username, Psw, out uCompId, out sUserId);
    }

    /// <summary>
    /// In SaaS mode the password is passed through clsAdminUsers.PasswordEncrypt before comparison;
    /// otherwise it is compared as given. uCompId is filled as soon as the company code exists,
    /// even if the user check then fails, so callers must test the return value before using it.
    /// The local objMain is a different type and hides the shared field.
    /// </summary>
    private bool CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId, out string UID)
    {
        BLayer.clsFrmSignUp objMain = new BLayer.clsFrmSignUp();
        uCompId = "";
        UID = "";
        string PWD = "";
        if (clsVersion.IsSAAS())
        {
            PWD = clsAdminUsers.PasswordEncrypt(Psw);
        }
        else
        {
            PWD = Psw;
        }

        if (objMain.CheckAvailability(Compid))
        {
            uCompId = objMain.getCompanyId(Compid).ToString();
            if (objMain.CheckValidUserforLogin(Convert.ToString(Compid), Username, PWD))
            {
                UID = objMain.getUserId(Compid, Username);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Looks up the tag id by FieldName within a form in tblSYFormDetail and returns an empty
    /// string when there is none; that empty value then goes into the footnote INSERT as TagID. It
    /// replaces the shared objMain.
    /// </summary>
    private string GetTagId(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        object oTagId = objMain.ExecuteScalar("SELECT nId FROM tblSYFormDetail WHERE FieldName = '" + EscapeSqlValue(TagName) + "' and FormNameID = '" + EscapeSqlValue(FormNameId) + "'");
        if (oTagId == null)
        {
            return "";
        }
        else
        {
            return oTagId.ToString();
        }
    }

    /// <summary>
    /// Same lookup as GetTagId but matched on the Name column, which is how text-block elements are
    /// identified.
    /// </summary>
    private string GetTagIdTextBlock(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        object oTagId = objMain.ExecuteScalar("SELECT nId FROM tblSYFormDetail WHERE Name = '" + EscapeSqlValue(TagName) + "' and FormNameID = '" + EscapeSqlValue(FormNameId) + "'");
        if (oTagId == null)
        {
            return "";
        }
        else
        {
            return oTagId.ToString();
        }
    }


}
