/*
 * Builds an XBRL instance document for the company and financial year held in session, writes it
 * to a temporary XML file and then hands that file to the browser as a download. CreateXMLBSSY
 * reads the general-information row for the current year, and for the prior year where one
 * applies, from tblSYnew400100 joined to the client master. It writes the period contexts and
 * units, then the general facts through incaPrint. For registered products it then walks the form
 * list returned by a stored procedure, writing each form's table and its grid tables. Every writer
 * shares one XmlTextWriter and one DataPoint counter passed by reference, so the calls must run in
 * the order shown. Footnotes, loaded before any writing, are emitted last, just before the
 * document is closed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Globalization;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Writes the whole document in one pass. When ISRegistered is false, the file still gets
    /// contexts, units, general facts, the standalone 400101 tuples and footnotes, but no form
    /// tables. It returns early, without creating any file, when no general-information row exists
    /// for the session year.
    /// </summary>
    protected void CreateXMLBSSY(bool ISRegistered)
    {
        // Session keys ClientId, CompID and FinYear must be set; calling ToString on a missing
        // session entry throws before any query runs.
        string ClientID = Session["ClientId"].ToString();
        string CompID = Session["CompID"].ToString();
        bool IsIncorp = false;
        // Sets the per-year IsWriteI fields for 2010 through 2024 back to false before anything is
        // written in this call.
        IsWriteI2011 = false;
        IsWriteI2012 = false;
        IsWriteI2010 = false;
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

        // strWhere starts as the current year only. It is reused in every later query and passed
        // to every table writer, so widening it further down changes which years all of them read.
        string strWhere = " (sFinYear='" + Session["FinYear"].ToString() + "')";
        DataSet resultDS = new DataSet();
        // This first query only confirms that a current-year row exists and supplies the reporting
        // start date used for the incorporation check.
        resultDS = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId=" + ClientID + " AND uCompID='" + CompID + "' and " + strWhere);
        if (resultDS.Tables[0].Rows.Count == 0)
        {
            return;
        }
        string FyStartDate = resultDS.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();
        SetDimensionTable();
        // The join adds client-master columns such as incorporation date, company name, PAN and
        // address. The descending sFinYear sort puts the current year in Rows[0] and, once the
        // filter is widened, the prior year in Rows[1].
        resultDS = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientID + " AND CM.uCompID='" + CompID + "'  and " + strWhere + " ORDER BY sFinYear desc ");
        if (resultDS.Tables[0].Rows.Count == 0)
            return;
        string DOI = resultDS.Tables[0].Rows[0]["dDateofIncorporation"].ToString();

        // The two dates are compared as strings. When the company was incorporated on the first
        // day of the reporting period, no prior year is reported and strWhere stays limited to the
        // current year.
        IsIncorp = DOI == FyStartDate;
        if (!IsIncorp)
        {
            // Widens the filter to the previous and current years, then reruns the joined query.
            // Only the result of the second query is kept in resultDS, so from here on it can hold
            // up to two year rows.
            strWhere = " (sFinYear='" + genInfo.getPreviousYear(Session["FinYear"].ToString()) + "' or sFinYear='" + Session["FinYear"].ToString() + "')";
            resultDS = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId=" + ClientID + " AND uCompID='" + CompID + "' and " + strWhere);
            resultDS = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientID + " AND CM.uCompID='" + CompID + "'  and " + strWhere + " ORDER BY sFinYear desc ");
        }
        // Footnote details are loaded here but only written out by DataWriteFromFootNoteTable at
        // the end of the document.
        GetFootNoteDetailFromDatabase(CompID, ClientID);

        LevelOfRounding = resultDS.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        string CIN = resultDS.Tables[0].Rows[0]["sCIN"].ToString();
        string FinYear = string.Empty;
        Int64 FinYearTillDate;
        // The context year is the first four characters of sFinYear plus one; for example
        // "2016-17" gives 2016 + 1 = 2017 and context id "D2017". A value that does not start with
        // four digits makes the conversion throw.
        FinYearTillDate = Convert.ToInt64(resultDS.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4)) + 1;
        FinYear = FinYearTillDate.ToString();

        string FinYearPre = "";
        string TypeofCashFlowStatement = resultDS.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();

        // The attachments folder is created under the application root if it does not already
        // exist.
        string path = Server.MapPath("~");
        if (!Directory.Exists(path + "/attachments"))
        {
            Directory.CreateDirectory(path + "/attachments");
        }

        // Adding the session id to the name keeps files from concurrent sessions for the same year
        // and CIN from overwriting each other; the download at the end uses this same name.
        string fileName = Server.MapPath("../attachments/BS_" + FinYear + "_" + CIN + Session.SessionID + ".xml");
        XmlTextWriter objXmlTextWriter;
        // If the output file cannot be opened, the user is redirected to the AccessPermission
        // message page and nothing else is generated.
        try
        {
            objXmlTextWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
        }
        catch
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=AccessPermission");
            return;
        }

        // The namespace declarations are written as plain attributes on the root, so the prefixes
        // used literally in later element names such as "xbrli:context" resolve against them.
        objXmlTextWriter.WriteStartDocument();
        objXmlTextWriter.WriteComment("GALNELIO Software (I) Pvt. Ltd. *dalsaNex - " + clsVersion.GetVersionName());
        objXmlTextWriter.WriteStartElement("xbrli:xbrl");
        objXmlTextWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
        objXmlTextWriter.WriteAttributeString("xsi:schemaLocation", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd");
        objXmlTextWriter.WriteAttributeString("xmlns:in-ca", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca");
        objXmlTextWriter.WriteAttributeString("xmlns:ref", "http://xbrl.org/2006/ref");
        objXmlTextWriter.WriteAttributeString("xmlns:in-ci-ent", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-gaap/in-ci-ent");
        objXmlTextWriter.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
        objXmlTextWriter.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
        objXmlTextWriter.WriteAttributeString("xmlns:in-ca-ent", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca/in-ca-ent");
        objXmlTextWriter.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
        objXmlTextWriter.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
        objXmlTextWriter.WriteAttributeString("xmlns:in-ca-roles", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca-roles");
        objXmlTextWriter.WriteAttributeString("xmlns:in-ca-types", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca-types");
        objXmlTextWriter.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
        objXmlTextWriter.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
        objXmlTextWriter.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
        objXmlTextWriter.WriteAttributeString("xmlns:in-gaap", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-gaap");
        objXmlTextWriter.WriteAttributeString("xmlns:in-gaap-roles", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-gaap-roles");
        objXmlTextWriter.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
        objXmlTextWriter.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
        objXmlTextWriter.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
        objXmlTextWriter.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2016-03-31/in-gaap-roles");
        objXmlTextWriter.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");

        // The schemaRef pointing at the taxonomy entry schema is written as the first child of the
        // root, ahead of all contexts, units and facts, which is where XBRL expects it.
        objXmlTextWriter.WriteStartElement("link:schemaRef");
        objXmlTextWriter.WriteAttributeString("xlink:type", "simple");
        objXmlTextWriter.WriteAttributeString("xlink:href", "http://www.mca.gov.in/XBRL/2016/07/26/Taxonomy/CnI/in-ci-ent-2016-03-31.xsd");
        objXmlTextWriter.WriteEndElement();


        //********************for getting dateofreportingperiod**************************
        // **********for getting period covered*********
        if (resultDS.Tables[0].Rows.Count > 1)
        {
            Int64 PretillDate;
            PretillDate = Convert.ToInt64(resultDS.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) + 1;
            FinYearPre = PretillDate.ToString();
        }
        // startDatePre defaults to the current year's start date and is overwritten only when a
        // prior-year context is written below; endDatePre is set only in that case.
        startDatePre = resultDS.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();

        // A prior-year duration context is written only when the company was not incorporated in
        // this period and a second year row exists. With FinYear 2017 and FinYearPre 2016, the
        // document gets context D2016 here and D2017 below.
        if (!IsIncorp && resultDS.Tables[0].Rows.Count > 1)
        {
            {
                objXmlTextWriter.WriteStartElement("xbrli:context");
                objXmlTextWriter.WriteAttributeString("id", "D" + FinYearPre);

                objXmlTextWriter.WriteStartElement("xbrli:entity");
                objXmlTextWriter.WriteStartElement("xbrli:identifier");
                objXmlTextWriter.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                objXmlTextWriter.WriteValue(CIN);
                objXmlTextWriter.WriteEndElement();
                objXmlTextWriter.WriteEndElement();

                objXmlTextWriter.WriteStartElement("xbrli:period");
                objXmlTextWriter.WriteElementString("xbrli:startDate", XmlDate(resultDS.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
                objXmlTextWriter.WriteElementString("xbrli:endDate", XmlDate(resultDS.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
                objXmlTextWriter.WriteEndElement();

                objXmlTextWriter.WriteEndElement();
                startDatePre = resultDS.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString();
                endDatePre = resultDS.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString();
            }

        }

        // The current-year context is written in every case; all general facts below that are not
        // specific to the prior year refer to it.
        objXmlTextWriter.WriteStartElement("xbrli:context");
        objXmlTextWriter.WriteAttributeString("id", "D" + FinYear);
        objXmlTextWriter.WriteStartElement("xbrli:entity");
        objXmlTextWriter.WriteStartElement("xbrli:identifier");
        objXmlTextWriter.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        objXmlTextWriter.WriteValue(CIN);
        objXmlTextWriter.WriteEndElement();
        objXmlTextWriter.WriteEndElement();

        objXmlTextWriter.WriteStartElement("xbrli:period");
        objXmlTextWriter.WriteElementString("xbrli:startDate", XmlDate(resultDS.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString()));
        objXmlTextWriter.WriteElementString("xbrli:endDate", XmlDate(resultDS.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString()));
        objXmlTextWriter.WriteEndElement();

        objXmlTextWriter.WriteEndElement();
        startDate = resultDS.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
        endDate = resultDS.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();

        // Copies the CIN into the page field of the same name, alongside startDate and endDate set
        // just above, before any table writer is called.
        this.CIN = CIN;

        // INR is always declared. Each distinct subsidiary reporting currency other than INR then
        // gets its own unit, whose id is the currency code itself. The comparison trims and
        // upper-cases the value, so "inr " is treated as INR and produces no extra unit.
        objXmlTextWriter.WriteStartElement("xbrli:unit");
        objXmlTextWriter.WriteAttributeString("id", "INR");
        objXmlTextWriter.WriteElementString("xbrli:measure", "iso4217:INR");
        objXmlTextWriter.WriteEndElement();
        // Because strWhere may include the prior year at this point, currencies from both years
        // contribute units.
        DataSet dsCurrency = objMain.GetDataSet("select DISTINCT ReportingCurrencyOfSubsidiary from dbo.tblSYnew202801 WHERE nIsConsolidate ='" + Session["IsConsolidated"].ToString() + "' and nClientId=" + Session["ClientId"].ToString() + " AND uCompID='" + Session["CompId"].ToString() + "' And " + strWhere + " And UPPER(LTRIM(RTRIM(ReportingCurrencyOfSubsidiary))) != 'INR' ");
        foreach (DataRow dr in dsCurrency.Tables[0].Rows)
        {
            objXmlTextWriter.WriteStartElement("xbrli:unit");
            objXmlTextWriter.WriteAttributeString("id", dr["ReportingCurrencyOfSubsidiary"].ToString());
            objXmlTextWriter.WriteElementString("xbrli:measure", "iso4217:" + dr["ReportingCurrencyOfSubsidiary"].ToString());
            objXmlTextWriter.WriteEndElement();
        }

        // INRPerShare is a divide unit: INR in the numerator and shares in the denominator.
        objXmlTextWriter.WriteStartElement("xbrli:unit");
        objXmlTextWriter.WriteAttributeString("id", "INRPerShare");
        objXmlTextWriter.WriteStartElement("xbrli:divide");
        objXmlTextWriter.WriteStartElement("xbrli:unitNumerator");

        objXmlTextWriter.WriteElementString("xbrli:measure", "iso4217:INR");
        objXmlTextWriter.WriteEndElement();
        objXmlTextWriter.WriteStartElement("xbrli:unitDenominator");
        objXmlTextWriter.WriteElementString("xbrli:measure", "xbrli:shares");
        objXmlTextWriter.WriteEndElement();
        objXmlTextWriter.WriteEndElement();
        objXmlTextWriter.WriteEndElement();

        // The fixed unit ids Shares, Pure, DecimalINR, DecimalNo and DecimalQty are all declared
        // before any fact is written.
        objXmlTextWriter.WriteStartElement("xbrli:unit");
        objXmlTextWriter.WriteAttributeString("id", "Shares");
        objXmlTextWriter.WriteElementString("xbrli:measure", "xbrli:shares");
        objXmlTextWriter.WriteEndElement();

        objXmlTextWriter.WriteStartElement("xbrli:unit");
        objXmlTextWriter.WriteAttributeString("id", "Pure");
        objXmlTextWriter.WriteElementString("xbrli:measure", "xbrli:pure");
        objXmlTextWriter.WriteEndElement();

        objXmlTextWriter.WriteStartElement("xbrli:unit");
        objXmlTextWriter.WriteAttributeString("id", "DecimalINR");
        objXmlTextWriter.WriteElementString("xbrli:measure", "num:INR");
        objXmlTextWriter.WriteEndElement();

        objXmlTextWriter.WriteStartElement("xbrli:unit");
        objXmlTextWriter.WriteAttributeString("id", "DecimalNo");
        objXmlTextWriter.WriteElementString("xbrli:measure", "num:No.");
        objXmlTextWriter.WriteEndElement();

        objXmlTextWriter.WriteStartElement("xbrli:unit");
        objXmlTextWriter.WriteAttributeString("id", "DecimalQty");
        objXmlTextWriter.WriteElementString("xbrli:measure", "num:Qty");
        objXmlTextWriter.WriteEndElement();


        #region Print Inca Data

        Int64 DataPoint;
        // DataPoint starts at zero and is passed by reference to every writer, so its value
        // carries forward through the whole document instead of restarting per table.
        DataPoint = 0;

        //......................................NameOfCompany.................
        incaPrint("NameOfCompany", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["sCompanyName"].ToString(), ref objXmlTextWriter);
        incaPrint("CorporateIdentityNumber", ref DataPoint, "D" + FinYear, CIN, ref objXmlTextWriter);
        incaPrint("PermanentAccountNumberOfEntity", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref objXmlTextWriter);
        incaPrint("AddressOfRegisteredOfficeOfCompany", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["FullAddress"].ToString(), ref objXmlTextWriter);
        incaPrint("TypeOfIndustry", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref objXmlTextWriter);
        incaPrint("PeriodCoveredByFinancialStatements", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref objXmlTextWriter);
        // Date facts go through XmlDate so the database values are written in the form used by the
        // context periods above.
        incaPrint("DateOfStartOfReportingPeriod", ref DataPoint, "D" + FinYear, XmlDate(resultDS.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref objXmlTextWriter);
        incaPrint("DateOfEndOfReportingPeriod", ref DataPoint, "D" + FinYear, XmlDate(resultDS.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref objXmlTextWriter);
        // An IsConsolidated value of "0" reports Standalone; any other value reports Consolidated.
        incaPrint("NatureOfReportStandaloneConsolidated", ref DataPoint, "D" + FinYear, Session["IsConsolidated"].ToString() == "0" ? "Standalone" : "Consolidated", ref objXmlTextWriter);

        incaPrint("ContentOfReport", ref DataPoint, "D" + FinYear, "Financial Statements", ref objXmlTextWriter);
        incaPrint("DescriptionOfPresentationCurrency", ref DataPoint, "D" + FinYear, "INR", ref objXmlTextWriter);
        incaPrint("LevelOfRoundingUsedInFinancialStatements", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref objXmlTextWriter);
        incaPrint("TypeOfCashFlowStatement", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["TypeOfCashFlowStatement"].ToString(), ref objXmlTextWriter);
        // The employee count and sustainability-report facts are written only when the period ends
        // on or after 2018-04-01. For example, an end date of 2018-03-31 skips them, while
        // 2019-03-31 writes them. If XmlDate does not return yyyy-MM-dd, ParseExact throws a
        // FormatException.
        if (DateTime.ParseExact(XmlDate(resultDS.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), "yyyy-MM-dd", CultureInfo.InvariantCulture) >= DateTime.ParseExact("2018-04-01", "yyyy-MM-dd", CultureInfo.InvariantCulture))
        {
            incaPrint("NumberOfEmployeesInTheCompanyAtTheEndOfTheFinancialYear", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["NumberOfEmployeesInTheCompanyAtTheEndOfTheFinancialYear"].ToString(), ref objXmlTextWriter);
            // Yes/no values are lower-cased, so "True" becomes "true", the lexical form XML Schema
            // booleans accept.
            incaPrint("WhetherCompanyHasPublishedSustainabilityReportForTheFinancialYear", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["WhetherCompanyHasPublishedSustainabilityReportForTheFinancialYear"].ToString().ToLower(), ref objXmlTextWriter);
        }

        // These registration, listing, registrar and accounting-server facts are written only for
        // standalone reports.
        if (Session["IsConsolidated"].ToString() == "0")
        {

            incaPrint("RegistrationDate", ref DataPoint, "D" + FinYear, XmlDate(resultDS.Tables[0].Rows[0]["RegistrationDate"].ToString()), ref objXmlTextWriter);
            incaPrint("CategoryOrSubcategoryOfCompany", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["CategoryOrSubcategoryOfCompany"].ToString(), ref objXmlTextWriter);
            incaPrint("NameOfRegistrarAndTransferAgent", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["NameOfRegistrarAndTransferAgent"].ToString(), ref objXmlTextWriter);
            incaPrint("AddressAndContactDetailsOfRegistrarAndTransferAgent", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["AddressAndContactDetailsOfRegistrarAndTransferAgent"].ToString(), ref objXmlTextWriter);
            incaPrint("WhetherCompanyIsListedCompany", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["WhetherCompanyIsListedCompany"].ToString().ToLower(), ref objXmlTextWriter);
            incaPrint("DescriptionOfPrincipalProductOrServicesCategory", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["DescriptionOfPrincipalProductOrServicesCategory"].ToString(), ref objXmlTextWriter);
            incaPrint("TotalNumberOfProductOrServiceCategory", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["TotalNumberOfProductOrServiceCategory"].ToString(), ref objXmlTextWriter);
            incaPrint("DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced"].ToString(), ref objXmlTextWriter);
            incaPrint("WhetherCompanyIsMaintainingBooksOfAccountAndOtherRelevantBooksAndPapersInElectronicForm", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["WhetherCompanyIsMaintainingBooksOfAccountAndOtherRelevantBooksAndPapersInElectronicForm"].ToString().ToLower(), ref objXmlTextWriter);
            incaPrint("CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("NameOfStateUnionTerritoryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["NameOfStateUnionTerritoryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref objXmlTextWriter);
            incaPrint("NameOfTheServiceProvider", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["NameOfTheServiceProvider"].ToString(), ref objXmlTextWriter);
            incaPrint("InternetProtocolAddressOfServiceProvider", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["InternetProtocolAddressOfServiceProvider"].ToString(), ref objXmlTextWriter);
            incaPrint("LocationOfTheServiceProvider", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["LocationOfTheServiceProvider"].ToString(), ref objXmlTextWriter);
            incaPrint("WhetherBooksOfAccountAndOtherBooksAndPapersAreMaintainedOnCloud", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["WhetherBooksOfAccountAndOtherBooksAndPapersAreMaintainedOnCloud"].ToString().ToLower(), ref objXmlTextWriter);
            incaPrint("AddressAsProvidedByTheServiceProvider", ref DataPoint, "D" + FinYear, resultDS.Tables[0].Rows[0]["AddressAsProvidedByTheServiceProvider"].ToString(), ref objXmlTextWriter);

        }

        // The prior year's period facts are tagged with the D+FinYearPre context. They rely on
        // Rows[1] coming from the widened filter.
        if (resultDS.Tables[0].Rows.Count > 1)
        {
            incaPrint("PeriodCoveredByFinancialStatements", ref DataPoint, "D" + FinYearPre, resultDS.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref objXmlTextWriter);
            incaPrint("DateOfStartOfReportingPeriod", ref DataPoint, "D" + FinYearPre, XmlDate(resultDS.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref objXmlTextWriter);
            incaPrint("DateOfEndOfReportingPeriod", ref DataPoint, "D" + FinYearPre, XmlDate(resultDS.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref objXmlTextWriter);
        }
        // The board-meeting and register-closure dates are reported only for standalone reports,
        // and only under the current-year context.
        if (Session["IsConsolidated"].ToString() == "0")
        {
            incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref DataPoint, "D" + FinYear, XmlDate(resultDS.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref objXmlTextWriter);
            incaPrint("DateFromWhichRegisterOfMembersRemainedClosed", ref DataPoint, "D" + FinYear, XmlDate(resultDS.Tables[0].Rows[0]["DateFromWhichRegisterOfMembersRemainedClosed"].ToString()), ref objXmlTextWriter);
            incaPrint("DateTillWhichRegisterOfMembersRemainedClosed", ref DataPoint, "D" + FinYear, XmlDate(resultDS.Tables[0].Rows[0]["DateTillWhichRegisterOfMembersRemainedClosed"].ToString()), ref objXmlTextWriter);
        }

        //00.Table Start-------------
        if (Session["IsConsolidated"].ToString() == "0")
        {
            // The 400101 tuple table is written here for standalone reports only; the form loop
            // below skips it so it is never written twice.
            DataWriteFromTupleTableSY("tblSYnew400101", "400101", ClientID, CompID, ref DataPoint, ref objXmlTextWriter, strWhere);
        }
        //....................... BS
        {
            //------Material List
            if (!ISRegistered)
            {
                // For an unregistered product, this XML comment replaces all form data, but
                // footnotes are still written and the file is still downloaded.
                objXmlTextWriter.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
            }
            else
            {

                // Parameters are passed to spCustomReportlist1415 by name. CompId is converted to
                // a Guid, which throws a FormatException if the session value is not a valid GUID.
                Hashtable hshInput = new Hashtable();
                hshInput.Clear();
                hshInput.Add("Action", "GetSYFormListCustom");
                hshInput.Add("ReportType", "BS");
                hshInput.Add("CompId", new Guid(Session["CompID"].ToString()));
                hshInput.Add("ClientId", Session["ClientId"].ToString());
                hshInput.Add("FinYear", Session["FinYear"].ToString());
                hshInput.Add("IsConsolidated", Session["IsConsolidated"].ToString());
                DataSet objDS = objMain.GetDataSet("spCustomReportlist1415", CommandType.StoredProcedure, hshInput);
                if (objDS.Tables[0].Rows.Count > 0)
                {
                    for (int i1 = 0; i1 <= objDS.Tables[0].Rows.Count - 1; i1++)
                    {
                        // The general-information tables were already written above, so they are
                        // skipped to avoid duplicate facts.
                        if (objDS.Tables[0].Rows[i1]["TableName"].ToString() == "tblSYnew400100" || objDS.Tables[0].Rows[i1]["TableName"].ToString() == "tblSYnew400101") { continue; }

                        // Form 202600 is written only for consolidated reports.
                        if (objDS.Tables[0].Rows[i1]["FormID"].ToString() == "202600" && Session["IsConsolidated"].ToString() == "0")
                        {
                            continue;
                        }
                        // These forms, together with 400500 and 301000 in the next check, are
                        // skipped for consolidated reports, so they appear only in standalone
                        // output.
                        if ((objDS.Tables[0].Rows[i1]["FormID"].ToString() == "400400" ||
                                objDS.Tables[0].Rows[i1]["FormID"].ToString() == "202800" ||
                                objDS.Tables[0].Rows[i1]["FormID"].ToString() == "300700" ||
                                 objDS.Tables[0].Rows[i1]["FormID"].ToString() == "400300" ||
                                objDS.Tables[0].Rows[i1]["FormID"].ToString() == "202300" ||
                                objDS.Tables[0].Rows[i1]["FormID"].ToString() == "202400" ||
                                objDS.Tables[0].Rows[i1]["FormID"].ToString() == "202500") && Session["IsConsolidated"].ToString() == "1")
                        {
                            continue;
                        }
                        if ((objDS.Tables[0].Rows[i1]["FormID"].ToString() == "400500" || objDS.Tables[0].Rows[i1]["FormID"].ToString() == "301000") && Session["IsConsolidated"].ToString() == "1")
                        {
                            continue;
                        }
                        // Of the two cash-flow tables, 300010 is written only when the cash-flow
                        // type is exactly "Direct Method", and 300000 only when it is anything
                        // else. For example, "Indirect Method" writes only 300000, even if both
                        // tables appear in the list.
                        if (objDS.Tables[0].Rows[i1]["TableName"].ToString() == "tblMCA300000" || objDS.Tables[0].Rows[i1]["TableName"].ToString() == "tblMCA300010")
                        {
                            if (objDS.Tables[0].Rows[i1]["TableName"].ToString() == "tblMCA300010" && TypeofCashFlowStatement == "Direct Method")
                            {
                                DataWriteFromTable("tblMCA300010", "300010", ClientID, CompID, ref DataPoint, ref objXmlTextWriter, strWhere);
                            }
                            else if (objDS.Tables[0].Rows[i1]["TableName"].ToString() == "tblMCA300000" && TypeofCashFlowStatement != "Direct Method")
                            {
                                DataWriteFromTable("tblMCA300000", "300000", ClientID, CompID, ref DataPoint, ref objXmlTextWriter, strWhere);
                            }
                        }
                        else
                        {
                            DataWriteFromTable(objDS.Tables[0].Rows[i1]["TableName"].ToString(), objDS.Tables[0].Rows[i1]["FormID"].ToString(), ClientID, CompID, ref DataPoint, ref objXmlTextWriter, strWhere);
                        }


                        // Looks up this form's grid tables: detail fields of type GridTable whose
                        // status is not 'O', left-joined to the form master. The result columns
                        // are 0 InsertTableName, 1 FormNumber and 2 DisplayTableName. This lookup
                        // runs even for a cash-flow form whose main table was skipped above.
                        DataSet objDS1 = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail1415] where formnameid='" + objDS.Tables[0].Rows[i1]["FormID"].ToString() + "' and elementtype='GridTable' and status<>'O')FD left join tblSYFormMaster1415 FM on FD.FieldName=FM.FormNumber");

                        for (int k = 0; k <= objDS1.Tables[0].Rows.Count - 1; k++)
                        {

                            // A null display name from the left join reads as an empty string. In
                            // that case the shorter overload is used; otherwise the display name
                            // is passed before the form number.
                            if (objDS1.Tables[0].Rows[k][2].ToString() == "")
                            {
                                DataWriteFromTupleTableSY(objDS1.Tables[0].Rows[k][0].ToString(), objDS1.Tables[0].Rows[k][1].ToString(), ClientID, CompID, ref DataPoint, ref objXmlTextWriter, strWhere);
                            }
                            else
                            {
                                DataWriteFromTupleTableSY(objDS1.Tables[0].Rows[k][0].ToString(), objDS1.Tables[0].Rows[k][2].ToString(), objDS1.Tables[0].Rows[k][1].ToString(), ClientID, CompID, ref DataPoint, ref objXmlTextWriter, strWhere);
                            }
                        }


                    }
                }

            }

            // Footnotes are written after all facts. WriteEndDocument then closes any elements
            // still open, including the root, before the file is closed.
            DataWriteFromFootNoteTable(ref objXmlTextWriter);
            objXmlTextWriter.WriteEndDocument();
            objXmlTextWriter.Close();
            // The temporary file is downloaded under a name that drops the session id and marks
            // the report type. For example, FinYear 2017 for a standalone report becomes
            // "BS_2017_STD_" followed by the CIN and ".xml".
            objMain.DownloadTemplate("BS_" + FinYear + "_" + CIN + Session.SessionID + ".xml", "BS_" + FinYear + "_" + (Session["IsConsolidated"].ToString() == "0" ? "STD" : "CON") + "_" + CIN + ".xml");
        }
        #endregion
    }

}
