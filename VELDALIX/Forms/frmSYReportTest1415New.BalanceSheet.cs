/*
 * Builds an XBRL instance document for the balance-sheet report of the session's client, company
 * and financial year. It writes the file under the site's attachments folder and then passes it to
 * a download call. CreateXMLBSSY reads the session keys and loads the reporting-period rows. It
 * then writes the root element, namespaces, schema reference, period contexts and units, followed
 * by entity facts and, for a registered product, the facts of each listed form and its grid
 * tables, and ends with footnote text blocks. CreateI2010 reads the CIN and startDatePre fields
 * that CreateXMLBSSY assigns, and it is guarded by the IsWriteI2010 flag that CreateXMLBSSY clears
 * first. A single seq counter is threaded by reference through every fact writer.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.SessionState;
using System.Xml;
using System.Globalization;

public partial class Forms_frmSYReportTest1415New : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region create context
    /// <summary>
    /// Writes an instant context with id I2010 dated one day before startDatePre, then sets
    /// IsWriteI2010 so any later call for the same document returns at once instead of emitting a
    /// second context with that id. It reads the CIN and startDatePre fields, so it gives correct
    /// output only after CreateXMLBSSY has assigned both. Example: a startDatePre of 1 April 2015
    /// gives an instant of 31 March 2015.
    /// </summary>
    protected void CreateI2010(ref XmlTextWriter writer)
    {
        if (IsWriteI2010)
        {
            return;
        }
        writer.WriteStartElement("xbrli:context");
        writer.WriteAttributeString("id", "I2010");
        writer.WriteStartElement("xbrli:entity");
        writer.WriteStartElement("xbrli:identifier");
        writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
        writer.WriteValue(CIN);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("xbrli:period");
        // The date goes from string to DateTime and back to string before XmlDate formats it, so
        // startDatePre must parse under the server's current culture. AddDays(-1) carries across
        // month and year boundaries, so 1 January becomes 31 December of the year before.
        writer.WriteElementString("xbrli:instant", XmlDate(Convert.ToString(Convert.ToDateTime(startDatePre).AddDays(-1))));
        writer.WriteEndElement();
        writer.WriteEndElement();
        IsWriteI2010 = true;
    }
    #endregion

    /// <summary>
    /// Doubles every single quote so the value can sit inside a single-quoted SQL literal, and
    /// turns null into an empty string; for example ab'c becomes ab''c.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Generates the whole document in one pass. It returns without creating a file when the
    /// session ids fail to parse or no row exists for the year. ISRegistered decides between
    /// writing every listed form's facts and writing only a notice comment. Entity information,
    /// contexts, units, the 400101 ratios for standalone reports, and footnotes are written in both
    /// cases.
    /// </summary>
    protected void CreateXMLBSSY(bool ISRegistered)
    {

        // A missing ClientId or CompID session key throws here, before the parse check below can
        // reject it.
        string ClientId = Session["ClientId"].ToString();
        string CompID = Session["CompID"].ToString();

        long clientIdNumber;
        Guid compGuid;
        // Both ids are concatenated into SQL text later, and only a numeric client id and a
        // GUID-shaped company id pass this check. The parsed values themselves are not used; the
        // original strings go on into the queries.
        if (!long.TryParse(ClientId, out clientIdNumber) || !Guid.TryParse(CompID, out compGuid))
        {
            return;
        }

        bool IsFirstYear = false;


        {


            // IsWriteI2010 is the flag CreateI2010 checks. The whole set of flags is cleared
            // before anything is written, so a repeated generation on the same page instance
            // starts from a clean state.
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


            // At first the filter covers only the current financial year; it is widened to two
            // years further down when the company is not in its first year.
            string strwhere = " (sFinYear='" + SqlEscape(Session["FinYear"].ToString()) + "')";
            DataSet ds =
                objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId=" +
                    ClientId + " AND uCompID='" + CompID + "' and " + strwhere);

            // With no stored row for this client, company and year there is nothing to report, and
            // no file or directory is touched.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Despite the variable's name, this holds the current period's start date. It is
            // compared below, as plain text, with the incorporation date.
            string sDateOfBoardM = ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString();

            #region Set Dimensional table in instance document
            SetDimensionTable();

            #endregion

            // 400100
            #region 400100 Entity Information

            ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompID + "'  and " + strwhere + " ORDER BY sFinYear desc ");
            // Descending sFinYear order puts the latest year in row 0. Every later reference to
            // Rows[0] depends on that order.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            string sDateOfIncorporation = ds.Tables[0].Rows[0]["dDateofIncorporation"].ToString();

            // The first-year test compares the two values' ToString text. For example, an
            // incorporation date and a period start that both read 01/04/2015 make IsFirstYear
            // true, and any difference in the text makes it false.
            IsFirstYear = sDateOfIncorporation == sDateOfBoardM ? true : false;
            if (IsFirstYear != true)
            {

                // From here on, strwhere matches both the previous and the current year. The
                // currency query and every form writer below receive this wider filter, so they
                // can emit facts for both periods.
                strwhere = " (sFinYear='" + SqlEscape(genInfo.getPreviousYear(Session["FinYear"].ToString())) + "' or sFinYear='" + SqlEscape(Session["FinYear"].ToString()) + "')";
                ds = objMain.GetDataSet("select * from  dbo.tblSYnew400100 WHERE nClientId=" + ClientId + " AND uCompID='" + CompID + "' and " + strwhere);
                // After the widened query, row 0 holds the current year and row 1, when stored,
                // holds the previous year. The context and fact code below reads them in that
                // order.
                ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompID + "'  and " + strwhere + " ORDER BY sFinYear desc ");

            }
            GetFootNoteDetailFromDatabase(CompID, ClientId);

            // The rounding level comes from row 0, so the current year's setting applies to the
            // whole document.
            LevelOfRounding = ds.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();

            // This local shadows the CIN field. The field is updated only at the end of the
            // context region, so anything that reads the field earlier sees the value it already
            // had.
            string CIN = ds.Tables[0].Rows[0]["sCIN"].ToString();
            string FinYear = "";
            // Takes the first four characters of sFinYear as the starting year and adds one; for
            // example, a value beginning 2015 gives 2016. The result names the current D context
            // and the output file. A value that is shorter than four characters or not numeric
            // throws here.
            FinYear = (Convert.ToInt64(ds.Tables[0].Rows[0]["sFinYear"].ToString().Substring(0, 4)) + 1).ToString();
            string strYear2 = "";
            string typeCashflow = ds.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();

            string strPath;
            // Ensures the attachments folder exists under the application root before the writer
            // tries to create a file in it.
            strPath = Server.MapPath("~");
            if (!System.IO.Directory.Exists(strPath + "/attachments"))
            {
                System.IO.Directory.CreateDirectory(strPath + "/attachments");
            }
            // Resolved relative to the page's folder, this path lands in the attachments folder
            // checked above. The session id in the name keeps concurrent sessions from writing to
            // the same file.
            string path = Server.MapPath("../attachments/BS_" + FinYear + "_" + (CIN) + Session.SessionID + ".xml");
            XmlTextWriter writer;
            try
            {
                // An existing file at this path is overwritten.
                writer = new XmlTextWriter(path, System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                // If the file cannot be created, the user is redirected to the message page with
                // an encoded AccessPermission id, and nothing is generated.
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return;
            }

            writer.WriteStartDocument();
            // Writes an XML comment, carrying the version name from clsVersion, ahead of the root
            // element.
            writer.WriteComment("Northwind Labs *dalsaNex - " + clsVersion.GetVersionName());
            writer.WriteStartElement("xbrli:xbrl");
            // Every prefix used by the literal element names below, such as xbrli:, link: and
            // xlink:, is declared here on the root, so those prefixed names resolve throughout the
            // document.
            writer.WriteAttributeString("xmlns:xsi", @"http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xsi:schemaLocation", "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd");
            writer.WriteAttributeString("xmlns:in-ca", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca");
            writer.WriteAttributeString("xmlns:ref", "http://xbrl.org/2006/ref");
            writer.WriteAttributeString("xmlns:in-ci-ent", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-gaap/in-ci-ent");
            writer.WriteAttributeString("xmlns:xbrldt", "http://xbrl.org/2005/xbrldt");
            writer.WriteAttributeString("xmlns:nonnum", "http://www.xbrl.org/dtr/type/non-numeric");
            writer.WriteAttributeString("xmlns:in-ca-ent", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca/in-ca-ent");
            writer.WriteAttributeString("xmlns:link", "http://www.xbrl.org/2003/linkbase");
            writer.WriteAttributeString("xmlns:net", "http://www.xbrl.org/2009/role/net");
            writer.WriteAttributeString("xmlns:in-ca-roles", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca-roles");
            writer.WriteAttributeString("xmlns:in-ca-types", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca-types");
            writer.WriteAttributeString("xmlns:num", "http://www.xbrl.org/dtr/type/numeric");
            writer.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");
            writer.WriteAttributeString("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
            writer.WriteAttributeString("xmlns:in-gaap", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-gaap");
            writer.WriteAttributeString("xmlns:in-gaap-roles", "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-gaap-roles");
            writer.WriteAttributeString("xmlns:xbrdi", "http://xbrl.org/2006/xbrldi");
            writer.WriteAttributeString("xmlns:negated", "http://www.xbrl.org/2009/role/negated");
            writer.WriteAttributeString("xmlns:xbrli", "http://www.xbrl.org/2003/instance");
            writer.WriteAttributeString("xmlns:in-roles", "http://www.xbrl.org/in/2016-03-31/in-gaap-roles");
            writer.WriteAttributeString("xmlns:xhtml", "http://www.w3.org/1999/xhtml");

            // The schemaRef must come before any context or fact, because the instance is
            // validated against the taxonomy entry schema it names.
            writer.WriteStartElement("link:schemaRef");
            writer.WriteAttributeString("xlink:type", "simple");
            writer.WriteAttributeString("xlink:href", @"http://www.mca.gov.in/XBRL/2016/07/26/Taxonomy/CnI/in-ci-ent-2016-03-31.xsd");
            writer.WriteEndElement();

            #region context
            // strYear2 is derived the same way as FinYear, but from the previous-year row; it
            // stays empty when only one row exists.
            if (ds.Tables[0].Rows.Count > 1)
            {
                strYear2 = (Convert.ToInt64(ds.Tables[0].Rows[1]["sFinYear"].ToString().Substring(0, 4)) + 1).ToString();
            }

            // In the first year, startDatePre stays at the current period's start, so I2010
            // becomes the day before the current period. Otherwise, when a previous-year row
            // exists, it is replaced below by the previous period's start.
            startDatePre = ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
            // The previous-year duration context is written only outside the first year and only
            // when a previous-year row was returned.
            if (IsFirstYear != true && ds.Tables[0].Rows.Count > 1)
            {

                writer.WriteStartElement("xbrli:context");
                // Context ids are D plus the derived year, so a 2015-16 and 2014-15 pair, for
                // example, gives D2016 for the current period and D2015 for the previous one.
                writer.WriteAttributeString("id", "D" + strYear2);
                writer.WriteStartElement("xbrli:entity");
                writer.WriteStartElement("xbrli:identifier");
                writer.WriteAttributeString("scheme", "http://www.mca.gov.in/CIN");
                writer.WriteValue(CIN);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteStartElement("xbrli:period");

                // Row 1 is the stored previous-year row; this block runs only when it exists.
                writer.WriteElementString("xbrli:startDate", XmlDate(ds.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString()));
                writer.WriteElementString("xbrli:endDate", XmlDate(ds.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString()));
                writer.WriteEndElement();
                writer.WriteEndElement();
                // Overwrites startDatePre with the previous period's start, so CreateI2010 then
                // dates I2010 one day before the previous period begins.
                startDatePre = ds.Tables[0].Rows[1]["DateOfStartofReportingPeriod"].ToString();
                endDatePre = ds.Tables[0].Rows[1]["DateOfEndofReportingPeriod"].ToString();
            }
            // The current-period duration context is written on every run, whatever the first-year
            // outcome.
            writer.WriteStartElement("xbrli:context");
            writer.WriteAttributeString("id", "D" + FinYear);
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
            // startDate and endDate are shared fields holding the current period's bounds, kept as
            // the raw stored strings.
            startDate = ds.Tables[0].Rows[0]["DateOfStartofReportingPeriod"].ToString();
            endDate = ds.Tables[0].Rows[0]["DateOfEndofReportingPeriod"].ToString();

            // Copies the local CIN into the field so that CreateI2010 and any other member reading
            // the field use this company's number.
            this.CIN = CIN;

            #endregion

            // INR is the base unit for monetary facts; the loop below adds a unit only for
            // subsidiary currencies other than INR.
            writer.WriteStartElement("xbrli:unit");
            writer.WriteAttributeString("id", "INR");
            writer.WriteElementString("xbrli:measure", "iso4217:INR");
            writer.WriteEndElement();

            // The comparison trims and uppercases the currency, so values such as " inr " are
            // excluded as well. DISTINCT gives at most one unit per stored currency text.
            DataSet dsSubsidiaryCurrency = objMain.GetDataSet("select DISTINCT ReportingCurrencyOfSubsidiary from dbo.tblSYnew202801 WHERE nIsConsolidate ='" + SqlEscape(Session["IsConsolidated"].ToString()) + "' and nClientId=" + Session["ClientId"].ToString() + " AND uCompID='" + SqlEscape(Session["CompId"].ToString()) + "' And " + strwhere + " And UPPER(LTRIM(RTRIM(ReportingCurrencyOfSubsidiary))) != 'INR' ");
            foreach (DataRow dtrSubsidiaryCurrency in dsSubsidiaryCurrency.Tables[0].Rows)
            {
                writer.WriteStartElement("xbrli:unit");
                // The unit id is the currency text itself; for example, USD gives a unit with id
                // USD and measure iso4217:USD.
                writer.WriteAttributeString("id", dtrSubsidiaryCurrency["ReportingCurrencyOfSubsidiary"].ToString());
                writer.WriteElementString("xbrli:measure", "iso4217:" + dtrSubsidiaryCurrency["ReportingCurrencyOfSubsidiary"].ToString());
                writer.WriteEndElement();
            }
            // A divide unit for per-share amounts, with INR as the numerator and shares as the
            // denominator.
            writer.WriteStartElement("xbrli:unit");
            writer.WriteAttributeString("id", "INRPerShare");
            writer.WriteStartElement("xbrli:divide");
            writer.WriteStartElement("xbrli:unitNumerator");
            writer.WriteElementString("xbrli:measure", "iso4217:INR");
            writer.WriteEndElement();
            writer.WriteStartElement("xbrli:unitDenominator");
            writer.WriteElementString("xbrli:measure", "xbrli:shares");
            writer.WriteEndElement();
            writer.WriteEndElement();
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

            // seq starts at zero and is passed by reference to every writer, so the numbering
            // carries on across the whole document instead of restarting in each call.
            long seq = 0;
            // Entity facts use the current D context and read the current-year row 0 of the joined
            // client and year data.
            incaPrint("NameOfCompany", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["sCompanyName"].ToString(), ref writer);
            incaPrint("CorporateIdentityNumber", ref seq, "D" + FinYear, CIN, ref writer);
            incaPrint("PermanentAccountNumberOfEntity", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["sPermanentAccountNo"].ToString(), ref writer);
            incaPrint("AddressOfRegisteredOfficeOfCompany", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["FullAddress"].ToString(), ref writer);
            incaPrint("TypeOfIndustry", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["TaxonomyType"].ToString(), ref writer);
            incaPrint("PeriodCoveredByFinancialStatements", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
            incaPrint("DateOfStartOfReportingPeriod", ref seq, "D" + FinYear, XmlDate(ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
            incaPrint("DateOfEndOfReportingPeriod", ref seq, "D" + FinYear, XmlDate(ds.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
            // IsConsolidated "0" reports Standalone; any other value reports Consolidated.
            incaPrint("NatureOfReportStandaloneConsolidated", ref seq, "D" + FinYear, Session["IsConsolidated"].ToString() == "0" ? "Standalone" : "Consolidated", ref writer);
            incaPrint("ContentOfReport", ref seq, "D" + FinYear, "Financial Statements", ref writer);
            incaPrint("DescriptionOfPresentationCurrency", ref seq, "D" + FinYear, "INR", ref writer);
            incaPrint("LevelOfRoundingUsedInFinancialStatements", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString(), ref writer);
            incaPrint("TypeOfCashFlowStatement", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["TypeOfCashFlowStatement"].ToString(), ref writer);
            // The employee and sustainability facts appear only when the period ends on or after 1
            // April 2018. For example, an end of 31 March 2018 skips them and an end of 31 March
            // 2019 includes them. XmlDate must return yyyy-MM-dd here, or ParseExact throws.
            if (DateTime.ParseExact(XmlDate(ds.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString()), "yyyy-MM-dd", CultureInfo.InvariantCulture) >= DateTime.ParseExact("2018-04-01", "yyyy-MM-dd", CultureInfo.InvariantCulture))
            {
                incaPrint("NumberOfEmployeesInTheCompanyAtTheEndOfTheFinancialYear", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["NumberOfEmployeesInTheCompanyAtTheEndOfTheFinancialYear"].ToString(), ref writer);
                // A stored bool's ToString gives True or False; lowercasing yields the true or
                // false form that XML Schema booleans accept.
                incaPrint("WhetherCompanyHasPublishedSustainabilityReportForTheFinancialYear", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["WhetherCompanyHasPublishedSustainabilityReportForTheFinancialYear"].ToString().ToLower(), ref writer);
            }
            // Registration, registrar and electronic-books facts are written only for standalone
            // reports.
            if (Session["IsConsolidated"].ToString() == "0")
            {
                incaPrint("RegistrationDate", ref seq, "D" + FinYear, XmlDate(ds.Tables[0].Rows[0]["RegistrationDate"].ToString()), ref writer);
                incaPrint("CategoryOrSubcategoryOfCompany", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["CategoryOrSubcategoryOfCompany"].ToString(), ref writer);
                incaPrint("NameOfRegistrarAndTransferAgent", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["NameOfRegistrarAndTransferAgent"].ToString(), ref writer);
                incaPrint("AddressAndContactDetailsOfRegistrarAndTransferAgent", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["AddressAndContactDetailsOfRegistrarAndTransferAgent"].ToString(), ref writer);
                incaPrint("WhetherCompanyIsListedCompany", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["WhetherCompanyIsListedCompany"].ToString().ToLower(), ref writer);
                incaPrint("DescriptionOfPrincipalProductOrServicesCategory", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["DescriptionOfPrincipalProductOrServicesCategory"].ToString(), ref writer);
                incaPrint("TotalNumberOfProductOrServiceCategory", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["TotalNumberOfProductOrServiceCategory"].ToString(), ref writer);
                incaPrint("DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["DisclosureWebLinkOfCompanyAtWhichAnnualReportIsPlaced"].ToString(), ref writer);
                incaPrint("WhetherCompanyIsMaintainingBooksOfAccountAndOtherRelevantBooksAndPapersInElectronicForm", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["WhetherCompanyIsMaintainingBooksOfAccountAndOtherRelevantBooksAndPapersInElectronicForm"].ToString().ToLower(), ref writer);
                incaPrint("CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["CompletePostalAddressOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["NameOfCityOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("NameOfStateUnionTerritoryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["NameOfStateUnionTerritoryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["PinCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["NameOfDistrictOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["ISOCountryCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["NameOfCountryOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["PhoneWithSTDISDCodeOfPlaceOfMaintenanceOfComputerServersStoringAccountingData"].ToString(), ref writer);
                incaPrint("NameOfTheServiceProvider", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["NameOfTheServiceProvider"].ToString(), ref writer);
                incaPrint("InternetProtocolAddressOfServiceProvider", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["InternetProtocolAddressOfServiceProvider"].ToString(), ref writer);
                incaPrint("LocationOfTheServiceProvider", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["LocationOfTheServiceProvider"].ToString(), ref writer);
                incaPrint("WhetherBooksOfAccountAndOtherBooksAndPapersAreMaintainedOnCloud", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["WhetherBooksOfAccountAndOtherBooksAndPapersAreMaintainedOnCloud"].ToString().ToLower(), ref writer);
                incaPrint("AddressAsProvidedByTheServiceProvider", ref seq, "D" + FinYear, ds.Tables[0].Rows[0]["AddressAsProvidedByTheServiceProvider"].ToString(), ref writer);
            }
            // When a previous-year row exists, its period facts go into the D context built from
            // strYear2.
            if (ds.Tables[0].Rows.Count > 1)
            {
                incaPrint("PeriodCoveredByFinancialStatements", ref seq, "D" + strYear2, ds.Tables[0].Rows[1]["PeriodCoveredByFinancialStatements"].ToString(), ref writer);
                incaPrint("DateOfStartOfReportingPeriod", ref seq, "D" + strYear2, XmlDate(ds.Tables[0].Rows[1]["DateOfStartOfReportingPeriod"].ToString()), ref writer);
                incaPrint("DateOfEndOfReportingPeriod", ref seq, "D" + strYear2, XmlDate(ds.Tables[0].Rows[1]["DateOfEndOfReportingPeriod"].ToString()), ref writer);
            }

            // Board-meeting and register-closure dates are also written only for standalone
            // reports.
            if (Session["IsConsolidated"].ToString() == "0")
            {
                incaPrint("DateOfBoardMeetingWhenFinalAccountsWereApproved", ref seq, "D" + FinYear, XmlDate(ds.Tables[0].Rows[0]["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer);
                incaPrint("DateFromWhichRegisterOfMembersRemainedClosed", ref seq, "D" + FinYear, XmlDate(ds.Tables[0].Rows[0]["DateFromWhichRegisterOfMembersRemainedClosed"].ToString()), ref writer);
                incaPrint("DateTillWhichRegisterOfMembersRemainedClosed", ref seq, "D" + FinYear, XmlDate(ds.Tables[0].Rows[0]["DateTillWhichRegisterOfMembersRemainedClosed"].ToString()), ref writer);
            }
            #endregion

            #region 400101 Ratio
            // The 400101 ratio tuples are written here, before the form loop, for standalone
            // reports only; the loop skips that table so it is not written twice.
            if (Session["IsConsolidated"].ToString() == "0")
            {
                DataWriteFromTupleTableSY("tblSYnew400101", "400101", ClientId, CompID, ref seq, ref writer, strwhere);

            }
            #endregion

            {

                {
                    {


                        {
                            // An unregistered product gets only this notice comment in place of
                            // the form facts; the footnotes after this block are still written.
                            if (!ISRegistered)
                            {
                                writer.WriteComment("****dalsaNex - your product is unregistered ,to generate complete instance document please register your product.To register please contact your vendor ***");
                            }
                            else
                            {

                                Hashtable hstInput = new Hashtable();
                                hstInput.Clear();
                                hstInput.Add("Action", "GetSYFormListCustom");
                                hstInput.Add("ReportType", "BS");
                                // The Guid constructor would throw on a malformed id, but CompID
                                // already passed the GUID check at the top.
                                hstInput.Add("CompId", new Guid(Session["CompID"].ToString()));
                                hstInput.Add("ClientId", Session["ClientId"].ToString());
                                hstInput.Add("FinYear", Session["FinYear"].ToString());
                                hstInput.Add("IsConsolidated", Session["IsConsolidated"].ToString());

                                DataSet dsFormList = objMain.GetDataSet("spCustomReportlist1415", CommandType.StoredProcedure, hstInput);
                                if (dsFormList.Tables[0].Rows.Count > 0)
                                {
                                    for (int i = 0; i <= dsFormList.Tables[0].Rows.Count - 1; i++)
                                    {
                                        // Tables 400100 and 400101 were written above and are
                                        // skipped here to avoid duplicate facts.
                                        if (dsFormList.Tables[0].Rows[i]["TableName"].ToString() != "tblSYnew400100" && dsFormList.Tables[0].Rows[i]["TableName"].ToString() != "tblSYnew400101")
                                        {
                                            // Form 202600 is left out of standalone reports.
                                            if (!(dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "202600" && Session["IsConsolidated"].ToString() == "0"))
                                            {
                                                // These seven form ids are left out of consolidated
                                                // reports.
                                                if (!((dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "400400" || dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "202800" || dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "300700" || dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "400300" || dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "202300" || dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "202400" || dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "202500") && Session["IsConsolidated"].ToString() == "1"))
                                                {
                                                    // Forms 400500 and 301000 are also left out of
                                                    // consolidated reports.
                                                    if (!((dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "400500" || dsFormList.Tables[0].Rows[i]["FormID"].ToString() == "301000") && Session["IsConsolidated"].ToString() == "1"))
                                                    {

                                                        // Only one of the two cash-flow tables is written.
                                                        // It is 300010 when the stored type is exactly
                                                        // "Direct Method", and 300000 for any other value,
                                                        // including an empty one.
                                                        if (dsFormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" || dsFormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010")
                                                        {
                                                            if (dsFormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010" && typeCashflow == "Direct Method")
                                                            {
                                                                DataWriteFromTable("tblMCA300010", "300010", ClientId, CompID, ref seq, ref writer, strwhere);
                                                            }
                                                            else if (dsFormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" && typeCashflow != "Direct Method")
                                                            {
                                                                DataWriteFromTable("tblMCA300000", "300000", ClientId, CompID, ref seq, ref writer, strwhere);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Every other form is written from its own table
                                                            // under its own form id.
                                                            DataWriteFromTable(dsFormList.Tables[0].Rows[i]["TableName"].ToString(), dsFormList.Tables[0].Rows[i]["FormID"].ToString(), ClientId, CompID, ref seq, ref writer, strwhere);
                                                        }
                                                        // Looks up the grid-table elements of this form,
                                                        // excluding those with status O, and joins them to
                                                        // the form master. Column 0 is the insert table, 1
                                                        // the form number and 2 the display table name. This
                                                        // lookup runs for every form that reaches this
                                                        // point, including a cash-flow form whose own table
                                                        // was skipped by the method check.
                                                        DataSet dGridDetails = objMain.GetDataSet(@"select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail1415] where formnameid='" + SqlEscape(dsFormList.Tables[0].Rows[i]["FormID"].ToString()) + "' and elementtype='GridTable' and status<>'O')FD left join tblSYFormMaster1415 FM on FD.FieldName=FM.FormNumber");

                                                        for (int j = 0; j <= dGridDetails.Tables[0].Rows.Count - 1; j++)
                                                        {
                                                            // A DBNull display name also reads as empty here, so
                                                            // such rows use the overload without a display
                                                            // table.
                                                            if (dGridDetails.Tables[0].Rows[j][2].ToString() == "")
                                                            {
                                                                DataWriteFromTupleTableSY(dGridDetails.Tables[0].Rows[j][0].ToString(), dGridDetails.Tables[0].Rows[j][1].ToString(), ClientId, CompID, ref seq, ref writer, strwhere);
                                                            }
                                                            else
                                                            {
                                                                DataWriteFromTupleTableSY(dGridDetails.Tables[0].Rows[j][0].ToString(), dGridDetails.Tables[0].Rows[j][2].ToString(), dGridDetails.Tables[0].Rows[j][1].ToString(), ClientId, CompID, ref seq, ref writer, strwhere);
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #region writing Text block
                            // Footnote text blocks come last, after all fact sections, in both the
                            // registered and unregistered cases.
                            DataWriteFromFootNoteTable(ref writer);
                            #endregion
                            // WriteEndDocument closes any elements still open, including the
                            // xbrli:xbrl root.
                            writer.WriteEndDocument();
                            // Closing flushes and releases the file before the download call reads
                            // it.
                            writer.Close();
                            // The server-side name keeps the session id; the name offered to the
                            // user drops it and adds STD or CON, giving, for example, BS_2016_STD_
                            // followed by the CIN and .xml.
                            objMain.DownloadTemplate("BS_" + FinYear + "_" + (CIN) + Session.SessionID + ".xml", "BS_" + FinYear + "_" + (Session["IsConsolidated"].ToString() == "0" ? "STD" : "CON") + "_" + (CIN) + ".xml");

                        }
                    }
                }
            }
        }

    }
}
