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

    /// <summary>Chooses the file as the financial statements (balance sheet box) and presses Import.</summary>
    static async Task<Page> Upload(Browser b, Page p, string fileName, byte[] file)
    {
        var form = new MultipartFormDataContent();
        foreach (var kv in p.Fields()) form.Add(new StringContent(kv.Value), kv.Key);
        form.Add(new StringContent("Import"), p.Name("btnImport"));
        form.Add(new ByteArrayContent(file), p.Name("fuBalanceSheet"), fileName);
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
        p = await b.PostBack(p, "btnOK");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("XML of Financial Statement is Imported Successfully", Message(p));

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
}
