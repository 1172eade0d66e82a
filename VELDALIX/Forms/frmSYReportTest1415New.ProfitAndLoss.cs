/*
 * Builds an XBRL instance document for the Statement of Profit and Loss of the client, company and
 * financial year held in session, writes it to a per-session XML file under attachments and passes
 * it to objMain.DownloadTemplate. The general-information row comes from tblSYnew400100. It is
 * joined with the client master view for the current year, and also for the previous year unless
 * the reporting period starts on the incorporation date. Contexts, units and entity facts are
 * written first, then form data from the custom report list when the product is registered, and
 * footnotes last. Several page fields (IsWriteI flags, LevelOfRounding, startDate, endDate,
 * startDatePre, endDatePre, CIN) are reset or set here. SetDimensionTable and
 * GetFootNoteDetailFromDatabase are called before any fact is written.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Text;
using System.IO;
using System.Collections;
using System.Linq;
using PDFXMLImport;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page
{
    /// <summary>
    /// ISRegistered decides whether the form tables are written; when false, the document holds
    /// only contexts, units, entity facts, the 400101 tuple table for standalone reports, and
    /// footnotes.
    /// </summary>
    protected void CreateXMLPLSY(bool ISRegistered)
    {
        string ClientId = Session["ClientId"].ToString();
        string CompId = Session["CompID"].ToString();
        bool IsFirstTime = false;
        // Resets every per-year IsWriteI page field to false on each call, so values left by an
        // earlier run on this page instance do not carry into the new document.
        IsWriteI2010 = false;
        IsWriteI2011 = false;
        IsWriteI2012 = false;
        IsWriteI2013 = false;
        IsWriteI2014 = false;
        IsWriteI2015 = false;
        IsWriteI2016 = false;
        IsWriteI2017 = false;
        IsWriteI2018 = false;
        IsWriteI2019 = false;
        IsWriteI2020 = false;
        IsWriteI2021 = false;
        IsWriteI2022 = false;
        IsWriteI2023 = false;
        IsWriteI2024 = false;
        // Filter for the session year only, so a FinYear value v gives " (sFinYear='v')"; it is
        // widened to two years further down when this is not the first reporting period.
        string strWhere = " (sFinYear='" + Session["FinYear"].ToString() + "')";

        SetDimensionTable();

        // Reads the general-information row for the current year; its start date is needed to
        // detect a first reporting period.
        DataSet ds = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId=" + ClientId + " AND uCompID='" + CompId + "' and " + strWhere);

        // With no general-information row for the year, the method returns before any file is
        // created.
        if (ds.Tables[0].Rows.Count == 0)
        {
            return;
        }
        string DateOfStartOfReportingPeriod = ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

        // Descending sFinYear order puts the current year in row 0 and, when two years are
        // fetched, the previous year in row 1; all later row indexes depend on this.
        ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompId + "'  and " + strWhere + " ORDER BY sFinYear desc ");

        if (ds.Tables[0].Rows.Count == 0)
        { return; }

        string DateofIncorporation = ds.Tables[0].Rows[0]["dDateofIncorporation"].ToString();
        // Plain string comparison of the two ToString results, so the first period is detected
        // only when both dates format to exactly the same text.
        if (DateofIncorporation == DateOfStartOfReportingPeriod)
        {
            IsFirstTime = true;
        }

        if (IsFirstTime == false)
        {
            // Filter for both the previous and the current financial year, using
            // genInfo.getPreviousYear on the session year.
            strWhere = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            ds = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId=" + ClientId + " AND uCompID='" + CompId + "' and " + strWhere);
            // This joined result, with up to one row per year and newest first, is the ds used for
            // the rest of the method.
            ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompId + "'  and " + strWhere + " ORDER BY sFinYear desc ");
        }
        // Footnote details are loaded here, before any writing; they are emitted at the end by
        // DataWriteFromFootNoteTable.
        GetFootNoteDetailFromDatabase(CompId, ClientId);
        LevelOfRounding = ds.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();

        string CIN = ds.Tables[0].Rows[0]["sCIN"].ToString();
        // Takes the first four characters of sFinYear as a number and adds one; for a value
        // starting with 2014, CurrentYear is "2015" and the current context id becomes "D2015".
        string CurrentYear = (Convert.ToInt64(ds.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4)) + 1).ToString();
        string PreviousDate = "";
        string CashFlowType = ds.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();

        string outputFilePath;
        string strPath = Server.MapPath("~");
        // Makes sure an attachments folder exists under the application root before the file is
        // written.
        if (!Directory.Exists(strPath + "/attachments"))
        {
            Directory.CreateDirectory(strPath + "/attachments");
        }


        // The session id in the file name keeps files from different sessions for the same year
        // and CIN apart.
        outputFilePath = Server.MapPath("../attachments/PL_" + CurrentYear + "_" + CIN + Session.SessionID + ".xml");

        XmlTextWriter writer = null;
        // If the output file cannot be opened, the user is sent to the message page with the
        // encoded "AccessPermission" id and nothing is written.
        try
        {
            writer = new XmlTextWriter(outputFilePath, System.Text.Encoding.UTF8);
        }
        catch (Exception)
        {

            Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));

            return;


        }
        writer.WriteStartDocument();
        writer.WriteComment("GALNELIO Software (I) Pvt. Ltd. *dalsaNex - " + clsVersion.GetVersionName());
        // Root xbrli:xbrl element; the prefixes declared on it are the ones used by every element
        // and fact written below.
        writer.WriteStartElement("xbrli:xbrl");

        writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
        writer.WriteAttributeString("xsi:schemaLocation", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd");

        writer.WriteAttributeString("xmlns:in-ca", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca");
        writer.WriteAttributeString("xmlns:ref", "http://xbrl.org/2006/ref");
        writer.WriteAttributeString("xmlns:in-ci-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap/in-ci-ent");
        writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        writer.WriteAttributeString("xmlns:in-ca-ent", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca/in-ca-ent");
        writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        writer.WriteAttributeString("xmlns:in-ca-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-roles");
        writer.WriteAttributeString("xmlns:in-ca-types", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca-types");
        writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        writer.WriteAttributeString("xmlns:in-gaap", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap");
        writer.WriteAttributeString("xmlns:in-gaap-roles", "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
        writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        writer.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2011-03-31/in-gaap-roles");
        writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");


        // Points the instance at the taxonomy entry schema that defines the facts written below.
        writer.WriteStartElement("link:schemaRef");
        writer.WriteAttributeString("xlink:type", "simple");
        writer.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CnI/in-ci-ent-2012-03-31.xsd");
        writer.WriteEndElement();

        // When a second row exists, PreviousDate is derived from it the same way as CurrentYear; a
        // row starting with 2013 gives "2014" and context id "D2014".
        if (ds.Tables[0].Rows.Count > 1) //To handle double year
        {
            PreviousDate = (Convert.ToInt64(ds.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) + 1).ToString();
        }

        // The previous-year duration context is written only when this is not a first reporting
        // period and the previous year's row was actually returned; its dates are also kept in
        // startDatePre and endDatePre.
        if (IsFirstTime == false && ds.Tables[0].Rows.Count > 1)
        {
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "D" + PreviousDate);

            writer.WriteStartElement("xbrli:entity");
            writer.WriteStartElement("xbrli:identifier");
            writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
            writer.WriteValue(CIN);
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("xbrli:period");
            writer.WriteElementString("xbrli:startDate", XmlDate(ds.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
            writer.WriteElementString("xbrli:endDate", XmlDate(ds.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
            writer.WriteEndElement();
            writer.WriteEndElement();
            startDatePre = ds.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString();
            endDatePre = ds.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString();
        }

        // Current-year duration context, identified by CIN and bounded by row 0's reporting-period
        // dates.
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "D" + CurrentYear);

        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:period");
        writer.WriteElementString("xbrli:startDate", XmlDate(ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        writer.WriteElementString("xbrli:endDate", XmlDate(ds.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        writer.WriteEndElement();
        writer.WriteEndElement();

        // Stores the current period dates and CIN in page fields; this.CIN distinguishes the field
        // from the local of the same name.
        startDate = ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate = ds.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();
        this.CIN = CIN;
        // Declares the unit ids INR, INRPerShare (INR divided by shares), Shares, Pure,
        // DecimalINR, DecimalNo and DecimalQty that numeric facts can reference.
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "INR");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "INRPerShare");
        writer.WriteStartElement("xbrli:divide");
        writer.WriteStartElement("xbrli:unitNumerator");
        writer.WriteElementString("xbrli:measure", "iso4217:INR");
        writer.WriteEndElement();  // end of 'xbrli:unitNumerator' tag                
        writer.WriteStartElement("xbrli:unitDenominator");
        writer.WriteElementString("xbrli:measure", "xbrli:shares");
        writer.WriteEndElement();  // end of 'xbrli:unitDenominator' tag        
        writer.WriteEndElement();  // end of 'xbrli:divide' tag
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "Shares");
        writer.WriteElementString("xbrli:measure", "xbrli:shares");
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "Pure");
        writer.WriteElementString("xbrli:measure", "xbrli:pure");
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalINR");
        writer.WriteElementString("xbrli:measure", "num:INR");
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalNo");
        writer.WriteElementString("xbrli:measure", "num:No.");
        writer.WriteEndElement();

        writer.WriteStartElement("xbrli:unit");
        writer.WriteAttributeString("id", "DecimalQty");
        writer.WriteElementString("xbrli:measure", "num:Qty");
        writer.WriteEndElement();

        // One counter passed by reference to every fact-writing call below, so each call sees the
        // value left by the one before it.
        long seq = 0;

        // Entity-information facts, all attached to the current-year context.
        incaPrint("NameOfCompany", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["sCompanyName"].ToString(), ref writer);
        incaPrint("CorporateIdentityNumber", ref seq, "D" + CurrentYear, CIN, ref writer);
        incaPrint("PermanentAccountNumberOfEntity", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref writer);
        incaPrint("AddressOfRegisteredOfficeOfCompany", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["FullAddress"].ToString(), ref writer);
        incaPrint("TypeOfIndustry", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref writer);
        incaPrint("PeriodCoveredByFinancialStatements", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
        incaPrint("DateOfStartOfReportingPeriod", ref seq, "D" + CurrentYear, XmlDate(ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
        incaPrint("DateOfEndOfReportingPeriod", ref seq, "D" + CurrentYear, XmlDate(ds.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        // A session IsConsolidated value of "0" reports Standalone; any other value reports
        // Consolidated.
        incaPrint("NatureOfReportStandaloneConsolidated", ref seq, "D" + CurrentYear, Session["IsConsolidated"].ToString() == "0" ? "Standalone" : "Consolidated", ref writer);
        incaPrint("ContentOfReport", ref seq, "D" + CurrentYear, "Statement of Profit & Loss", ref writer);
        incaPrint("DescriptionOfPresentationCurrency", ref seq, "D" + CurrentYear, "INR", ref writer);
        incaPrint("LevelOfRoundingUsedInFinancialStatements", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref writer);
        // Board-meeting date and product or service category facts are written only for standalone
        // reports.
        if (Session["IsConsolidated"].ToString() == "0")
        {
            incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref seq, "D" + CurrentYear, XmlDate(ds.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer);
            incaPrint("DescriptionOfPrincipalProductOrServicesCategory", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["DescriptionOfPrincipalProductOrServicesCategory"].ToString(), ref writer);
            incaPrint("TotalNumberOfProductOrServiceCategory", ref seq, "D" + CurrentYear, ds.Tables[0].Rows[0]["TotalNumberOfProductOrServiceCategory"].ToString(), ref writer);
        }

        // Period facts for the previous-year context are added whenever the query returned a
        // second row.
        if (ds.Tables[0].Rows.Count > 1)
        {
            incaPrint("PeriodCoveredByFinancialStatements", ref seq, "D" + PreviousDate, ds.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
            incaPrint("DateOfStartOfReportingPeriod", ref seq, "D" + PreviousDate, XmlDate(ds.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
            incaPrint("DateOfEndOfReportingPeriod", ref seq, "D" + PreviousDate, XmlDate(ds.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
        }

        // The 400101 tuple table is written for standalone reports only, whatever the registration
        // state.
        if (Session["IsConsolidated"].ToString() == "0")
            DataWriteFromTupleTableSY("tblSYnew400101", "400101", ClientId, CompId, ref seq, ref writer, strWhere);


        // Unregistered products get only an explanatory XML comment in place of the form data;
        // footnotes are still written after this branch.
        if (ISRegistered == false)
        {
            writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
        }
        else
        {
            // Parameters for spCustomReportlist, asking for the PL form list of this company,
            // client, year and consolidation type.
            Hashtable htParam = new Hashtable();
            htParam.Clear();
            htParam.Add("Action", "GetSYFormListCustom1415");
            htParam.Add("ReportType", "PL");
            htParam.Add("CompId", new Guid(Session["CompID"].ToString()));
            htParam.Add("ClientId", Session["ClientId"].ToString());
            htParam.Add("FinYear", Session["FinYear"].ToString());
            htParam.Add("IsConsolidated", Session["IsConsolidated"].ToString());
            DataSet dsForms = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, htParam);
            if (dsForms.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i <= dsForms.Tables[0].Rows.Count - 1; i++)
                {
                    // Skips the two general-information tables, which are already written above.
                    if (!(dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblSYnew400100" || dsForms.Tables[0].Rows[i]["TableName"].ToString() == "tblSYnew400101"))
                    {
                        // Of the two cash-flow tables, tblsynew100300 is written only when the
                        // cash-flow type is "direct method" and tblsynew100400 only when it is
                        // not; both checks ignore case.
                        if (dsForms.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" || dsForms.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400")
                        {
                            if (dsForms.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" && CashFlowType.ToLower() == "direct method")
                                DataWriteFromTable(dsForms.Tables[0].Rows[i]["TableName"].ToString(), dsForms.Tables[0].Rows[i]["FormID"].ToString(), ClientId, CompId, ref seq, ref writer, strWhere);
                            else if (dsForms.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400" && CashFlowType.ToLower() != "direct method")
                                DataWriteFromTable(dsForms.Tables[0].Rows[i]["TableName"].ToString(), dsForms.Tables[0].Rows[i]["FormID"].ToString(), ClientId, CompId, ref seq, ref writer, strWhere);
                        }
                        else
                            DataWriteFromTable(dsForms.Tables[0].Rows[i]["TableName"].ToString(), dsForms.Tables[0].Rows[i]["FormID"].ToString(), ClientId, CompId, ref seq, ref writer, strWhere);
                        // Finds the grid tables of the current form: detail rows with element type
                        // GridTable and status other than 'O', joined to the form master on
                        // FieldName = FormNumber; columns are InsertTableName, FormNumber and
                        // DisplayTableName in that order.
                        DataSet gridTables = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail1415] where formnameid='" + dsForms.Tables[0].Rows[i]["FormID"] + "' and status<>'O' and elementtype='GridTable')FD left join tblSYFormMaster1415 FM on FD.FieldName=FM.FormNumber");
                        // This loop runs for every listed form, including a cash-flow form whose
                        // own table was skipped above.
                        for (int j = 0; j <= gridTables.Tables[0].Rows.Count - 1; j++)
                        {
                            // An empty DisplayTableName selects the overload without a display
                            // name; otherwise the display name is passed between the table name
                            // and the form number.
                            if (gridTables.Tables[0].Rows[j][2].ToString() == "")
                                DataWriteFromTupleTableSY(gridTables.Tables[0].Rows[j][0].ToString(), gridTables.Tables[0].Rows[j][1].ToString(), ClientId, CompId, ref seq, ref writer, strWhere);
                            else
                                DataWriteFromTupleTableSY(gridTables.Tables[0].Rows[j][0].ToString(), gridTables.Tables[0].Rows[j][2].ToString(), gridTables.Tables[0].Rows[j][1].ToString(), ClientId, CompId, ref seq, ref writer, strWhere);
                        }
                    }
                }
            }
        }
        // Footnotes are written after all facts, inside the still-open root element.
        DataWriteFromFootNoteTable(ref writer);

        // WriteEndDocument closes any elements still open, including the root, and Close flushes
        // and releases the file before it is handed to the download.
        writer.WriteEndDocument();
        writer.Close();
        // The server-side file keeps the session id, while the download name drops it and marks
        // the report type, for example PL_2015_STD_ followed by the CIN and ".xml" for a
        // standalone report.
        objMain.DownloadTemplate("PL_" + CurrentYear + "_" + CIN + Session.SessionID + ".xml", "PL_" + CurrentYear + "_" + (Session["IsConsolidated"].ToString() == "0" ? "STD" : "CON") + "_" + CIN + ".xml");

    }
}
