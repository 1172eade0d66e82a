using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Collections.Generic;
using System.Data;
using DbLayer;
using System.Data.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using BLayer;

/// <summary>
/// ASP.NET creates a new instance of an ASMX service class for each request, so the fields below
/// hold state for one call only and are not shared between concurrent callers.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class wsExcelImport1516 : System.Web.Services.WebService 
{
    #region Global Varibles
    /// <summary>
    /// Caller's user id. It is filled through the out parameter of the five-argument
    /// CheckuserAuthication in SaveRecord and SetTextBlock, and it is read by the insert helpers as
    /// the inserting user. GetTextBlock and GetRecordNew use the shorter overload and leave it
    /// empty.
    /// </summary>
    private string Uid;
    /// <summary>
    /// Database helper shared by every private method. Each public method, and the
    /// GetClientIdFromCIN, GetTagId and GetTagIdTextBlock lookups, replace it with a fresh
    /// instance, so helpers must run after one of those assignments.
    /// </summary>
    clsDBOperation objMain;
    /// <summary>
    /// Parameter table reused by SaveRecord's helpers for successive stored-procedure calls. Each
    /// use starts with Clear so that parameters from one call never leak into the next.
    /// RemoveExitsRecords and GetRecordId build their own local tables instead, which leaves this
    /// one untouched while a caller is still filling it.
    /// </summary>
    Hashtable hst;
    /// <summary>
    /// Member values of up to three axis elements found in the current year element of
    /// InsertRecord. They are reset for each year element and read later in the same pass, both to
    /// match existing dimensional rows and to feed the parent-child procedures.
    /// </summary>
    string Member1 = "";
    string Member2 = "";
    string Member3 = "";
    /// <summary>
    /// Element names that pair with Member1 to Member3, slot for slot; they are passed as AxisName,
    /// AxisName1 and AxisName2 to the parent-child procedures.
    /// </summary>
    string AxisName1 = "";
    string AxisName2 = "";
    string AxisName3 = "";
    DataSet ds = new DataSet();
    /// <summary>
    /// Supplies getPreviousYear, which turns the working year into the previous-year key. That key
    /// is used for elements not named CurrentYear and for the two-year footnote and text-block
    /// deletes.
    /// </summary>
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();
    #endregion
    /// <summary>
    /// Returns the first column of the first row from the GetCompanysId action, but only outside
    /// SAAS mode. In SAAS mode, or when the procedure returns no table or no row, the result is an
    /// empty string. Unlike the four other web methods, it checks no credentials.
    /// </summary>
    [WebMethod]
    public string GetCompanyId()
    {
        if (!clsVersion.IsSAAS())
        {
            DataSet ds = new DataSet();
            objMain = new clsDBOperation();
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetCompanysId");
            // The lookup passes only the action name, so the result does not depend on any caller
            // input.
            ds = objMain.GetDataSet("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }
        return "";
    }

    #region New 31102016

    /// <summary>
    /// Authenticates, resolves the client from the CIN and normalises the year, then walks each
    /// form element of a &lt;Forms&gt; document and routes it by the table name that the
    /// GetTablesName lookup gives for its sheet. Replies are plain text wrapped in &lt;msgbox&gt;
    /// or &lt;auth&gt;, and per-form messages are joined with spaces. The writes are not wrapped in
    /// one transaction here, so forms saved before a later failure stay saved.
    /// </summary>
    [WebMethod]
    public string SaveRecord(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData)
    {
        string uCompId = "";
        string nClientId = "";
        // This overload also fills the Uid field, which the insert helpers below read as the
        // inserting user.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId, out Uid))
        {
            nClientId = GetClientIdFromCIN(Convert.ToString(uCompId), sCIN);
            // An empty id means no active client with that CIN exists under the authenticated
            // company.
            if (nClientId != "")
            {
                // Fresh parameter table and database helper for this request. The private helpers
                // work through these fields, so they must be set before dispatch below.
                hst = new Hashtable();
                objMain = new clsDBOperation();
                DataSet dsSaveRecord = new DataSet();
                DataTable dt = new DataTable();
                XmlDocument xmlDoc = new XmlDocument();
                // With XmlResolver set to null, LoadXml does not fetch external entities or DTDs
                // named by the incoming document.
                xmlDoc.XmlResolver = null;
                //Finanncial Year 2012-2013
                if (sFinyear == "2012-2013")
                {
                    // Some years are stored in compact form without the hyphen and others keep it:
                    // "2016-2017" becomes "20162017", while "2017-2018" is left as sent. A year
                    // not listed, such as "2010-2011", passes through unchanged, and later
                    // branches test that exact value to choose the older procedures and tables.
                    // GetTextBlock, SetTextBlock and GetRecordNew repeat this table, so a new year
                    // must be added in all four places to keep imports and exports keyed alike.
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                else if (sFinyear == "2015-2016")
                {
                    sFinyear = "2015-2016";
                }
                else if (sFinyear == "2016-2017")
                {
                    sFinyear = "20162017";
                }
                else if (sFinyear == "2017-2018")
                {
                    sFinyear = "2017-2018";
                }
                else if (sFinyear == "2018-2019")
                {
                    sFinyear = "20182019";
                }
                else if (sFinyear == "2019-2020")
                {
                    sFinyear = "2019-2020";
                }
                else if (sFinyear == "2020-2021")
                {
                    sFinyear = "20202021";
                }
                else if (sFinyear == "2021-2022")
                {
                    sFinyear = "2021-2022";
                }
                else if (sFinyear == "2022-2023")
                {
                    sFinyear = "20222023";
                }
                else if (sFinyear == "2023-2024")
                {
                    sFinyear = "2023-2024";
                }
                // Doubles single quotes because both values are later pasted inside quotes into
                // SQL text, so O'Neil becomes O''Neil. A null value skips the replace and travels
                // on as null.
                if (sFinyear != null)
                {
                    sFinyear = sFinyear.Replace("'", "''");
                }
                if (sIsConsolidate != null)
                {
                    sIsConsolidate = sIsConsolidate.Replace("'", "''");
                }
                // LoadXml throws XmlException on malformed input. Nothing here catches it, so the
                // error reaches the caller as a SOAP fault instead of a <msgbox> reply.
                xmlDoc.LoadXml(sXMLData);
                // Only the first node is checked, so a document that starts with an XML
                // declaration or a comment does not match. Control then falls through to the
                // "Invalid CIN Number" reply.
                if (xmlDoc.FirstChild.Name.ToLower() == "forms")
                {
                    // Fetches the table map for every sheet in one call; each row is expected to
                    // carry ExcelSheetName, TableName and IsTupple. The year "2010-2011" reads the
                    // map from the older procedure.
                    hst.Clear();
                    hst.Add("Action", "GetTablesName");
                    hst.Add("SheetName", "ALL");
                    if (sFinyear == "2010-2011")
                    {
                        dt = objMain.GetDataTable("spExcelImportServices1415", System.Data.CommandType.StoredProcedure, hst);
                    }
                    else
                    {
                        dt = objMain.GetDataTable("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
                    }
                    string MsgAll = "";
                    // Each child element stands for one sheet, and its name has a one-character
                    // prefix before the sheet name (GetRecordNew writes "<s" plus the sheet name).
                    // Substring(1) therefore recovers "400100" from "s400100".
                    foreach (XmlNode xmFormsAll in xmlDoc.ChildNodes[0].ChildNodes)
                    {
                        DataRow[] drrS = dt.Select("ExcelSheetName='" + xmFormsAll.Name.Substring(1) + "'");
                        string sTableName = "";
                        string IsTupple = "";
                        if (drrS.Count() > 0)
                        {
                            sTableName = drrS[0]["TableName"].ToString();
                            // IsTupple is passed on as sType. It decides whether InsertRecord
                            // deletes before inserting ("1") or looks for an existing row to
                            // update ("0" or "3").
                            IsTupple = drrS[0]["IsTupple"].ToString();
                            string MsgBox = "";
                            // Master-style views and tables go to InsertMasterRecord, the
                            // related-party table with its nested amounts goes to
                            // InsertRecordWithNested, and every other table goes through the
                            // generic InsertRecord. new Guid throws FormatException if the company
                            // id is not GUID text.
                            switch (sTableName.ToLower())
                            {
                                case "vwclientmaster":
                                case "tblauditormaster":
                                case "tbldirectormaster":
                                case "vwdirector402300":
                                case "vwdirector630000":
                                case "vwdirector640000":
                                case "vwauditor":
                                case "vwsynewdirector300701":
                                case "vwsynewauditor400202":
                                case "vwsynewdirector400301":
                                case "vwsynewdirector400417":
                                    // The argument order here is Uid before sFinyear, as
                                    // InsertMasterRecord's signature requires; the other two calls
                                    // put the year first.
                                    MsgBox = InsertMasterRecord(sTableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmFormsAll);
                                    break;
                                case "tblmca401000_detailsofrelatedpartytransactions":
                                    MsgBox = InsertRecordWithNested(sTableName, new Guid(uCompId), nClientId, sIsConsolidate, sFinyear, Uid, xmFormsAll, IsTupple);
                                    break;
                                default:
                                    MsgBox = InsertRecord(sTableName, new Guid(uCompId), nClientId, sIsConsolidate, sFinyear, Uid, xmFormsAll, IsTupple);
                                    break;
                            }
                            // Each message is added with a trailing space, so any matched form
                            // leaves MsgAll non-empty.
                            MsgAll = MsgAll + MsgBox + " ";
                            continue;
                        }
                        // Returns on the first sheet that has no table mapping. Forms earlier in
                        // the document have already been written, and their messages are dropped
                        // from the reply.
                        return "<msgbox>Forms Name Not Match in database  </msgbox>";
                    }
                    if (MsgAll != "")
                    {
                        return "<msgbox>" + MsgAll + "</msgbox>";
                    }
                    // Reached only when the <Forms> element has no child elements, because any
                    // matched form leaves at least a space in MsgAll.
                    return "<msgbox>Get All Table Name </msgbox>";
                }
            }
            // Reached both for an unknown CIN and when the root element is not named forms, so
            // this reply does not always mean the CIN was wrong.
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }
    /// <summary>
    /// Replaces the related-party tuples for this client and consolidation flag. First the
    /// DeleteRelatedPartyTuppleRecord and RemoveRecord actions run. Then each year element is
    /// parsed into one master object plus a list of description/amount children. The master is
    /// saved, and its nId is stamped on each child before that child is saved. The method uses the
    /// shared hst and objMain fields, so SaveRecord must have set them, and it returns "Save
    /// Record" followed by a trace string.
    /// </summary>
    private string InsertRecordWithNested(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Finyear, string Uid, XmlNode xmForms,string sTableType)
    {
        string sColumnList = "";
        string sValue = "";
        string sQery = "";
        hst.Clear();
        hst.Add("Action", "DeleteRelatedPartyTuppleRecord");
        hst.Add("uCompID", uCompId);
        hst.Add("nClientId", nClientId);
        hst.Add("IsConsolidated", sIsConsolidate);
        // This delete is keyed only by company, client and consolidation flag, while
        // RemoveExitsRecords below also passes the year.
        objMain.ExecuteNonQuery("spImportXML", System.Data.CommandType.StoredProcedure, hst);

        RemoveExitsRecords(sTableName, uCompId, nClientId, sIsConsolidate, Finyear);
        // One master object is created for the whole loop and reused for each year element. A
        // field missing from a later element therefore keeps the value set by an earlier one; only
        // the nested list is recreated per element.
        tblMCA401000_DetailsOfRelatedPartyTransaction objMasterForm = new tblMCA401000_DetailsOfRelatedPartyTransaction();
        List<tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction> objLstNested = new List<tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction>();
        // Masterform save
        foreach (XmlNode xml in xmForms)
        {
             objLstNested = new List<tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction>();
             string sFinyear = "";
             // Any element not named CurrentYear (compared case-insensitively) is stored under the
             // previous-year key from getPreviousYear.
             if (xml.Name.ToLower() != "currentyear")
             {
                 sFinyear = clsGenInfo.getPreviousYear( Finyear);
             }
             else
             {
                 sFinyear = Finyear;
             }
            foreach (XmlNode MasterFormElements in xml)
            {
                sColumnList = MasterFormElements.Name.Trim();
                // An element with no child node yields null. The string properties keep it as
                // null, and Convert.ToDecimal turns a null string into 0 for the decimal fields.
                if (MasterFormElements.ChildNodes.Count == 0)
                {
                    sValue = null;
                }
                else
                {
                    // Reads the first child's Value, which is the text of a text-only element. If
                    // the first child is itself an element, its Value is null and Trim throws.
                    sValue = MasterFormElements.FirstChild.Value.Trim();
                }
                // Element names are matched case-insensitively against the property names; unknown
                // elements fall to default and are ignored.
                switch (sColumnList.ToLower())
                {
                    case "nameofrelatedparty":
                        objMasterForm.NameOfRelatedParty = sValue;
                        break;
                    case "cinofrelatedparty":
                        objMasterForm.CINOfRelatedParty = sValue; ;
                        break;
                    case "countryofincorporationorresidenceofrelatedparty":
                        objMasterForm.CountryOfIncorporationOrResidenceOfRelatedParty = sValue;
                        break;
                    case "permanentaccountnumberofrelatedparty":
                        objMasterForm.PermanentAccountNumberOfRelatedParty = sValue;
                        break;
                    case "descriptionofnatureofrelatedpartyrelationship":
                        objMasterForm.DescriptionOfNatureOfRelatedPartyRelationship = sValue;
                        break;
                    case "outstandingbalancesforrelatedpartytransaction":
                        // Convert.ToDecimal parses with the server's current culture. Text that
                        // cannot be parsed throws, and nothing in this method catches it, so the
                        // exception leaves SaveRecord.
                        objMasterForm.OutstandingBalancesForRelatedPartyTransaction = Convert.ToDecimal(sValue);
                        break;
                    case "provisionsfordoubtfuldebtsrelatedtooutstandingbalancesofrelatedpartytransaction":
                        objMasterForm.ProvisionsForDoubtfulDebtsRelatedToOutstandingBalancesOfRelatedPartyTransaction = Convert.ToDecimal(sValue);
                        break;
                    case "expenserecognisedduringperiodforbadanddoubtfuldebtsforrelatedpartytransaction":
                        objMasterForm.ExpenseRecognisedDuringPeriodForBadAndDoubtfulDebtsForRelatedPartyTransaction = Convert.ToDecimal(sValue);
                        break;
                    case "identificationnumberofforeignrelatedpartyincountryofincorporationorresidence":
                        objMasterForm.IdentificationNumberOfForeignRelatedPartyInCountryOfIncorporationOrResidence = sValue;
                        break;
                    case "natureofissuingauthorityincountryofincorporationorresidence":
                        objMasterForm.NatureOfIssuingAuthorityInCountryOfIncorporationOrResidence = sValue;
                        break;
                    case "explanationoftermsandconditionsofoutstandingbalancesforrelatedpartytransaction":
                        objMasterForm.ExplanationOfTermsAndConditionsOfOutstandingBalancesForRelatedPartyTransaction = sValue;
                        break;
                    case "explanationofdetailsofguaranteesgivenorreceivedofoutstandingbalancesforrelatedpartytransaction":
                        objMasterForm.ExplanationOfDetailsOfGuaranteesGivenOrReceivedOfOutstandingBalancesForRelatedPartyTransaction = sValue;
                        break;
                    // The nestedvalue element packs the child rows into one string: rows are
                    // separated by '!' and each row is "description|amount". For
                    // "Loan|5000!Rent|120.5", two children are built, (Loan, 5000) and (Rent,
                    // 120.5); a row without '|' is skipped.
                    case "nestedvalue":
                        if (!String.IsNullOrEmpty(sValue))
                        {
                            string[] NestedValues = sValue.Trim().Split('!');
                            // The raw nested text is appended to the returned trace, followed
                            // later by the ids that are saved.
                            sQery += sValue;
                            foreach (string ss in NestedValues)
                            {
                                string Value = ss;
                                string[] DescriptionAndAmount = Value.Trim().Split('|');
                                if (DescriptionAndAmount.Length > 1)
                                {
                                    try
                                    {
                                        tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objNested = new tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction();
                                        objNested.DescriptionOfRelatedPartyTransaction = DescriptionAndAmount[0].Trim();
                                        objNested.AmountOfRelatedPartyTransaction = Convert.ToDecimal(DescriptionAndAmount[1].Trim());
                                        objLstNested.Add(objNested);
                                    }
                                    catch (Exception e1)
                                    {
                                        // A bad amount skips only that child row. Its exception
                                        // message goes into the trace instead of stopping the
                                        // import.
                                        sQery += e1.Message;
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            if (objMasterForm != null)
            {
                // The master is saved through SaveRelatedPartyTransaction in "Insert" mode before
                // any child, because each child takes objMasterForm.nId as its nMasterId.
                cls400010 objcls440010 = new cls400010();
                objMasterForm.uCompID = uCompId;
                // Convert.ToInt32 throws FormatException when the client id, consolidation flag or
                // Uid is not numeric text; an empty consolidation flag is one such case.
                objMasterForm.nClientId = Convert.ToInt32(nClientId);
                objMasterForm.nIsConsolidate = Convert.ToInt32(sIsConsolidate); ;
                objMasterForm.sFinYear = sFinyear;
                objMasterForm.uInsertBy = Convert.ToInt32(Uid);
                objMasterForm.dInsertDate = System.DateTime.Now;
                // master form save
                objcls440010.SaveRelatedPartyTransaction(objMasterForm, "Insert");
                // Children are saved only after the master. Each receives the master's nId as read
                // after the save call, plus the same company and client; the year and
                // consolidation flag are not set on children here.
                foreach (tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction ob1 in objLstNested)
                {
                    sQery += objMasterForm.nId.ToString();
                    ob1.nMasterId = objMasterForm.nId;
                    ob1.uCompID = uCompId;
                    ob1.nClientId = Convert.ToInt32(nClientId);
                    objcls440010.SaveRelatedPartyTransactionAmount(ob1, "Insert");
                    sQery += ob1.nId.ToString();
                }
            }
        }

        // The trace holds the raw nested strings, any amount parse errors, and the master and
        // child ids, all in sequence and without separators.
        return "Save Record" + sQery;
    }
    /// <summary>
    /// Saves master-type rows, one XML row element at a time, through stored procedures: auditor
    /// and director masters, plus the per-form director and auditor views. Before the loop,
    /// existing rows are cleared from the table that backs the view. Every branch reads fields by
    /// fixed child position, so the field order in the incoming XML must match the indexes used
    /// here. For vwclientmaster no branch matches, so no row is written and the method returns
    /// "Save Record ".
    /// </summary>
    private string InsertMasterRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Uid, string sFinyear, XmlNode xmForms)
    {
        string sQery = "";
        string sFootNoteQ = "";
        string sTextbockQ = "";
        string sFinyearPrv = "";
        // Builds the footnote delete that goes in front of any footnote inserts. For "2010-2011"
        // the form id is the table name after its sixth character; otherwise it is the last six
        // characters, so "vwsynewdirector300701" gives "300701". Outside 2010-2011, the current
        // and previous years are cleared in one statement.
        if (sFinyear == "2010-2011")
        {
            //sTableName.Substring(6).ToString() for get Number only
            sFootNoteQ = " ; DELETE FROM dbo.[tblMCAFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND FormID = '" + sTableName.Substring(6).ToString() + "'";
        }
        else
        {
            // The previous year is computed once here and used for both two-year deletes.
            sFinyearPrv = clsGenInfo.getPreviousYear(sFinyear);
            sTextbockQ = " ; DELETE FROM dbo.[tblSYnewTextBlock] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + sFinyear + "','" + sFinyearPrv + "') AND FormID = '" + sTableName.Substring(sTableName.Length - 6, 6).ToString() + "'";    //ElementId substring
            sFootNoteQ = " ; DELETE FROM dbo.[tblSYnewFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + sFinyear + "','" + sFinyearPrv +  "') AND  FormID = '" + sTableName.Substring(sTableName.Length - 6, 6).ToString() + "'";
        }

        try
        {
            // Maps each view to the table it is stored in and clears this client, consolidation
            // flag and year from that table before inserting, so a repeated import replaces rows
            // rather than duplicating them. tblauditormaster and tbldirectormaster are not cleared
            // here.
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
            else if (sTableName.ToLower() == "vwsynewdirector300701")
            {
                RemoveExitsRecords("tblSYnew300701", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwsynewauditor400202")
            {
                RemoveExitsRecords("tblSYnew400202", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwsynewdirector400301")
            {
                RemoveExitsRecords("tblSYnew400301", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            else if (sTableName.ToLower() == "vwsynewdirector400417")
            {
                RemoveExitsRecords("tblSYnew400417", uCompId, nClientId, sIsConsolidate, sFinyear);
            }
            // Each child element of the form is one row, and its children are the fields, read by
            // position.
            foreach (XmlNode xmFormsMaster in xmForms)
            {
                if (sTableName.ToLower() == "tblauditormaster")
                {
                    // Auditor rows must have exactly five or six fields. The six-field shape adds
                    // FirmsRegistrationNumber at index 2 and shifts the later fields by one. A row
                    // with any other count is skipped without a message.
                    if (xmFormsMaster.ChildNodes.Count == 5)
                    {
                        hst.Clear();
                        hst.Add("Action", "SaveAuditor");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());
                        hst.Add("MembershipNo", xmFormsMaster.ChildNodes[0].InnerText);
                        hst.Add("AuditorName", xmFormsMaster.ChildNodes[1].InnerText);
                        hst.Add("NameOfAuditFirm", xmFormsMaster.ChildNodes[2].InnerText);
                        hst.Add("PAN", xmFormsMaster.ChildNodes[3].InnerText);
                        hst.Add("AddressAuditor", xmFormsMaster.ChildNodes[4].InnerText);
                        objMain.ExecuteNonQuery("spAuditorMaster", System.Data.CommandType.StoredProcedure, hst);
                    }
                    if (xmFormsMaster.ChildNodes.Count == 6)
                    {
                        hst.Clear();
                        hst.Add("Action", "SaveAuditor");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());
                        hst.Add("MembershipNo", xmFormsMaster.ChildNodes[0].InnerText);
                        hst.Add("AuditorName", xmFormsMaster.ChildNodes[1].InnerText);
                        hst.Add("FirmsRegistrationNumber", xmFormsMaster.ChildNodes[2].InnerText);
                        hst.Add("NameOfAuditFirm", xmFormsMaster.ChildNodes[3].InnerText);
                        hst.Add("PAN", xmFormsMaster.ChildNodes[4].InnerText);
                        hst.Add("AddressAuditor", xmFormsMaster.ChildNodes[5].InnerText);
                        objMain.ExecuteNonQuery("spAuditorMaster", System.Data.CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "tbldirectormaster")
                {
                    // Director master rows need exactly eight fields and are saved under the
                    // working year. The date of birth at index 4 is added only when non-empty, and
                    // it is parsed with the server culture; unparsable text throws into the catch
                    // below.
                    if (xmFormsMaster.ChildNodes.Count == 8)
                    {
                        hst.Clear();
                        hst.Add("Action", "SaveDirecter");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());
                        hst.Add("sCYear", sFinyear);
                        hst.Add("DirDIN", xmFormsMaster.ChildNodes[0].InnerText);
                        hst.Add("DirFN", xmFormsMaster.ChildNodes[1].InnerText);
                        hst.Add("DirMN", xmFormsMaster.ChildNodes[2].InnerText);
                        hst.Add("DirLN", xmFormsMaster.ChildNodes[3].InnerText);
                        if (xmFormsMaster.ChildNodes[4].InnerText != "")
                        {
                            hst.Add("DirDob", Convert.ToDateTime(xmFormsMaster.ChildNodes[4].InnerText));
                        }
                        hst.Add("DirQua", xmFormsMaster.ChildNodes[5].InnerText);
                        hst.Add("DirDes", xmFormsMaster.ChildNodes[6].InnerText);
                        hst.Add("DirPan", xmFormsMaster.ChildNodes[7].InnerText);
                        objMain.ExecuteNonQuery("spDirectorMaster1415", System.Data.CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "vwdirector630000" || sTableName.ToLower() == "vwsynewdirector400417")
                {
                    hst.Clear();
                    if (sTableName.ToLower() == "vwdirector630000")
                    {
                        hst.Add("Action", "SaveDirecter630000");
                        if (xmFormsMaster.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningBoardReport", Convert.ToDateTime(xmFormsMaster.ChildNodes[5].InnerText));
                        }
                        hst.Add("DirDIN", xmFormsMaster.ChildNodes[0].InnerText);
                    }
                    else if (sTableName.ToLower() == "vwsynewdirector400417")
                    {
                        hst.Add("Action", "SaveDirecter400417");
                        if (xmFormsMaster.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningBoardReport", Convert.ToDateTime(xmFormsMaster.ChildNodes[5].InnerText));
                        }
                        hst.Add("DirDIN", xmFormsMaster.ChildNodes[0].InnerText);
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    if (sTableName.ToLower() == "vwsynewdirector400417")
                    {
                        objMain.ExecuteNonQuery("spDirector4004171415", System.Data.CommandType.StoredProcedure, hst);
                    }
                    else if (sTableName.ToLower() == "vwdirector630000")
                    {
                        objMain.ExecuteNonQuery("spDirector630000", System.Data.CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "vwdirector402300" || sTableName.ToLower() == "vwsynewdirector300701")
                {
                    hst.Clear();
                    if (sTableName.ToLower() == "vwdirector402300")
                    {
                        hst.Add("Action", "Savedirector402300");
                        if (xmFormsMaster.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("SharesHeldByDirector", xmFormsMaster.ChildNodes[5].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("TotalSalarytoDirector", xmFormsMaster.ChildNodes[6].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("BasicPayDirector", xmFormsMaster.ChildNodes[7].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("AllowancesDirector", xmFormsMaster.ChildNodes[8].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("PerquisitesDirector", xmFormsMaster.ChildNodes[9].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[10].InnerText != "")
                        {
                            hst.Add("CommissionDirector", xmFormsMaster.ChildNodes[10].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[11].InnerText != "")
                        {
                            hst.Add("SittingFeesDirector", xmFormsMaster.ChildNodes[11].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[12].InnerText != "")
                        {
                            hst.Add("StockCompensationDirector", xmFormsMaster.ChildNodes[12].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[13].InnerText != "")
                        {
                            hst.Add("PostRetirementBenefitsDirector", xmFormsMaster.ChildNodes[13].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[14].InnerText != "")
                        {
                            hst.Add("OtherCompensationDirector", xmFormsMaster.ChildNodes[14].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[15].InnerText != "")
                        {
                            hst.Add("DirectorRemuneration", xmFormsMaster.ChildNodes[15].InnerText);
                        }
                    }
                    else if (sTableName.ToLower() == "vwsynewdirector300701")
                    {
                        hst.Add("Action", "Savedirector300701");
                        if (xmFormsMaster.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("SharesHeldByKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[6].InnerText);
                            // Attributes.Count > 0 is taken to mean that a FootNote attribute
                            // exists. A different attribute on its own makes
                            // Attributes["FootNote"] null, and the Value access then throws into
                            // the catch. Single quotes in the note are stripped rather than
                            // doubled.
                            if (xmFormsMaster.ChildNodes[6].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3323','" + xmFormsMaster.ChildNodes[6].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("salarykeymanagerialpersonnelordirector", xmFormsMaster.ChildNodes[7].InnerText);
                            if (xmFormsMaster.ChildNodes[7].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3328','" + xmFormsMaster.ChildNodes[7].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("PerquisitesKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[8].InnerText);
                            if (xmFormsMaster.ChildNodes[8].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3330','" + xmFormsMaster.ChildNodes[8].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[9].InnerText);
                            if (xmFormsMaster.ChildNodes[9].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3871','" + xmFormsMaster.ChildNodes[9].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[10].InnerText != "")
                        {
                            hst.Add("GrosssalaryToKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[10].InnerText);
                            if (xmFormsMaster.ChildNodes[10].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3332','" + xmFormsMaster.ChildNodes[10].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[11].InnerText != "")
                        {
                            hst.Add("SittingFeesKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[11].InnerText);
                            if (xmFormsMaster.ChildNodes[11].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3333','" + xmFormsMaster.ChildNodes[11].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[12].InnerText != "")
                        {
                            hst.Add("StockOptionKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[12].InnerText);
                            if (xmFormsMaster.ChildNodes[12].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3334','" + xmFormsMaster.ChildNodes[12].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[13].InnerText != "")
                        {
                            hst.Add("SweatEquityKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[13].InnerText);
                            if (xmFormsMaster.ChildNodes[13].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3872','" + xmFormsMaster.ChildNodes[13].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[14].InnerText != "")
                        {
                            hst.Add("CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[14].InnerText);
                            if (xmFormsMaster.ChildNodes[14].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3335','" + xmFormsMaster.ChildNodes[14].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[15].InnerText != "")
                        {
                            hst.Add("OtherCompensationKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[15].InnerText);
                            if (xmFormsMaster.ChildNodes[15].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3336','" + xmFormsMaster.ChildNodes[15].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[16].InnerText != "")
                        {
                            hst.Add("OtherCommissionKeyManagerialPersonnelOrDirector", xmFormsMaster.ChildNodes[16].InnerText);
                            if (xmFormsMaster.ChildNodes[16].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3873','" + xmFormsMaster.ChildNodes[16].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[17].InnerText != "")
                        {
                            hst.Add("KeyManagerialPersonnelOrDirectorRemuneration", xmFormsMaster.ChildNodes[17].InnerText);
                            if (xmFormsMaster.ChildNodes[17].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3337','" + xmFormsMaster.ChildNodes[17].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmFormsMaster.ChildNodes[18].InnerText != "")
                        {
                            hst.Add("CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration", xmFormsMaster.ChildNodes[18].InnerText);
                            if (xmFormsMaster.ChildNodes[18].Attributes.Count > 0)
                            {
                                sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3874','" + xmFormsMaster.ChildNodes[18].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                    }

                    // The common key parameters are added after the branch-specific ones; DIN goes
                    // in only when present.
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    if (xmFormsMaster.ChildNodes[0].InnerText != "")
                    {
                        hst.Add("DirDIN", xmFormsMaster.ChildNodes[0].InnerText);
                    }
                    if (sTableName.ToLower() == "vwsynewdirector300701")
                    {
                        ds = objMain.GetDataSet("spDirector402300New1415", System.Data.CommandType.StoredProcedure, hst);
                    }
                    else if (sTableName.ToLower() == "vwdirector402300")
                    {
                        ds = objMain.GetDataSet("spDirector402300", System.Data.CommandType.StoredProcedure, hst);
                    }
                    // The save procedure must return the new row's id in the first cell. That id
                    // is declared as @npid and run in one spRunQuery1415 batch together with the
                    // footnote delete and inserts, for example "declare @npid int; SELECT @npid=
                    // 42 ; DELETE ... ;  INSERT ... VALUES (@npid, ...);". An empty first table
                    // throws into the catch.
                    if (ds.Tables.Count > 0)
                    {
                        sQery = "declare @npid int; SELECT @npid= " + ds.Tables[0].Rows[0][0].ToString() + sFootNoteQ + ";";
                        hst.Clear();
                        hst.Add("Query", sQery);
                        objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                        // Clearing after the first row makes the two-year footnote delete run
                        // once, with the first director. Later rows send only their own inserts
                        // and so do not wipe footnotes already written for earlier rows.
                        sFootNoteQ = "";
                    }
                }
                else if (sTableName.ToLower() == "vwdirector640000" || sTableName.ToLower() == "vwsynewdirector400301")
                {
                    hst.Clear();
                    if (sTableName.ToLower() == "vwdirector640000")
                    {
                        hst.Add("Action", "Savedirector640000");
                        if (xmFormsMaster.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByDirector", Convert.ToDateTime(xmFormsMaster.ChildNodes[5].InnerText));
                        }
                    }
                    else if (sTableName.ToLower() == "vwsynewdirector400301")
                    {
                        hst.Add("Action", "Savedirector400301");
                        if (xmFormsMaster.ChildNodes[1].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfFinancialStatementsByDirector", Convert.ToDateTime(xmFormsMaster.ChildNodes[1].InnerText));
                        }
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    hst.Add("DirDIN", xmFormsMaster.ChildNodes[0].InnerText);
                    if (sTableName.ToLower() == "vwdirector640000")
                    {
                        objMain.ExecuteNonQuery("spDirector640000", System.Data.CommandType.StoredProcedure, hst);
                    }
                    else if (sTableName.ToLower() == "vwsynewdirector400301")
                    {
                        objMain.ExecuteNonQuery("spDirector4003011415", System.Data.CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "vwauditor" || sTableName.ToLower() == "vwsynewauditor400202")
                {
                    hst.Clear();
                    if (sTableName.ToLower() == "vwauditor")
                    {
                        hst.Add("Action", "Saveauditors620000");
                        if (xmFormsMaster.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("SRNOfForm23B", xmFormsMaster.ChildNodes[5].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("DateOfSigningAuditReportByAuditors", Convert.ToDateTime(xmFormsMaster.ChildNodes[6].InnerText));
                        }
                        if (xmFormsMaster.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByAuditors", Convert.ToDateTime(xmFormsMaster.ChildNodes[7].InnerText));
                        }
                        hst.Add("MembershipNo", xmFormsMaster.ChildNodes[0].InnerText);
                    }
                    else if (sTableName.ToLower() == "vwsynewauditor400202")
                    {
                        hst.Add("Action", "Saveauditors400202");
                        if (xmFormsMaster.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("SRNOfFormADT1", xmFormsMaster.ChildNodes[7].InnerText);
                        }
                        if (xmFormsMaster.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("DateOfSigningAuditReportByAuditors", Convert.ToDateTime(xmFormsMaster.ChildNodes[8].InnerText));
                        }
                        if (xmFormsMaster.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByAuditors", Convert.ToDateTime(xmFormsMaster.ChildNodes[9].InnerText));
                        }
                        if (xmFormsMaster.ChildNodes[0].InnerText != "")
                        {
                            hst.Add("categoryofauditor", xmFormsMaster.ChildNodes[0].InnerText);
                        }
                        hst.Add("MembershipNo", xmFormsMaster.ChildNodes[1].InnerText);
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    if (sTableName.ToLower() == "vwauditor")
                    {
                        objMain.ExecuteNonQuery("spnewAuditor620000", System.Data.CommandType.StoredProcedure, hst);
                    }
                    else if (sTableName.ToLower() == "vwsynewauditor400202")
                    {
                        objMain.ExecuteNonQuery("spAuditor4002021415", System.Data.CommandType.StoredProcedure, hst);
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Any failure ends the loop and the exception text becomes this form's result;
            // SaveRecord still goes on to the next form. Rows saved before the failure, and the
            // removal done above, stay in effect.
            return e.Message;
        }
        return "Save Record ";
    }
    /// <summary>
    /// Generic writer for one form table. For each year element it either builds an INSERT of every
    /// non-empty element as a column, plus footnote and text-block inserts tied to the new id, or
    /// an UPDATE of the existing row that GetRecordId finds; the batch then runs through
    /// spRunQuery1415. For dimensional tables, the code first compares up to three axis members
    /// with the stored rows and inserts only when no stored row has the same members. The returned
    /// text describes only the last year element processed.
    /// </summary>
    private string InsertRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Finyear, string uInsertBy, XmlNode xmForms, string sType)
    {
        String strtemp = "";
        // These two tables are always stored with consolidation flag "0", whatever the caller
        // sent, and that "0" is also used in the deletes and lookups below.
        if (sTableName.ToLower() == "tblmca610000" || sTableName.ToLower() == "tblsynew400100")
        {
            sIsConsolidate = "0";
        }
        string sFinyearPrv = "";
        string sColumnList = "Hard";
        string sValue = "Hard";
        string sQery = "";
        string sFootNoteQ = "";
        string sTextbockQ = "";
        // sType "1" marks a multi-row form: all existing rows for the year are removed first,
        // every element is inserted fresh, and the GetRecordId lookup below is skipped.
        if (sType == "1")
        {
            RemoveExitsRecords(sTableName, uCompId, nClientId, sIsConsolidate, Finyear);
        }

            // The delete statements start the footnote and text-block batches so that they run
            // just before the new inserts. For "2010-2011" the form id is the table name after its
            // sixth character ("tblMCA610000" gives "610000"); otherwise it is the name after the
            // eighth character ("tblsynew400100" gives "400100"), and both the current and
            // previous years are cleared.
            if (Finyear == "2010-2011")
            {
                //sTableName.Substring(6).ToString() for get Number only
                sFootNoteQ = " ; DELETE FROM dbo.[tblMCAFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND FormID = '" + sTableName.Substring(6).ToString() + "'";
            }
            else
            {
                sFinyearPrv = clsGenInfo.getPreviousYear(Finyear);
                sTextbockQ = " ; DELETE FROM dbo.[tblSYnewTextBlock] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + Finyear + "','" + sFinyearPrv + "') AND  FormID = '" + sTableName.Substring(8).ToString() + "'";    //ElementId substring
                sFootNoteQ = " ; DELETE FROM dbo.[tblSYnewFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + Finyear + "','" + sFinyearPrv + "') AND  FormID = '" + sTableName.Substring(8).ToString() + "'";
            }
            foreach (XmlNode xml in xmForms)
            {
                // The axis fields are class members, so they are cleared for each year element;
                // otherwise one element's members would be matched against the next one.
                Member1 = "";
                Member2 = "";
                Member3 = "";
                AxisName1 = "";
                AxisName2 = "";
                AxisName3 = "";
                string sFinyear = "";
                if (xml.Name.ToLower() != "currentyear")
                {
                    sFinyear = clsGenInfo.getPreviousYear(Finyear);
                }
                else
                {
                    sFinyear = Finyear;
                }
                string ExistsnID = "0";
                // For sType "0" or "3" an existing row for this year is looked up. A result of "0"
                // from GetRecordId means none exists and selects the INSERT path.
                if (sType == "0" || sType == "3")
                {
                    ExistsnID = GetRecordId(sTableName, "nId", uCompId, nClientId, sIsConsolidate, sFinyear);
                }
                if (ExistsnID == "0")
                {
                    // Fixed key columns come first, then each content element appends its column
                    // and quoted value; <Revenue>100</Revenue> adds ",[Revenue]" and ",'100'". The
                    // inserting user comes from the Uid field, which holds the same value that
                    // SaveRecord passed as uInsertBy.
                    sColumnList = "uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy";
                    sValue = "'" + uCompId.ToString() + "','" + nClientId.ToString() + "','" + sFinyear.ToString() + "','" + sIsConsolidate + "','" + Uid + "'";
                    int loopcount = 0;
                    foreach (XmlNode MasterFormElements in xml)
                    {
                        // Elements with no child nodes are left out of the INSERT entirely, so
                        // those columns take their database defaults.
                        if (MasterFormElements.ChildNodes.Count > 0)
                        {
                            // An element with any attribute is assumed to carry FootNote. Three
                            // footnote shapes are used: "2010-2011" stores the tag name in
                            // tblMCAFootNote; sType "0" stores a tag id without a parent id; every
                            // other type links the note to @npid, the identity of the row inserted
                            // in the same batch.
                            if (MasterFormElements.Attributes.Count > 0)
                            {
                                if (Finyear == "2010-2011")
                                {
                                    sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + MasterFormElements.Name + "','" + MasterFormElements.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                                }
                                else if (sType == "0")
                                {
                                    sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagId(MasterFormElements.Name, sTableName.Substring(8).ToString()) + "','" + MasterFormElements.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                                }
                                else
                                {
                                    sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagId(MasterFormElements.Name, sTableName.Substring(8).ToString()) + "','" + MasterFormElements.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                                }
                            }
                            string sElementType = MasterFormElements.Name.ToString();
                            string sCheckElementType = "";
                            // Element names longer than nine characters that end in "textblock"
                            // (any case), such as "AccountingPoliciesTextBlock", go to
                            // tblSYnewTextBlock under a tag id found by Name instead of becoming a
                            // table column. Quotes in the text are doubled.
                            if (sElementType.Length > 9)
                            {
                                sCheckElementType = sElementType.Substring(sElementType.Length - 9, 9).ToLower();
                            }
                            if (sCheckElementType == "textblock")
                            {
                                if (sType == "0")
                                {
                                    sTextbockQ = sTextbockQ + ";  INSERT INTO dbo.[tblSYnewTextBlock] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagIdTextBlock(MasterFormElements.Name, sTableName.Substring(8).ToString()) + "','" + MasterFormElements.FirstChild.Value.Replace("'", "''") + "')";
                                }
                                else
                                {
                                    sTextbockQ = sTextbockQ + ";  INSERT INTO dbo.[tblSYnewTextBlock] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagIdTextBlock(MasterFormElements.Name, sTableName.Substring(8).ToString()) + "','" + MasterFormElements.FirstChild.Value.Replace("'", "''") + "')";
                                }
                            }
                            else
                            {
                                sColumnList = sColumnList + "," + QuoteColumnName(MasterFormElements.Name);
                                sValue = sValue + ",'" + MasterFormElements.FirstChild.Value.Replace("'", "''") + "'";
                            }
                            // loopcount counts content elements, and the inner loop works only for
                            // the first three (loopcount < 4). For element k it tries slots 0 to
                            // k-1 in turn, but a slot is filled only while it is empty. For
                            // example, with <CountryAxis>, <SegmentAxis>, <Revenue>: slot 1 takes
                            // CountryAxis at k=1, slot 2 takes SegmentAxis at k=2, and Revenue is
                            // not an axis. Text-block elements also count toward loopcount.
                            loopcount++;
                            for (int i = 0; i < loopcount; i++)
                            {
                                if (loopcount < 4)
                                {
                                    if (i == 0)
                                    {
                                        string strAxis = MasterFormElements.Name.ToString();
                                        // An element name shorter than four characters makes
                                        // Substring throw here, outside the try below, so the
                                        // exception leaves InsertRecord and SaveRecord.
                                        string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                        if (strAxisValue == "axis")
                                        {
                                            // For these two tables the first axis goes into slot 2
                                            // and the second into slot 1. This matches the swapped
                                            // column order used when looking up existing rows
                                            // below.
                                            if (sTableName == "tblsynew200301" || sTableName == "tblsynew200604")
                                            {
                                                if (AxisName2 == "" && Member2 == "")
                                                {
                                                    AxisName2 = MasterFormElements.Name.ToString();
                                                    Member2 = MasterFormElements.FirstChild.Value.Replace("'", "''");
                                                }
                                            }
                                            else
                                            {
                                                if (AxisName1 == "" && Member1 == "")
                                                {
                                                    AxisName1 = MasterFormElements.Name.ToString();
                                                    Member1 = MasterFormElements.FirstChild.Value.Replace("'", "''");
                                                }
                                            }
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        string strAxis = MasterFormElements.Name.ToString();
                                        string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                        if (strAxisValue == "axis")
                                        {
                                            if (sTableName == "tblsynew200301" || sTableName == "tblsynew200604")
                                            {
                                                if (AxisName1 == "" && Member1 == "")
                                                {
                                                    AxisName1 = MasterFormElements.Name.ToString();
                                                    Member1 = MasterFormElements.FirstChild.Value.Replace("'", "''");
                                                }
                                            }
                                            else
                                            {
                                                if (AxisName2 == "" && Member2 == "")
                                                {
                                                    AxisName2 = MasterFormElements.Name.ToString();
                                                    Member2 = MasterFormElements.FirstChild.Value.Replace("'", "''");
                                                }
                                            }
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        // The third content element can only fill slot 3, which is
                                        // never swapped.
                                        string strAxis = MasterFormElements.Name.ToString();
                                        string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                        if (strAxisValue == "axis")
                                        {
                                            if (AxisName3 == "" && Member3 == "")
                                            {
                                                AxisName3 = MasterFormElements.Name.ToString();
                                                Member3 = MasterFormElements.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // SCOPE_IDENTITY stores the id of this INSERT in @npid, so the footnote and
                    // text-block inserts appended after it can reference the new row within the
                    // same batch.
                    sQery = "declare @npid int;" + "INSERT INTO " + sTableName + " ( " + sColumnList + ") Values (" + sValue + ") ; SELECT @npid= SCOPE_IDENTITY() ";
                    sQery = sQery + "  " + sFootNoteQ + "  " + sTextbockQ;
                }
                else
                {
                    // UPDATE path: every element is written, non-empty ones as quoted values and
                    // empty ones as null, so an element sent empty clears the stored value. The
                    // WHERE clause pins the row by nId as well as company, client and year.
                    sQery = " ; UPDATE [" + sTableName + "] SET [uInsertBy] = '" + Uid + "' ,";
                    string sWhereClause = " WHERE [nId] = " + ExistsnID + " And [uCompID] = '" + uCompId + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + sFinyear + "'";
                    foreach (XmlNode MasterFormElements in xml)
                    {
                        if (MasterFormElements.ChildNodes.Count > 0)
                        {
                            if (MasterFormElements.Attributes.Count > 0)
                            {
                                if (Finyear == "2010-2011")
                                {
                                    sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + MasterFormElements.Name + "','" + MasterFormElements.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                                }
                                else
                                {
                                    sFootNoteQ = sFootNoteQ + ";  INSERT INTO dbo.[tblSYnewFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagId(MasterFormElements.Name, sTableName.Substring(8).ToString()) + "','" + MasterFormElements.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                                }
                            }
                            sQery = sQery + QuoteColumnName(MasterFormElements.Name) + " = '" + MasterFormElements.FirstChild.Value.Replace("'", "''") + "' ,";
                        }
                        else
                        {
                            sQery = sQery + QuoteColumnName(MasterFormElements.Name) + " = null ,";
                        }
                    }
                    // Strips the trailing comma left by the last SET item, so "[A] = '1' ,[B] =
                    // null ," becomes "[A] = '1' ,[B] = null " before the WHERE clause is added.
                    sQery = sQery.Substring(0, sQery.Length - 1) + sWhereClause;
                    sQery = sQery + "  " + sFootNoteQ + "  " + sTextbockQ;
                }
                if (sQery != "")
                {
                    try
                    {
                        // hst now holds only the finished batch; the plain-SQL lookups below leave
                        // it untouched, so the same batch can still be run after them.
                        hst.Clear();
                        hst.Add("Query", sQery);
                        // These dimensional tables can hold several rows per year, one for each
                        // member combination. Before inserting, the stored rows are compared on
                        // their member columns, and a combination that is already stored only gets
                        // its footnotes written.
                        if (sTableName == "tblsynew200101" || sTableName == "tblsynew200201" || sTableName == "tblsynew200301" || sTableName == "tblsynew200604" || sTableName == "tblsynew200606" || sTableName == "tblsynew201001" || sTableName == "tblsynew201002" || sTableName == "tblsynew201101" || sTableName == "tblsynew201102" || sTableName == "tblsynew201103" || sTableName == "tblsynew201301" || sTableName == "tblsynew201302" || sTableName == "tblsynew202102" || sTableName == "tblsynew300603" || sTableName == "tblsynew300606" || sTableName == "tblsynew400403" || sTableName == "tblsynew400405" || sTableName == "tblsynew400407" || sTableName == "tblsynew400408" || sTableName == "tblsynew400409" || sTableName == "tblsynew400410" || sTableName == "tblsynew200702")
                        {
                            DataSet dsTopMembers = new DataSet();
                            DataSet dsExistingRecord = new DataSet();
                            string sFootNoteQuery = "";
                            // Finds the shallowest member depth for the form, using characters 8
                            // to 13 of the table name ("tblsynew200301" gives 200301), then lists
                            // the members at that depth. MIN always returns one row, so a form
                            // with no members yields NULL; Convert.ToInt32 then throws, and the
                            // catch below turns that into the returned message.
                            DataSet dsAxis = objMain.GetDataSet(@"Select MIN(Depth) from tblSYFormDetail1415 where FormNameID= " + sTableName.Substring(8, 6) + " and ElementType in ('Member','ShowMember') and status<>'O' ");
                            if (dsAxis.Tables[0].Rows.Count > 0)
                            {
                                int MinDepthvalue = Convert.ToInt32(dsAxis.Tables[0].Rows[0][0]);
                                dsTopMembers = objMain.GetDataSet(@"Select Name,Depth from tblSYFormDetail1415 where FormNameID= " + sTableName.Substring(8, 6) + " and ElementType in ('Member','ShowMember') and status<>'O' and Depth=" + MinDepthvalue + "");
                            }
                            // The branch depends on whether Member1 is one of those top-level
                            // members. Both branches look for a stored row with the same members
                            // and run the insert batch when none matches. Only the other branch
                            // then also calls the parent-child procedure.
                            DataRow[] dr = dsTopMembers.Tables[0].Select("Name='" + Member1 + "'");
                            if (dr.Length > 0)
                            {
                                bool bRecordFound = false;
                                DataRow[] matchedRows = null;
                                DataSet dsRecords = objMain.GetDataSet(@"Select * from " + sTableName + " WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                if (dsRecords.Tables[0].Rows.Count > 0)
                                {
                                    // Three shapes are handled: Member1 alone, Member1 and
                                    // Member2, or all three.
                                    if (Member1 != "" && Member2 == "" && Member3 == "")
                                    {
                                        // Member columns are taken by position: columns 7, 8 and 9
                                        // of SELECT * are assumed to hold the first, second and
                                        // third member. A table with fewer columns throws
                                        // IndexOutOfRangeException.
                                        string Columnname = dsRecords.Tables[0].Columns[7].ColumnName;
                                        matchedRows = dsRecords.Tables[0].Select(Columnname + "='" + Member1 + "'");
                                        dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname + "='" + Member1 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                    }
                                    if (Member1 != "" && Member2 != "" && Member3 == "")
                                    {
                                        string Columnname1 = dsRecords.Tables[0].Columns[7].ColumnName;
                                        string Columnname2 = dsRecords.Tables[0].Columns[8].ColumnName;
                                        matchedRows = dsRecords.Tables[0].Select(Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "'");
                                        dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                    }
                                    if (Member1 != "" && Member2 != "" && Member3 != "")
                                    {
                                        string Columnname1 = dsRecords.Tables[0].Columns[7].ColumnName;
                                        string Columnname2 = dsRecords.Tables[0].Columns[8].ColumnName;
                                        string Columnname3 = dsRecords.Tables[0].Columns[9].ColumnName;
                                        if (sTableName == "tblsynew200301" || sTableName == "tblsynew200604")
                                        {
                                            // Mirrors the slot swap made while reading the axes,
                                            // so Member2 is compared with the first member column
                                            // for these two tables.
                                            matchedRows = dsRecords.Tables[0].Select(Columnname1 + " = '" + Member2 + "' and " + Columnname2 + " = '" + Member1 + "' and " + Columnname3 + " = '" + Member3 + "'");
                                            dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname1 + " = '" + Member2 + "' and " + Columnname2 + " = '" + Member1 + "' and " + Columnname3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                        }
                                        else
                                        {
                                            matchedRows = dsRecords.Tables[0].Select(Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "' and " + Columnname3 + " = '" + Member3 + "'");
                                            dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "' and " + Columnname3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                        }

                                    }
                                    // A match means the combination is already stored. The insert
                                    // batch is skipped and only the footnote statements run, with
                                    // @npid set to the existing row's nid so that their nPid links
                                    // to it.
                                    if (matchedRows.Length > 0)
                                    {
                                        bRecordFound = true;
                                        if (sFootNoteQ != "")
                                        {
                                            hst.Clear();
                                            sFootNoteQuery = "DECLARE @npid NVARCHAR (MAX); SET @npid= " + dsExistingRecord.Tables[0].Rows[0]["nid"].ToString() + sFootNoteQ;
                                            hst.Add("Query", sFootNoteQuery);
                                            objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                                        }
                                    }
                                }
                                if (!bRecordFound)
                                {
                                    // No stored row has these members, so the full insert batch
                                    // still held in hst is run.
                                    objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                                }
                            }
                            else
                            {
                                bool bRecordFound = false;
                                DataRow[] matchedRows = null;
                                DataSet dsRecords = objMain.GetDataSet(@"Select * from " + sTableName + " WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                if (dsRecords.Tables[0].Rows.Count > 0)
                                {
                                    if (Member1 != "" && Member2 == "" && Member3 == "")
                                    {
                                        string Columnname = dsRecords.Tables[0].Columns[7].ColumnName;
                                        matchedRows = dsRecords.Tables[0].Select(Columnname + "='" + Member1 + "'");
                                        dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname + "='" + Member1 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                    }
                                    if (Member1 != "" && Member2 != "" && Member3 == "")
                                    {
                                        string Columnname1 = dsRecords.Tables[0].Columns[7].ColumnName;
                                        string Columnname2 = dsRecords.Tables[0].Columns[8].ColumnName;
                                        matchedRows = dsRecords.Tables[0].Select(Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "'");
                                        dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                    }
                                    if (Member1 != "" && Member2 != "" && Member3 != "")
                                    {
                                        string Columnname1 = dsRecords.Tables[0].Columns[7].ColumnName;
                                        string Columnname2 = dsRecords.Tables[0].Columns[8].ColumnName;
                                        string Columnname3 = dsRecords.Tables[0].Columns[9].ColumnName;
                                        if (sTableName == "tblsynew200301" || sTableName == "tblsynew200604")
                                        {
                                            matchedRows = dsRecords.Tables[0].Select(Columnname1 + " = '" + Member2 + "' and " + Columnname2 + " = '" + Member1 + "' and " + Columnname3 + " = '" + Member3 + "'");
                                            dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname1 + " = '" + Member2 + "' and " + Columnname2 + " = '" + Member1 + "' and " + Columnname3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                        }
                                        else
                                        {
                                            matchedRows = dsRecords.Tables[0].Select(Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "' and " + Columnname3 + " = '" + Member3 + "'");
                                            dsExistingRecord = objMain.GetDataSet(@"Select nid from " + sTableName + " WHERE " + Columnname1 + " = '" + Member1 + "' and " + Columnname2 + " = '" + Member2 + "' and " + Columnname3 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + sFinyear + "'");
                                        }

                                    }
                                    if (matchedRows != null && matchedRows.Length > 0)
                                    {
                                        bRecordFound = true;
                                        if (sFootNoteQ != "")
                                        {
                                            hst.Clear();
                                            sFootNoteQuery = "DECLARE @npid NVARCHAR (MAX); SET @npid= " + dsExistingRecord.Tables[0].Rows[0]["nid"].ToString() + sFootNoteQ;
                                            hst.Add("Query", sFootNoteQuery);
                                            objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                                        }
                                    }
                                }
                                if (!bRecordFound)
                                {
                                    // Runs the insert; because Member1 is not a top-level member,
                                    // it then passes the members, axis names and keys to the
                                    // parent-child procedure. The form name is characters 8 to 13
                                    // of the table name.
                                    objMain.ExecuteNonQuery("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                                    if (sTableName == "tblsynew200101" || sTableName == "tblsynew200201" || sTableName == "tblsynew200301" || sTableName == "tblsynew200604" || sTableName == "tblsynew200606" || sTableName == "tblsynew201001" || sTableName == "tblsynew201002" || sTableName == "tblsynew201101" || sTableName == "tblsynew201102" || sTableName == "tblsynew201103" || sTableName == "tblsynew201301" || sTableName == "tblsynew201302" || sTableName == "tblsynew202102" || sTableName == "tblsynew300603" || sTableName == "tblsynew300606" || sTableName == "tblsynew400403" || sTableName == "tblsynew400405" || sTableName == "tblsynew400407" || sTableName == "tblsynew400408" || sTableName == "tblsynew400409" || sTableName == "tblsynew400410" || sTableName == "tblsynew200702")
                                    {
                                        hst.Clear();
                                        hst.Add("Member", Member1);
                                        hst.Add("Member1", Member2);
                                        hst.Add("Member2", Member3);
                                        hst.Add("AxisName", AxisName1);
                                        hst.Add("AxisName1", AxisName2);
                                        hst.Add("AxisName2", AxisName3);
                                        hst.Add("uCompId", uCompId);
                                        hst.Add("nClientId", nClientId);
                                        hst.Add("sFinYear", sFinyear);
                                        hst.Add("nIsConsolidate", sIsConsolidate);
                                        hst.Add("FormName", sTableName.Substring(8, 6));
                                        hst.Add("TableName", sTableName);
                                        hst.Add("uInsertBy", uInsertBy);
                                        if (sTableName == "tblsynew400405")       //ForHandlingTwoTupples
                                        {
                                            // 400405 runs two parent-child procedures in sequence.
                                            objMain.ExecuteNonQuery("sp_ParentChilds1415ForOldTexonomyForOldTexonomy", System.Data.CommandType.StoredProcedure, hst);
                                            objMain.ExecuteNonQuery("sp_ParentChilds1415ForOldTexonomy__400405", System.Data.CommandType.StoredProcedure, hst);
                                        }
                                        else
                                        {
                                            objMain.ExecuteNonQuery("sp_ParentChilds1415ForOldTexonomy", System.Data.CommandType.StoredProcedure, hst);
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Tables outside the dimensional list run the whole insert or update
                            // batch directly.
                            objMain.GetDataTable("spRunQuery1415", System.Data.CommandType.StoredProcedure, hst);
                        }
                        // Clearing both batches after the first year element matters because they
                        // begin with a delete covering both years. Running that delete again for
                        // the previous-year element would remove what the current-year element
                        // just inserted.
                        sFootNoteQ = "";
                        sTextbockQ = "";
                        // On success the loop moves to the next year element, so the message
                        // reflects only the last element.
                        strtemp = "Save TableName : " + sTableName;
                        continue;
                    }
                    catch (Exception e1)
                    {
                        // A failure records the message and stops the remaining year elements;
                        // earlier elements stay written.
                        strtemp = e1.Message + " TableName : " + sTableName;
                        break;
                    }
                }
                strtemp = "Query Not Set : " + sTableName;
            }
        return strtemp;
    }
    /// <summary>
    /// Asks the import procedure's RemoveRecord action to clear stored rows of the given table for
    /// this company, client, consolidation flag and year. It builds a local parameter table so the
    /// caller's shared hst is not disturbed, but it needs objMain to be set.
    /// </summary>
    private void RemoveExitsRecords(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string sfinyear)
    {
        //Remove Exits records
        Hashtable hst = new Hashtable();
        hst.Add("Action", "RemoveRecord");
        hst.Add("uCompID", uCompId);
        hst.Add("nClientId", nClientId);
        hst.Add("nIsConsolidate", sIsConsolidate);
        hst.Add("sCYear", sfinyear);
        hst.Add("TableName", sTableName);
        // ExecuteScalar is used only to run the action; its result is ignored.
        objMain.ExecuteScalar("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
    }
    /// <summary>
    /// Returns the nID of the existing row for this table, company, client, consolidation flag and
    /// year through the GetAnyRecord action, or "0" when the scalar is null. Callers treat "0" as
    /// no row and insert instead of updating.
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
        var val = objMain.ExecuteScalar("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
        if (val == null)
        {
            return "0";
        }
        else
        {
            return val.ToString();
        }
    }
    #endregion

    #region Textblock
    /// <summary>
    /// Exports the stored text blocks for a sheet as
    /// &lt;Forms&gt;&lt;s{FormId}&gt;&lt;CurrentYear&gt;…&lt;/CurrentYear&gt;&lt;PreviousYear&gt;…&lt;/PreviousYear&gt;&lt;/s{FormId}&gt;…&lt;/Forms&gt;.
    /// Tables[0] of the result lists the forms and Tables[1] holds their text rows. A row goes
    /// under CurrentYear when its sFinYear equals the mapped year, and under PreviousYear
    /// otherwise. Forms with no text rows are omitted.
    /// </summary>
    [WebMethod]
    public string GetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        string uCompId = "";
        // The short overload discards the user id, so Uid stays empty for this read-only call.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId))
        {
            string nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                objMain = new clsDBOperation();
                Hashtable hst = new Hashtable();
                DataSet dsTextBlocks = new DataSet();
                //Finanncial Year 2012-2013
                if (sFinyear == "2012-2013")
                {
                    // Same year normalisation as SaveRecord, so exports look up rows under the
                    // same keys that imports wrote.
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                else if (sFinyear == "2015-2016")
                {
                    sFinyear = "2015-2016";
                }
                else if (sFinyear == "2016-2017")
                {
                    sFinyear = "20162017";
                }
                else if (sFinyear == "2017-2018")
                {
                    sFinyear = "2017-2018";
                }
                else if (sFinyear == "2018-2019")
                {
                    sFinyear = "20182019";
                }
                else if (sFinyear == "2019-2020")
                {
                    sFinyear = "2019-2020";
                }
                else if (sFinyear == "2020-2021")
                {
                    sFinyear = "20202021";
                }
                else if (sFinyear == "2021-2022")
                {
                    sFinyear = "2021-2022";
                }
                else if (sFinyear == "2022-2023")
                {
                    sFinyear = "20222023";
                }
                else if (sFinyear == "2023-2024")
                {
                    sFinyear = "2023-2024";
                }
                string sXML = "<Forms>";
                hst.Clear();
                hst.Add("Action", "GetTextBlcok");
                hst.Add("uCompID", uCompId);
                hst.Add("nClientId", nClientId);
                hst.Add("nIsConsolidate", sIsConsolidate);
                hst.Add("SheetName", sSheetName);
                hst.Add("sCYear", sFinyear);
                // The older procedure serves "2010-2011"; every other value, mapped or not, is
                // read through the newer one.
                if (sFinyear == "2010-2011")
                {
                    dsTextBlocks = objMain.GetDataSet("spExcelImportServices1415", System.Data.CommandType.StoredProcedure, hst);
                }
                else
                {
                    dsTextBlocks = objMain.GetDataSet("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
                }
                // The result must carry both Tables[0] and Tables[1]; a missing table throws.
                foreach (DataRow dr in dsTextBlocks.Tables[0].Rows)
                {
                    // Text rows are grouped by FormId, giving one <s…> element per form.
                    DataRow[] drr = dsTextBlocks.Tables[1].Select("FormId='" + dr["FormId"].ToString() + "'");
                    if (drr.Length > 0)
                    {
                        sXML = sXML + "<s" + dr["FormId"].ToString() + ">";
                        string sCurrentYear = "<CurrentYear>";
                        string sPreviousYear = "<PreviousYear>";
                        foreach (DataRow sr in drr)
                        {
                            if (sr["sFinYear"].ToString() == sFinyear)
                            {
                                // Tag names become element names as stored, while values go
                                // through GetXMLValueTextBlock. For example, "a\nb" is written as
                                // "a&lt;br/&gt;b", which an XML reader sees as "a<br/>b".
                                sCurrentYear = sCurrentYear + "<" + sr["TagName"].ToString() + ">" + GetXMLValueTextBlock(sr["TagValue"].ToString()) + "</" + sr["TagName"].ToString() + ">";
                            }
                            else
                            {
                                sPreviousYear = sPreviousYear + "<" + sr["TagName"].ToString() + ">" + GetXMLValueTextBlock(sr["TagValue"].ToString()) + "</" + sr["TagName"].ToString() + ">";
                            }
                        }
                        sCurrentYear = sCurrentYear + "</CurrentYear>";
                        sPreviousYear = sPreviousYear + "</PreviousYear>";
                        sXML = sXML + sCurrentYear + sPreviousYear + "</s" + dr["FormId"].ToString() + ">";
                    }
                }
                return sXML + "</Forms>";
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }

    /// <summary>
    /// Imports text blocks from a &lt;Forms&gt; document shaped like GetTextBlock's output. Each
    /// &lt;s{FormId}&gt; holds year elements, and each child of a year element is one tag whose
    /// inner XML is decoded and saved. "2010-2011" saves by tag name through clsExcelImportService;
    /// other years save by tag id, looked up by Name, through clsExcelImportService1415. The reply
    /// "save Record" comes only after the loop ends; a failing save throws out of the method.
    /// </summary>
    [WebMethod]
    public string SetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData)
    {
        string uCompId = "";
        string nClientId = "";
        //Finanncial Year 2012-2013
        if (sFinyear == "2012-2013")
        {
            // Unlike the other methods, the year is mapped before authentication; the resulting
            // key is the same.
            sFinyear = "20122013";
        }
        else if (sFinyear == "2014-2015")
        {
            sFinyear = "20142015";
        }
        else if (sFinyear == "2015-2016")
        {
            sFinyear = "2015-2016";
        }
        else if (sFinyear == "2016-2017")
        {
            sFinyear = "20162017";
        }
        else if (sFinyear == "2017-2018")
        {
            sFinyear = "2017-2018";
        }
        else if (sFinyear == "2018-2019")
        {
            sFinyear = "20182019";
        }
        else if (sFinyear == "2019-2020")
        {
            sFinyear = "2019-2020";
        }
        else if (sFinyear == "2020-2021")
        {
            sFinyear = "20202021";
        }
        else if (sFinyear == "2021-2022")
        {
            sFinyear = "2021-2022";
        }
        else if (sFinyear == "2022-2023")
        {
            sFinyear = "20222023";
        }
        else if (sFinyear == "2023-2024")
        {
            sFinyear = "2023-2024";
        }
        // This overload also sets the Uid field, which is stored as uInsertBy below.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId, out Uid))
        {
            nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                hst = new Hashtable();
                objMain = new clsDBOperation();
                DataSet dsSaveRecord = new DataSet();
                DataTable dt = new DataTable();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(sXMLData);
                // As in SaveRecord, a leading declaration or comment makes this test fail, and the
                // reply becomes "Invalid CIN Number".
                if (xmlDoc.FirstChild.Name.ToLower() == "forms")
                {
                    string MsgBox = "";
                    foreach (XmlNode xmFormsAll in xmlDoc.ChildNodes[0].ChildNodes)
                    {
                        // The one-character prefix is dropped to get the form id; an element named
                        // with a single character gives "" and is skipped.
                        string sFormName = xmFormsAll.Name.Substring(1);
                        if (sFormName != "")
                        {
                            foreach (XmlNode xmForms in xmFormsAll.ChildNodes)
                            {
                                string sFinyear1 = sFinyear;
                                // Any year element not named CurrentYear is saved under the
                                // previous-year key.
                                if (xmForms.Name.ToLower() != "currentyear")
                                {
                                    sFinyear1 = clsGenInfo.getPreviousYear(sFinyear);
                                }
                                if (sFinyear == "2010-2011")
                                {
                                    foreach (XmlNode xmForm in xmForms.ChildNodes)
                                    {
                                        BLayer.ClsCpTextBlock objMasterForm = new BLayer.ClsCpTextBlock();
                                        objMasterForm.uCompID = new Guid(uCompId);
                                        // Client and user ids are narrowed with Convert.ToInt16,
                                        // so values above 32767 throw OverflowException; the
                                        // consolidation flag must also be numeric text.
                                        objMasterForm.nClientId = Convert.ToInt16(nClientId);
                                        objMasterForm.sFinYear = sFinyear1;
                                        objMasterForm.FormID = sFormName;
                                        objMasterForm.uInsertBy = Convert.ToInt16(Uid);
                                        objMasterForm.nIsConsolidate = Convert.ToInt16(sIsConsolidate);
                                        objMasterForm.TagName = xmForm.Name;
                                        clsPDFExport objpdfExport = new clsPDFExport();
                                        // InnerXml returns the tag's content still escaped.
                                        // XMLToStringValue decodes the entities and any <BR>
                                        // before clsPDFExport.HtmlText receives the text, and any
                                        // "</br>" in its result becomes a CRLF line break.
                                        objMasterForm.TagValue = objpdfExport.HtmlText(XMLToStringValue(xmForm.InnerXml.ToString())).Replace("</br>", "\r\n");
                                        BLayer.clsExcelImportService ob = new BLayer.clsExcelImportService();
                                        ob.SaveTextBlock(objMasterForm);
                                    }
                                }
                                else
                                {
                                    foreach (XmlNode xmForm in xmForms.ChildNodes)
                                    {
                                        BLayer.ClsCpSYTextBlock objMasterForm = new BLayer.ClsCpSYTextBlock();
                                        objMasterForm.uCompID = new Guid(uCompId);
                                        objMasterForm.nClientId = Convert.ToInt16(nClientId);
                                        objMasterForm.sFinYear = sFinyear1;
                                        objMasterForm.FormID = sFormName;
                                        objMasterForm.uInsertBy = Convert.ToInt16(Uid);
                                        objMasterForm.nIsConsolidate = Convert.ToInt16(sIsConsolidate);
                                        // GetTagIdTextBlock returns "" when no field matches the
                                        // tag name; Convert.ToInt32("") then throws
                                        // FormatException and ends the whole import with a fault.
                                        objMasterForm.TagID = Convert.ToInt32(GetTagIdTextBlock(xmForm.Name, sFormName));
                                        clsPDFExport objpdfExport = new clsPDFExport();
                                        objMasterForm.TagValue = objpdfExport.HtmlText(XMLToStringValue(xmForm.InnerXml.ToString())).Replace("</br>", "\r\n");
                                        BLayer.clsExcelImportService1415 ob = new BLayer.clsExcelImportService1415();
                                        ob.SaveSYTextBlock(objMasterForm);
                                    }
                                }
                            }
                        }
                    }
                    // Reported once all forms are processed; the outcomes of the individual saves
                    // are not inspected here.
                    MsgBox = "save Record";
                    return "<msgbox>" + MsgBox + "</msgbox>";
                }
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }
    #endregion

    #region NewGetRecordfromServer
    /// <summary>
    /// Exports every table mapped to the sheet as XML, one &lt;s{ExcelsheetName}&gt; element per
    /// table, and chooses the reader by IsTupple. "0" is a single-row form with current and
    /// previous values per field, "1" is a multi-row tuple table, and "2" is a master table. A
    /// table whose query returns no result table aborts the call with a short non-XML string, and
    /// rows with any other IsTupple value add nothing.
    /// </summary>
    [WebMethod]
    public string GetRecordNew(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        string uCompId = "";

        // Uses the overload without the user id, since nothing is written.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId))
        {

            string nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                objMain = new clsDBOperation();
                Hashtable hst = new Hashtable();
                DataSet ds = new DataSet();

                //Finanncial Year 2012-2013
                if (sFinyear == "2012-2013")
                {
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                else if (sFinyear == "2015-2016")
                {
                    sFinyear = "2015-2016";
                }
                else if (sFinyear == "2016-2017")
                {
                    sFinyear = "20162017";
                }
                else if (sFinyear == "2017-2018")
                {
                    sFinyear = "2017-2018";
                }
                else if (sFinyear == "2018-2019")
                {
                    sFinyear = "20182019";
                }
                else if (sFinyear == "2019-2020")
                {
                    sFinyear = "2019-2020";
                }
                else if (sFinyear == "2020-2021")
                {
                    sFinyear = "20202021";
                }
                else if (sFinyear == "2021-2022")
                {
                    sFinyear = "2021-2022";
                }
                else if (sFinyear == "2022-2023")
                {
                    sFinyear = "20222023";
                }
                else if (sFinyear == "2023-2024")
                {
                    sFinyear = "2023-2024";
                }

                string sXML = "<Forms>";
                hst.Clear();
                hst.Add("Action", "GetTablesName");
                hst.Add("SheetName", sSheetName);
                // For "2010-2011" the table map comes from spExcelImportServices but single-row
                // forms come from spExcelImportServices1415; other years use
                // spSYExcelImportServices1516 for both.
                if (sFinyear == "2010-2011")
                {
                    ds = objMain.GetDataSet("spExcelImportServices", System.Data.CommandType.StoredProcedure, hst);
                }
                else
                {
                    try
                    {
                        ds = objMain.GetDataSet("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
                    }
                    catch
                    {
                        // A failing table-map query returns an <auth> message naming the sheet
                        // instead of a fault.
                        return "<auth>Contact your Vendor to check " + sSheetName + " entries</auth>";
                    }
                }
                

                DataSet dsForms = new DataSet();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dsForms = new DataSet();
                    // For single-row forms, the GetRecord action is expected to return one row per
                    // field with FieldName, cYear, pYear, CFootNote and PFootNote columns, which
                    // CreateXMLfromDataset reads.
                    if (dr["IsTupple"].ToString() == "0")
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
                        {
                            dsForms = objMain.GetDataSet("spExcelImportServices1415", System.Data.CommandType.StoredProcedure, hst);
                        }
                        else
                        {
                            try
                            {
                                dsForms = objMain.GetDataSet("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
                            }
                            catch (Exception e1)
                            {
                                return "<auth>Contact your Vendor to check " + sSheetName + " entries</auth>";
                            }
                        }
                        if (dsForms.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            // Renaming the result table passes the sheet name to the XML builder.
                            // The tuple builder uses it to recognise the master sheets and as the
                            // form id in its field lookups.
                            dsForms.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDataset(ref sXML, dsForms, sFinyear);
                            sXML = sXML + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            // Returns at once, discarding the XML already built for earlier
                            // tables.
                            return "DS Table";
                        }
                    }
                    else if (dr["IsTupple"].ToString() == "1")
                    {
                        hst.Clear();
                        // The related-party table asks for the action that also returns its nested
                        // amount rows.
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
                        {
                            dsForms = objMain.GetDataSet("spExcelImportServices", System.Data.CommandType.StoredProcedure, hst);
                        }
                        else
                        {
                            dsForms = objMain.GetDataSet("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
                        }
                        if (dsForms.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            dsForms.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXML, dsForms, sFinyear);
                            sXML = sXML + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            return "DS Table Tuple";
                        }
                    }
                    else if (dr["IsTupple"].ToString() == "2")
                    {
                        // Master tables: tblDirectorMaster is filtered by year, and
                        // tblAuditorMaster is queried without the client id.
                        hst.Clear();
                            hst.Add("Action", "GetAnyRecord");
                            hst.Add("TableName", dr["TableName"].ToString());
                        hst.Add("uCompID", uCompId);
                        if (dr["TableName"].ToString() == "tblDirectorMaster")
                        {
                            hst.Add("sCYear", sFinyear);
                        }
                        if (dr["TableName"].ToString() != "tblAuditorMaster")
                        {
                            hst.Add("nClientId", nClientId);
                        }
                        dsForms = objMain.GetDataSet("spSYExcelImportServices1516", System.Data.CommandType.StoredProcedure, hst);
                        if (dsForms.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            dsForms.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXML, dsForms, sFinyear);
                            sXML = sXML + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            return "DS Table Master Table";
                        }
                    }
                }
                // Tables are written in the order the table map returns them.
                return sXML + "</Forms>";
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }
    /// <summary>
    /// Turns a field-per-row result into two sibling blocks: &lt;CurrentYear&gt; built from cYear
    /// and &lt;PreviousYear&gt; built from pYear, with a FootNote attribute when CFootNote or
    /// PFootNote is not empty. For a row with FieldName=Revenue, cYear=100, pYear=90 and
    /// CFootNote="Net", it appends &lt;CurrentYear&gt;&lt;Revenue FootNote='Net'
    /// &gt;100&lt;/Revenue&gt;&lt;/CurrentYear&gt;&lt;PreviousYear&gt;&lt;Revenue&gt;90&lt;/Revenue&gt;&lt;/PreviousYear&gt;.
    /// An empty or missing result appends nothing.
    /// </summary>
    private void CreateXMLfromDataset(ref string sXML, DataSet ds,string sFinYear)
    {
        string sMemberName = string.Empty;
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            string sDataSetName = ds.Tables[0].TableName.ToString();
            string sCurrentYear = "<CurrentYear>";
            string sPreviousYear = "<PreviousYear>";
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["CFootNote"].ToString() != "")
                {
                    // Values and footnotes are escaped by GetXMLValue, including apostrophes,
                    // which keeps the single-quoted attribute well formed; FieldName is used as
                    // the element name exactly as stored.
                    sCurrentYear = sCurrentYear + "<" + dr["FieldName"].ToString() + " FootNote='" + GetXMLValue(dr["CFootNote"].ToString()) + "' >" + GetXMLValue(dr["cYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
                else
                {
                    sCurrentYear = sCurrentYear + "<" + dr["FieldName"].ToString() + ">" + GetXMLValue(dr["cYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
                if (dr["PFootNote"].ToString() != "")
                {
                    sPreviousYear = sPreviousYear + "<" + dr["FieldName"].ToString() + " FootNote='" + GetXMLValue(dr["PFootNote"].ToString()) + "' >" + GetXMLValue(dr["pYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
                else
                {
                    sPreviousYear = sPreviousYear + "<" + dr["FieldName"].ToString() + ">" + GetXMLValue(dr["pYear"].ToString()) + "</" + dr["FieldName"].ToString() + ">";
                }
            }
            sCurrentYear = sCurrentYear + "</CurrentYear>";
            sPreviousYear = sPreviousYear + "</PreviousYear>";
            sXML = sXML + sCurrentYear + sPreviousYear;
        }
    }
    /// <summary>
    /// Writes one year element per tuple row, with one child for each column except the key and
    /// audit columns. Dates are formatted, and for form tables the footnotes from Tables[1] and the
    /// text blocks from Tables[2] are attached. Master sheets (CompanyMaster, DirectorMaster,
    /// AuditorMaster) are always written as CurrentYear and skip the footnote and text-block
    /// lookups. Form tables need ds to carry Tables[1] and Tables[2].
    /// </summary>
    private void CreateXMLfromDatasetTupple(ref string sXML, DataSet ds,string sFinYear)
    {
        DataTable dttextblock = new DataTable();
        string sMemberName = "";
        string IsTextBlock = "";
        int count = 0;
        string sDataSetName = string.Empty;
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            sDataSetName = ds.Tables[0].TableName.ToString();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Rows of the master sheets always open CurrentYear; other rows choose their block
                // by comparing sFinYear with the requested year.
                if (sDataSetName == "CompanyMaster" || sDataSetName == "DirectorMaster" || sDataSetName == "AuditorMaster")
                {
                    sXML = sXML + "<CurrentYear>";
                }
                else
                {
                    if (dr["sFinYear"].ToString() == sFinYear)
                    {
                        sXML = sXML + "<CurrentYear>";
                    }
                    else
                    {
                        sXML = sXML + "<PreviousYear>";
                    }
                }

                foreach (DataColumn dc in ds.Tables[0].Columns)
                {
                    string ColumnName = dc.ColumnName.ToString().ToLower();
                    // The list is sorted first because BinarySearch needs sorted input. A column
                    // is written when the result is zero or negative: an absent name gives a
                    // negative result, while "nid" is found at index 3 of the sorted list and is
                    // skipped.
                    string[] filterlist = new string[] { "nid", "ucompid", "nclientid", "uinsertby", "nisconsolidate", "sfinyear", "dinsertdate", "dinsertdate", "nuserid" };
                    Array.Sort(filterlist);
                    int intresult = Array.BinarySearch(filterlist, ColumnName);
                    if (intresult <= 0)
                    {
                        // Date columns are written as dd/MMM/yyyy, so 5 March 2019 appears as
                        // 05/Mar/2019 under an English culture. Empty values and 1 January 1900
                        // produce no element at all.
                        if (dc.DataType == typeof(DateTime))
                        {
                            if (dr[dc.ColumnName].ToString() != "" && Convert.ToDateTime(dr[dc.ColumnName].ToString()) != Convert.ToDateTime("01/01/1900"))
                            {
                                sXML = sXML + "<" + ColumnName + ">" + Convert.ToDateTime(dr[dc.ColumnName].ToString()).ToString("dd/MMM/yyyy") + "</" + ColumnName + ">";
                            }
                        }
                        else
                        {
                            if (sDataSetName != "CompanyMaster" && sDataSetName != "DirectorMaster" && sDataSetName != "AuditorMaster")
                            {
                                string sTagValue = "";
                                // Both lookups run once per column of each row. The first fetches
                                // the form's text-block field list; the second fetches the nID of
                                // this column's field, which is then matched against TagId in the
                                // footnote table.
                                dttextblock = objMain.GetDataTable("SELECT NAME,nID FROM tblSYFormDetail1415 where FormNameId ='" + sDataSetName + "' and DataType = 'textblock' and status<>'O'");
                                object qq = objMain.ExecuteScalar("SELECT nID FROM tblSYFormDetail1415 Where FieldName ='" + dc.ColumnName.ToString() + "' AND FormNameId ='" + ds.Tables[0].TableName.ToString() + "' and status<>'O'");
                                if (ds.Tables[1].Rows.Count > 0)
                                {
                                    string sFoot = "";
                                    // Scans each footnote row. A row for this field, year and
                                    // parent (nPId equal to the tuple's nId) replaces whatever was
                                    // built so far, using an element with a FootNote attribute, or
                                    // a plain element if the note text is empty. Other rows add
                                    // the plain element only if the column name does not yet occur
                                    // in sFoot, so the column is written once.
                                    foreach (DataRow dr1 in ds.Tables[1].Rows)
                                    {
                                        if (qq.ToString() == dr1["TagId"].ToString() && dr["sFinYear"].ToString() == dr1["sFinYear"].ToString() && dr["nId"].ToString() == dr1["nPId"].ToString())
                                        {
                                            sTagValue = dr1["TagValue"].ToString();
                                            if (sTagValue != "")
                                            {
                                                sFoot = "";
                                                sFoot = sFoot + "<" + ColumnName + " FootNote = '" + GetXMLValue(sTagValue.ToString()) + "'>" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + ColumnName + ">";
                                            }
                                            else
                                            {
                                                sFoot = sFoot + "<" + ColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + ColumnName + ">";
                                            }
                                        }
                                        else if (!sFoot.Contains(ColumnName))
                                        {
                                            sFoot = sFoot + "<" + ColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + ColumnName + ">";
                                        }
                                    }
                                    sXML = sXML + sFoot;
                                }
                                else
                                {
                                    sXML = sXML + "<" + ColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + ColumnName + ">";
                                }
                            }
                            else
                            {
                                sXML = sXML + "<" + ColumnName + ">" + GetXMLValue(dr[dc.ColumnName].ToString()) + "</" + ColumnName + ">";
                            }
                        }
                    }
                }
                // After the columns, each text-block field of the form becomes an element holding
                // the TagValue of the first Tables[2] row whose npid, year and TagId match row
                // count of Tables[0]; if none matches, the element is empty. count is advanced
                // once per row that has text-block fields.
                if (dttextblock.Rows.Count > 0)
                {
                    int j = 0;
                    foreach (DataRow dr1 in dttextblock.Rows)
                    {
                        int i = 0;
                        IsTextBlock = "";
                        int nID = Convert.ToInt32(dttextblock.Rows[j]["nid"]);
                        sMemberName = dttextblock.Rows[j]["Name"].ToString();
                        foreach (DataRow dr2 in ds.Tables[2].Rows)
                        {
                            //to check index out of bull
                            if (ds.Tables[0].Rows.Count > count)
                            {
                                if (ds.Tables[0].Rows[count]["nid"].ToString() == ds.Tables[2].Rows[i]["npid"].ToString() && ds.Tables[0].Rows[count]["sFinYear"].ToString() == ds.Tables[2].Rows[i]["sFinYear"].ToString() && nID == Convert.ToInt32(ds.Tables[2].Rows[i]["TagId"]) && IsTextBlock == "")
                                {
                                    IsTextBlock = ds.Tables[2].Rows[i]["TagValue"].ToString();
                                }
                                i++;
                            }
                        }
                        // Text values go through GetXMLValueTextBlock, so stored newlines are
                        // written as escaped <br/>.
                        sXML = sXML + "<" + sMemberName + ">" + GetXMLValueTextBlock(IsTextBlock) + "</" + sMemberName + ">";
                        j++;
                    }
                    //to check index out of bull for textblock
                    count++;
                }
                // Closes the same block that was opened for this row, using the same test.
                if (sDataSetName == "CompanyMaster" || sDataSetName == "DirectorMaster" || sDataSetName == "AuditorMaster")
            {
                    sXML = sXML + "</CurrentYear>";
                }
                else
                {
                    if (dr["sFinYear"].ToString() == sFinYear)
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
    }
    #endregion

    #region Extra Function
    /// <summary>
    /// Escapes the five XML special characters. &amp; is replaced first so that the ampersands of
    /// entities added afterwards are not escaped again; Tom's &lt;A&amp;B&gt; becomes
    /// Tom&amp;apos;s &amp;lt;A&amp;amp;B&amp;gt;.
    /// </summary>
    private string GetXMLValue(string sValue)
    {
        string sResult = sValue.Replace("&", "&amp;");
        sResult = sResult.Replace("'", "&apos;");
        sResult = sResult.Replace("\"", "&quot;");
        sResult = sResult.Replace("<", "&lt;");
        sResult = sResult.Replace(">", "&gt;");
        return sResult;
    }
    /// <summary>
    /// Wraps an element name in SQL Server brackets and doubles any closing bracket inside it, so
    /// "Net]Profit" becomes "[Net]]Profit]" and is read as one identifier in the built INSERT and
    /// UPDATE text.
    /// </summary>
    private static string QuoteColumnName(string sName)
    {
        return "[" + sName.Replace("]", "]]") + "]";
    }
    /// <summary>
    /// Reverses GetXMLValue's entity escaping and maps the literal "&lt;BR&gt;" to a newline; that
    /// match is case-sensitive, so "&lt;br&gt;" stays. For example, "&amp;lt;b&amp;gt;A&amp;amp;B"
    /// becomes "&lt;b&gt;A&amp;B".
    /// </summary>
    private string XMLToStringValue(string sValue)
    {
        string sResult = sValue.Replace("&amp;", "&");
        sResult = sResult.Replace("&apos;", "'");
        sResult = sResult.Replace("&quot;", "\"");
        sResult = sResult.Replace("&lt;", "<");
        sResult = sResult.Replace("&gt;", ">");
        sResult = sResult.Replace("<BR>", "\n");
        return sResult;
    }
    /// <summary>
    /// Like GetXMLValue, but each \n is first turned into &lt;br/&gt;, before the angle brackets
    /// are escaped, so a newline is emitted as &amp;lt;br/&amp;gt;. A \r in front of it is kept
    /// unchanged, and "x\ny" gives "x&amp;lt;br/&amp;gt;y".
    /// </summary>
    private string GetXMLValueTextBlock(string sValue)
    {
        string sResult = sValue.Replace("&", "&amp;");
        sResult = sResult.Replace("\n", "<br/>");
        sResult = sResult.Replace("'", "&apos;");
        sResult = sResult.Replace("\"", "&quot;");
        sResult = sResult.Replace("<", "&lt;");
        sResult = sResult.Replace(">", "&gt;");
        return sResult;
    }
    /// <summary>
    /// Looks up the client id of an active client (nStatus other than 0) with this CIN within the
    /// company. A null CIN is searched as empty text, and quotes in the CIN are doubled. Returns ""
    /// when no row matches, which callers report as an invalid CIN. The method also replaces the
    /// shared objMain with a new instance.
    /// </summary>
    private string GetClientIdFromCIN(string uCompId, string sCIN)
    {
        objMain = new clsDBOperation();
        var nClientId = objMain.ExecuteScalar("SELECT nClientId FROM vwClientMaster WHERE  nStatus !=0 and uCompId = '" + uCompId.ToString() + "' AND sCin='" + (sCIN ?? "").Replace("'", "''") + "'");
        if (nClientId == null)
        {
            return "";
        }
        else
        {
            return nClientId.ToString();
        }
    }
    /// <summary>
    /// Overload for the read-only methods: the same check, with the user id thrown away.
    /// </summary>
    private bool CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId)
    {
        string UID = "";
        return CheckuserAuthication(Compid, Username, Psw, out uCompId, out UID);
    }
    /// <summary>
    /// Succeeds only when the company code exists and the user name and password are valid for it.
    /// In SAAS mode the password first goes through clsAdminUsers.PasswordEncrypt and that result
    /// is compared; otherwise the text as sent is compared. uCompId is filled as soon as the
    /// company exists, even if the login then fails, but callers ignore it when the result is
    /// false.
    /// </summary>
    private bool CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId, out string UID)
    {
        clsFrmSignUp FSignUp = new clsFrmSignUp();
        uCompId = "";
        UID = "";
        string sPsw = "";
        if (BLayer.clsVersion.IsSAAS())
        {
            sPsw = clsAdminUsers.PasswordEncrypt(Psw);
        }
        else
        {
            sPsw = Psw;
        }
        if (FSignUp.CheckAvailability(Compid) == true)
        {
            //If check if Comapny Exists
            uCompId = FSignUp.getCompanyId(Compid).ToString();
            if (FSignUp.CheckValidUserforLogin(Convert.ToString(Compid), Username, sPsw) == true)
            {
                // The user id is fetched only after a successful login, so UID stays "" on
                // failure.
                UID = FSignUp.getUserId(Compid, Username);
                return true;
            }

        }
        return false;
    }
    /// <summary>
    /// Returns the nId of the form field whose FieldName equals the element name, ignoring rows
    /// with status 'O'. When none matches it returns "", which InsertRecord then writes as an empty
    /// TagID literal.
    /// </summary>
    private string GetTagId(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        var nTagId = objMain.ExecuteScalar("SELECT nId FROM tblSYFormDetail1415 WHERE FieldName = '" + TagName + "' and FormNameID = '" + FormNameId + "' and status<>'O'");
        if (nTagId == null)
        {
            return "";
        }
        else
        {
            return nTagId.ToString();
        }
    }
    /// <summary>
    /// Same lookup keyed by the field's Name column, used for text-block elements, whose element
    /// names are matched against Name rather than FieldName.
    /// </summary>
    private string GetTagIdTextBlock(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        var nTagId = objMain.ExecuteScalar("SELECT nId FROM tblSYFormDetail1415 WHERE Name = '" + TagName + "' and FormNameID = '" + FormNameId + "' and status<>'O'");
        if (nTagId == null)
        {
            return "";
        }
        else
        {
            return nTagId.ToString();
        }
    }
    #endregion
}
