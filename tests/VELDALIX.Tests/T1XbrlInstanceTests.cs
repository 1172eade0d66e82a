/*
 * Drives the web application the way a browser would, to check the XBRL instance documents that
 * its report pages generate. Each test logs in and selects a company, taxonomy, year and type
 * through Open. It then fills the data-entry forms it needs, reached from the home page's menu,
 * and reads the report page's list of unfilled forms. Finally it posts the Generate button and
 * parses the response as XML. Errors, Period and CostFacts reduce the page and the instance to
 * strings for comparison. Open reuses a company it finds by name, so tests sharing a name also
 * share whatever that company already has saved.
 */
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J44 the XBRL instance for MCA filing (frmSYReportTest1415New and the older report pages). The product runs
/// unregistered: its return limit is 0, so no return is counted and the instance carries the general information but
/// not the statements' figures.</summary>
public class T1XbrlInstanceTests
{
    /// <summary>
    /// X, Link and XLink locate the instance's contexts, units and schema reference. Ca is the
    /// element namespace of the 2016 taxonomy that the New company's instance uses; the tests for
    /// older years declare their own local namespace, because fact elements sit in a different
    /// namespace there.
    /// </summary>
    static readonly XNamespace X = "http://www.xbrl.org/2003/instance", Ca = "http://www.evrotec.org/xbrl/taxonomy/2016-03-31/in-ca",
        Link = "http://www.xbrl.org/2003/linkbase", XLink = "http://www.w3.org/1999/xlink";

    /// <summary>Logs in and selects the company (adding it the first time), its taxonomy, year and type.</summary>
    static async Task<Browser> Open(string code, string name, string cin, string taxonomy, string year, string type)
    {
        // Every call starts a fresh login, so each test's browser holds only the selection made
        // here.
        var b = await Flow.LoggedIn();
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // A row nested in another also matches through its enclosing row's text; taking the last
        // match picks the inner row, which comes after its enclosing row in document order.
        var row = list.Doc.DocumentNode.Descendants("tr").LastOrDefault(r => r.InnerText.Contains(name));
        // An unlisted company is added and its year selected by CompanyAndYear; the early return
        // skips the selection steps below.
        if (row == null)
        {
            await Flow.CompanyAndYear(b, code, name, cin, taxonomy, year, type);
            return b;
        }
        // Posts the list back with the row's select link as the event target, as a click would.
        // The regex takes the control name out of the link's __doPostBack call, where the quotes
        // are HTML-encoded as &#39;.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row.OuterHtml, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        // Each dropdown is posted as its own change event, and the page each post returns is the
        // one the next step posts from.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = taxonomy });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // The type is set only when the saved page has an enabled select whose name ends in
        // $ddltypeoftax; otherwise nothing extra is posted.
        p = await b.PostBack(p, "btnSave", p.Doc.DocumentNode.Descendants("select").Any(s => s.GetAttributeValue("name", "").EndsWith("$ddltypeoftax")
            && !s.Attributes.Contains("disabled")) ? new() { ["ddltypeoftax"] = type } : new());
        // A selection counts as done only when the response contains main.htm.
        Assert.Contains("main.htm", p.Html);
        return b;
    }

    const string NewName = "T1 New Instance Private Limited", NewCin = "U74999MH2016PTC600071";
    /// <summary>
    /// Each test calling this gets the same company, T1NEW, with the CI taxonomy, year 2015-2016
    /// and type "2".
    /// </summary>
    static Task<Browser> New() => Open("T1NEW", NewName, NewCin, "CI", "2015-2016", "2");

    /// <summary>The menu item's page, as the user opens it from the menu of the home page.</summary>
    static async Task<Page> FromMenu(Browser b, string item)
    {
        var home = await b.Get("Forms/Home.aspx");
        // Matches on the decoded, trimmed link text exactly; First throws when the menu lacks the
        // item, which fails the test.
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        // The href is decoded and then resolved against the home page's URL, so relative links
        // reach the right page.
        return await Ok(b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString()));
    }

    /// <summary>The rows of the report page's error list: form, year, label, message.</summary>
    static List<string> Errors(Page p) =>
        p.Doc.DocumentNode.Descendants("tr").Where(r => !r.Descendants("tr").Any() && r.Descendants("input").Any(i => i.GetAttributeValue("name", "").EndsWith("$imgEdit")))
            .Select(r => Regex.Replace(WebUtility.HtmlDecode(r.InnerText), "\\s+", " ").Trim()).ToList();

    /// <summary>Saves the general information (400100) of 2015-16 and the previous year on its data-entry form, which
    /// opens itself again with the values saved.</summary>
    static async Task<Page> GeneralInformation(Browser b, Page p)
    {
        // Sets both the current period and the P_ previous-year period, with dates in the form's
        // dd/Mon/yyyy shape.
        p = await Ok(b.PostBack(p, "btnOK", new()
        {
            ["ddl_NatureOfReportStandaloneConsolidated"] = "Standalone", ["ddl_TypeOfCashFlowStatement"] = "Indirect Method",
            ["ddl_LevelOfRoundingUsedInFinancialStatements"] = "Actual",
            ["GALNELIO_DateOfStartOfReportingPeriod$GALNELIOText"] = "01/Apr/2015", ["GALNELIO_DateOfEndOfReportingPeriod$GALNELIOText"] = "31/Mar/2016",
            ["GALNELIO_P_DateOfStartOfReportingPeriod$GALNELIOText"] = "01/Apr/2014", ["GALNELIO_P_DateOfEndOfReportingPeriod$GALNELIOText"] = "31/Mar/2015",
            ["GALNELIO_DescriptionOfPrincipalProductOrServicesCategory$GALNELIOText"] = "Trading of cotton textiles",
        }));
        // Reading the description back from the form it reopens shows that the save took effect.
        Assert.Equal("Trading of cotton textiles", p.Fields()[p.Name("GALNELIO_DescriptionOfPrincipalProductOrServicesCategory$GALNELIOText")]);
        return p;
    }

    /// <summary>Saves the balance sheet's reserves of both years on its data-entry form.</summary>
    static async Task BalanceSheet(Browser b)
    {
        // Reserves of 250 for the year and 200 for the previous year; test G later checks that
        // neither reaches the instance.
        var p = await Ok(b.PostBack(await FromMenu(b, "Balance Sheet"), "btnOK", new()
            { ["GALNELIO_ReservesAndSurplus$GALNELIOText"] = "250", ["GALNELIO_P_ReservesAndSurplus$GALNELIOText"] = "200" }));
        // The success message is the only proof of the save, because this form's reloaded fields
        // are not checked.
        Assert.Contains("successfully", p.Html);
    }

    const string SyName = "T1 Sy Instance Private Limited", SyCin = "U74999MH2012PTC600072";

    /// <summary>Opens the company's master from the company list, as its edit button does.</summary>
    static async Task<Page> CompanyMaster(Browser b, string name)
    {
        var list = await Ok(b.Get("Forms/frmSelectClientMaster.aspx"));
        // Last throws when the company is missing from the list, which fails the test.
        var row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(name));
        // The row's own edit button is posted, found by the $imgEdit suffix of its name.
        string edit = row.Descendants("input").First(i => i.GetAttributeValue("name", "").EndsWith("$imgEdit")).GetAttributeValue("name", "");
        var master = await Ok(b.PostBack(list, edit));
        // Landing on the client master proves the edit button opened the company and not some
        // other page.
        Assert.EndsWith("/frmClientMaster.aspx", master.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
        return master;
    }

    [Fact]
    public async Task J44_A_Sy2013_PastTheFirstYearWithoutLastYearsGeneralInformation_Listed_AFirstYearsInstanceHasOnePeriod()
    {
        // Year 2013-2014 with type "1", the combination the 2012 taxonomy instance is checked
        // against below.
        var b = await Open("T1SY", SyName, SyCin, "CI", "2013-2014", "1");
        var p = await FromMenu(b, "XBRL Balance Sheet");
        // Before any entry, general information is the only form listed as unfilled.
        Assert.Equal(new[] { "400100 2013-2014 General Information Form not filled" }, Errors(p));
        p = await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnOK", new()
        {
            ["GALNELIO_DateOfStartOfReportingPeriod$GALNELIOText"] = "01/Apr/2013", ["GALNELIO_DateOfEndOfReportingPeriod$GALNELIOText"] = "31/Mar/2014",
            ["ddl_NatureOfReportStandaloneConsolidated"] = "Standalone", ["ddl_LevelOfRoundingUsedInFinancialStatements"] = "Actual",
            ["ddl_TypeOfCashFlowStatement"] = "Indirect Method",
        }));
        Assert.Equal("Standalone", p.Fields()[p.Name("ddl_NatureOfReportStandaloneConsolidated")]); // the form opens itself again, saved
        // the instance's previous period comes from last year's general information, which this company lacks
        p = await FromMenu(b, "XBRL Balance Sheet");
        // The previous year shows as "20122013", as the year list names it.
        Assert.Equal(new[] { "400100 20122013 General information Previous year's general information not filled" }, Errors(p));

        // incorporated on the first day of the year: its first year, which has no previous period
        var master = await CompanyMaster(b, SyName);
        // Setting the incorporation date to the year's first day makes 2013-14 the company's first
        // year.
        master = await Ok(b.PostBack(master, "btnSave", new() { ["DateofIncorporation$TextBox1"] = "01/Apr/2013" }));
        p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Empty(Errors(p));
        // In this state Generate answers with the XML document itself as the response body.
        var root = XDocument.Parse((await b.PostBack(p, "btnGenReport")).Html).Root!;
        XNamespace ca = "http://www.evrotec.org/xbrl/taxonomy/2012-03-31/in-ca";
        Assert.Equal("http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CnI/in-ci-ent-2012-03-31.xsd",
            root.Element(Link + "schemaRef")!.Attribute(XLink + "href")!.Value);
        // A single duration context: a first year has no previous period.
        Assert.Equal(new[] { "D2014" }, root.Elements(X + "context").Select(c => c.Attribute("id")!.Value));
        Assert.Equal(SyName, root.Element(ca + "NameOfCompany")!.Value);
        Assert.Equal("2013-04-01", root.Element(ca + "DateOfStartOfReportingPeriod")!.Value);
        Assert.Equal("Balance Sheet", root.Element(ca + "ContentOfReport")!.Value);
        Assert.Contains(root.Nodes().OfType<XComment>(), c => c.Value.Contains("your product is unregistered"));
        // The profit and loss report is generated on its own page, and its ContentOfReport differs
        // from the balance sheet's.
        var pl = XDocument.Parse((await b.PostBack(await FromMenu(b, "XBRL Profit and Loss"), "btnGenReport")).Html).Root!;
        Assert.Equal("Statement of Profit & Loss", pl.Element(ca + "ContentOfReport")!.Value);
    }

    const string OldName = "T1 Old Instance Private Limited", OldCin = "U74999MH2011PTC600074";

    [Fact]
    public async Task J44_B_Old2010_GeneralInformationFirst_ThenTheFirstYearsInstance()
    {
        // The 2010-2011 form set lists form 610000 and saves with btnSave, using dt_ and txt_
        // fields in place of GALNELIO ones.
        var b = await Open("T1OLD", OldName, OldCin, "CI", "2010-2011", "1");
        var p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Equal(new[] { "610000 2010-2011 General information about company Form not filled" }, Errors(p));
        p = await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnSave", new()
        {
            ["txt_NameOfCompany"] = OldName, ["txt_CorporateIdentityNumber"] = OldCin, ["ddl_NatureOfReportStandaloneConsolidated"] = "Standalone",
            ["dt_DateOfStartOfReportingPeriod$TextBox1"] = "01/Apr/2010", ["dt_DateOfEndOfReportingPeriod$TextBox1"] = "31/Mar/2011",
        }));
        p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Equal(new[] { "610000 2009-2010 General information Previous year's general information not filled" }, Errors(p));
        // Generate, pressed before last year's general information is there: the year's own periods
        Assert.Equal(new[] { "I2011", "D2011" }, XDocument.Parse((await b.PostBack(p, "btnGenReport")).Html).Root!.Elements(X + "context").Select(c => c.Attribute("id")!.Value));
        var master = await CompanyMaster(b, OldName);
        await Ok(b.PostBack(master, "btnSave", new() { ["DateofIncorporation$TextBox1"] = "01/Apr/2010" }));
        p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Empty(Errors(p));
        var root = XDocument.Parse((await b.PostBack(p, "btnGenReport")).Html).Root!;
        XNamespace ca = "http://www.xbrl.org/in/2011-03-31/in-ca";
        Assert.Equal("http://www.mca.gov.in/XBRL/2011/08/27/Taxonomy/CnI/ci/in-gaap-ci-2011-03-31.xsd",
            root.Element(Link + "schemaRef")!.Attribute(XLink + "href")!.Value);
        // The same instant and duration contexts as before the incorporation date was set; here
        // the date only clears the listed error.
        Assert.Equal(new[] { "I2011", "D2011" }, root.Elements(X + "context").Select(c => c.Attribute("id")!.Value));
        Assert.Equal(OldName, root.Element(ca + "NameOfCompany")!.Value);
        Assert.Equal("2011-03-31", root.Element(ca + "DateOfEndOfReportingPeriod")!.Value);
        Assert.Equal("Balance Sheet", root.Element(ca + "ContentOfReport")!.Value);
        Assert.Contains(root.Nodes().OfType<XComment>(), c => c.Value.Contains("your product is unregistered"));
        var pl = XDocument.Parse((await b.PostBack(await FromMenu(b, "XBRL Profit and Loss"), "btnGenReport")).Html).Root!;
        Assert.Equal("Profit and Loss Statement", pl.Element(ca + "ContentOfReport")!.Value);
    }

    const string CaName = "T1 Ca Instance Private Limited", CaCin = "U74999MH2016PTC600073";

    /// <summary>The cost audit report of the year: its general information listed until it is entered, then the instance.</summary>
    static async Task<XElement> CostAuditInstance(Browser b, string year, string form, string start, string end)
    {
        // The exact-match assertion below needs this year's general information to be still
        // unsaved when the helper is called.
        var p = await FromMenu(b, "XBRL Cost Audit Report");
        Assert.Contains("Cost Audit Report", p.Text);
        Assert.Equal(new[] { "100100 " + year + " " + form + " Form not filled" }, Errors(p));
        p = await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnOK", new()
        {
            ["GALNELIO_DateOfStartOfReportingPeriod$GALNELIOText"] = start, ["GALNELIO_DateOfEndOfReportingPeriod$GALNELIOText"] = end,
            ["ddl_LevelOfRoundingUsedInCostStatements"] = "Lakhs",
        }));
        p = await FromMenu(b, "XBRL Cost Audit Report");
        Assert.Empty(Errors(p));
        var root = XDocument.Parse((await b.PostBack(p, "btnGenReport")).Html).Root!;
        Assert.Contains(root.Nodes().OfType<XComment>(), c => c.Value.Contains("your product is unregistered"));
        return root;
    }

    [Fact]
    public async Task J44_C_CostAudit2015_TheGeneralInformationEnteredGoesIntoTheInstance()
    {
        var root = await CostAuditInstance(await Open("T1CA", CaName, CaCin, "CA", "2015-2016", "2"), "2015-2016", "General information about company", "01/Apr/2015", "31/Mar/2016");
        Assert.Equal("http://www.mca.gov.in/XBRL/2015/04/01/Taxonomy/CAR/in-cost-aud-2015-04-01.xsd", root.Element(Link + "schemaRef")!.Attribute(XLink + "href")!.Value);
        // Period joins the entity text, which is the CIN here, with the period's dates.
        Assert.Equal(CaCin + " 2015-04-01..2016-03-31", Period(root, "D2016"));
        Assert.Equal(new[] { CaName, CaCin, "2015-04-01", "2016-03-31", "Lakhs" }, CostFacts(root));
    }

    static string Period(XElement root, string id)
    {
        // Single throws when the id is missing or repeated.
        var c = root.Elements(X + "context").Single(x => x.Attribute("id")!.Value == id);
        // Child elements are joined with "..": startDate and endDate give
        // "2015-04-01..2016-03-31", while an instant would give one date.
        return c.Element(X + "entity")!.Value + " " + string.Join("..", c.Element(X + "period")!.Elements().Select(e => e.Value));
    }

    /// <summary>
    /// Matches by local name in any namespace and keeps document order, so the expected arrays also
    /// check the order of the facts.
    /// </summary>
    static string[] CostFacts(XElement root) => root.Elements().Where(e => e.Name.LocalName is "NameOfCompany" or "CorporateIdentityNumber"
        or "DateOfStartOfReportingPeriod" or "DateOfEndOfReportingPeriod" or "LevelOfRoundingUsedInCostStatements").Select(e => e.Value).ToArray();

    [Fact]
    public async Task J44_D_CostAudit2013_TheGeneralInformationEnteredGoesIntoTheInstance()
    {
        var root = await CostAuditInstance(await Open("T1CA", CaName, CaCin, "CA", "2013-2014", "1"), "2013-2014", "General Information", "01/Apr/2013", "31/Mar/2014");
        Assert.Equal("http://www.mca.gov.in/XBRL/2012/08/02/Taxonomy/CAR/in-cost-aud-2012-09-07.xsd", root.Element(Link + "schemaRef")!.Attribute(XLink + "href")!.Value);
        Assert.Equal(CaCin + " 2013-04-01..2014-03-31", Period(root, "D2014"));
        Assert.Equal(new[] { CaCin, "2013-04-01", "2014-03-31", "Lakhs" }, CostFacts(root)); // this form has no name of company
    }

    [Fact]
    public async Task J44_E_BeforeTheReportsFormsAreFilled_TheyAreListedAndNoInstanceIsMade()
    {
        // No form is filled yet for this company and year, so both report forms are expected in
        // the list.
        var b = await New();
        var p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Contains("Balance Sheet Report", p.Text);
        Assert.Equal(new[] { "400100 2015-2016 General information about financial statements Form not filled", "100100 2015-2016 Balance sheet Form not filled" },
            Errors(p));
        // With forms unfilled, Generate returns the report page rather than XML.
        p = await Ok(b.PostBack(p, "btnGenReport"));
        Assert.Contains("Balance Sheet Report", p.Text); // the page again: without general information there is nothing to report
    }

    [Fact]
    public async Task J44_F_GeneralInformationNotFilled_ListedWithALinkToItsForm()
    {
        var b = await New();
        await BalanceSheet(b);
        var p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Equal(new[] { "400100 2015-2016 General information about financial statements Form not filled" }, Errors(p));
        // ctl01 is the first item of the repeater, the general information row; its edit button
        // opens the form with frmId and TagId in the query.
        var form = await Ok(b.PostBack(p, "rptOscarNominees$ctl01$imgEdit"));
        Assert.Contains("frmId=400100&TagId=", form.Url.Query);
        // The form opened from the list saves the same way as the one opened from the menu.
        await GeneralInformation(b, form);
        Assert.Empty(Errors(await FromMenu(b, "XBRL Balance Sheet")));
    }

    [Fact]
    public async Task J44_G_BalanceSheetInstance_TheGeneralInformationEntered_NotTheFiguresUnregistered()
    {
        var b = await New();
        await GeneralInformation(b, await FromMenu(b, "General Information"));
        await BalanceSheet(b);
        var p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Empty(Errors(p));
        var xml = await b.PostBack(p, "btnGenReport");
        var doc = XDocument.Parse(xml.Html);
        var root = doc.Root!;
        Assert.Equal(X + "xbrl", root.Name);
        Assert.Equal("http://www.mca.gov.in/XBRL/2016/07/26/Taxonomy/CnI/in-ci-ent-2016-03-31.xsd",
            root.Element(Link + "schemaRef")!.Attribute(XLink + "href")!.Value);
        // Keyed by context id; a repeated id would throw here.
        var contexts = root.Elements(X + "context").ToDictionary(c => c.Attribute("id")!.Value,
            c => c.Element(X + "entity")!.Value + " " + string.Join("..", c.Element(X + "period")!.Elements().Select(e => e.Value)));
        Assert.Equal(NewCin + " 2015-04-01..2016-03-31", contexts["D2016"]);
        Assert.Equal(NewCin + " 2014-04-01..2015-03-31", contexts["D2015"]);
        var units = root.Elements(X + "unit").Select(u => u.Attribute("id")!.Value).ToList();
        // Units are compared in document order.
        Assert.Equal(new[] { "INR", "INRPerShare", "Shares", "Pure", "DecimalINR", "DecimalNo", "DecimalQty" }, units);
        // Single requires exactly one fact per tag and context.
        string Fact(string tag, string context) => root.Elements(Ca + tag).Single(f => f.Attribute("contextRef")!.Value == context).Value;
        Assert.Equal(NewName, Fact("NameOfCompany", "D2016"));
        Assert.Equal(NewCin, Fact("CorporateIdentityNumber", "D2016"));
        Assert.Equal("Standalone", Fact("NatureOfReportStandaloneConsolidated", "D2016"));
        Assert.Equal("2015-04-01", Fact("DateOfStartOfReportingPeriod", "D2016"));
        Assert.Equal("2014-04-01", Fact("DateOfStartOfReportingPeriod", "D2015"));
        Assert.Equal("Actual", Fact("LevelOfRoundingUsedInFinancialStatements", "D2016"));
        Assert.Equal("Trading of cotton textiles", Fact("DescriptionOfPrincipalProductOrServicesCategory", "D2016"));
        // The notice is accepted whether it comes before the root element or inside it.
        Assert.Contains(doc.Nodes().OfType<XComment>().Concat(root.Nodes().OfType<XComment>()), c => c.Value.Contains("your product is unregistered"));
        Assert.DoesNotContain(root.Elements(), e => e.Name.LocalName == "ReservesAndSurplus"); // the balance sheet's figures are left out

        p = await FromMenu(b, "XBRL Profit and Loss");
        Assert.Contains("Profit and Loss Report", p.Text);
        var pl = XDocument.Parse((await b.PostBack(p, "btnGenReport")).Html).Root!;
        Assert.Equal("Statement of Profit & Loss", pl.Elements().Single(e => e.Name.LocalName == "ContentOfReport").Value);
    }

    [Fact]
    public async Task J44_H_UnregisteredProduct_PastItsReturnLimit_NoReturnIsCounted()
    {
        var b = await New();
        var p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Contains("setcinLocked();", p.Html); // CheckCINLock: not locked; CheckFilingOver: 0 returns allowed, none counted
        Assert.DoesNotContain("instance documents in current licenses", p.Text); // no licence message for an unregistered product
        var xml = await b.PostBack(p, "btnGenReport");
        // A byte-order mark is trimmed first, so the check sees the XML declaration.
        Assert.StartsWith("<?xml", xml.Html.TrimStart('\uFEFF'));

        // spCIN Set did not run: the company keeps an editable CIN (a counted return would lock it)
        var master = await CompanyMaster(b, NewName);
        // The CIN box must remain enabled, since a locked CIN would show that a return was
        // counted.
        Assert.False(master.Doc.DocumentNode.Descendants("input").First(i => i.GetAttributeValue("name", "").EndsWith("$txtCinNummber")).Attributes.Contains("disabled"));
    }

    const string Sy2Name = "T1 Sy Two Years Private Limited", Sy2Cin = "U74999MH2012PTC600075";

    [Fact]
    public async Task J44_I_Sy2013_WithThe2012GeneralInformation_TheInstanceHasBothYearsContexts()
    {
        // Assigned on every pass of the loop; the last pass leaves the 2013-2014 selection, which
        // the report below uses.
        Browser b = null!;
        // the general information of 2012-13 (the year list's "20122013"), then of 2013-14
        foreach (var (year, from) in new[] { ("20122013", 2012), ("2013-2014", 2013) })
        {
            // Opening the company again for each year switches the session's year before saving
            // that year's form.
            b = await Open("T1SY2", Sy2Name, Sy2Cin, "CI", year, "1");
            await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnOK", new()
            {
                ["GALNELIO_DateOfStartOfReportingPeriod$GALNELIOText"] = $"01/Apr/{from}", ["GALNELIO_DateOfEndOfReportingPeriod$GALNELIOText"] = $"31/Mar/{from + 1}",
                ["ddl_NatureOfReportStandaloneConsolidated"] = "Standalone", ["ddl_LevelOfRoundingUsedInFinancialStatements"] = "Actual",
                ["ddl_TypeOfCashFlowStatement"] = "Indirect Method",
            }));
        }
        var p = await FromMenu(b, "XBRL Balance Sheet");
        Assert.Empty(Errors(p));
        var root = XDocument.Parse((await b.PostBack(p, "btnGenReport")).Html).Root!;
        // Both years' durations come out of one instance, each tied to the CIN.
        Assert.Equal((Sy2Cin + " 2012-04-01..2013-03-31", Sy2Cin + " 2013-04-01..2014-03-31"), (Period(root, "D2013"), Period(root, "D2014")));
    }
}
