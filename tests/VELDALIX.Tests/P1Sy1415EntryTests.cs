using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J21 enter a form of the C&I 2014-15 (and later) taxonomy on frmSyDalsanexNew1415, J23 find a tag on
/// FrmTagSearch1415 and open its form.</summary>
public class P1Sy1415EntryTests
{
    static async Task<Browser> Company()
    {
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "P1SY", "Sy Entry Private Limited", "U74999MH2016PTC600001", "CI", "2015-2016", "2");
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

    /// <summary>The value of the tag's text box (GALNELIO_ current year, GALNELIO_P_ previous year).</summary>
    static string Value(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>Adds a record on the tuple form the note's "Add Record" link opens, saves it, and returns the note it goes back to.</summary>
    static async Task<Page> AddShares(Browser b, Page note, string member, string number, string value)
    {
        var add = note.Doc.DocumentNode.Descendants("a").First(x => x.InnerText == "Add Record").GetAttributeValue("href", "");
        var shares = await b.Get(new Uri(note.Url, WebUtility.HtmlDecode(add)).ToString());
        Assert.False(Browser.IsError(shares), shares.Html);
        note = await b.PostBack(shares, "btnOK", new() { ["axis_ClassesOfShareCapitalAxis"] = member,
            ["GALNELIO_NumberOfSharesAuthorised$GALNELIOText"] = number, ["GALNELIO_ShareCapital$GALNELIOText"] = value });
        Assert.False(Browser.IsError(note), note.Html);
        return note;
    }

    static List<string> Grid(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(id)).Descendants("tr").Skip(1)
            .Select(r => Regex.Replace(string.Join(" ", r.Elements("td").Select(c => WebUtility.HtmlDecode(c.InnerText))), "\\s+", " ").Trim()).ToList();

    [Fact]
    public async Task J21_EnterSharesAndBalanceSheet_ValuesAndTheComputedTotalShownAgain()
    {
        var b = await Company();
        // the share capital note: two classes of shares on its table; their parent member is summed
        var note = await FromMenu(b, "Share Capital");
        note = await AddShares(b, note, "EquitySharesMember", "100", "1000");
        note = await AddShares(b, note, "PreferenceSharesMember", "50", "500");
        Assert.Equal(new[] { "Modify 2015-2016 EquitySharesMember 100 1000", "Modify 2015-2016 PreferenceSharesMember 50 500",
            "Modify 2015-2016 ShareCapitalMember 150 1500" }, Grid(note, "grv_200101"));
        Assert.Equal("1500", Value(note, "GALNELIO_ShareCapital"));
        note = await b.PostBack(note, "btnOK");
        Assert.Contains("Record saved successfully", note.Html);

        // the balance sheet takes the note's total; both years' values are entered, saved and shown again
        var bs = await FromMenu(b, "Balance Sheet");
        Assert.Equal("1500", Value(bs, "GALNELIO_ShareCapital"));
        bs = await b.PostBack(bs, "btnOK", new() { ["GALNELIO_ReservesAndSurplus$GALNELIOText"] = "250", ["GALNELIO_P_ReservesAndSurplus$GALNELIOText"] = "200",
            ["GALNELIO_TradePayables$GALNELIOText"] = "75" });
        Assert.False(Browser.IsError(bs), bs.Html);
        Assert.Contains("Record saved successfully", bs.Html);
        bs = await FromMenu(b, "Balance Sheet");
        Assert.Equal(new[] { "1500", "250", "200", "75", "" }, new[] { Value(bs, "GALNELIO_ShareCapital"), Value(bs, "GALNELIO_ReservesAndSurplus"),
            Value(bs, "GALNELIO_P_ReservesAndSurplus"), Value(bs, "GALNELIO_TradePayables"), Value(bs, "GALNELIO_P_TradePayables") });
        File.WriteAllText("/tmp/p1-bs.html", bs.Html);
    }
}
