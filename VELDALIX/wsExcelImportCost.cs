/*
 * Exposes web methods that move spreadsheet form data between callers and the database as XML
 * text. Every data method first checks company code, user name and password, then turns the sCIN
 * value into a client id from vwClientMaster. Saving walks a Forms document: sheet elements map to
 * tables through spExcelImportServicesCost, rows become SQL text run through spRunQuery, and
 * footnotes and text blocks go to side tables. Reading runs the reverse path, building Forms XML
 * with CurrentYear and PreviousYear blocks from the procedure's result sets. The web methods set
 * the shared fields objMain, hst and Uid, which the private helpers then rely on. Status and error
 * text comes back wrapped in msgbox or auth elements.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Xml;
using BLayer;
using System.Collections;

/// <summary>
/// ScriptService lets script callers invoke these methods as well as SOAP clients.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
public class wsExcelImportCost : System.Web.Services.WebService {
    /// <summary>
    /// User id written by the five-argument CheckuserAuthication in SaveRecord and SetTextBlock;
    /// InsertRecord reads it for uInsertBy in row inserts and updates.
    /// </summary>
    private string Uid;
    /// <summary>
    /// Shared database helper. GetClientIdFromCIN, GetTagId and GetTagIdTextBlock each assign a new
    /// instance, so later calls in the same request use whichever instance was assigned last.
    /// </summary>
    clsDBOperation objMain;
    /// <summary>
    /// Shared parameter table that SaveRecord creates and the insert helpers clear and refill
    /// before each call. RemoveExitsRecords and GetRecordId build their own local table, so calling
    /// them inside InsertRecord's loop leaves this one untouched.
    /// </summary>
    Hashtable hst;
    DataSet ds = new DataSet();
    /// <summary>
    /// Supplies getPreviousYear, which gives the year stored for any block not named CurrentYear.
    /// </summary>
    clsGeneralInfo GenInfo = new clsGeneralInfo();

    
    public wsExcelImportCost () {
    }

    #region SaveRecordWebMethods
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
            ds = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            return "";
        }
        return "";
    }

    [WebMethod]
    public string SaveRecord(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData) {
        string uCompId = "";
        string nClientId;
        string sResult = "";
        // The out Uid argument fills the instance field that InsertRecord later writes as the
        // inserting user.
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId, out Uid))
        {
            nClientId = GetClientIdFromCIN(Convert.ToString(uCompId), sCIN);
            // An empty id means no vwClientMaster row matched the company and sCIN, so the method
            // returns the Invalid CIN message.
            if (nClientId != "")
            {

                hst = new Hashtable();
                objMain = new clsDBOperation();
                DataTable dt = new DataTable();
                XmlDocument ldXML = new XmlDocument();
                // Only these two year spellings lose their hyphen. Others, such as 2013-2014, pass
                // through unchanged, and InsertRecord compares against these exact forms.
                if (sFinyear == "2012-2013")
                {
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                // LoadXml throws XmlException on text that is not well-formed, and nothing in this
                // method catches it.
                ldXML.LoadXml(sXMLData);
                // FirstChild is tested, so the text must start directly with the Forms element.
                // Otherwise control falls to the Invalid CIN message.
                if (ldXML.FirstChild.Name.ToLower() == "forms")
                {
                    hst.Clear();
                    // Fetches the sheet-to-table map for all sheets once; each sheet element is
                    // then matched against it in memory.
                    hst.Add("Action", "GetTablesName");
                    hst.Add("SheetName", "ALL");
                    dt = objMain.GetDataTable("spExcelImportServicesCost", CommandType.StoredProcedure, hst);

                    string sAllResult = "";
                    foreach (XmlNode ldNode in ldXML.ChildNodes[0].ChildNodes)
                    {
                        // Substring(1) drops the one-character prefix of the element name before
                        // matching ExcelSheetName.
                        DataRow[] dr = dt.Select("ExcelSheetName='" + ldNode.Name.Substring(1) + "'");
                        string sTableName = "";
                        string sType = "";
                        if (dr.Count() > 0)
                        {
                            sTableName = dr[0]["TableName"].ToString();
                            // IsTupple is passed on as sType. In InsertRecord, 1 deletes existing
                            // rows first, while 0 and 3 look up an existing row to update.
                            sType = dr[0]["IsTupple"].ToString();
                            sResult = "";
                            // Client, auditor and director masters are routed to
                            // InsertMasterRecord. That method has statements only for auditor and
                            // director, so client master rows write nothing but still report Save
                            // Record.
                            switch (sTableName.ToLower())
                            {
                                case "vwclientmaster":
                                case "tblauditormaster":
                                case "tbldirectormaster":
                                    {
                                        sResult = InsertMasterRecord(sTableName, new System.Guid(uCompId), nClientId, sIsConsolidate, Uid, sFinyear, ldNode);
                                        break;
                                    }
                                default:
                                    {
                                        sResult = InsertRecord(sTableName, new System.Guid(uCompId), nClientId, sIsConsolidate, sFinyear, Uid, ldNode, sType);
                                        // After any of these six tables is saved, the
                                        // UpdateRecordNID action runs with no other parameters.
                                        if (sTableName.ToLower() == "tblca100331" || sTableName.ToLower() == "tblca1003401" || sTableName.ToLower() == "tblca1003411" || sTableName.ToLower() == "tblca1003421" || sTableName.ToLower() == "tblca1003431" || sTableName.ToLower() == "tblca100351")
                                        {
                                            Hashtable hstNewIDChange = new Hashtable();
                                            DataTable dtNewIDChange = new DataTable();
                                            hstNewIDChange.Clear();
                                            hstNewIDChange.Add("Action", "UpdateRecordNID");
                                            objMain.GetDataTable("spExcelImportServicesCost", CommandType.StoredProcedure, hstNewIDChange);
                                        }
                                        break;
                                    }
                            }

                            // The trailing space separates this sheet's message from the next one
                            // in sAllResult.
                            sResult = sResult + " ";
                        }
                        else
                        {
                            // A sheet missing from the map adds this message, and the loop goes on
                            // with the remaining sheets.
                            sResult = "Forms Name Not Match in database  ";
                        }

                        sAllResult = sAllResult + sResult;
                    }
                    // Every sheet appends at least one character, so sAllResult is empty only when
                    // the Forms element has no children.
                    if (sAllResult != "")
                    {
                        return "<msgbox>" + sAllResult + "</msgbox>";
                    }
                    return "<msgbox>Get All Table Name </msgbox>";
                }
            }
            return "<auth>Invalid CIN Number</auth>";
        }
        return "<auth>Invalid UserName / Password</auth>";

    }

    /// <summary>
    /// Writes auditor or director rows by position, choosing the layout by the row's child count.
    /// Auditor rows with 5 children have no FirmsRegistrationNumber, while rows with 6 carry it at
    /// index 2. Director rows need exactly 7 children, and rows with any other count are skipped
    /// without a message. Each accepted row runs its own procedure call.
    /// </summary>
    private string InsertMasterRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string Uid, string sFinyear, XmlNode xmForms)
    {
        string sResult;
        string lPreviousYear = GenInfo.getPreviousYear(sFinyear);
        try
        {
            // Enumerating an XmlNode yields its child nodes, so each child of the sheet element is
            // treated as one row.
            foreach (XmlNode ldTN in xmForms)
            {
           

                    if (sTableName.ToLower() == "tblauditormaster")
                    {
                        if (ldTN.ChildNodes.Count == 5)
                        {
                            hst.Clear();
                            hst.Add("Action", "SaveAuditor");
                            hst.Add("uCompID", uCompId.ToString());
                            hst.Add("nClientId", nClientId.ToString());
                            hst.Add("InsertId", Uid.ToString());
                            hst.Add("MembershipNo", ldTN.ChildNodes[0].InnerText);
                            hst.Add("AuditorName", ldTN.ChildNodes[1].InnerText);
                            hst.Add("NameOfAuditFirm", ldTN.ChildNodes[2].InnerText);
                            hst.Add("PAN", ldTN.ChildNodes[3].InnerText);
                            hst.Add("AddressAuditor", ldTN.ChildNodes[4].InnerText);

                            objMain.ExecuteNonQuery("spAuditorMaster", CommandType.StoredProcedure, hst);
                        }
                        if (ldTN.ChildNodes.Count == 6)
                        {
                            hst.Clear();
                            hst.Add("Action", "SaveAuditor");
                            hst.Add("uCompID", uCompId.ToString());
                            hst.Add("nClientId", nClientId.ToString());
                            hst.Add("InsertId", Uid.ToString());
                            hst.Add("MembershipNo", ldTN.ChildNodes[0].InnerText);
                            hst.Add("AuditorName", ldTN.ChildNodes[1].InnerText);
                            hst.Add("FirmsRegistrationNumber", ldTN.ChildNodes[2].InnerText);
                            hst.Add("NameOfAuditFirm", ldTN.ChildNodes[3].InnerText);
                            hst.Add("PAN", ldTN.ChildNodes[4].InnerText);
                            hst.Add("AddressAuditor", ldTN.ChildNodes[5].InnerText);

                            objMain.ExecuteNonQuery("spAuditorMaster", CommandType.StoredProcedure, hst);
                        }
                    }
                    else if (sTableName.ToLower() == "tbldirectormaster")
                    {
                        if (ldTN.ChildNodes.Count == 7)
                        {
                            hst.Clear();
                            hst.Add("Action", "SaveDirecter");
                            hst.Add("uCompID", uCompId.ToString());
                            hst.Add("nClientId", nClientId.ToString());
                            hst.Add("InsertId", Uid.ToString());
                            hst.Add("sCYear", sFinyear);
                            hst.Add("DirDIN", ldTN.ChildNodes[0].InnerText);
                            hst.Add("DirFN", ldTN.ChildNodes[1].InnerText);
                            hst.Add("DirMN", ldTN.ChildNodes[2].InnerText);
                            hst.Add("DirLN", ldTN.ChildNodes[3].InnerText);
                            // Date of birth is sent only when non-empty. Convert.ToDateTime parses
                            // with the current culture and throws FormatException on text it
                            // cannot read; the catch below turns that into the returned message.
                            if (ldTN.ChildNodes[4].InnerText != "")
                            {
                                hst.Add("DirDob", Convert.ToDateTime(ldTN.ChildNodes[4].InnerText));
                            }
                            hst.Add("DirQua", ldTN.ChildNodes[5].InnerText);
                            hst.Add("DirDes", ldTN.ChildNodes[6].InnerText);
                            objMain.ExecuteNonQuery("spDirectorMaster", CommandType.StoredProcedure, hst);
                        }
                    }
         
            }
            // Reported even when no row matched a layout.
            sResult = "Save Record " ;

        }
        catch (Exception Ex)
        {
            // An exception ends the loop, but rows already executed before it stay written.
            sResult = Ex.Message ;
        }

        return sResult; 
    }
    private string InsertRecord(string sTableName, Guid uCompId, string nClientId, string sIsConsolidate, string  Finyear , string uInsertBy , XmlNode xmForms, string sType)
    {
        string sResult = "";

        // These two tables are always stored with the consolidate flag 0, whatever the caller
        // sent.
        if (sTableName.ToLower() == "tblca200100" || sTableName.ToLower() == "tblca100100")
        {
            sIsConsolidate = "0";
        }
        String sPreviousYear = "";
        string sQuery = "";
        string sMCAFootNoteInsert = "";
        string sTextBlockInsert = "";
        if (sType == "1")
        {
            // For sType 1, existing rows for this table, company, client, consolidate flag and
            // year are removed first, so the import replaces them.
            RemoveExitsRecords(sTableName, uCompId, nClientId, sIsConsolidate, Finyear);
        }

        // For these four years, the footnote and text-block strings start with DELETEs for both
        // the current and previous year of this form, so the inserts appended later replace the
        // old rows. FormID is the table name from index 5: tblCA100100 gives 100100.
        if (Finyear == "2011-2012" || Finyear == "20122013" || Finyear == "2013-2014" || Finyear == "20142015")
        {
            string lPreviousYear = "";
            lPreviousYear = GenInfo.getPreviousYear(Finyear);
            sTextBlockInsert = " ; DELETE FROM dbo.[tblCATextBlock] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + GetSQLValue(sIsConsolidate) + "' AND sFinyear in ('" + GetSQLValue(Finyear) + "','" + GetSQLValue(lPreviousYear) + "') AND  FormID = '" + sTableName.Substring(5).ToString() + "'";
            sMCAFootNoteInsert = " ; DELETE FROM dbo.[tblCAFootNote] WHERE uCompId = '" + uCompId + "' AND nClientId = '" + nClientId + "' AND nIsConsolidate = '" + GetSQLValue(sIsConsolidate) + "' AND sFinyear in ('" + GetSQLValue(Finyear) + "','" + GetSQLValue(lPreviousYear) + "') AND  FormID = '" + sTableName.Substring(5).ToString() + "'";
        }

        foreach (XmlNode ldChilds in xmForms)
        {
            // A block named CurrentYear, in any case, is stored under Finyear; any other block
            // name is stored under the previous year from getPreviousYear.
            if (ldChilds.Name.ToLower() != "currentyear")
            {
                sPreviousYear = GenInfo.getPreviousYear(Finyear);
            }
            else
            {
                sPreviousYear = Finyear;
            }

            string sRecordId = "0";
            // Only sType 0 and 3 look for an existing row. Every other type always inserts,
            // because sRecordId stays 0.
            if (sType == "0" || sType == "3")
            {
                sRecordId = GetRecordId(sTableName, "nId", uCompId, nClientId, sIsConsolidate, sPreviousYear);
            }
            if (sRecordId == "0")
            {
                // Fixed key columns come first; each non-empty field element then adds a column
                // named exactly after the element.
                string sColumns = "uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy";
                string sValues = "'" + uCompId.ToString() + "','" + nClientId.ToString() + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + Uid + "'";
                foreach (XmlNode ldXML in ldChilds)
                {
                    // In the insert branch, empty field elements are skipped, so the column takes
                    // its database default.
                    if (ldXML.ChildNodes.Count > 0)
                    {

                        // Any attribute on a field is treated as a footnote, and the FootNote
                        // attribute is read from it. Apostrophes are removed from footnote text,
                        // while field values get them doubled.
                        if (ldXML.Attributes.Count > 0)
                        {
                            if (Finyear == "2010-2011")
                            {
                                // 2010-2011 footnotes go to tblMCAFootNote, keyed by tag name and
                                // by the table name from index 6 rather than by a tag id.
                                sMCAFootNoteInsert = sMCAFootNoteInsert + ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + ldXML.Name + "','" + ldXML.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else if (sType == "0")
                            {
                                // For sType 0 the footnote carries no nPid link to the inserted
                                // row.
                                sMCAFootNoteInsert = sMCAFootNoteInsert + ";  INSERT INTO dbo.[tblCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagId(ldXML.Name, sTableName.Substring(5).ToString()) + "','" + ldXML.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else
                            {
                                // @npid is declared and set from SCOPE_IDENTITY by the batch built
                                // below, so this text works only when appended after that INSERT
                                // in the same batch.
                                sMCAFootNoteInsert = sMCAFootNoteInsert + ";  INSERT INTO dbo.[tblCAFootNote] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagId(ldXML.Name, sTableName.Substring(5).ToString()) + "','" + ldXML.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }

                        string sLastRecord = ldXML.Name.ToString();
                        string sLast = "";
                        // Takes the last 11 characters, the length of explanatory. A name of 10
                        // characters or fewer leaves sLast empty and is treated as a plain field;
                        // for example, NotesExplanatory ends in explanatory.
                        if (sLastRecord.Length > 10)
                        {
                            sLast = sLastRecord.Substring(sLastRecord.Length - 11, 11).ToLower();
                        }

                        // Explanatory fields become rows in tblCATextBlock instead of columns of
                        // the form table. Their tag id is looked up by Name through
                        // GetTagIdTextBlock.
                        if (sLast == "explanatory")
                        {
                            if (sType == "0")
                            {
                                sTextBlockInsert = sTextBlockInsert + ";  INSERT INTO dbo.[tblCATextBlock] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagIdTextBlock(ldXML.Name, sTableName.Substring(5).ToString()) + "','" + ldXML.FirstChild.Value.Replace("'", "''") + "')";
                            }
                            else
                            {
                                sTextBlockInsert = sTextBlockInsert + ";  INSERT INTO dbo.[tblCATextBlock] (nPid,uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES (@npid,'" + uCompId + "','" + nClientId + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagIdTextBlock(ldXML.Name, sTableName.Substring(5).ToString()) + "','" + ldXML.FirstChild.Value.Replace("'", "''") + "')";
                            }
                        }
                        else
                        {
                            // Column names come straight from the XML element names; only the
                            // value has apostrophes doubled.
                            sColumns = sColumns + "," + ldXML.Name;
                            sValues = sValues + ",'" + ldXML.FirstChild.Value.Replace("'", "''") + "'";
                        }
                    }

                }
                // One batch declares @npid, inserts the row, captures its identity, then runs the
                // queued footnote and text-block statements that reference @npid.
                sQuery = "declare @npid int;INSERT INTO " + sTableName + " ( " + sColumns + ") Values (" + sValues + ") ; SELECT @npid= SCOPE_IDENTITY() ";

                // The DELETEs queued at the top go out with the first batch only, because both
                // strings are reset after a successful run.
                sQuery = sQuery + "  " + sMCAFootNoteInsert + "  " + sTextBlockInsert;
            }
            else
            {
                // Starts the SET list with uInsertBy. Each field appends a trailing comma, and the
                // last one is trimmed before the WHERE clause is added.
                sQuery = "UPDATE [" + sTableName + "] SET [uInsertBy] = '" + Uid + "' ,";
                // The update targets the found id and also checks company, client and year.
                string WhereQuery = " WHERE [nId] = " + sRecordId + " And [uCompID] = '" + uCompId + "' And [nClientId] = '" + nClientId + "' And [sFinYear] = '" + GetSQLValue(sPreviousYear) + "'";
                foreach (XmlNode ldXML in ldChilds)
                {
                    if (ldXML.ChildNodes.Count > 0)
                    {
                        if (ldXML.Attributes.Count > 0)
                        {
                            if (Finyear == "2010-2011")
                            {
                                sMCAFootNoteInsert = sMCAFootNoteInsert + ";  INSERT INTO dbo.[tblMCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagName,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + uInsertBy + "','" + sTableName.Substring(6).ToString() + "','" + ldXML.Name + "','" + ldXML.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                            else
                            {
                                // Update-branch footnotes never use @npid, since this batch
                                // produces no new identity.
                                sMCAFootNoteInsert = sMCAFootNoteInsert + ";  INSERT INTO dbo.[tblCAFootNote] (uCompID,nClientId,sFinYear,nIsConsolidate,uInsertBy,FormId,TagID,TagValue) VALUES ('" + uCompId + "','" + nClientId + "','" + GetSQLValue(sPreviousYear) + "','" + GetSQLValue(sIsConsolidate) + "','" + uInsertBy + "','" + sTableName.Substring(5).ToString() + "','" + GetTagId(ldXML.Name, sTableName.Substring(5).ToString()) + "','" + ldXML.Attributes["FootNote"].Value.ToString().Replace("'", "") + "')";
                            }
                        }
                        // In the update branch, explanatory fields are written as ordinary
                        // columns, with no split to tblCATextBlock.
                        sQuery = sQuery + "[" + ldXML.Name + "] = '" + ldXML.FirstChild.Value.Replace("'", "''") + "' ,";
                    }
                    else
                    {
                        // Here an empty field element clears the column to null, unlike the insert
                        // branch, which leaves it out.
                        sQuery = sQuery + "[" + ldXML.Name + "] = null ,";
                    }
                }
                // Drops the final comma. With no field elements it drops the comma after the
                // uInsertBy assignment, leaving a valid SET.
                sQuery = sQuery.Substring(0, sQuery.Length - 1) + WhereQuery;
                sQuery = sQuery + "  " + sMCAFootNoteInsert + "  " + sTextBlockInsert;

            }
            if (sQuery != "")
            {
                try
                {
                    // Uses the shared hst, which SaveRecord must have created before calling this
                    // method.
                    hst.Clear();
                    hst.Add("Query", sQuery);

                    objMain.GetDataTable("spRunQuery", CommandType.StoredProcedure, hst);
                    // Clearing the queues stops the next year block from repeating these footnote
                    // and text-block statements.
                    sMCAFootNoteInsert = "";
                    sTextBlockInsert = "";
                    sResult = "Save TableName : " + sTableName;

                }
                catch (Exception Ex)
                {
                    sResult = Ex.Message + " TableName : " + sTableName;
                    // On failure the remaining year blocks are skipped. Blocks already run stay
                    // committed, since each ran in its own call.
                    break;
                }
            }
            else
            {
                sResult = "Query Not Set : " + sTableName;
            }
        }

        return sResult;
    }
    /// <summary>
    /// Runs the RemoveRecord action for one table, company, client, consolidate flag and year. Its
    /// scalar result is ignored.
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

        objMain.ExecuteScalar("spExcelImportServicesCost", CommandType.StoredProcedure, hst);

    }
    /// <summary>
    /// Returns the id from the GetAnyRecord action as text, or 0 when the scalar result is null.
    /// InsertRecord reads 0 as no existing row.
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

        object sRecordId = objMain.ExecuteScalar("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
        if (sRecordId == null)
        {
            return "0";
        }
        else
        {
            return sRecordId.ToString();
        }
    }
    #endregion

    #region TextblockWebmethods
    [WebMethod]
    public String GetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        String uCompId, nClientId;
        string sResult ="";
        if (CheckuserAuthication(Compid, Username, Psw, out uCompId))
        {

            nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                objMain = new clsDBOperation();
                Hashtable hst = new Hashtable();
                DataSet ds = new DataSet();
                // Year normalisation matches SaveRecord, so sFinYear comparisons below see the
                // same digit-only form that was stored.
                if (sFinyear == "2012-2013")
                {
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                string sXMLString = "<Forms>";
                hst.Clear();

                hst.Add("Action", "GetTextBlcok");
                hst.Add("uCompID", uCompId);
                hst.Add("nClientId", nClientId);
                hst.Add("nIsConsolidate", sIsConsolidate);
                hst.Add("SheetName", sSheetName);
                hst.Add("sCYear", sFinyear);

                         
                if (sFinyear == "2010-2011")
                {
                   ds = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                }
                else
                {
                    ds = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                }
             

                // Assumes the procedure returns at least two tables; the first drives the forms
                // and the second supplies their tags.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    DataRow[] drs = ds.Tables[1].Select("FormId='" + dr["FormId"].ToString() + "'");
                    if (drs.Length > 0)
                    {
                        sXMLString = sXMLString + "<s" + dr["FormId"].ToString() + ">";
                        string sCurrentyear = "<CurrentYear>";
                        string sPreviousyaer = "<PreviousYear>";
                        foreach (DataRow drtag in drs)
                        {
                            // Rows whose year equals the requested year go to CurrentYear; rows
                            // with any other year go to PreviousYear.
                            if (drtag["sFinYear"].ToString() == sFinyear)
                            {
                                sCurrentyear = sCurrentyear + "<" + drtag["TagName"].ToString() + ">" + GetXMLValueTextBlock(drtag["TagValue"].ToString()) + "</" + drtag["TagName"].ToString() + ">";
                            }
                            else
                            {
                                sPreviousyaer = sPreviousyaer + "<" + drtag["TagName"].ToString() + ">" + GetXMLValueTextBlock(drtag["TagValue"].ToString()) + "</" + drtag["TagName"].ToString() + ">";
                            }
                        }
                        sCurrentyear = sCurrentyear + "</CurrentYear>";
                        sPreviousyaer = sPreviousyaer + "</PreviousYear>";
                        sXMLString = sXMLString + sCurrentyear + sPreviousyaer;
                        sXMLString = sXMLString + "</s" + dr["FormId"].ToString() + ">";
                    }
                }
                sResult = sXMLString + "</Forms>";          
      
            }
            else
            {
                sResult = "<auth>Invalid CIN Number</auth>";
            }
        }
        else
            sResult = "<auth>Invalid UserName / Password</auth>";

        return sResult;
    }

    [WebMethod]
    public String SetTextBlock(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sXMLData)
    {
        string sResult = "";
        string uCompId;

        string nClientId;
        string sTableName = "";
        // Normalised before authentication, the same way as in the other methods.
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
            nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                hst = new Hashtable();
                objMain = new clsDBOperation();
                XmlDocument ldXML = new XmlDocument();
                ldXML.LoadXml(sXMLData);
                if (ldXML.FirstChild.Name.ToLower() == "forms")
                {
                    foreach (XmlNode ldNode in ldXML.ChildNodes[0].ChildNodes)
                    {
                        sTableName = ldNode.Name.Substring(1).ToString();
                        // A one-character element name gives an empty form id and is skipped.
                        if (sTableName != "")
                        {
                            foreach (XmlNode ldChilds in ldNode.ChildNodes)
                            {
                                string sPreviousYear;
                                sPreviousYear = sFinyear;

                                if (ldChilds.Name.ToLower() != "currentyear")
                                {
                                    sPreviousYear = GenInfo.getPreviousYear(sFinyear);
                                }

                                // Years outside these five are ignored, yet the method still
                                // returns save Record.
                                if (sFinyear == "2010-2011" || sFinyear == "2011-2012" || sFinyear == "20122013" || sFinyear == "2013-2014" || sFinyear == "20142015")
                                {

                                    foreach (XmlNode ldTag in ldChilds.ChildNodes)
                                    {
                                        ClsCpCATextBlock objText = new ClsCpCATextBlock();
                                        objText.uCompID = new Guid(uCompId);
                                        // Client id, user id and consolidate flag go through
                                        // Convert.ToInt16, so values outside -32768 to 32767 throw
                                        // OverflowException and non-numeric text throws
                                        // FormatException. Neither is caught here.
                                        objText.nClientId = Convert.ToInt16(nClientId);
                                        objText.sFinYear = sPreviousYear;
                                        objText.FormID = sTableName;
                                        objText.uInsertBy = Convert.ToInt16(Uid);
                                        objText.nIsConsolidate = Convert.ToInt16(sIsConsolidate);
                                        // GetTagId returns an empty string for an unknown tag, and
                                        // Convert.ToInt32 of empty text throws FormatException.
                                        objText.TagID = Convert.ToInt32(GetTagId(ldTag.Name, sTableName));
                                        clsPDFExport objPDF = new clsPDFExport();
                                        // InnerXml keeps entity-escaped markup. XMLToStringValue
                                        // turns it back into plain text and uppercase BR tags into
                                        // newlines before clsPDFExport.HtmlText runs; any </br>
                                        // left afterwards becomes CRLF.
                                        objText.TagValue = objPDF.HtmlText(XMLToStringValue(ldTag.InnerXml.ToString())).Replace("</br>", "\r\n");
                                        clsExcelImportService ExcelImportService = new clsExcelImportService();
                                        ExcelImportService.SaveCATextBlock(objText);
                                    }

                                }
                            }
                        }
                    }

                    sResult = "save Record";


                    return "<msgbox>" + sResult + "</msgbox>";

                }
            }
            return "<auth>Invalid CIN Number</auth>";

        }
        return "<auth>Invalid UserName / Password</auth>";

    }

    [WebMethod]
    public String GetRecordNew(string Compid, string Username, string Psw, string sCIN, string sFinyear, string sIsConsolidate, string sSheetName)
    {
        String uCompId, nClientId;

        if (CheckuserAuthication(Compid, Username, Psw, out uCompId))
        {

            nClientId = GetClientIdFromCIN(uCompId, sCIN);
            if (nClientId != "")
            {
                objMain = new clsDBOperation();
                Hashtable hst = new Hashtable();
                DataSet ds = new DataSet();
                DataSet dsRecord;
                if (sFinyear == "2012-2013")
                {
                    sFinyear = "20122013";
                }
                else if (sFinyear == "2014-2015")
                {
                    sFinyear = "20142015";
                }
                string sXMLString = "<Forms>";
                hst.Clear();
                
                hst.Add("Action", "GetTablesName");
                hst.Add("SheetName", sSheetName);

                if (sFinyear == "2010-2011")
                {
                    ds = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                }
                else
                {
                    ds = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                }
      
                // Element names are s plus ExcelsheetName, the same prefix SaveRecord strips with
                // Substring(1).
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dsRecord = new DataSet();
                    if (dr["IsTupple"].ToString() == "0")
                    {
                        hst.Clear();
                        hst.Add("Action", "GetRecord");
                        hst.Add("uCompID", uCompId);
                        hst.Add("nClientId", nClientId);
                        hst.Add("Tablename",  dr["TableName"].ToString());
                        hst.Add("FormName",  dr["FormId"].ToString());
                        hst.Add("sCYear", sFinyear);
                       
                        hst.Add("nIsConsolidate", sIsConsolidate);
                        if (sFinyear == "2010-2011")
                        {
                            dsRecord = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                        }
                        else
                        {
                            dsRecord = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                        }

                        if (dsRecord.Tables.Count > 0)
                        {
                            sXMLString = sXMLString + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            // Renaming the table to the sheet name lets the XML builders test for
                            // the master names and look up tblCAFormDetail by FormNameId.
                            dsRecord.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDataset(ref sXMLString, dsRecord, sFinyear);
                            sXMLString = sXMLString + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            return "DS Table";
                        }
                    }

                    if (dr["IsTupple"].ToString() == "1")
                    {
                        hst.Clear();
                        hst.Add("Action", "GettuppleRecord");
                        hst.Add("TableName",  dr["TableName"].ToString());
                        hst.Add("uCompID", uCompId);
                        hst.Add("nClientId", nClientId);
                        hst.Add("nIsConsolidate", sIsConsolidate);
                        hst.Add("sCYear", sFinyear);
                       

                        if (sFinyear == "2010-2011")
                        {
                            dsRecord = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                        }
                        else
                        {
                            dsRecord = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);
                        }

                        if (dsRecord.Tables.Count > 0)
                        {
                            sXMLString = sXMLString + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            dsRecord.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXMLString, dsRecord, sFinyear);
                            sXMLString = sXMLString + "</s" + dr["ExcelsheetName"].ToString() + ">";
                        }
                        else
                        {
                            return "DS Table Tuple";
                        }
                    }
                    if (dr["IsTupple"].ToString() == "2")
                    {
                        hst.Clear();
                        hst.Add("Action", "GetAnyRecord");
                        hst.Add("TableName", dr["TableName"].ToString());
                        hst.Add("uCompID", uCompId);
                        // Director master is filtered by year, auditor master is not filtered by
                        // client, and every other master table is filtered by client.
                        if (dr["TableName"].ToString() == "tblDirectorMaster")
                        {
                            hst.Add("sCYear", sFinyear);
                        }
                        if (dr["TableName"].ToString() != "tblAuditorMaster")
                        {
                            hst.Add("nClientId", nClientId);
                        }

                        dsRecord = objMain.GetDataSet("spExcelImportServicesCost", CommandType.StoredProcedure, hst);

                        if (dsRecord.Tables.Count > 0)
                        {
                            sXMLString = sXMLString + "<s" + dr["ExcelsheetName"].ToString() + ">";
                            dsRecord.Tables[0].TableName = dr["ExcelsheetName"].ToString();
                            CreateXMLfromDatasetTupple(ref sXMLString, dsRecord, sFinyear);

                            sXMLString = sXMLString + "</s" + dr["ExcelsheetName"].ToString() + ">";


                        }
                        else
                        {
                            return "DS Table Master Table";
                        }
                    }

                }
                
                return sXMLString + "</Forms>";

            }
            else
            {
                return "<auth>Invalid CIN Number</auth>";
            }

        }
        return "<auth>Invalid UserName / Password</auth>";

    }
   
    /// <summary>
    /// Turns a field-per-row table into CurrentYear and PreviousYear blocks, reading the columns
    /// FieldName, cYear, pYear, CFootNote and PFootNote. For example, a row Revenue with cYear 10,
    /// pYear 8 and no footnotes gives Revenue elements holding 10 and 8 in the two blocks. An empty
    /// or missing table appends nothing.
    /// </summary>
    private void CreateXMLfromDataset(ref string sXML, DataSet ds, string sFinYear)
    {
        string sXMLValue = string.Empty;
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {

            string lvTableName = ds.Tables[0].TableName.ToString();
            string sCurrentchilds = "<CurrentYear>";
            string sPrevoiuschilds = "<PreviousYear>";
            foreach (DataRow ldRow in ds.Tables[0].Rows)
            {
                // A footnote becomes a single-quoted attribute; GetXMLValue escapes apostrophes to
                // &apos;, so footnote text cannot close the attribute.
                if (ldRow["CFootNote"].ToString() != "")
                {
                    sCurrentchilds = sCurrentchilds + "<" + ldRow["FieldName"].ToString() + " FootNote='"+GetXMLValue(ldRow["CFootNote"].ToString())+"' >" + GetXMLValue(ldRow["cYear"].ToString()) + "</" + ldRow["FieldName"].ToString() + ">";
                }
                else
                {
                    sCurrentchilds = sCurrentchilds + "<" + ldRow["FieldName"].ToString() + ">" + GetXMLValue(ldRow["cYear"].ToString()) + "</" + ldRow["FieldName"].ToString() + ">";
                }
                if (ldRow["PFootNote"].ToString() != "")
                {
                    sPrevoiuschilds = sPrevoiuschilds + "<" + ldRow["FieldName"].ToString() + " FootNote='" + GetXMLValue(ldRow["PFootNote"].ToString()) + "' >" + GetXMLValue(ldRow["pYear"].ToString()) + "</" + ldRow["FieldName"].ToString() + ">";
                }
                else
                {
                    sPrevoiuschilds = sPrevoiuschilds + "<" + ldRow["FieldName"].ToString() + ">" + GetXMLValue(ldRow["pYear"].ToString()) + "</" + ldRow["FieldName"].ToString() + ">";
                }
            }
            sCurrentchilds = sCurrentchilds + "</CurrentYear>";
            sPrevoiuschilds = sPrevoiuschilds + "</PreviousYear>";
            sXML = sXML + sCurrentchilds + sPrevoiuschilds;
        }
    }
    /// <summary>
    /// Turns a row-per-record table into one year block per row; master tables always use
    /// CurrentYear. Columns other than the listed bookkeeping columns become lowercase elements.
    /// For non-master tables, footnotes from table 1 become FootNote attributes, and text blocks
    /// from table 2 are appended as extra elements. tr keeps the current row index so table 2
    /// lookups compare against the same row.
    /// </summary>
    private void CreateXMLfromDatasetTupple(ref string sXML, DataSet ds, string sFinYear)
    {

        DataTable dt = new DataTable();
        string lsTextblock = "";
        int tr = 0;
        string sChildNode;

        string sXMLValue = string.Empty;
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {

            string lvTableName = ds.Tables[0].TableName.ToString();

            foreach (DataRow ldRow in ds.Tables[0].Rows)
            {
                if (lvTableName == "CompanyMaster" || lvTableName == "DirectorMaster" || lvTableName == "AuditorMaster")
                {
                    sXML = sXML + "<CurrentYear>";
                }
                else
                {
                    if (ldRow["sFinYear"].ToString() == sFinYear)
                    {
                        sXML = sXML + "<CurrentYear>";
                    }
                    else
                    {
                        sXML = sXML + "<PreviousYear>";
                    }
                }
                sChildNode = "";
                foreach (DataColumn ldColumn in ds.Tables[0].Columns)
                {
                    string sColumn = ldColumn.ColumnName.ToString().ToLower();
                    string[] sEcluedCols = {"nid", "ucompid", "nclientid", "uinsertby", "nisconsolidate", "sfinyear", "dinsertdate", "dinsertdate", "nuserid"};
                    // BinarySearch needs a sorted array, hence the Sort; a negative result means
                    // the column is not in the list.
                    Array.Sort(sEcluedCols);
                    if (Array.BinarySearch(sEcluedCols, sColumn) <= 0)
                    {
                        if ((ldColumn.DataType == typeof(DateTime)))
                        {
                            // Empty dates and 01/01/1900 are left out. Day and month are both 01,
                            // so the placeholder parses the same under either day-month order.
                            if (ldRow[ldColumn.ColumnName].ToString() != "" && Convert.ToDateTime(ldRow[ldColumn.ColumnName].ToString()) != Convert.ToDateTime("01/01/1900"))
                            {
                                // Dates are written as dd/MMM/yyyy, for example 05/Mar/2014 with
                                // an English culture; the month abbreviation follows the current
                                // culture.
                                sXML = sXML + "<" + sColumn + ">" + Convert.ToDateTime(ldRow[ldColumn.ColumnName].ToString()).ToString("dd/MMM/yyyy") + "</" + sColumn + ">";
                            }
                        }
                        else
                        {
                            if (lvTableName != "CompanyMaster" && lvTableName != "DirectorMaster" && lvTableName != "AuditorMaster")
                            {
                                lsTextblock = "";

                                int lsId = 0;
                                // The text-block field list depends only on the table name, so
                                // each column reloads the same rows. The value left after the
                                // column loop drives the extra elements below; it stays empty for
                                // master tables.
                                dt = objMain.GetDataTable("SELECT NAME,nID FROM tblCAFormDetail where FormNameId ='" + lvTableName + "' and DataType = 'textblock'");
                                // A failed or empty lookup leaves lsId at 0. The exception is
                                // swallowed, so such a column simply matches no footnote.
                                try
                                {
                                    DataTable ldt = new DataTable();
                                    ldt = objMain.GetDataTable("SELECT nID FROM tblCAFormDetail Where FieldName ='" + ldColumn.ColumnName.ToString() + "' AND FormNameId ='" + ds.Tables[0].TableName.ToString() + "'");
                                    lsId = Convert.ToInt32(ldt.Rows[0][0].ToString());
                                }
                                catch
                                {
                                }
                                // A footnote row matches on tag id, year, and nPId equal to this
                                // row's nId. A non-empty match resets sChildNode, replacing any
                                // plain element added earlier, while Contains keeps unmatched rows
                                // from adding the plain element twice.
                                if (ds.Tables[1].Rows.Count > 0)
                                {
                                    sChildNode = "";
                                    foreach (DataRow ldTextblock in ds.Tables[1].Rows)
                                    {
                                        if (lsId.ToString() == ldTextblock["TagId"].ToString() && ldRow["sFinYear"].ToString() == ldTextblock["sFinYear"].ToString() && ldRow["nId"].ToString() == ldTextblock["nPId"].ToString())
                                        {
                                            lsTextblock = ldTextblock["TagValue"].ToString();
                                            if (lsTextblock != "")
                                            {
                                                sChildNode = "";
                                                sChildNode = sChildNode + "<" + sColumn + " FootNote = '" + GetXMLValue(lsTextblock.ToString()) + "'>" + GetXMLValue(ldRow[ldColumn.ColumnName].ToString()) + "</" + sColumn + ">";
                                            }
                                            else
                                            {
                                                sChildNode = sChildNode + "<" + sColumn + ">" + GetXMLValue(ldRow[ldColumn.ColumnName].ToString()) + "</" + sColumn + ">";
                                            }
                                        }
                                        else if (!sChildNode.Contains(sColumn))
                                        {
                                            sChildNode = sChildNode + "<" + sColumn + ">" + GetXMLValue(ldRow[ldColumn.ColumnName].ToString()) + "</" + sColumn + ">"; 
                                        }
                                    }
                                    sXML = sXML + sChildNode;
                                }
                                else
                                {
                                    sXML = sXML + "<" + sColumn + ">" + GetXMLValue(ldRow[ldColumn.ColumnName].ToString()) + "</" + sColumn + ">";
                                }
                            }
                            else
                            {
                                sXML = sXML + "<" + sColumn + ">" + GetXMLValue(ldRow[ldColumn.ColumnName].ToString()) + "</" + sColumn + ">";
                            }
                        }

                    }

                }

                // For each text-block field, the first table 2 row matching this row's nid, year
                // and tag id supplies the value. The element is written even when no row matched,
                // with empty content.
                if (dt.Rows.Count > 0)
                {


                    int k = 0;
                    foreach (DataRow ldtxRow in dt.Rows)
                    {
                        int j = 0;
                        string lvFootNoteValue = "";

                        int lsFieldId;
                        string lvFootNoteField;
                        lsFieldId = Convert.ToInt32(dt.Rows[k]["nid"]);
                        lvFootNoteField = dt.Rows[k]["Name"].ToString();
                        foreach (object ldAuditorFoototeRow in ds.Tables[2].Rows)
                        {
                             
                            // Guards against tr running past table 0.
                            if (ds.Tables[0].Rows.Count > tr)
                            {
                                if ((ds.Tables[0].Rows[tr]["nid"].ToString() == ds.Tables[2].Rows[j]["npid"].ToString()) && (ds.Tables[0].Rows[tr]["sFinYear"].ToString() == ds.Tables[2].Rows[j]["sFinYear"].ToString()) && (lsFieldId == Convert.ToInt32(ds.Tables[2].Rows[j]["TagId"])) && lvFootNoteValue == "")
                                {
                                    lvFootNoteValue = ds.Tables[2].Rows[j]["TagValue"].ToString();
                                }
                            }
                            j = j + 1;
                        }
                        sXML = sXML + "<" + lvFootNoteField + ">" + GetXMLValueTextBlock(lvFootNoteValue) + "</" + lvFootNoteField + ">";
                        k = k + 1;
                    }
                }

                if (lvTableName == "CompanyMaster" || lvTableName == "DirectorMaster" || lvTableName == "AuditorMaster")
                {
                    sXML = sXML + "</CurrentYear>";
                }
                else
                {
                    if (ldRow["sFinYear"].ToString() == sFinYear)
                    {
                        sXML = sXML + "</CurrentYear>";
                    }
                    else
                    {
                        sXML = sXML + "</PreviousYear>";
                    }
                }
                // Advanced once per row so that table 2 comparisons use the row currently being
                // written.
                tr = tr + 1;
            }
        }

    }
    #endregion

    #region UtilityFunctions

    /// <summary>
    /// Escapes a value for XML text or a single-quoted attribute. &amp; is replaced first so the
    /// entities added later are not escaped twice; for example, A&amp;B&lt;C becomes
    /// A&amp;amp;B&amp;lt;C.
    /// </summary>
    private string GetXMLValue(string sValue)
    {
        string sReturn = sValue.Replace("&", "&amp;");
        sReturn = sReturn.Replace("'", "&apos;");
        sReturn = sReturn.Replace(char.Parse("\"").ToString(), "&quot;");
        sReturn = sReturn.Replace("<", "&lt;");
        sReturn = sReturn.Replace(">", "&gt;");
        return sReturn;
    }

    /// <summary>
    /// Reverses GetXMLValue and also turns uppercase &lt;BR&gt; into a newline. Decoding &amp;amp;
    /// first means &amp;amp;lt; ends up as &lt;, because the &amp;lt; produced by the first step is
    /// decoded in the fourth.
    /// </summary>
    private string XMLToStringValue(string sValue)
    {
        string sReturn = sValue.Replace("&amp;", "&");
        sReturn = sReturn.Replace("&apos;", "'");
        sReturn = sReturn.Replace("&quot;", char.Parse("\"").ToString());
        sReturn = sReturn.Replace("&lt;", "<");
        sReturn = sReturn.Replace("&gt;", ">");
        sReturn = sReturn.Replace("<BR>", "\n");
        return sReturn;
    }

    /// <summary>
    /// Like GetXMLValue, but newlines first become &lt;br/&gt;, which the later steps escape. For
    /// example, a, newline, b becomes a&amp;lt;br/&amp;gt;b, so the reader sees the literal text
    /// &lt;br/&gt;.
    /// </summary>
    private string GetXMLValueTextBlock(string sValue)
    {
        string sReturn = sValue.Replace("&", "&amp;");
        sReturn = sReturn.Replace("\n", "<br/>");
        sReturn = sReturn.Replace("'", "&apos;");
        sReturn = sReturn.Replace(char.Parse("\"").ToString(), "&quot;");
        sReturn = sReturn.Replace("<", "&lt;");
        sReturn = sReturn.Replace(">", "&gt;");
        return sReturn;
    }

    /// <summary>
    /// Doubles apostrophes for use inside a quoted SQL literal, so it's becomes it''s. Null is
    /// returned unchanged.
    /// </summary>
    private string GetSQLValue(string sValue)
    {
        if (sValue == null)
        {
            return sValue;
        }
        return sValue.Replace("'", "''");
    }

    /// <summary>
    /// Returns the client id for the company and sCIN, or an empty string when no row matches. This
    /// also replaces the shared objMain.
    /// </summary>
    private string GetClientIdFromCIN(string uCompId, string sCIN)
    {
        objMain = new clsDBOperation();
        object ClientId = objMain.ExecuteScalar("SELECT nClientId FROM vwClientMaster WHERE uCompId = '" + GetSQLValue(uCompId.ToString()) + "' AND sCin='" + GetSQLValue(sCIN) + "'");
        if (ClientId == null)
        {
            return "";
        }
        else
        {
            return ClientId.ToString();
        }
    }

    /// <summary>
    /// Overload for callers that need only the company id; the user id is discarded.
    /// </summary>
    private bool CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId)
    {
        string tem = "";
        return CheckuserAuthication(Compid, Username, Psw, out uCompId, out tem);
    }
 
  


    /// <summary>
    /// Returns true only when the company code exists and the user is valid for it. When
    /// clsVersion.IsSAAS() is true, the password is passed through clsAdminUsers.PasswordEncrypt
    /// before the check; otherwise the plain text is used. uCompId is filled once the company
    /// exists, even if the user check then fails, while UID is set only on success.
    /// </summary>
    private bool CheckuserAuthication(string Compid, string Username, string Psw, out string uCompId, out string UID)
    {
        BLayer.clsFrmSignUp objLogin = new BLayer.clsFrmSignUp();
        uCompId = "";
        UID = "";
        string Password= "";
        if (clsVersion.IsSAAS())
        {
            Password = clsAdminUsers.PasswordEncrypt(Psw);
        }
        else
        {
            Password = Psw;
        }
        if (objLogin.CheckAvailability(Compid))
        {
            uCompId = objLogin.getCompanyId(Compid).ToString();
            if (objLogin.CheckValidUserforLogin(Convert.ToString(Compid), Username, Password))
            {
                UID = objLogin.getUserId(Compid, Username);
                return true;
            }
        }
        return false;


    }
    /// <summary>
    /// Looks up a field's id in tblCAFormDetail by FieldName within a form, returning an empty
    /// string when none exists. This also replaces the shared objMain.
    /// </summary>
    private string GetTagId(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        object TagId = objMain.ExecuteScalar("SELECT nId FROM tblCAFormDetail WHERE FieldName = '" + TagName + "' and FormNameID = '" + FormNameId + "'");
        if (TagId == null)
        {
            return "";
        }
        else
        {
            return TagId.ToString();
        }
    }

    /// <summary>
    /// Same lookup as GetTagId but matched on the Name column, which text-block elements use.
    /// </summary>
    private string GetTagIdTextBlock(string TagName, string FormNameId)
    {
        objMain = new clsDBOperation();
        object TagId = objMain.ExecuteScalar("SELECT nId FROM tblCAFormDetail WHERE Name = '" + TagName + "' and FormNameID = '" + FormNameId + "'");
        if (TagId == null)
        {
            return "";
        }
        else
        {
            return TagId.ToString();
        }
    }
    #endregion
}
