using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J31 import an existing XBRL instance: the year's import page from the Import menu (an instance of the company's
/// financial statements uploaded and confirmed; its facts land in the forms), and the checks the page makes on the file.</summary>
public class R6XbrlImportTests
{
    const string Cin = "U74999MH2016PTC600091";

    static async Task<Browser> Company()
    {
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "R6NEW", "Xbrl Import Private Limited", Cin, "CI", "2015-2016", "2");
        return b;
    }

    /// <summary>The menu item's page, as the user opens it from the menu of the home page.</summary>
    static async Task<Page> FromMenu(Browser b, string item)
    {
        var home = await b.Get("Forms/Home.aspx");
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        var p = await b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString());
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    static string Data(string name, [CallerFilePath] string src = "") => Path.Combine(Path.GetDirectoryName(src)!, "..", "data", name);

    /// <summary>The instance for the company and year, of another CIN when cin is given.</summary>
    static byte[] Instance(string cin = Cin) => System.Text.Encoding.UTF8.GetBytes(File.ReadAllText(Data("r6-financial-statements.xml")).Replace(Cin, cin));

    /// <summary>Chooses the file in the box (on the import pages the financial statements' one) and presses the button.</summary>
    static async Task<Page> Upload(Browser b, Page p, string fileName, byte[] file, string box = "fuBalanceSheet", string button = "btnImport")
    {
        var form = new MultipartFormDataContent();
        foreach (var kv in p.Fields()) form.Add(new StringContent(kv.Value), kv.Key);
        form.Add(new StringContent("Press"), p.Name(button));
        form.Add(new ByteArrayContent(file), p.Name(box), fileName);
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        var r = await http.PostAsync(p.Url, form);
        var done = new Page(r.RequestMessage!.RequestUri!, r.StatusCode, await r.Content.ReadAsStringAsync());
        Assert.False(Browser.IsError(done), done.Html);
        return done;
    }

    /// <summary>The page's message (its lblerror label), "" when none is shown.</summary>
    static string Message(Page p) =>
        WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants("span").FirstOrDefault(x => x.Id.EndsWith("lblerror"))?.InnerText ?? "").Trim();

    /// <summary>The value of the tag's text box on a data-entry form (GALNELIO_ current year, GALNELIO_P_ previous year).</summary>
    static string Value(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>Another firm's import under way (the hosted edition): its staged fact, kept while this import is confirmed.</summary>
    static async Task<string> OtherImport()
    {
        string firm = Guid.NewGuid().ToString();
        await Flow.Scalar($"INSERT INTO dbo.tblSYImportXML (uCompId, nClientId, finYear, TagName, TagValue, ReportType) VALUES ('{firm}', 1, '2016', 'ReservesAndSurplus', '250000', 'BS')");
        return firm;
    }

    static List<string> Grid(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(id)).Descendants("tr").Skip(1)
            .Select(r => Regex.Replace(string.Join(" ", r.Elements("td").Select(c => WebUtility.HtmlDecode(c.InnerText))), "\\s+", " ").Trim()).ToList();

    [Fact]
    public async Task J31_ImportInstanceOfFinancialStatements_FactsShowOnTheForms()
    {
        var b = await Company();
        var p = await FromMenu(b, "XBRL Import");
        p = await Upload(b, p, "financial-statements.xml", Instance());
        Assert.Equal("", Message(p));
        Assert.Contains("s('block')", p.Html); // the confirmation asks
        string other = await OtherImport();
        p = await b.PostBack(p, "btnOK");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("XML of Financial Statement is Imported Successfully", Message(p));
        Assert.Equal(1L, await Flow.Scalar($"SELECT count(*) FROM dbo.tblSYImportXML WHERE uCompId = '{other}'"));

        // the facts of both years, in thousands as the instance's level of rounding says
        var bs = await FromMenu(b, "Balance Sheet");
        Assert.Equal("250", Value(bs, "GALNELIO_ReservesAndSurplus"));
        Assert.Equal("200", Value(bs, "GALNELIO_P_ReservesAndSurplus"));
        Assert.Equal("75", Value(bs, "GALNELIO_TradePayables"));
        // a fact on the classes-of-shares axis is its member's record, summed up to the parent member
        var note = await FromMenu(b, "Share Capital");
        Assert.Equal(new[] { "Modify 2015-2016 EquitySharesMember 10000 100", "Modify 2015-2016 ShareCapitalMember 10000 100" }, Grid(note, "grv_200101"));
        var pl = await FromMenu(b, "Statement of Profit and Loss");
        Assert.Equal("900", Value(pl, "GALNELIO_RevenueFromOperations"));
        // the viewer lists the instance's facts as they stand in it
        var viewer = await Upload(b, await FromMenu(b, "XBRL Viewer"), "r6-financial-statements.xml", Instance(), "ofdAttachment1", "BtnView");
        Assert.Contains("I2015 ReservesAndSurplus 200000", Grid(viewer, "Datagrid1"));
        Assert.Contains("D2016 NameOfCompany Xbrl Import Private Limited", Grid(viewer, "Datagrid1")); // a fact with only its context
    }

    [Fact]
    public async Task J31_FileThatIsNotAnInstanceRefused()
    {
        var b = await Company();
        var p = await FromMenu(b, "XBRL Import");
        // a file of another kind is not taken; nor is a file with the .xml name that is no XML, or XML that is no instance
        Assert.Contains("Please Select Any XML File", Message(await Upload(b, p, "financial-statements.txt", Instance())));
        Assert.Contains("Financial Statements: Wrong XML File !", Message(await Upload(b, p, "financial-statements.xml", "Balance sheet, 2015-16"u8.ToArray())));
        var other = await Upload(b, p, "financial-statements.xml", "<?xml version=\"1.0\"?><report><CorporateIdentityNumber>U74999MH2016PTC600091</CorporateIdentityNumber></report>"u8.ToArray());
        Assert.Contains("Financial Statements: Wrong XML File ! XBRL start Tag Not match", Message(other));
        Assert.DoesNotContain("s('block')", other.Html); // no confirmation asked
    }

    [Fact]
    public async Task J31_InstanceOfAnotherCompanyOrYearNotImported()
    {
        var b = await Company();
        var p = await FromMenu(b, "XBRL Import");
        // another company's instance is refused at once
        var other = await Upload(b, p, "financial-statements.xml", Instance("U74999MH2016PTC600092"));
        Assert.Contains("Financial Statements: CIN Number Not Match !", Message(other));
        Assert.DoesNotContain("s('block')", other.Html);
        // the company's instance of the year before is refused once confirmed; nothing lands in the forms
        byte[] lastYear = System.Text.Encoding.UTF8.GetBytes(System.Text.Encoding.UTF8.GetString(Instance())
            .Replace("2015-04-01", "2014-04-01").Replace("2016-03-31", "2015-03-31").Replace(">250000<", ">990000<"));
        p = await b.PostBack(await Upload(b, p, "financial-statements.xml", lastYear), "btnOK");
        Assert.Contains("Financial Year does not match !", Message(p));
        Assert.NotEqual("990", Value(await FromMenu(b, "Balance Sheet"), "GALNELIO_ReservesAndSurplus"));
    }

    /// <summary>A balance sheet instance of the earlier taxonomies: the company's general information (the element prefix
    /// in-ca the pages look for), then facts of the year ending in year and of the year before.</summary>
    static byte[] EarlierInstance(string cin, int year, string prefix, string facts)
    {
        string Ctx(string id, string period) => $"<xbrli:context id=\"{id}\"><xbrli:entity><xbrli:identifier scheme=\"http://www.mca.gov.in/CIN\">{cin}</xbrli:identifier></xbrli:entity><xbrli:period>{period}</xbrli:period></xbrli:context>";
        string Gi(string name, string value) => $"<in-ca:{name} contextRef=\"D{year}\">{value}</in-ca:{name}>";
        return System.Text.Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><xbrli:xbrl xmlns:xbrli=\"http://www.xbrl.org/2003/instance\" xmlns:iso4217=\"http://www.xbrl.org/2003/iso4217\" "
            + $"xmlns:in-ca=\"http://www.evrotec.org/in-ca\" xmlns:{prefix}=\"http://www.evrotec.org/{prefix}\">"
            + Ctx($"D{year}", $"<xbrli:startDate>{year - 1}-04-01</xbrli:startDate><xbrli:endDate>{year}-03-31</xbrli:endDate>")
            + Ctx($"I{year}", $"<xbrli:instant>{year}-03-31</xbrli:instant>") + Ctx($"I{year - 1}", $"<xbrli:instant>{year - 1}-03-31</xbrli:instant>")
            + "<xbrli:unit id=\"INR\"><xbrli:measure>iso4217:INR</xbrli:measure></xbrli:unit>"
            + Gi("CorporateIdentityNumber", cin) + Gi("DateOfStartOfReportingPeriod", $"{year - 1}-04-01") + Gi("DateOfEndOfReportingPeriod", $"{year}-03-31")
            + Gi("NatureOfReportStandaloneConsolidated", "Standalone") + Gi("ContentOfReport", "Balance Sheet") + Gi("LevelOfRoundingUsedInFinancialStatements", "Thousands")
            + facts.Replace("{p}", prefix).Replace("{y}", year.ToString()).Replace("{py}", (year - 1).ToString()) + "</xbrli:xbrl>");
    }

    [Fact]
    public async Task J31_EarlierTaxonomies_InstanceImportedIntoTheirForms()
    {
        // 2013-14: the 2011-14 C&I taxonomy's import page
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "R6SY", "Xbrl Import Sy Private Limited", "U74999MH2012PTC600092", "CI", "2013-2014", "1");
        var p = await FromMenu(b, "XBRL Import");
        Assert.Contains("frmsyXBrlImport1314", p.Url.AbsolutePath);
        p = await Upload(b, p, "balance-sheet.xml", EarlierInstance("U74999MH2012PTC600092", 2014, "in-gaap",
            "<{p}:ReservesAndSurplus contextRef=\"I{y}\" unitRef=\"INR\" decimals=\"-3\">250000</{p}:ReservesAndSurplus>"
            + "<{p}:ReservesAndSurplus contextRef=\"I{py}\" unitRef=\"INR\" decimals=\"-3\">200000</{p}:ReservesAndSurplus>"));
        Assert.Equal("", Message(p));
        p = await b.PostBack(p, "btnOK");
        Assert.Contains("XBRL of 'Balance Sheet' Imported Successfully", Message(p));
        var bs = await FromMenu(b, "Balance Sheet");
        Assert.Equal(("250", "200"), (Value(bs, "GALNELIO_ReservesAndSurplus"), Value(bs, "GALNELIO_P_ReservesAndSurplus")));

        // 2010-11: the first (2011) taxonomy's import page
        await Flow.CompanyAndYear(b, "R6OLD", "Xbrl Import Old Private Limited", "U74999MH2011PTC600093", "CI", "2010-2011", "1");
        p = await FromMenu(b, "XBRL Import");
        Assert.Contains("FrmImportXML", p.Url.AbsolutePath);
        p = await Upload(b, p, "balance-sheet.xml", EarlierInstance("U74999MH2011PTC600093", 2011, "in-gca",
            "<{p}:ShareCapital contextRef=\"I{y}\" unitRef=\"INR\" decimals=\"-3\">150000</{p}:ShareCapital>"
            + "<{p}:ShareCapital contextRef=\"I{py}\" unitRef=\"INR\" decimals=\"-3\">120000</{p}:ShareCapital>"));
        Assert.Equal("", Message(p));
        p = await b.PostBack(p, "btnOK");
        Assert.Contains("Balance sheet XBRL Data Import successfully", Message(p));
        bs = await FromMenu(b, "Balance Sheet");
        string Old(string id) => WebUtility.HtmlDecode(bs.Doc.DocumentNode.Descendants().First(x => x.GetAttributeValue("name", "") == bs.Name(id)).GetAttributeValue("value", ""));
        Assert.Equal(("150.00", "120.00"), (Old("txt_ShareCapital"), Old("txt_P_ShareCapital")));
        // a director's details with an element left empty
        p = await Upload(b, await FromMenu(b, "XBRL Import"), "balance-sheet.xml", EarlierInstance("U74999MH2011PTC600093", 2011, "in-gca",
            "<{p}:DetailsOfDirectors><{p}:NameOfDirector contextRef=\"D{y}\">Asha Rao</{p}:NameOfDirector><{p}:DesignationOfDirector contextRef=\"D{y}\"/></{p}:DetailsOfDirectors>"
            + "<{p}:ShareCapital contextRef=\"I{y}\" unitRef=\"INR\" decimals=\"-3\">150000</{p}:ShareCapital>"));
        Assert.Contains("Balance sheet XBRL Data Import successfully", Message(await b.PostBack(p, "btnOK")));
    }

    [Fact]
    public async Task J31_2012_InstanceImportedIntoTheYearsForms()
    {
        // 2012-13, the year the list keeps as "20122013"
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "R6SY12", "Xbrl Import Twelve Private Limited", "U74999MH2012PTC600094", "CI", "20122013", "1");
        var p = await Upload(b, await FromMenu(b, "XBRL Import"), "balance-sheet.xml", EarlierInstance("U74999MH2012PTC600094", 2013, "in-gaap",
            "<{p}:ReservesAndSurplus contextRef=\"I{y}\" unitRef=\"INR\" decimals=\"-3\">350000</{p}:ReservesAndSurplus>"
            + "<{p}:ReservesAndSurplus contextRef=\"I{py}\" unitRef=\"INR\" decimals=\"-3\">300000</{p}:ReservesAndSurplus>"));
        Assert.Equal("", Message(p));
        string other = await OtherImport();
        Assert.Contains("XBRL of 'Balance Sheet' Imported Successfully", Message(await b.PostBack(p, "btnOK")));
        Assert.Equal(1L, await Flow.Scalar($"SELECT count(*) FROM dbo.tblSYImportXML WHERE uCompId = '{other}'"));
        var bs = await FromMenu(b, "Balance Sheet");
        Assert.Equal(("350", "300"), (Value(bs, "GALNELIO_ReservesAndSurplus"), Value(bs, "GALNELIO_P_ReservesAndSurplus")));
    }
}
