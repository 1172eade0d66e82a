/*
 * Serves a spreadsheet client through ASMX web methods, turning posted Forms XML into database
 * rows and stored rows back into the same XML shape. Every public method except GetCompanyId first
 * checks company code, user name and password with CheckuserAuthication, then maps the CIN to a
 * client id with GetClientIdFromCIN. SaveRecord routes each sheet element by its mapped table name
 * to InsertMasterRecord, InsertRecordWithNested or InsertRecord, while GetRecordNew, GetTextBlock
 * and SetTextBlock read and write the s-sheet, CurrentYear and PreviousYear layout. The save
 * helpers depend on the objMain, hst and Uid fields that the calling web method sets first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml;
using DbLayer;
using BLayer;

/// <summary>
/// ASMX creates a new instance of this class for each request, so the fields below carry state only
/// within one web call, passed between the public method and the private helpers it invokes.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class wsExcelImport1415 : System.Web.Services.WebService
{
    /// <summary>
    /// Used only for getPreviousYear, which supplies the year key for every year node not named
    /// currentyear.
    /// </summary>
    clsGeneralInfo clsGenInfo = new clsGeneralInfo();
    /// <summary>
    /// Member1 to Member3 and AxisName1 to AxisName3 hold up to three axis elements found while
    /// InsertRecord parses one year node. They are reset at the start of each node and later drive
    /// the duplicate-member check and the parameters sent to the sp_ParentChilds procedures.
    /// </summary>
    string Member1 = "";
    string Member2 = "";
    string Member3 = "";
    string AxisName1 = "";
    string AxisName2 = "";
    string AxisName3 = "";
    DataSet ds = new DataSet();
    /// <summary>
    /// Filled by the five-argument CheckuserAuthication in SaveRecord and SetTextBlock; the save
    /// helpers write it as the inserting user and convert it to a number.
    /// </summary>
    string Uid;
    /// <summary>
    /// Shared database helper. SaveRecord creates it, and GetClientIdFromCIN, GetTagId and
    /// GetTagIdTextBlock each replace it with a fresh instance whenever they run.
    /// </summary>
    clsDBOperation objMain;
    /// <summary>
    /// Shared parameter table. SaveRecord creates it and each save helper clears and refills it
    /// before every stored-procedure call, so whatever a previous call left in it is overwritten.
    /// </summary>
    Hashtable hst;

    [WebMethod]
    public string GetCompanyId()
    {
        // Only non-SaaS installations answer; in SaaS mode no query runs and the empty string at
        // the end is returned.
        if (!clsVersion.IsSAAS())
        {
            DataSet dtCompId = new DataSet();
            objMain = new clsDBOperation();
            hst = new Hashtable();
            hst.Clear();
            hst.Add("Action", "GetCompanysId");
            // The GetCompanysId action of spSYExcelImportServices1415 is asked for the id; the
            // first column of the first row is returned as text.
            dtCompId = objMain.GetDataSet("spSYExcelImportServices1415", CommandType.StoredProcedure, hst);

            if (dtCompId != null)
            {
                if (dtCompId.Tables.Count > 0 && dtCompId.Tables[0].Rows.Count > 0)
                {
                    return dtCompId.Tables[0].Rows[0][0].ToString();
                }
            }
        }
        // Reached in SaaS mode, or when the procedure returns null, no table, or an empty first
        // table.
        return "";
    }
    /// <summary>
    /// Authenticates, resolves the client from its CIN, then saves each sheet of the posted Forms
    /// XML. Success paths answer with a msgbox element holding the joined messages; credential and
    /// CIN failures answer with an auth element.
    /// </summary>
    [WebMethod]
    public string SaveRecord(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData)
    {
        string uCompId = "";

        // Single quotes are doubled because both values are later pasted inside quoted SQL
        // literals by the helpers.
        if (sIsConsolidate != null)
            sIsConsolidate = sIsConsolidate.Replace("'", "''");
        if (sFinyear != null)
            sFinyear = sFinyear.Replace("'", "''");

        // This overload writes the user id into the Uid field, which InsertMasterRecord,
        // InsertRecordWithNested and InsertRecord all read as the inserting user.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId, out Uid) == true)
        {
            string nClientId = GetClientIdFromCIN(Convert.ToString(uCompId), sCIN);

            if (nClientId != "")
            {
                hst = new Hashtable();
                objMain = new clsDBOperation();
                DataSet dsTableName = new DataSet();
                DataTable dtGetAllTableName = new DataTable();
                XmlDocument doc = new XmlDocument();
                // Year labels are normalized to database keys: 2012-2013 becomes 20122013 and
                // 2014-2015 becomes 20142015, while 2015-2016 and any other text pass on
                // unchanged. The value 2010-2011 later selects the older stored procedures and
                // footnote table.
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
                // Malformed XML makes LoadXml throw XmlException before any sheet is saved.
                doc.LoadXml(sXMLData);//Load XML

                // Only a document whose first node is named forms, in any case, is processed. The
                // first node must be that element itself, so text starting with an XML declaration
                // is not matched; a non-matching document falls through to the Invalid CIN Number
                // reply.
                if (doc.FirstChild.Name.ToLower() == "forms")
                {
                    hst.Clear();
                    // The GetTablesName action with SheetName ALL returns the mapping from sheet
                    // name to TableName and IsTupple for every sheet, so each posted sheet can be
                    // looked up in memory instead of querying per sheet.
                    hst.Add("Action", "GetTablesName");
                    hst.Add("SheetName", "ALL"); // Name of Sheet
                    if (sFinyear == "2010-2011")
                    {
                        dtGetAllTableName = objMain.GetDataTable("spExcelImportServices1415", CommandType.StoredProcedure, hst);
                    }
                    else
                    {
                        dtGetAllTableName = objMain.GetDataTable("spSYExcelImportServices1415", CommandType.StoredProcedure, hst);
                    }
                    string sAllMessage = null;
                    // Each child of Forms is one sheet whose element name is s plus the sheet
                    // name, the same shape GetRecordNew writes. Substring(1) drops that first
                    // character, so s400100 is looked up as 400100.
                    foreach (XmlNode xmGridHeader in doc.ChildNodes[0].ChildNodes) // ChildNodes[0] use for sFormName
                    {
                        // The sheet name goes straight into a DataTable.Select filter; when
                        // several rows match, only the first one is used.
                        DataRow[] arrTableSelect = dtGetAllTableName.Select("ExcelSheetName='" + xmGridHeader.Name.Substring(1) + "'");
                        string sTableName = "";
                        string sIsTupple = "";
                        // An unknown sheet name returns the Forms Name Not Match reply at once;
                        // sheets processed before it have already run their database calls and
                        // stay saved.
                        if (arrTableSelect.Count() > 0)
                        {
                            // IsTupple from the mapping becomes the save mode that InsertRecord
                            // receives as sType.
                            sTableName = arrTableSelect[0]["TableName"].ToString();
                            sIsTupple = arrTableSelect[0]["IsTupple"].ToString();

                            string sMessage = "";
                            // Master-style views and tables go to InsertMasterRecord, the
                            // related-party table with nested amounts goes to
                            // InsertRecordWithNested, and every other table goes to InsertRecord.
                            // Table names are compared in lower case.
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
                                    // uCompId must be a GUID string; new Guid throws
                                    // FormatException otherwise, which no code here catches.
                                    sMessage = this.InsertMasterRecord(sTableName, new Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, xmGridHeader);
                                    break;
                                case "tblmca401000_detailsofrelatedpartytransactions":
                                    sMessage = this.InsertRecordWithNested(sTableName, new Guid(uCompId), nClientId, sIsConsolidate, sFinyear, Uid, xmGridHeader, sIsTupple);
                                    break;
                                default:
                                    sMessage = this.InsertRecord(sTableName, new Guid(uCompId), nClientId, sIsConsolidate, sFinyear, Uid, xmGridHeader, sIsTupple);
                                    break;
                            }
                            // Messages from each sheet are joined with a spaced semicolon, so two
                            // sheets give for example "Save TableName : tblsynew400100 ; Save
                            // Record ".
                            sAllMessage = (sAllMessage == null) ? sMessage : sAllMessage + " ; " + sMessage;

                        }
                        else
                            return "<msgbox>Forms Name Not Match in database  </msgbox>";
                    }
                    // sAllMessage stays null only when Forms has no child sheets, which produces
                    // the Get All Table Name reply below.
                    if (sAllMessage != null)
                        return "<msgbox>" + sAllMessage + " </msgbox>";
                    return "<msgbox>Get All Table Name </msgbox>";
                }
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }

    /// <summary>
    /// Replaces the related-party transactions of a client for one sheet. It calls spImportXML with
    /// the DeleteRelatedPartyTuppleRecord action and RemoveExitsRecords, then for each year node
    /// fills one master record and a list of amount rows parsed from a nested string. Returns Save
    /// Record followed by trace text collected along the way.
    /// </summary>
    private string InsertRecordWithNested(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Finyear, string Uid, XmlNode xmForms, string sTableType)
    {
        string strFieldName = "";
        string strValue = "";
        string strMessage = "";

        // hst must already exist here; SaveRecord creates it before dispatching to this method.
        hst.Clear();
        hst.Add("Action", "DeleteRelatedPartyTuppleRecord");
        hst.Add("uCompID", uCompId);
        hst.Add("nClientId", nClientId);
        hst.Add("IsConsolidated", sIsConsolidate);
        // Both removal calls run before any XML is parsed, so they take effect even if a later
        // value fails to convert.
        objMain.ExecuteNonQuery("spImportXML", CommandType.StoredProcedure, hst);

        this.RemoveExitsRecords(sTableName, uCompId, nClientId, sIsConsolidate, Finyear);

        // One master object is created for the whole sheet and filled again for each year node.
        DbLayer.tblMCA401000_DetailsOfRelatedPartyTransaction objMCAMaster = new DbLayer.tblMCA401000_DetailsOfRelatedPartyTransaction();
        List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction> lstMCAAmount = new List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction>();

        // Each child of the sheet element is a year node, normally CurrentYear or PreviousYear.
        foreach (XmlNode xmTagName in xmForms)
        {
            // A fresh amount list per year node keeps amounts parsed for one year from being saved
            // again under the next year's master.
            lstMCAAmount = new List<DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction>();

            string sFinyearYear = "";
            // Any node not named currentyear, compared in lower case, is saved under the year that
            // getPreviousYear derives from Finyear.
            if (xmTagName.Name.ToLower() != "currentyear")
            {
                sFinyearYear = clsGenInfo.getPreviousYear(Finyear);
            }
            else
            {
                sFinyearYear = Finyear;
            }

            // Each child of the year node is one field; its element name selects the master
            // property below.
            foreach (XmlNode xmDetails in xmTagName)
            {
                strFieldName = xmDetails.Name.Trim();
                // An element with no child nodes yields null. Convert.ToDecimal of a null string
                // returns 0, so empty numeric fields are stored as zero while empty text fields
                // stay null.
                if (xmDetails.ChildNodes.Count == 0)
                    strValue = null;
                else
                    strValue = xmDetails.FirstChild.Value.Trim();

                // Field names are matched case-insensitively; names not listed are ignored.
                switch (strFieldName.ToLower())
                {
                    case "nameofrelatedparty":
                        objMCAMaster.NameOfRelatedParty = strValue;
                        break;
                    case "cinofrelatedparty":
                        objMCAMaster.CINOfRelatedParty = strValue;
                        break;
                    case "countryofincorporationorresidenceofrelatedparty":
                        objMCAMaster.CountryOfIncorporationOrResidenceOfRelatedParty = strValue;
                        break;
                    case "permanentaccountnumberofrelatedparty":
                        objMCAMaster.PermanentAccountNumberOfRelatedParty = strValue;
                        break;
                    case "descriptionofnatureofrelatedpartyrelationship":
                        objMCAMaster.DescriptionOfNatureOfRelatedPartyRelationship = strValue;
                        break;
                    case "outstandingbalancesforrelatedpartytransaction":
                        objMCAMaster.OutstandingBalancesForRelatedPartyTransaction = Convert.ToDecimal(strValue);
                        break;
                    case "provisionsfordoubtfuldebtsrelatedtooutstandingbalancesofrelatedpartytransaction":
                        objMCAMaster.ProvisionsForDoubtfulDebtsRelatedToOutstandingBalancesOfRelatedPartyTransaction = Convert.ToDecimal(strValue);
                        break;
                    case "expenserecognisedduringperiodforbadanddoubtfuldebtsforrelatedpartytransaction":
                        objMCAMaster.ExpenseRecognisedDuringPeriodForBadAndDoubtfulDebtsForRelatedPartyTransaction = Convert.ToDecimal(strValue);
                        break;
                    case "identificationnumberofforeignrelatedpartyincountryofincorporationorresidence":
                        objMCAMaster.IdentificationNumberOfForeignRelatedPartyInCountryOfIncorporationOrResidence = strValue;
                        break;
                    case "natureofissuingauthorityincountryofincorporationorresidence":
                        objMCAMaster.NatureOfIssuingAuthorityInCountryOfIncorporationOrResidence = strValue;
                        break;
                    case "explanationoftermsandconditionsofoutstandingbalancesforrelatedpartytransaction":
                        objMCAMaster.ExplanationOfTermsAndConditionsOfOutstandingBalancesForRelatedPartyTransaction = strValue;
                        break;
                    case "explanationofdetailsofguaranteesgivenorreceivedofoutstandingbalancesforrelatedpartytransaction":
                        objMCAMaster.ExplanationOfDetailsOfGuaranteesGivenOrReceivedOfOutstandingBalancesForRelatedPartyTransaction = strValue;
                        break;
                    //Nested Field:
                    case "nestedvalue":
                        if (string.IsNullOrEmpty(strValue))
                            break;
                        //Split Field Note By !
                        string[] ar = strValue.Trim().Split('!');
                        // The raw nested string is appended to the returned message as a trace of
                        // what was parsed.
                        strMessage += strValue;
                        foreach (string aField in ar)
                        {
                            //EACH FILED LIST
                            string[] aFieldValue = aField.Trim().Split('|');
                            // Entries without a pipe are skipped, and any pipe-separated parts
                            // after the second are ignored.
                            if (aFieldValue.Length > 1)//For Blank Description and amount
                            {
                                // A bad amount such as Rent|abc skips only that entry and appends
                                // the conversion error text to the message; the other entries are
                                // still added.
                                try
                                {
                                    DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objMCAAmount = new DbLayer.tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction();
                                    objMCAAmount.DescriptionOfRelatedPartyTransaction = aFieldValue[0].Trim();
                                    objMCAAmount.AmountOfRelatedPartyTransaction = Convert.ToDecimal(aFieldValue[1].Trim());
                                    lstMCAAmount.Add(objMCAAmount);
                                }
                                catch (Exception ex)
                                {
                                    strMessage += ex.Message;
                                }
                            }
                        }
                        break;

                }

            }
            // The master is saved before its amounts so that its nId can be copied into each
            // amount row.
            if (objMCAMaster != null)
            {
                // cls400010 performs both the master save and the amount saves below.
                cls400010 objIData = new cls400010();

                // Key fields are set just before saving. nClientId, sIsConsolidate and Uid must be
                // integer text, since Convert.ToInt32 throws FormatException otherwise and the
                // sheet stops there.
                objMCAMaster.uCompID = uCompId;
                objMCAMaster.nClientId = Convert.ToInt32(nClientId);
                objMCAMaster.nIsConsolidate = Convert.ToInt32(sIsConsolidate);
                objMCAMaster.sFinYear = sFinyearYear;
                objMCAMaster.uInsertBy = Convert.ToInt32(Uid);
                // The insert date comes from the web server clock.
                objMCAMaster.dInsertDate = DateTime.Now;

                // The amount rows below read objMCAMaster.nId after this call and use it as their
                // nMasterId.
                objIData.SaveRelatedPartyTransaction(objMCAMaster, "Insert");

                foreach (tblMCA401000_Detailsofamountandnatureofrelatedpartytransaction objMCAAmount in lstMCAAmount)
                {
                    // The master id, and after each save the amount id, are appended to the
                    // message for every amount row.
                    strMessage += objMCAMaster.nId.ToString();
                    objMCAAmount.nMasterId = objMCAMaster.nId;
                    objMCAAmount.uCompID = uCompId;
                    objMCAAmount.nClientId = Convert.ToInt32(nClientId);

                    objIData.SaveRelatedPartyTransactionAmount(objMCAAmount, "Insert");
                    strMessage += objMCAAmount.nId.ToString();
                }
            }
        }
        return "Save Record" + strMessage;
    }

    /// <summary>
    /// Saves people-style sheets such as auditors and directors record by record. Each child of the
    /// sheet is one person whose fields are read by child position and sent to a stored procedure
    /// chosen by table name. Footnote and text-block clean-up is prepared as SQL text in strOutput
    /// and strTextBlock; the 402300 and 300701 branch is the one that sends strOutput to the
    /// database. Returns Save Record, or the first exception's message.
    /// </summary>
    private string InsertMasterRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Uid, string sFinyear, XmlNode xmForms)
    {
        // For 2010-2011 the clean-up targets tblMCAFootNote, with FormID taken from the table name
        // after its sixth character.
        string strOutput = (sFinyear == "2010-2011") ? " ; DELETE FROM dbo.[tblMCAFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND FormID = '" + sTableName.Substring(6).ToString() + "'" : "";
        string strTextBlock = "";
        // Later years delete text blocks and footnotes for both the current year and the year from
        // getPreviousYear. FormID is the last six characters of the name, for example
        // vwsynewdirector300701 gives 300701.
        if (sFinyear != "2010-2011")
        {
            string strPrevioursYear = "";
            strPrevioursYear = clsGenInfo.getPreviousYear(sFinyear);
            strTextBlock = " ; DELETE FROM dbo.[tblSYnewTextBlock] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + sFinyear + "','" + strPrevioursYear + "') AND FormID = '" + sTableName.Substring(sTableName.Length - 6, 6).ToString() + "'";
            strOutput = " ; DELETE FROM dbo.[tblSYnewFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + sFinyear + "','" + strPrevioursYear + "') AND  FormID = '" + sTableName.Substring(sTableName.Length - 6, 6).ToString() + "'";
        }
        string strMessage;
        try
        {
            // Each view maps to its underlying table, whose existing rows for this company,
            // client, consolidation flag and year are removed before new rows are saved.
            // tblauditormaster and tbldirectormaster have no removal step here.
            if (sTableName.ToLower() == "vwdirector402300")
                this.RemoveExitsRecords("tblMCA402300_DetailsOfDirectors", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------
            else if (sTableName.ToLower() == "vwdirector630000")
                this.RemoveExitsRecords("tblMCA630000_DetailsofDirectorsSigningBoardReport", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------
            else if (sTableName.ToLower() == "vwdirector640000")
                this.RemoveExitsRecords("tblMCA640000_DetailsofDirectorsSigningBalanceSheet", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------
            else if (sTableName.ToLower() == "vwauditor")
                this.RemoveExitsRecords("tblMCA620000_DetailsRegardingAuditors", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------
            else if (sTableName.ToLower() == "vwsynewdirector300701")
                this.RemoveExitsRecords("tblSYnew300701", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------
            else if (sTableName.ToLower() == "vwsynewauditor400202")
                this.RemoveExitsRecords("tblSYnew400202", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------
            else if (sTableName.ToLower() == "vwsynewdirector400301")
                this.RemoveExitsRecords("tblSYnew400301", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------
            else if (sTableName.ToLower() == "vwsynewdirector400417")
                this.RemoveExitsRecords("tblSYnew400417", uCompId, nClientId, sIsConsolidate, sFinyear); // Section------

            // Each child of the sheet is one record whose fields are read by position, so the
            // spreadsheet column order is part of the contract. A record shorter than the
            // positions read gives a null node and the resulting exception ends the loop.
            foreach (XmlNode xmTagName in xmForms)
            {
                if (sTableName.ToLower() == "tblauditormaster")
                {
                    // Auditor records come in two shapes: five fields, or six with a firm
                    // registration number at position 2 that shifts the later fields by one.
                    // Records with any other field count are skipped without a message.
                    if (xmTagName.ChildNodes.Count == 5)
                    {
                        hst.Clear();
                        hst.Add("Action", "SaveAuditor");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        // Every value is sent as a string; spAuditorMaster receives the user id as
                        // InsertId.
                        hst.Add("InsertId", Uid.ToString());
                        hst.Add("MembershipNo", xmTagName.ChildNodes[0].InnerText);
                        hst.Add("AuditorName", xmTagName.ChildNodes[1].InnerText);
                        hst.Add("NameOfAuditFirm", xmTagName.ChildNodes[2].InnerText);
                        hst.Add("PAN", xmTagName.ChildNodes[3].InnerText);
                        hst.Add("AddressAuditor", xmTagName.ChildNodes[4].InnerText);
                        objMain.ExecuteNonQuery("spAuditorMaster", CommandType.StoredProcedure, hst);
                    }
                    if (xmTagName.ChildNodes.Count == 6)
                    {
                        hst.Clear();
                        hst.Add("Action", "SaveAuditor");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());
                        hst.Add("MembershipNo", xmTagName.ChildNodes[0].InnerText);
                        hst.Add("AuditorName", xmTagName.ChildNodes[1].InnerText);
                        hst.Add("FirmsRegistrationNumber", xmTagName.ChildNodes[2].InnerText);
                        hst.Add("NameOfAuditFirm", xmTagName.ChildNodes[3].InnerText);
                        hst.Add("PAN", xmTagName.ChildNodes[4].InnerText);
                        hst.Add("AddressAuditor", xmTagName.ChildNodes[5].InnerText);
                        objMain.ExecuteNonQuery("spAuditorMaster", CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "tbldirectormaster")
                {
                    // Director master records need exactly eight fields, with the DIN at position
                    // 0 and names at 1 to 3.
                    if (xmTagName.ChildNodes.Count == 8)
                    {
                        hst.Clear();
                        hst.Add("Action", "SaveDirecter");
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("InsertId", Uid.ToString());
                        hst.Add("sCYear", sFinyear);
                        hst.Add("DirDIN", xmTagName.ChildNodes[0].InnerText);
                        hst.Add("DirFN", xmTagName.ChildNodes[1].InnerText);
                        hst.Add("DirMN", xmTagName.ChildNodes[2].InnerText);
                        hst.Add("DirLN", xmTagName.ChildNodes[3].InnerText);
                        // The date of birth at position 4 is sent only when non-empty and is
                        // parsed with the server culture; an unparseable date throws and stops the
                        // sheet.
                        if (xmTagName.ChildNodes[4].InnerText != "")
                        {
                            hst.Add("DirDob", Convert.ToDateTime(xmTagName.ChildNodes[4].InnerText));
                        }
                        hst.Add("DirQua", xmTagName.ChildNodes[5].InnerText);
                        hst.Add("DirDes", xmTagName.ChildNodes[6].InnerText);
                        hst.Add("DirPan", xmTagName.ChildNodes[7].InnerText);
                        objMain.ExecuteNonQuery("spDirectorMaster1415", CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "vwdirector630000" || sTableName.ToLower() == "vwsynewdirector400417")
                {

                        hst.Clear();
                        // Signing directors for both forms take the DIN from position 0 and the
                        // board-report signing date from position 5. The forms differ only in the
                        // Action value and the stored procedure called.
                        if (sTableName.ToLower() == "vwdirector630000")
                        {
                            hst.Add("Action", "SaveDirecter630000");
                            if (xmTagName.ChildNodes[5].InnerText != "")
                            {
                                hst.Add("DateOfSigningBoardReport", Convert.ToDateTime(xmTagName.ChildNodes[5].InnerText));
                            }
                            hst.Add("DirDIN", xmTagName.ChildNodes[0].InnerText);
                        }
                        else if (sTableName.ToLower() == "vwsynewdirector400417")
                        {
                            hst.Add("Action", "SaveDirecter400417");
                            if (xmTagName.ChildNodes[5].InnerText != "")
                            {
                                hst.Add("DateOfSigningBoardReport", Convert.ToDateTime(xmTagName.ChildNodes[5].InnerText));
                            }
                            hst.Add("DirDIN", xmTagName.ChildNodes[0].InnerText);
                        }
                        // Key parameters are added after the form-specific ones, so both forms
                        // send the same set of keys.
                        hst.Add("uCompID", uCompId.ToString());
                        hst.Add("nClientId", nClientId.ToString());
                        hst.Add("sCYear", sFinyear.ToString());
                        hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                        hst.Add("InsertId", Uid.ToString());
                        if (sTableName.ToLower() == "vwsynewdirector400417")
                            objMain.ExecuteNonQuery("spDirector4004171415", CommandType.StoredProcedure, hst);
                        else if (sTableName.ToLower() == "vwdirector630000")
                            objMain.ExecuteNonQuery("spDirector630000", CommandType.StoredProcedure, hst);
                   
                }
                else if (sTableName.ToLower() == "vwdirector402300" || sTableName.ToLower() == "vwsynewdirector300701")
                {
                    hst.Clear();
                    // For 402300 the shares and remuneration values at positions 5 to 15 are added
                    // only when non-empty, so a blank cell leaves the parameter out instead of
                    // sending an empty string.
                    if (sTableName.ToLower() == "vwdirector402300")
                    {
                        hst.Add("Action", "Savedirector402300");
                        if (xmTagName.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("SharesHeldByDirector", xmTagName.ChildNodes[5].InnerText);
                        }
                        if (xmTagName.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("TotalSalarytoDirector", xmTagName.ChildNodes[6].InnerText);
                        }
                        if (xmTagName.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("BasicPayDirector", xmTagName.ChildNodes[7].InnerText);
                        }
                        if (xmTagName.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("AllowancesDirector", xmTagName.ChildNodes[8].InnerText);
                        }
                        if (xmTagName.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("PerquisitesDirector", xmTagName.ChildNodes[9].InnerText);
                        }
                        if (xmTagName.ChildNodes[10].InnerText != "")
                        {
                            hst.Add("CommissionDirector", xmTagName.ChildNodes[10].InnerText);
                        }
                        if (xmTagName.ChildNodes[11].InnerText != "")
                        {
                            hst.Add("SittingFeesDirector", xmTagName.ChildNodes[11].InnerText);
                        }
                        if (xmTagName.ChildNodes[12].InnerText != "")
                        {
                            hst.Add("StockCompensationDirector", xmTagName.ChildNodes[12].InnerText);
                        }
                        if (xmTagName.ChildNodes[13].InnerText != "")
                        {
                            hst.Add("PostRetirementBenefitsDirector", xmTagName.ChildNodes[13].InnerText);
                        }
                        if (xmTagName.ChildNodes[14].InnerText != "")
                        {
                            hst.Add("OtherCompensationDirector", xmTagName.ChildNodes[14].InnerText);
                        }
                        if (xmTagName.ChildNodes[15].InnerText != "")
                        {
                            hst.Add("DirectorRemuneration", xmTagName.ChildNodes[15].InnerText);
                        }
                    }
                    else if (sTableName.ToLower() == "vwsynewdirector300701")
                    {
                        // For 300701 the values sit at positions 6 to 18. A value element carrying
                        // attributes also queues an insert into tblSYnewFootNote whose nPid is the
                        // @npid variable filled after the save; the FootNote attribute text has
                        // its single quotes removed.
                        hst.Add("Action", "Savedirector300701");
                        if (xmTagName.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("SharesHeldByKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[6].InnerText);
                            if ((xmTagName.ChildNodes[6].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3323','" + xmTagName.ChildNodes[6].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("salarykeymanagerialpersonnelordirector", xmTagName.ChildNodes[7].InnerText);
                            if ((xmTagName.ChildNodes[7].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3328','" + xmTagName.ChildNodes[7].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("PerquisitesKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[8].InnerText);
                            if ((xmTagName.ChildNodes[8].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3330','" + xmTagName.ChildNodes[8].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("ProfitsInLieuOfSalaryKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[9].InnerText);
                            if ((xmTagName.ChildNodes[9].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3871','" + xmTagName.ChildNodes[9].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[10].InnerText != "")
                        {
                            hst.Add("GrosssalaryToKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[10].InnerText);
                            if ((xmTagName.ChildNodes[10].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3332','" + xmTagName.ChildNodes[10].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[11].InnerText != "")
                        {
                            hst.Add("SittingFeesKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[11].InnerText);
                            if ((xmTagName.ChildNodes[11].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3333','" + xmTagName.ChildNodes[11].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[12].InnerText != "")
                        {
                            hst.Add("StockOptionKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[12].InnerText);
                            if ((xmTagName.ChildNodes[12].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3334','" + xmTagName.ChildNodes[12].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[13].InnerText != "")
                        {
                            hst.Add("SweatEquityKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[13].InnerText);
                            if ((xmTagName.ChildNodes[13].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3872','" + xmTagName.ChildNodes[13].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[14].InnerText != "")
                        {
                            hst.Add("CommissionAsPercentageOfProfitKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[14].InnerText);
                            if ((xmTagName.ChildNodes[14].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3335','" + xmTagName.ChildNodes[14].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[15].InnerText != "")
                        {
                            hst.Add("OtherCompensationKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[15].InnerText);
                            if ((xmTagName.ChildNodes[15].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3336','" + xmTagName.ChildNodes[15].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[16].InnerText != "")
                        {
                            hst.Add("OtherCommissionKeyManagerialPersonnelOrDirector", xmTagName.ChildNodes[16].InnerText);
                            if ((xmTagName.ChildNodes[16].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3873','" + xmTagName.ChildNodes[16].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[17].InnerText != "")
                        {
                            hst.Add("KeyManagerialPersonnelOrDirectorRemuneration", xmTagName.ChildNodes[17].InnerText);
                            if ((xmTagName.ChildNodes[17].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3337','" + xmTagName.ChildNodes[17].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        if (xmTagName.ChildNodes[18].InnerText != "")
                        {
                            hst.Add("CeilingAsPerActKeyManagerialPersonnelOrDirectorRemuneration", xmTagName.ChildNodes[18].InnerText);
                            if ((xmTagName.ChildNodes[18].Attributes).Count > 0)
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + sFinyear + "','" + sIsConsolidate + "','" + Uid + "','300701','3874','" + xmTagName.ChildNodes[18].Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                    }
                    // Shared key parameters for both forms; DirDIN is added only when position 0
                    // is non-empty.
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    if (xmTagName.ChildNodes[0].InnerText != "")
                    {
                        hst.Add("DirDIN", xmTagName.ChildNodes[0].InnerText);
                    }
                    // The two forms call different procedures; the result is read into the ds
                    // field.
                    if (sTableName.ToLower() == "vwsynewdirector300701")
                    {
                        ds = objMain.GetDataSet("spDirector402300New1415", CommandType.StoredProcedure, hst);
                    }
                    else if (sTableName.ToLower() == "vwdirector402300")
                        ds = objMain.GetDataSet("spDirector402300", CommandType.StoredProcedure, hst);
                    // The first cell of the first returned table is taken as the saved row id and
                    // spliced into a batch, for example "declare @npid int; SELECT @npid= 42"
                    // followed by the pending deletes and footnote inserts, so every queued insert
                    // gets nPid 42 when spRunQuery1415 runs it.
                    if (ds.Tables.Count > 0)
                    {
                        strTextBlock = "declare @npid int; SELECT @npid= " + ds.Tables[0].Rows[0][0].ToString() + strOutput + ";";
                        hst.Clear();
                        hst.Add("Query", strTextBlock);
                        objMain.GetDataTable("spRunQuery1415", CommandType.StoredProcedure, hst);
                        // strOutput is emptied after the first run, so the clean-up DELETE runs
                        // once per sheet and later records send only their own footnotes. When no
                        // table comes back, the queued text stays and is sent with the next
                        // record's batch.
                        strOutput = "";
                    }
                }
                else if (sTableName.ToLower() == "vwdirector640000" || sTableName.ToLower() == "vwsynewdirector400301")
                {
                    // 640000 reads its signing date from position 5 and 400301 from position 1;
                    // both take the DIN from position 0.
                    hst.Clear();
                    if (sTableName.ToLower() == "vwdirector640000")
                    {
                        hst.Add("Action", "Savedirector640000");
                        if (xmTagName.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByDirector", Convert.ToDateTime(xmTagName.ChildNodes[5].InnerText));
                        }
                    }
                    else if (sTableName.ToLower() == "vwsynewdirector400301")
                    {
                        hst.Add("Action", "Savedirector400301");
                        if (xmTagName.ChildNodes[1].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfFinancialStatementsByDirector", Convert.ToDateTime(xmTagName.ChildNodes[1].InnerText));
                        }
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    hst.Add("DirDIN", xmTagName.ChildNodes[0].InnerText);
                    // Only the procedure for the matching form runs; the other Action value never
                    // reaches the database.
                    if (sTableName.ToLower() == "vwdirector640000")
                    {
                        objMain.ExecuteNonQuery("spDirector640000", CommandType.StoredProcedure, hst);
                    }
                    else if (sTableName.ToLower() == "vwsynewdirector400301")
                    {
                        objMain.ExecuteNonQuery("spDirector4003011415", CommandType.StoredProcedure, hst);
                    }
                }
                else if (sTableName.ToLower() == "vwauditor" || sTableName.ToLower() == "vwsynewauditor400202")
                {
                    // Auditors for 620000 read the SRN at position 5, the report and balance-sheet
                    // signing dates at 6 and 7, and the membership number at 0.
                    hst.Clear();
                    if (sTableName.ToLower() == "vwauditor")
                    {
                        hst.Add("Action", "Saveauditors620000");
                        if (xmTagName.ChildNodes[5].InnerText != "")
                        {
                            hst.Add("SRNOfForm23B", xmTagName.ChildNodes[5].InnerText);
                        }
                        if (xmTagName.ChildNodes[6].InnerText != "")
                        {
                            hst.Add("DateOfSigningAuditReportByAuditors", Convert.ToDateTime(xmTagName.ChildNodes[6].InnerText));
                        }
                        if (xmTagName.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByAuditors", Convert.ToDateTime(xmTagName.ChildNodes[7].InnerText));
                        }
                        hst.Add("MembershipNo", xmTagName.ChildNodes[0].InnerText);
                    }
                    else if (sTableName.ToLower() == "vwsynewauditor400202")
                    {
                        hst.Add("Action", "Saveauditors400202");
                        if (xmTagName.ChildNodes[7].InnerText != "")
                        {
                            hst.Add("SRNOfFormADT1", xmTagName.ChildNodes[7].InnerText);
                        }
                        if (xmTagName.ChildNodes[8].InnerText != "")
                        {
                            hst.Add("DateOfSigningAuditReportByAuditors", Convert.ToDateTime(xmTagName.ChildNodes[8].InnerText));
                        }
                        if (xmTagName.ChildNodes[9].InnerText != "")
                        {
                            hst.Add("DateOfSigningOfBalanceSheetByAuditors", Convert.ToDateTime(xmTagName.ChildNodes[9].InnerText));
                        }
                        if (xmTagName.ChildNodes[0].InnerText != "")
                        {
                            hst.Add("categoryofauditor", xmTagName.ChildNodes[0].InnerText);
                        }
                        hst.Add("MembershipNo", xmTagName.ChildNodes[1].InnerText);
                    }
                    hst.Add("uCompID", uCompId.ToString());
                    hst.Add("nClientId", nClientId.ToString());
                    hst.Add("sCYear", sFinyear.ToString());
                    hst.Add("nIsConsolidate", sIsConsolidate.ToString());
                    hst.Add("InsertId", Uid.ToString());
                    if (sTableName.ToLower() == "vwauditor")
                    {
                        objMain.ExecuteNonQuery("spnewAuditor620000", CommandType.StoredProcedure, hst);
                    }
                    else if (sTableName.ToLower() == "vwsynewauditor400202")
                    {
                        objMain.ExecuteNonQuery("spAuditor4002021415", CommandType.StoredProcedure, hst);
                    }
                }
            }
            // Set only after every record is saved; any exception, such as a bad date or a missing
            // position, replaces it with the exception text and skips the remaining records.
            strMessage = "Save Record ";

        }
        catch (Exception ex) { strMessage = ex.Message; }
        return strMessage;
    }

    private string InsertRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Finyear, string uInsertBy, XmlNode xmForms, string sType)
    {
        string strMessage = "";
        // These two tables are always saved with consolidation flag 0, whatever flag the client
        // sent.
        if (sTableName.ToLower() == "tblmca610000" || sTableName.ToLower() == "tblsynew400100")
        { sIsConsolidate = "0"; }
        string strFinyear = "";
        string strQuery = "";
        string strOutput = "";
        string strTextBlock = "";
        // Mode 1 clears the current year's existing rows before any node is parsed.
        if (sType == "1")
        {
            this.RemoveExitsRecords(sTableName, uCompId, nClientId, sIsConsolidate, Finyear); // Stand Alone Only
        }
        // The clean-up statements start both queues, so they run with the first year node's query
        // only, since the queues are emptied after each executed query. FormID is the name after
        // character 6 for 2010-2011, for example tblMCA610000 gives 610000, and after character 8
        // otherwise, for example tblsynew400100 gives 400100.
        strOutput = (Finyear == "2010-2011") ? " ; DELETE FROM dbo.[tblMCAFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND FormID = '" + sTableName.Substring(6).ToString() + "'" : "";
        if (Finyear != "2010-2011")
        {
            string strPrevioursYear = "";
            strPrevioursYear = clsGenInfo.getPreviousYear(Finyear);
           strTextBlock = " ; DELETE FROM dbo.[tblSYnewTextBlock] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + Finyear + "','" + strPrevioursYear + "') AND  FormID = '" + sTableName.Substring(8).ToString() + "'";
           strOutput = " ; DELETE FROM dbo.[tblSYnewFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinyear in ('" + Finyear + "','" + strPrevioursYear + "') AND  FormID = '" + sTableName.Substring(8).ToString() + "'";
        }
        
        // Each child is a year node; only currentyear keeps Finyear, and every other node name
        // uses the previous year.
        foreach (XmlNode xmTagName in xmForms)
        {
            // Axis slots are cleared for every year node so one node's members never leak into the
            // next node's duplicate check or parent/child call.
            Member1 = "";
            Member2 = "";
            Member3 = "";
            AxisName1 = "";
            AxisName2 = "";
            AxisName3 = "";
            if (xmTagName.Name.ToLower() != "currentyear")
            {
                strFinyear = clsGenInfo.getPreviousYear(Finyear);
            }
            else
            {
                strFinyear = Finyear;
            }
            string strId = "0";
            // Only modes 0 and 3 look for an existing row; an id of 0 means none was found and
            // leads to an INSERT.
            if ((sType == "0") || sType == "3")
            {
                strId = GetRecordId(sTableName, "nId", uCompId, nClientId, sIsConsolidate, strFinyear);
            }
            if (strId == "0")
            {
                // The column and value lists start with the five key columns and grow by one pair
                // for each plain element; the inserting user comes from the Uid field.
                string strColumnList = "uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy";
                string strValueList = "'" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + Uid.ToString() + "'";
                int nXmlNodeCount = 0;
                // Elements without children are skipped on insert, so their columns are simply not
                // named in the INSERT.
                foreach (XmlNode xmDetails in xmTagName)
                {
                    //An Element with Child Nodes 
                    if (xmDetails.ChildNodes.Count > 0)
                    {
                        // A FootNote attribute queues a footnote insert. 2010-2011 stores the tag
                        // name in tblMCAFootNote, mode 0 stores the tag id with no parent, and
                        // other modes link the footnote to the new row through @npid.
                        if (((xmDetails.Attributes).Count) > 0)
                        {
                            if (Finyear == "2010-2011")
                            {
                                strOutput += ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + xmDetails.Name.Replace("'", "''") + "','" + xmDetails.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else if (sType == "0")
                            {
                            strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagId(xmDetails.Name, sTableName.Substring(8).ToString()) + "','" + xmDetails.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        else
                        {
                            strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagId(xmDetails.Name, sTableName.Substring(8).ToString()) + "','" + xmDetails.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        // Names longer than nine characters ending in textblock, in any case, go
                        // to tblSYnewTextBlock with the tag id from GetTagIdTextBlock instead of
                        // becoming a column. NotesTextBlock is a text block; a name of exactly
                        // TextBlock is not, since its length is only nine.
                        string selectedFiledType = xmDetails.Name.ToString();
                        string textValue = "";
                        if (selectedFiledType.Length > 9)
                        {
                            textValue = selectedFiledType.Substring(selectedFiledType.Length - 9, 9).ToLower();
                        }

                        if (textValue == "textblock")
                        {
                            // In mode 0 the text block has no parent id; other modes link it to
                            // the saved row through @npid.
                            if (sType == "0")
                            {
                                strTextBlock += ";  INSERT INTO dbo.[tblSYnewTextBlock] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagIdTextBlock(xmDetails.Name, sTableName.Substring(8).ToString()) + "','" + xmDetails.FirstChild.Value.Replace("'", "''") + "')";
                            }
                            else
                            {
                                strTextBlock += ";  INSERT INTO dbo.[tblSYnewTextBlock] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagIdTextBlock(xmDetails.Name, sTableName.Substring(8).ToString()) + "','" + xmDetails.FirstChild.Value.Replace("'", "''") + "')";
                            }
                        }
                        else
                        {
                            //An Element with Value
                            strColumnList = strColumnList + "," + QuoteIdentifier(xmDetails.Name);
                            // Values are single-quoted with embedded quotes doubled, so every
                            // column receives text and the database converts it to the column
                            // type.
                            strValueList = strValueList + ",'" + xmDetails.FirstChild.Value.Replace("'", "''") + "'";
                        }
                        // nXmlNodeCount counts non-empty elements; only the first three of them
                        // can fill axis slots.
                        nXmlNodeCount++;
                        // The inner loop tries slot after slot: the first element tries slot 1,
                        // the second tries slot 1 then 2, the third tries 1, 2 and 3, each only if
                        // still empty. So first three elements AAxis, BAxis and CAxis land in
                        // slots 1, 2 and 3. For tblsynew200301 and tblsynew200604 the first two
                        // tries are swapped, so AAxis fills slot 2 and BAxis slot 1. Element names
                        // must have at least four characters for the Substring call.
                        for (int i = 0; i < nXmlNodeCount; i++)
                        {
                            if (nXmlNodeCount < 4)
                            {
                                if (i == 0)
                                {
                                    string strAxis = xmDetails.Name.ToString();
                                    string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                    if (strAxisValue == "axis")
                                    {
                                        if ((sTableName == "tblsynew200301") || (sTableName == "tblsynew200604"))
                                        {
                                            if (AxisName2 == "" && Member2 == "")
                                            {
                                                AxisName2 = xmDetails.Name.ToString();
                                                Member2 = xmDetails.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                        else
                                        {
                                            if (AxisName1 == "" && Member1 == "")
                                            {
                                                AxisName1 = xmDetails.Name.ToString();
                                                Member1 = xmDetails.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                    }
                                }
                                else if (i == 1)
                                {
                                    string strAxis = xmDetails.Name.ToString();
                                    string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                    if (strAxisValue == "axis")
                                    {
                                        if ((sTableName == "tblsynew200301") || (sTableName == "tblsynew200604"))
                                        {
                                            if (AxisName1 == "" && Member1 == "")
                                            {
                                                AxisName1 = xmDetails.Name.ToString();
                                                Member1 = xmDetails.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                        else
                                        {
                                            if (AxisName2 == "" && Member2 == "")
                                            {
                                                AxisName2 = xmDetails.Name.ToString();
                                                Member2 = xmDetails.FirstChild.Value.Replace("'", "''");
                                            }
                                        }
                                    }
                                }
                                else if (i == 2)
                                {
                                    string strAxis = xmDetails.Name.ToString();
                                    string strAxisValue = strAxis.Substring(strAxis.Length - 4, 4).ToLower();
                                    if (strAxisValue == "axis")
                                    {
                                        if (AxisName3 == "" && Member3 == "")
                                        {
                                            AxisName3 = xmDetails.Name.ToString();
                                            Member3 = xmDetails.FirstChild.Value.Replace("'", "''");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // @npid receives SCOPE_IDENTITY of the insert, and the queued footnote and
                // text-block inserts that follow use it as nPid.
                strQuery = "declare @npid int;INSERT INTO " + sTableName + " ( " + strColumnList + ") Values (" + strValueList + ") ; SELECT @npid= SCOPE_IDENTITY() ";
                strQuery += "  " + strOutput + "  " + strTextBlock;
            }
            else
            {
                // On the update path the statement begins with a semicolon separator and sets
                // uInsertBy, then appends one assignment per element.
                strQuery = " ; UPDATE [" + sTableName + "] SET [uInsertBy] = '" + Uid.ToString() + "' ,";
                // The WHERE clause pins the update to the found nId and the company, client and
                // year keys.
                string strWhere = " WHERE [nId] = " + strId + " And [uCompID] = '" + uCompId + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + strFinyear + "'";
                foreach (XmlNode xmDetails in xmTagName)
                {
                    if (xmDetails.ChildNodes.Count > 0)
                    {
                        if (((xmDetails.Attributes).Count) > 0)
                        {
                            // Footnotes on the update path carry no parent id, whatever the mode.
                            if (Finyear == "2010-2011")
                            {
                                strOutput += ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + xmDetails.Name.Replace("'", "''") + "','" + xmDetails.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else
                            {
                                strOutput += ";  INSERT INTO dbo.[tblSYnewFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + strFinyear + "','" + sIsConsolidate + "','" + uInsertBy + "','" + sTableName.Substring(8).ToString() + "','" + GetTagId(xmDetails.Name, sTableName.Substring(8).ToString()) + "','" + xmDetails.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }

                        strQuery = strQuery + QuoteIdentifier(xmDetails.Name) + " = '" + xmDetails.FirstChild.Value.Replace("'", "''") + "' ,";
                    }
                    else
                    {
                        // Unlike the insert path, an empty element sets its column to null here.
                        strQuery = strQuery + QuoteIdentifier(xmDetails.Name) + " = null ,";
                    }
                }
                // The trailing comma is cut before the WHERE clause, so elements A=5 and an empty
                // B give SET [uInsertBy] = '7' ,[A] = '5' ,[B] = null followed by WHERE [nId] = 12
                // and the key filters.
                strQuery = strQuery.Substring(0, strQuery.Length - 1) + strWhere;
                strQuery = strQuery + "  " + strOutput + "  " + strTextBlock;
            }
            if (strQuery != "")
            {
                try
                {
                    // hst now carries only the built query, ready for spRunQuery1415.
                    hst.Clear();
                    hst.Add("Query", strQuery);
                    // For these dimensional tables, a member combination that already exists for
                    // the client and year is not inserted again; only its footnotes are attached
                    // to the found row.
                    if ((sTableName == "tblsynew200101") || (sTableName == "tblsynew200201") || (sTableName == "tblsynew200301") || (sTableName == "tblsynew200604") || (sTableName == "tblsynew200606") || (sTableName == "tblsynew201001") || (sTableName == "tblsynew201002") || (sTableName == "tblsynew201101") || (sTableName == "tblsynew201102") || (sTableName == "tblsynew201103") || (sTableName == "tblsynew201301") || (sTableName == "tblsynew201302") || (sTableName == "tblsynew202102") || (sTableName == "tblsynew300603") || (sTableName == "tblsynew300606") || (sTableName == "tblsynew400403") || (sTableName == "tblsynew400405") || (sTableName == "tblsynew400407") || (sTableName == "tblsynew400408") || (sTableName == "tblsynew400409") || (sTableName == "tblsynew400410") || (sTableName == "tblsynew200702"))
                    {
                        DataSet dsAppr = new DataSet();
                        string strQry = "";
                        // The form id is the six characters after tblsynew, for example
                        // tblsynew200301 gives 200301. The shallowest Member or ShowMember depth
                        // for that form in tblSYFormDetail1415 defines the top-level member names.
                        DataSet ds = objMain.GetDataSet("Select MIN(Depth) from tblSYFormDetail1415 where FormNameID= " + sTableName.Substring(8, 6) + " and ElementType in ('Member','ShowMember') and status<>'N' ");
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            int Depth = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                            dsAppr = objMain.GetDataSet("Select Name,Depth from tblSYFormDetail1415 where FormNameID= " + sTableName.Substring(8, 6) + " and ElementType in ('Member','ShowMember') and status<>'N' and Depth=" + Depth + "");
                        }
                        // If Member1 is one of those top-level names the first branch runs;
                        // otherwise the second, which also calls the sp_ParentChilds procedures
                        // after inserting.
                        DataRow[] rwsAppr = dsAppr.Tables[0].Select("Name='" + Member1 + "'");
                        if (rwsAppr.Length > 0)
                        {
                            bool isSuccess = false;
                            DataRow[] rwsMain = null;
                            // Existing rows for this client, consolidation flag and year are
                            // fetched. Columns 7, 8 and 9, counted from zero, are taken as the
                            // member columns, so the table layout must keep them in those
                            // positions.
                            DataSet dsMain = objMain.GetDataSet("Select * from " + sTableName + " WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                            if (dsMain.Tables[0].Rows.Count > 0)
                            {
                                // The number of filled slots decides how many member columns must
                                // match, and the same filter is sent as a query to fetch the
                                // matching nid.
                                if (Member1 != "" && Member2 == "" && Member3 == "")
                                {
                                    string strFieldMain = dsMain.Tables[0].Columns[7].ColumnName;
                                    rwsMain = dsMain.Tables[0].Select(strFieldMain + "='" + Member1 + "'");
                                    dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + "='" + Member1 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                }
                                if (Member1 != "" && Member2 != "" && Member3 == "")
                                {
                                    string strFieldMain = dsMain.Tables[0].Columns[7].ColumnName;
                                    string strFieldMain1 = dsMain.Tables[0].Columns[8].ColumnName;
                                    rwsMain = dsMain.Tables[0].Select(strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "'");
                                    dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                }
                                if (Member1 != "" && Member2 != "" && Member3 != "")
                                {
                                    string strFieldMain = dsMain.Tables[0].Columns[7].ColumnName;
                                    string strFieldMain1 = dsMain.Tables[0].Columns[8].ColumnName;
                                    string strFieldMain2 = dsMain.Tables[0].Columns[9].ColumnName;
                                    // With all three slots filled, the two swapped tables compare
                                    // column 7 with Member2 and column 8 with Member1, matching
                                    // the order in which their axes were collected.
                                    if ((sTableName == "tblsynew200301") || (sTableName == "tblsynew200604"))
                                    {
                                        rwsMain = dsMain.Tables[0].Select(strFieldMain + " = '" + Member2 + "' and " + strFieldMain1 + " = '" + Member1 + "' and " + strFieldMain2 + " = '" + Member3 + "'");
                                        dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + " = '" + Member2 + "' and " + strFieldMain1 + " = '" + Member1 + "' and " + strFieldMain2 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                    }
                                    else
                                    {
                                        rwsMain = dsMain.Tables[0].Select(strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "' and " + strFieldMain2 + " = '" + Member3 + "'");
                                        dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "' and " + strFieldMain2 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                    }
                                }
                                if (rwsMain.Length > 0)
                                {
                                    isSuccess = true;
                                    if (strOutput != "")
                                    {
                                        hst.Clear();
                                        // On a match @npid is declared as text and set to the
                                        // existing row's nid, then only the queued footnote
                                        // statements run; the built INSERT or UPDATE is not
                                        // executed.
                                        strQry = "DECLARE @npid NVARCHAR (MAX); SET @npid= " + dsAppr.Tables[0].Rows[0]["nid"].ToString() + strOutput;
                                        hst.Add("Query", strQry);
                                        objMain.GetDataTable("spRunQuery1415", CommandType.StoredProcedure, hst);
                                    }
                                }
                            }
                            if (!isSuccess)
                            {
                                // hst still holds the built query at this point, because it is
                                // cleared only when a match is found.
                                objMain.GetDataTable("spRunQuery1415", CommandType.StoredProcedure, hst);
                            }
                        }
                        else
                        {
                            {
                                // Same duplicate check as the first branch, for combinations whose
                                // first member is not a top-level name.
                                bool isSuccess = false;
                                DataRow[] rwsMain = null;
                                DataSet dsMain = objMain.GetDataSet("Select * from " + sTableName + " WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                if (dsMain.Tables[0].Rows.Count > 0)
                                {
                                    if (Member1 != "" && Member2 == "" && Member3 == "")
                                    {
                                        string strFieldMain = dsMain.Tables[0].Columns[7].ColumnName;
                                        rwsMain = dsMain.Tables[0].Select(strFieldMain + "='" + Member1 + "'");
                                        dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + "='" + Member1 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                    }
                                    if (Member1 != "" && Member2 != "" && Member3 == "")
                                    {
                                        string strFieldMain = dsMain.Tables[0].Columns[7].ColumnName;
                                        string strFieldMain1 = dsMain.Tables[0].Columns[8].ColumnName;
                                        rwsMain = dsMain.Tables[0].Select(strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "'");
                                        dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                    }
                                    if (Member1 != "" && Member2 != "" && Member3 != "")
                                    {
                                        string strFieldMain = dsMain.Tables[0].Columns[7].ColumnName;
                                        string strFieldMain1 = dsMain.Tables[0].Columns[8].ColumnName;
                                        string strFieldMain2 = dsMain.Tables[0].Columns[9].ColumnName;
                                        if ((sTableName == "tblsynew200301") || (sTableName == "tblsynew200604"))
                                        {
                                            rwsMain = dsMain.Tables[0].Select(strFieldMain + " = '" + Member2 + "' and " + strFieldMain1 + " = '" + Member1 + "' and " + strFieldMain2 + " = '" + Member3 + "'");
                                            dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + " = '" + Member2 + "' and " + strFieldMain1 + " = '" + Member1 + "' and " + strFieldMain2 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                        }
                                        else
                                        {
                                            rwsMain = dsMain.Tables[0].Select(strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "' and " + strFieldMain2 + " = '" + Member3 + "'");
                                            dsAppr = objMain.GetDataSet("Select nid from " + sTableName + " WHERE " + strFieldMain + " = '" + Member1 + "' and " + strFieldMain1 + " = '" + Member2 + "' and " + strFieldMain2 + " = '" + Member3 + "' AND uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + sIsConsolidate + "' AND sFinYear = '" + strFinyear + "'");
                                        }
                                    }
                                    if (rwsMain != null && rwsMain.Length > 0)
                                    {
                                        isSuccess = true;
                                        if (strOutput != "")
                                        {
                                            hst.Clear();
                                            strQry = "DECLARE @npid NVARCHAR (MAX); SET @npid= " + dsAppr.Tables[0].Rows[0]["nid"].ToString() + strOutput;
                                            hst.Add("Query", strQry);
                                            objMain.GetDataTable("spRunQuery1415", CommandType.StoredProcedure, hst);
                                        }
                                    }
                                }
                                if (!isSuccess)
                                {
                                    // No match or no existing rows: the built query runs, and then
                                    // the parent/child procedures are called for the new
                                    // combination.
                                    objMain.ExecuteNonQuery("spRunQuery1415", CommandType.StoredProcedure, hst);
                                    if ((sTableName == "tblsynew200101") || (sTableName == "tblsynew200201") || (sTableName == "tblsynew200301") || (sTableName == "tblsynew200604") || (sTableName == "tblsynew200606") || (sTableName == "tblsynew201001") || (sTableName == "tblsynew201002") || (sTableName == "tblsynew201101") || (sTableName == "tblsynew201102") || (sTableName == "tblsynew201103") || (sTableName == "tblsynew201301") || (sTableName == "tblsynew201302") || (sTableName == "tblsynew202102") || (sTableName == "tblsynew300603") || (sTableName == "tblsynew300606") || (sTableName == "tblsynew400403") || (sTableName == "tblsynew400405") || (sTableName == "tblsynew400407") || (sTableName == "tblsynew400408") || (sTableName == "tblsynew400409") || (sTableName == "tblsynew400410") || (sTableName == "tblsynew200702"))
                                    { 
                                        // hst is rebuilt from scratch with the three member and
                                        // axis pairs, the keys, the six-character form id, the
                                        // table name and the inserting user.
                                        hst.Clear();
                                        hst.Add("Member", Member1);
                                        hst.Add("Member1", Member2);
                                        hst.Add("Member2", Member3);
                                        hst.Add("AxisName", AxisName1);
                                        hst.Add("AxisName1", AxisName2);
                                        hst.Add("AxisName2", AxisName3);
                                        hst.Add("uCompId", uCompId);
                                        hst.Add("nClientId", nClientId);
                                        hst.Add("sFinYear", strFinyear);
                                        hst.Add("nIsConsolidate", sIsConsolidate);
                                        hst.Add("FormName", sTableName.Substring(8, 6));
                                        hst.Add("TableName", sTableName);
                                        hst.Add("uInsertBy", uInsertBy);
                                        // tblsynew400405 calls two procedures in this order; every
                                        // other table calls the single parent/child procedure.
                                        if (sTableName == "tblsynew400405")
                                        {
                                            objMain.ExecuteNonQuery("sp_ParentChilds1415ForOldTexonomyForOldTexonomy", CommandType.StoredProcedure, hst);
                                            objMain.ExecuteNonQuery("sp_ParentChilds1415ForOldTexonomy__400405", CommandType.StoredProcedure, hst);
                                        }
                                        else
                                        {
                                            objMain.ExecuteNonQuery("sp_ParentChilds1415ForOldTexonomy", CommandType.StoredProcedure, hst);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Tables outside the list run their query without any duplicate check.
                        objMain.GetDataTable("spRunQuery1415", CommandType.StoredProcedure, hst);
                    }
                    // Queues are emptied after a successful run so the next year node does not
                    // repeat the deletes, footnotes or text blocks.
                    strOutput = "";
                    strTextBlock = "";
                    // Only the last successful node's message is kept; it names the table, not the
                    // year.
                    strMessage = "Save TableName : " + sTableName;
                }
                catch (Exception ex)
                {
                    // The first failure stops the remaining year nodes; nodes already executed
                    // stay in the database.
                    strMessage = ex.Message + " TableName : " + sTableName;
                    break;
                }
            }
            else { strMessage = "Query Not Set : " + sTableName; }
        }
        return strMessage;
    }

    /// <summary>
    /// Wraps a name in square brackets and doubles any closing bracket, so a]b becomes [a]]b] and
    /// an element name is always read as a single column name.
    /// </summary>
    private string QuoteIdentifier(string sName)
    {
        return "[" + sName.Replace("]", "]]") + "]";
    }

    /// <summary>
    /// Calls spSYExcelImportServices1415 with the RemoveRecord action for one table, company,
    /// client, consolidation flag and year. It uses its own parameter table so the shared hst is
    /// left untouched, and the scalar result is ignored.
    /// </summary>
    private void RemoveExitsRecords(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string sfinyear)
    {
        Hashtable theQueryParam = new Hashtable();
        theQueryParam.Add("Action", "RemoveRecord");
        theQueryParam.Add("uCompID", uCompId);
        theQueryParam.Add("nClientId", nClientId);
        theQueryParam.Add("nIsConsolidate", sIsConsolidate);
        theQueryParam.Add("sCYear", sfinyear);
        theQueryParam.Add("TableName", sTableName);
        objMain.ExecuteScalar("spSYExcelImportServices1415", CommandType.StoredProcedure, theQueryParam);
    }

    /// <summary>
    /// Looks up an existing row through the GetAnyRecord action, always asking for the nID column.
    /// Returns the id as text, or 0 when the scalar is null; InsertRecord treats 0 as a request to
    /// insert.
    /// </summary>
    private string GetRecordId(string sTableName, string sColumnname, Guid uCompId, string nClientId, string sIsConsolidate, string sYear)
    {
        Hashtable theQueryParam = new Hashtable();
        theQueryParam.Add("Action", "GetAnyRecord");
        theQueryParam.Add("uCompID", uCompId);
        theQueryParam.Add("nClientId", nClientId);
        theQueryParam.Add("nIsConsolidate", sIsConsolidate);
        theQueryParam.Add("sCYear", sYear);

        theQueryParam.Add("TableName", sTableName);
        theQueryParam.Add("COLUMNNAME", "nID");
        object objID = objMain.ExecuteScalar("spSYExcelImportServices1415", CommandType.StoredProcedure, theQueryParam);
        if (objID == null)
            return "0";
        else
            return objID.ToString();
    }

    /// <summary>
    /// Returns the stored text blocks for one sheet as Forms XML. Each form with rows becomes an
    /// s-prefixed FormId element holding CurrentYear and PreviousYear elements, with one child per
    /// tag.
    /// </summary>
    [WebMethod]
    public string GetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        string strUCompID = "";
        // The four-argument overload discards the user id, since reading needs no Uid.
        if (CheckuserAuthication(Compid, Username, Psw, out strUCompID) == true)
        {
            string strCId = GetClientIdFromCIN(strUCompID, sCIN);
            if (strCId != "")
            {
                // The local hst and ds hide the fields of the same name, so this read leaves the
                // shared fields alone.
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
                else if (sFinyear == "2015-2016")
                {
                    sFinyear = "2015-2016";
                }
                string sXML = "<Forms>";

                hst.Clear();
                hst.Add("Action", "GetTextBlcok");
                hst.Add("uCompID", strUCompID);
                hst.Add("nClientId", strCId);
                hst.Add("nIsConsolidate", sIsConsolidate);
                hst.Add("SheetName", sSheetName);
                hst.Add("sCYear", sFinyear);
                // 2010-2011 reads from spExcelImportServices1415; every other year key reads from
                // spSYExcelImportServices1415.
                if (sFinyear == "2010-2011")
                {
                    ds = objMain.GetDataSet("spExcelImportServices1415", CommandType.StoredProcedure, hst);
                }
                else
                {
                    ds = objMain.GetDataSet("spSYExcelImportServices1415", CommandType.StoredProcedure, hst);
                }
                // Table 0 lists the forms and table 1 holds the text-block rows, which are grouped
                // here by FormId.
                foreach (DataRow drTagName in ds.Tables[0].Rows)
                {
                    DataRow[] drChild = ds.Tables[1].Select("FormId='" + drTagName["FormId"].ToString() + "'");

                    // Forms without any text-block rows produce no element at all.
                    if (drChild.Length > 0)
                    {
                        sXML = sXML + "<s" + drTagName["FormId"].ToString() + ">";
                        string sCurrYear = "<CurrentYear>";
                        string sPrevYear = "<PreviousYear>";
                        foreach (DataRow drDetails in drChild)
                        {
                            // Rows whose year equals the normalized requested year go under
                            // CurrentYear; rows with any other year key go under PreviousYear.
                            if (drDetails["sFinYear"].ToString() == sFinyear)
                            {
                                // Values are escaped with GetXMLValueTextBlock, so stored line
                                // breaks arrive as escaped br text inside the element.
                                sCurrYear = sCurrYear + "<" + drDetails["TagName"].ToString() + ">" + GetXMLValueTextBlock(drDetails["TagValue"].ToString()) + "</" + drDetails["TagName"].ToString() + ">";
                            }
                            else
                            {
                                sPrevYear = sPrevYear + "<" + drDetails["TagName"].ToString() + ">" + GetXMLValueTextBlock(drDetails["TagValue"].ToString()) + "</" + drDetails["TagName"].ToString() + ">";
                            }
                        }
                        sCurrYear = sCurrYear + "</CurrentYear>";
                        sPrevYear = sPrevYear + "</PreviousYear>";
                        sXML = sXML + sCurrYear + sPrevYear + "</s" + drTagName["FormId"].ToString() + ">";

                    }
                }
                return sXML + "</Forms>";
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }

    /// <summary>
    /// Stores text blocks from Forms XML: each tag element under a year node of an s-prefixed form
    /// element becomes one saved text-block record. 2010-2011 stores the tag name; other years
    /// resolve the tag name to a tag id first.
    /// </summary>
    [WebMethod]
    public string SetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData)
    {
        string uCompId = "";
        string sMessage = "";
        // Year normalization happens before authentication here, using the same mapping as
        // SaveRecord.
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
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId, out Uid) == true)
        {
            string nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                hst = new Hashtable();
                objMain = new clsDBOperation();
                DataSet dsTableName = new DataSet();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sXMLData);// Load XML                                
                // A first node other than forms falls through to the Invalid CIN Number reply.
                if (doc.FirstChild.Name.ToLower() == "forms")
                {
                    foreach (XmlNode xmForm in doc.ChildNodes[0].ChildNodes) // ChildNodes[0] use for sFormName
                    {
                        // The leading character of the element name is dropped to get the form id;
                        // a one-character element name gives an empty id and is skipped.
                        string FormTag = xmForm.Name.Substring(1);
                        if (FormTag != "")
                        {
                            foreach (XmlNode xmStructName in xmForm.ChildNodes)
                            {
                                string nFinyear = sFinyear;
                                // Year nodes other than currentyear are stored under the previous
                                // year.
                                if (xmStructName.Name.ToLower() != "currentyear")
                                {
                                    nFinyear = clsGenInfo.getPreviousYear(sFinyear);
                                }
                                // 2010-2011 saves through clsExcelImportService keyed by tag name;
                                // later years save through clsExcelImportService1415 keyed by tag
                                // id.
                                if (sFinyear == "2010-2011")
                                {
                                    foreach (XmlNode xmTextBlock in xmStructName.ChildNodes)
                                    {
                                        ClsCpTextBlock objTextBlockMaster = new ClsCpTextBlock();
                                        objTextBlockMaster.uCompID = new Guid(uCompId);
                                        // Client id, user id and consolidation flag are converted
                                        // to Int16, so values above 32767 or non-numeric text
                                        // throw and stop the request.
                                        objTextBlockMaster.nClientId = Convert.ToInt16(nClientId);
                                        objTextBlockMaster.sFinYear = nFinyear;
                                        objTextBlockMaster.FormID = FormTag;
                                        objTextBlockMaster.uInsertBy = Convert.ToInt16(Uid);
                                        objTextBlockMaster.nIsConsolidate = Convert.ToInt16(sIsConsolidate);
                                        objTextBlockMaster.TagName = xmTextBlock.Name;
                                        clsPDFExport objPDFExport = new clsPDFExport();
                                        // The inner XML is unescaped by XMLToStringValue, passed
                                        // through HtmlText, and every closing br tag in the result
                                        // becomes a carriage return and line feed.
                                        objTextBlockMaster.TagValue = objPDFExport.HtmlText(XMLToStringValue(xmTextBlock.InnerXml.ToString())).Replace("</br>", "\r\n");
                                        clsExcelImportService objModel = new clsExcelImportService();
                                        objModel.SaveTextBlock(objTextBlockMaster);
                                    }
                                }
                                else
                                {
                                    foreach (XmlNode xmTextBlock in xmStructName.ChildNodes)
                                    {
                                        ClsCpSYTextBlock objTextBlockMaster = new ClsCpSYTextBlock();
                                        objTextBlockMaster.uCompID = new Guid(uCompId);
                                        objTextBlockMaster.nClientId = Convert.ToInt16(nClientId);
                                        objTextBlockMaster.sFinYear = nFinyear;
                                        objTextBlockMaster.FormID = FormTag;
                                        objTextBlockMaster.uInsertBy = Convert.ToInt16(Uid);
                                        objTextBlockMaster.nIsConsolidate = Convert.ToInt16(sIsConsolidate);
                                        // GetTagIdTextBlock returns an empty string when the tag
                                        // name is unknown for this form, and Convert.ToInt32 then
                                        // throws FormatException.
                                        objTextBlockMaster.TagID = Convert.ToInt32(GetTagIdTextBlock(xmTextBlock.Name, FormTag));
                                        clsPDFExport objPDFExport = new clsPDFExport();
                                        objTextBlockMaster.TagValue = objPDFExport.HtmlText (XMLToStringValue(xmTextBlock.InnerXml.ToString())).Replace("</br>", "\r\n");
                                        clsExcelImportService1415 objModel = new clsExcelImportService1415();
                                        objModel.SaveSYTextBlock(objTextBlockMaster);
                                    }
                                }
                            }
                        }
                    }
                    // Reached only after every node is stored; the reply does not report
                    // individual tags.
                    sMessage = "save Record";

                    return "<msgbox>" + sMessage + "</msgbox>";
                }
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }

    /// <summary>
    /// Exports a sheet group as Forms XML for the spreadsheet client. The table list for sSheetName
    /// is read first, then each table is fetched in the shape its IsTupple value selects and
    /// rendered by CreateXMLfromDataset for key-value forms or CreateXMLfromDatasetTupple for row
    /// forms.
    /// </summary>
    [WebMethod]
    public string GetRecordNew(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        string uCompId = "";
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId) == true)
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
                else if (sFinyear == "2015-2016")
                {
                    sFinyear = "2015-2016";
                }
                string sXML = "<Forms>";
                hst.Clear();
                hst.Add("Action", "GetTablesName");
                hst.Add("SheetName", sSheetName); // Type of Sheet  All , L , S , C  
                // 2010-2011 reads the table list and tuple rows from spExcelImportServices and
                // single-row forms from spExcelImportServices1415; other years use
                // spSYExcelImportServices1415 throughout.
                if (sFinyear == "2010-2011")
                {
                    ds = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);
                }
                else
                {
                    ds = objMain.GetDataSet("spSYExcelImportServices1415", CommandType.StoredProcedure, hst);
                }
                foreach (DataRow drTableName in ds.Tables[0].Rows)
                {
                    DataSet dsSheet = new DataSet();
                    // IsTupple 0 is a form returned as FieldName, cYear and pYear rows. Rows whose
                    // IsTupple is not 0, 1 or 2 are skipped.
                    if (drTableName["IsTupple"].ToString() == "0")
                    {
                        hst.Clear();
                        hst.Add("Action", "GetRecord");
                        hst.Add("uCompID", uCompId);
                        hst.Add("nClientId", nClientId);
                        hst.Add("Tablename", drTableName["TableName"].ToString());
                        hst.Add("FormName", drTableName["FormId"].ToString());
                        hst.Add("sCYear", sFinyear);
                        hst.Add("nIsConsolidate", sIsConsolidate);
                        if (sFinyear == "2010-2011")
                        {
                            dsSheet = objMain.GetDataSet("spExcelImportServices1415", CommandType.StoredProcedure, hst);
                        }
                        else
                        {
                            dsSheet = objMain.GetDataSet("spSYExcelImportServices1415", CommandType.StoredProcedure, hst);
                        }
                        // A procedure that returns no tables ends the whole export with a short
                        // marker string instead of XML; the same holds in the other two branches.
                        if (dsSheet.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + drTableName["ExcelsheetName"].ToString() + ">";
                            // The table is renamed to the sheet name, which the tuple renderer
                            // also uses as the form id in its metadata queries and to recognise
                            // master sheets.
                            dsSheet.Tables[0].TableName = drTableName["ExcelsheetName"].ToString();
                            CreateXMLfromDataset(ref sXML, dsSheet, sFinyear);
                            sXML = sXML + "</s" + drTableName["ExcelsheetName"].ToString() + ">";
                        }
                        else { return "DS Table"; }
                    }
                    else if (drTableName["IsTupple"].ToString() == "1")
                    {
                        hst.Clear();
                        // The related-party table uses a separate action that also returns its
                        // nested amounts.
                        if (drTableName["TableName"].ToString().ToLower() == "tblmca401000_detailsofrelatedpartytransactions")
                        {
                            hst.Add("Action", "GettuppleRecordWithNasted");
                        }
                        else
                        {
                            hst.Add("Action", "GettuppleRecord");
                        }
                        hst.Add("TableName", drTableName["TableName"].ToString());
                        hst.Add("uCompID", uCompId);
                        hst.Add("nClientId", nClientId);
                        hst.Add("nIsConsolidate", sIsConsolidate);
                        hst.Add("sCYear", sFinyear);

                        if (sFinyear == "2010-2011")
                        {
                            dsSheet = objMain.GetDataSet("spExcelImportServices", CommandType.StoredProcedure, hst);
                        }
                        else
                        {
                            dsSheet = objMain.GetDataSet("spSYExcelImportServices1415", CommandType.StoredProcedure, hst);
                        }
                        if (dsSheet.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + drTableName["ExcelsheetName"].ToString() + ">";
                            dsSheet.Tables[0].TableName = drTableName["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXML, dsSheet, sFinyear);
                            sXML = sXML + "</s" + drTableName["ExcelsheetName"].ToString() + ">";

                        }
                        else { return "DS Table Tuple"; }
                    }
                    else if (drTableName["IsTupple"].ToString() == "2")//Master Table
                    {
                        hst.Clear();
                        hst.Add("Action", "GetAnyRecord");
                        hst.Add("TableName", drTableName["TableName"].ToString());
                        hst.Add("uCompID", uCompId);
                        // For master tables the year filter applies only to tblDirectorMaster, and
                        // the client filter is left out for tblAuditorMaster, so auditors are read
                        // for the whole company.
                        if (drTableName["TableName"].ToString() == "tblDirectorMaster")
                        {
                            hst.Add("sCYear", sFinyear);
                        }
                        if (drTableName["TableName"].ToString() != "tblAuditorMaster")
                        {
                            hst.Add("nClientId", nClientId);
                        }
                        dsSheet = objMain.GetDataSet("spSYExcelImportServices1415", CommandType.StoredProcedure, hst);
                        if (dsSheet.Tables.Count > 0)
                        {
                            sXML = sXML + "<s" + drTableName["ExcelsheetName"].ToString() + ">";
                            dsSheet.Tables[0].TableName = drTableName["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXML, dsSheet, sFinyear);
                            sXML = sXML + "</s" + drTableName["ExcelsheetName"].ToString() + ">";
                        }
                        else { return "DS Table Master Table"; }
                    }
                }
                return sXML + "</Forms>";
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";
    }

    /// <summary>
    /// Appends one CurrentYear and one PreviousYear element built from rows of FieldName, cYear,
    /// pYear, CFootNote and PFootNote, where a non-empty footnote becomes a FootNote attribute. For
    /// a row (Revenue, 100, 90, a&amp;b, empty), CurrentYear gets a Revenue element with FootNote
    /// a&amp;amp;b and text 100, and PreviousYear a plain Revenue element with 90. A null,
    /// tableless or empty result appends nothing, leaving the caller's empty sheet element.
    /// </summary>
    private void CreateXMLfromDataset(ref string sXML, DataSet ds, string sFinYear)
    {
        string strFieldName = string.Empty;
        if (ds != null)
        {
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string strTableName = ds.Tables[0].TableName.ToString();

                    string sCurrYear = "<CurrentYear>";
                    string sPrevYear = "<PreviousYear>";
                    foreach (DataRow drDetails in ds.Tables[0].Rows)
                    {
                        // Current and previous values of a field come from the same row, so both
                        // year elements list the fields in the same order.
                        if (drDetails["CFootNote"].ToString() != "")
                        {
                            sCurrYear = sCurrYear + "<" + drDetails["FieldName"].ToString() + " FootNote='" + GetXMLValue(drDetails["CFootNote"].ToString()) + "' >" + GetXMLValue(drDetails["cYear"].ToString()) + "</" + drDetails["FieldName"].ToString() + ">";
                        }
                        else
                        {
                            sCurrYear = sCurrYear + "<" + drDetails["FieldName"].ToString() + ">" + GetXMLValue(drDetails["cYear"].ToString()) + "</" + drDetails["FieldName"].ToString() + ">";
                        }

                        if (drDetails["PFootNote"].ToString() != "")
                        {
                            sPrevYear = sPrevYear + "<" + drDetails["FieldName"].ToString() + " FootNote='" + GetXMLValue(drDetails["PFootNote"].ToString()) + "' >" + GetXMLValue(drDetails["pYear"].ToString()) + "</" + drDetails["FieldName"].ToString() + ">";
                        }
                        else
                        {
                            sPrevYear = sPrevYear + "<" + drDetails["FieldName"].ToString() + ">" + GetXMLValue(drDetails["pYear"].ToString()) + "</" + drDetails["FieldName"].ToString() + ">";
                        }
                    }

                    sCurrYear = sCurrYear + "</CurrentYear>";
                    sPrevYear = sPrevYear + "</PreviousYear>";
                    sXML = sXML + sCurrYear + sPrevYear;
                }
            }
        }
    }

    /// <summary>
    /// Appends one CurrentYear or PreviousYear element per row of table 0, writing every column
    /// except key and audit columns. Table 1 supplies footnotes and table 2 text-block values, both
    /// linked to a row through nPId equal to nId and a matching sFinYear. Master sheets named
    /// CompanyMaster, DirectorMaster or AuditorMaster are always written as CurrentYear and skip
    /// the footnote and text-block lookups.
    /// </summary>
    private void CreateXMLfromDatasetTupple(ref string sXML, DataSet ds, string sFinYear)
    {
        DataTable dtTextBlock = new DataTable();
        string sTagName = "";
        int i = 0;
        string strFieldName = string.Empty;

        if (ds != null)
        {
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    strFieldName = ds.Tables[0].TableName.ToString();

                    foreach (DataRow drTagName in ds.Tables[0].Rows)
                    {
                        // Non-master rows are placed by year: the requested year goes under
                        // CurrentYear and any other year under PreviousYear.
                        if ((strFieldName == "CompanyMaster") || (strFieldName == "DirectorMaster") || (strFieldName == "AuditorMaster"))
                        {
                            sXML = sXML + "<CurrentYear>";
                        }
                        else if (drTagName["sFinYear"].ToString() == sFinYear)
                        {
                            sXML = sXML + "<CurrentYear>";
                        }
                        else
                        {
                            sXML = sXML + "<PreviousYear>";
                        }
                        foreach (DataColumn drDetails in ds.Tables[0].Columns)
                        {
                            string FieldName = drDetails.ColumnName.ToString().ToLower();
                            // Key and audit columns are left out of the XML; column names are
                            // compared in lower case and element names are written in lower case.
                            string[] ArrFieldName = { "nid", "ucompid", "nclientid", "uinsertby", "nisconsolidate", "sfinyear", "dinsertdate", "dinsertdate", "nuserid" };
                            Array.Sort(ArrFieldName);  //Sorting of Array is needed before Binary Search
                            if (Array.BinarySearch(ArrFieldName, FieldName) < 0)
                            {
                                // Date columns are written as day, abbreviated month and year, for
                                // example 15/Mar/2015 in an English culture; empty values and
                                // 01/01/1900 are omitted entirely.
                                if (drDetails.DataType == typeof(System.DateTime))
                                {
                                    if (drTagName[drDetails.ColumnName].ToString() != "")
                                    {
                                        if (Convert.ToDateTime(drTagName[drDetails.ColumnName].ToString()) != Convert.ToDateTime("01/01/1900"))
                                        {
                                            sXML = sXML + "<" + FieldName + ">" + Convert.ToDateTime(drTagName[drDetails.ColumnName].ToString()).ToString("dd/MMM/yyyy") + "</" + FieldName + ">";
                                        }
                                    }
                                }
                                else if ((strFieldName != "CompanyMaster") && (strFieldName != "DirectorMaster") && (strFieldName != "AuditorMaster"))
                                {
                                    string strValue = "";
                                    // For non-master columns, the form's text-block definitions
                                    // and this column's tag id are read from tblSYFormDetail1415,
                                    // using the sheet name as FormNameId.
                                    dtTextBlock = objMain.GetDataTable("SELECT NAME,nID FROM tblSYFormDetail1415 where FormNameId ='" + strFieldName + "' and DataType = 'textblock' and status<>'N'");
                                    object nTagId = objMain.ExecuteScalar("SELECT nID FROM tblSYFormDetail1415 Where FieldName ='" + drDetails.ColumnName.ToString() + "' AND FormNameId ='" + ds.Tables[0].TableName.ToString() + "' and status<>'N'");

                                    // When table 1 has footnote rows, each one is compared with
                                    // this column and row; otherwise the plain value is written.
                                    if (ds.Tables[1].Rows.Count > 0)
                                    {
                                        string sTemp = "";
                                        // A matching footnote rewrites sTemp as the element with a
                                        // FootNote attribute, while a non-matching one adds the
                                        // plain element only when sTemp does not yet contain the
                                        // field name. With footnotes [other, match], sTemp goes
                                        // from the plain element to the one carrying FootNote, so
                                        // exactly one element is written for the column.
                                        foreach (DataRow drTag in ds.Tables[1].Rows)
                                        {
                                            if (nTagId.ToString() == drTag["TagId"].ToString() && drTagName["sFinYear"].ToString() == drTag["sFinYear"].ToString() && drTagName["nId"].ToString() == drTag["nPId"].ToString())
                                            {
                                                strValue = drTag["TagValue"].ToString();
                                                if (strValue != "")
                                                {
                                                    sTemp = "";
                                                    sTemp = sTemp + "<" + FieldName + " FootNote = '" + GetXMLValue(strValue.ToString()) + "'>" + GetXMLValue(drTagName[drDetails.ColumnName].ToString()) + "</" + FieldName + ">";
                                                }
                                                else
                                                {
                                                    sTemp = sTemp + "<" + FieldName + ">" + GetXMLValue(drTagName[drDetails.ColumnName].ToString()) + "</" + FieldName + ">";
                                                }
                                            }
                                            else
                                            {
                                                if (!sTemp.Contains(FieldName))
                                                {
                                                    sTemp = sTemp + "<" + FieldName + ">" + GetXMLValue(drTagName[drDetails.ColumnName].ToString()) + "</" + FieldName + ">";
                                                }
                                            }
                                        }
                                        sXML = sXML + sTemp;
                                    }
                                    else
                                    {
                                        sXML = sXML + "<" + FieldName + ">" + GetXMLValue(drTagName[drDetails.ColumnName].ToString()) + "</" + FieldName + ">";
                                    }
                                }
                                else
                                {
                                    sXML = sXML + "<" + FieldName + ">" + GetXMLValue(drTagName[drDetails.ColumnName].ToString()) + "</" + FieldName + ">";
                                }
                            }
                        }
                        // dtTextBlock holds the definitions read for the last non-master column.
                        // Each definition gets one element per row, using the first table 2 value
                        // whose npid, year and TagId match row i; with no match an empty element
                        // is written.
                        if (dtTextBlock.Rows.Count > 0)
                        {
                            int j = 0;
                            foreach (DataRow drTextBlock in dtTextBlock.Rows)
                            {
                                int k = 0;
                                string strTB = "";
                                int nTagId = Convert.ToInt32(dtTextBlock.Rows[j]["nid"]);
                                sTagName = dtTextBlock.Rows[j]["Name"].ToString();
                                foreach (DataRow drTT in ds.Tables[2].Rows)
                                {
                                    // i counts the rows handled so far and guards against reading
                                    // past the end of table 0.
                                    if (ds.Tables[0].Rows.Count > i)
                                    {
                                        if (ds.Tables[0].Rows[i]["nid"].ToString() == ds.Tables[2].Rows[k]["npid"].ToString() && ds.Tables[0].Rows[i]["sFinYear"].ToString() == ds.Tables[2].Rows[k]["sFinYear"].ToString() && nTagId == Convert.ToInt32(ds.Tables[2].Rows[k]["TagId"]) && strTB == "")
                                        {
                                            strTB = ds.Tables[2].Rows[k]["TagValue"].ToString();
                                        }
                                        k++;
                                    }

                                }
                                sXML = sXML + "<" + sTagName + ">" + GetXMLValueTextBlock(strTB) + "</" + sTagName + ">";
                                j++;
                            }
                            i++;
                        }
                        // The closing element repeats the same year test so it always pairs with
                        // the opening one.
                        if ((strFieldName == "CompanyMaster") || (strFieldName == "DirectorMaster") || (strFieldName == "AuditorMaster"))
                        {
                            sXML = sXML + "</CurrentYear>";
                        }
                        else if (drTagName["sFinYear"].ToString() == sFinYear)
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
    }
    /// <summary>
    /// Escapes the five XML special characters, replacing the ampersand first so the entities added
    /// later are not escaped again: x&lt;y&amp;z becomes x&amp;lt;y&amp;amp;z.
    /// </summary>
    private string GetXMLValue(string sValue)
    {
        string strReplace = sValue.Replace("&", "&amp;");
        strReplace = strReplace.Replace("\'", "&apos;");
        strReplace = strReplace.Replace("\"", "&quot;");
        strReplace = strReplace.Replace("<", "&lt;");
        strReplace = strReplace.Replace(">", "&gt;");
        return strReplace;
    }
    /// <summary>
    /// Reverses the escaping of GetXMLValue, for example &amp;lt;b&amp;gt; becomes the plain b tag
    /// text again.
    /// </summary>
    private string XMLToStringValue(string sValue)
    {
        string strReplace = sValue.Replace("&amp;", "&");
        strReplace = strReplace.Replace("&apos;", "\'");
        strReplace = strReplace.Replace("&quot;", "\"");
        strReplace = strReplace.Replace("&lt;", "<");
        strReplace = strReplace.Replace("&gt;", ">");
        // A capital BR tag is then turned into a newline.
        strReplace = strReplace.Replace("<BR>", "\n");
        return strReplace;
    }
    /// <summary>
    /// Like GetXMLValue, but newlines become a br tag before the angle brackets are escaped, so a,
    /// newline, b ends as a&amp;lt;br/&amp;gt;b and the break travels as escaped text rather than
    /// as a real element.
    /// </summary>
    private string GetXMLValueTextBlock(string sValue)
    {
        string strReplace = sValue.Replace("&", "&amp;");
        strReplace = strReplace.Replace("\n", "<br/>");
        strReplace = strReplace.Replace("\'", "&apos;");
        strReplace = strReplace.Replace("\"", "&quot;");
        strReplace = strReplace.Replace("<", "&lt;");
        strReplace = strReplace.Replace(">", "&gt;");
        return strReplace;
    }
    /// <summary>
    /// Finds an active client, one whose nStatus is not 0, with this CIN in the company. Returns
    /// its id as text, or an empty string when no row comes back; a null CIN is treated as empty
    /// and single quotes are doubled for the literal.
    /// </summary>
    private string GetClientIdFromCIN(string uCompId, string sCIN)
    {
        objMain = new clsDBOperation();
        string strCIN = (sCIN ?? "").Replace("'", "''");
        object nCID = objMain.ExecuteScalar("SELECT nClientId FROM vwClientMaster WHERE  nStatus !=0 and uCompId = '" + uCompId.ToString() + "' AND sCin='" + strCIN + "'");
        if (nCID == null)
            return "";
        else
            return nCID.ToString();
    }
    /// <summary>
    /// Overload for read-only methods that need no user id; the id is fetched and then dropped.
    /// </summary>
    private Boolean CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId)
    {
        string UID = "";
        return CheckuserAuthication(Compid, Username, Psw, out uCompId, out UID);
    }
    /// <summary>
    /// Returns true when the company code exists and the user's credentials match. Both out values
    /// start empty; the company id is set as soon as the company is found, even if the password
    /// check then fails.
    /// </summary>
    private Boolean CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId, out string UID)
    {
        clsFrmSignUp objBSignUp = new BLayer.clsFrmSignUp();
        uCompId = "";
        UID = "";
        string strEnurCode = "";
        // In SaaS mode the password is encrypted with PasswordEncrypt before comparison; otherwise
        // it is passed on as sent.
        if (clsVersion.IsSAAS())
        {
            strEnurCode = clsAdminUsers.PasswordEncrypt(Psw);
        }
        else
        {
            strEnurCode = Psw;
        }
        if (objBSignUp.CheckAvailability(Compid) == true)
        {
            uCompId = objBSignUp.getCompanyId(Compid).ToString();
            if (objBSignUp.CheckValidUserforLogin(Convert.ToString(Compid), Username, strEnurCode) == true)
            {
                // The user id is fetched only after a successful credential check.
                UID = objBSignUp.getUserId(Compid, Username);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Looks up a field's tag id in tblSYFormDetail1415 by FieldName and form id, ignoring rows
    /// whose status is N. Returns an empty string when none is found, and InsertRecord then writes
    /// an empty TagID.
    /// </summary>
    private string GetTagId(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        object oTagId = objMain.ExecuteScalar("SELECT nId FROM tblSYFormDetail1415 WHERE FieldName = '" + TagName.Replace("'", "''") + "' and FormNameID = '" + FormNameId.Replace("'", "''") + "' and status<>'N'");
        if (oTagId == null)
            return "";
        else
            return oTagId.ToString();
    }
    /// <summary>
    /// Same lookup keyed on the Name column instead of FieldName, used for text-block tags in
    /// InsertRecord and SetTextBlock.
    /// </summary>
    private string GetTagIdTextBlock(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        object oTagId = objMain.ExecuteScalar("SELECT nId FROM tblSYFormDetail1415 WHERE Name = '" + TagName.Replace("'", "''") + "' and FormNameID = '" + FormNameId.Replace("'", "''") + "' and status<>'N'");
        if (oTagId == null)
            return "";
        else
            return oTagId.ToString();
    }
}
