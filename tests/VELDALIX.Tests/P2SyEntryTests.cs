using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>The C&amp;I taxonomy before 2014-15 (year 2013-2014, taxonomy type New): J21 data entry on frmSYeGalveViaNew,
/// J23 the tag search, J24 the data viewer, for company P2SY.</summary>
public class P2SyEntryTests
{
    const string Code = "P2SY", Company = "Sy Entry Private Limited";

    /// <summary>Logs in and picks the company (made on the first call) and the year.</summary>
    static async Task<Browser> Open(string year = "2013-2014")
    {
        var b = await Flow.LoggedIn();
        // The company is created only when the list does not show it, so the first test to run
        // makes it and every later call reuses it.
        if (!(await b.Get("Forms/frmSelectClientMaster.aspx")).Text.Contains(Company))
            await Flow.CompanyAndYear(b, Code, Company, "U74999MH2012PTC600002", "CI", year);
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // The company's select link sits in the last row whose text names it.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(Company)).OuterHtml;
        // The HTML-encoded __doPostBack(&#39;...$lnkSelect&#39; call yields the link's full unique
        // id, which is posted as the event target to select the company.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        // Taxonomy and then year are chosen by separate postbacks, each naming its list as the
        // event target, as the lists' autopostback would.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // A response that mentions main.htm is taken as the sign that the selection went through.
        Assert.Contains("main.htm", (await Ok(b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = "2" }))).Html);
        return b;
    }

    /// <summary>The value of a tag's box (GALNELIO_ the year's, GALNELIO_P_ the year before's).</summary>
    static string Box(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>
    /// Takes alternating tag names and values and adds the $GALNELIOText suffix of each box, so
    /// ("GALNELIO_OtherIncome", "30") gives GALNELIO_OtherIncome$GALNELIOText = 30. An odd count
    /// throws on the missing value.
    /// </summary>
    static Dictionary<string, string> Boxes(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i] + "$GALNELIOText"] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// Returns the value of the first input whose id ends with id, which is the button's caption:
    /// Save before the form holds a record for the year, Update after.
    /// </summary>
    static string Button(Page p, string id) => p.Doc.DocumentNode.Descendants("input").First(n => n.Id.EndsWith(id)).GetAttributeValue("value", "");

    /// <summary>Follows a link of the page (an a element).</summary>
    static Task<Page> Follow(Browser b, Page p, HtmlAgilityPack.HtmlNode a) =>
        Ok(b.Get(new Uri(p.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString()));

    /// <summary>
    /// Throws when the page has no link whose text is exactly Add Record.
    /// </summary>
    static HtmlAgilityPack.HtmlNode AddRecord(Page p) => p.Doc.DocumentNode.Descendants("a").First(a => a.InnerText == "Add Record");

    /// <summary>The text of a grid's rows, cells joined by " | ".</summary>
    static List<string> Rows(Page p, string grid) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(grid)).Descendants("tr").Skip(1)
            .Select(r => string.Join(" | ", r.Elements("td").Select(c => Regex.Replace(WebUtility.HtmlDecode(c.InnerText), "\\s+", " ").Trim()))).ToList();

    [Fact]
    public async Task J21_EnterAForm_SaveReopen_AndAClassesTableTotalsItsMembers()
    {
        var b = await Open();
        var p = await FromMenu(b, "Balance Sheet");
        Assert.Contains("Balance sheet", p.Text);
        Assert.Contains("Previous Year", p.Text);
        p = await Ok(b.PostBack(p, "btnOK", Boxes("GALNELIO_ShareCapital", "1000", "GALNELIO_P_ShareCapital", "900",
            "GALNELIO_ReservesAndSurplus", "250", "GALNELIO_TradePayables", "75")));
        Assert.Contains("Record saved successfully", p.Html);
        p = await FromMenu(b, "Balance Sheet");
        Assert.Equal(("1000", "900", "250", "75"), (Box(p, "GALNELIO_ShareCapital"), Box(p, "GALNELIO_P_ShareCapital"),
            Box(p, "GALNELIO_ReservesAndSurplus"), Box(p, "GALNELIO_TradePayables")));
        Assert.Equal("Update", Button(p, "btnOK"));

        // the classes of share capital are records of a table under an axis: each class's parent member totals its children
        p = await FromMenu(b, "Share Capital");
        // Each class is added through its own record form, and the post returns to the Share
        // Capital grid page, which becomes p for the next Add Record link.
        foreach (var (member, shares, value) in new[] { ("EquitySharesWithVotingRightsMember", "1000", "10000"), ("EquitySharesWithDifferentialVotingRightsMember", "400", "4000") })
        {
            var rec = await Follow(b, p, AddRecord(p));
            var set = Boxes("GALNELIO_NumberOfSharesAuthorised", shares, "GALNELIO_ValueOfSharesAuthorised", value);
            set["axis_ClassesOfShareCapitalAxis"] = member;
            p = await Ok(b.PostBack(rec, "btnOK", set));
        }
        Assert.EndsWith("frmId=200100", p.Url.ToString());
        // Both sides are sorted, so the grid's row order does not matter. The parents sum their
        // children: EquitySharesMember and ClassesOfShareCapitalDomain hold 1000 + 400 = 1400
        // shares and 10000 + 4000 = 14000 value.
        Assert.Equal(new[]
        {
            "Modify | 2013-2014 | EquitySharesWithVotingRightsMember | 1000 | 10000",
            "Modify | 2013-2014 | EquitySharesMember | 1400 | 14000",
            "Modify | 2013-2014 | ClassesOfShareCapitalDomain | 1400 | 14000",
            "Modify | 2013-2014 | EquitySharesWithDifferentialVotingRightsMember | 400 | 4000",
        }.Order(), Rows(p, "grv_200101").Order());
    }

    [Fact]
    public async Task J21_PreviousYearBoxes_TakeTheEarlierYearsFiling_ImportKeepsThem()
    {
        // The earlier year is opened first and its Profit and Loss saved, so the default year's
        // previous-year boxes have something to show.
        var b = await Open("20122013");
        var p = await FromMenu(b, "Statement of Profit and Loss");
        Assert.Contains("Record saved successfully", (await Ok(b.PostBack(p, "btnOK", Boxes("GALNELIO_RevenueFromOperations", "700", "GALNELIO_OtherIncome", "30")))).Html);
        b = await Open();
        p = await FromMenu(b, "Statement of Profit and Loss");
        // The current-year box is empty and the button reads Save, because the earlier filing only
        // fills the previous-year boxes and nothing is stored for this year yet.
        Assert.Equal(("700", "30", "", "Save"), (Box(p, "GALNELIO_P_RevenueFromOperations"), Box(p, "GALNELIO_P_OtherIncome"),
            Box(p, "GALNELIO_RevenueFromOperations"), Button(p, "btnOK")));
        // "Import From Previous Year" stores them as this filing's previous year
        p = await Ok(b.PostBack(p, "btnImportpYear"));
        // After the import the button reads Update, so the values are now stored with this year's
        // form.
        Assert.Equal(("700", "30", "Update"), (Box(p, "GALNELIO_P_RevenueFromOperations"), Box(p, "GALNELIO_P_OtherIncome"), Button(p, "btnOK")));
    }

    [Fact]
    public async Task J21_Table_ANewRecordNeedsItsClass_ADeletedOneLeavesItsParentsTotals()
    {
        var b = await Open();
        var p = await FromMenu(b, "Share Capital");
        // the class is required: a record without one is not saved
        var back = await Ok(b.PostBack(await Follow(b, p, AddRecord(p)), "btnOK", Boxes("GALNELIO_NumberOfSharesAuthorised", "5")));
        // The URL still carries frmId=200101, not the frmId=200100 that a saved record returns to.
        Assert.Contains("frmId=200101", back.Url.ToString());
        // The grid still holds the four rows left by the first test, so the post added nothing.
        Assert.Equal(4, Rows(await FromMenu(b, "Share Capital"), "grv_200101").Count);

        // a record opened from the grid shows its values; deleting it takes it out of its parents' totals
        var modify = p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains("EquitySharesWithVotingRightsMember")).Descendants("a").First();
        var rec = await Follow(b, p, modify);
        Assert.Equal(("1000", "Update"), (Box(rec, "GALNELIO_NumberOfSharesAuthorised"), Button(rec, "btnOK")));
        p = await Ok(b.PostBack(rec, "btnDelete"));
        // With 1000 and 10000 removed, both parents fall back to the remaining class's 400 and
        // 4000.
        Assert.Equal(new[]
        {
            "Modify | 2013-2014 | ClassesOfShareCapitalDomain | 400 | 4000",
            "Modify | 2013-2014 | EquitySharesMember | 400 | 4000",
            "Modify | 2013-2014 | EquitySharesWithDifferentialVotingRightsMember | 400 | 4000",
        }, Rows(p, "grv_200101").Order());
    }

    [Fact]
    public async Task J21_Table_TheSaveAsksWhetherTheClassIsRecordedForTheYear()
    {
        var b = await Open();
        var p = await FromMenu(b, "Share Capital");
        var rec = await Follow(b, p, AddRecord(p));
        Assert.Contains("frmSYeGalveViaNew.aspx/CheckDuplicateAxis", rec.Html);
        Assert.StartsWith("return checkCommanValidation();", rec.Doc.DocumentNode.Descendants("input").First(n => n.Id.EndsWith("btnOK")).GetAttributeValue("onclick", ""));
        // the page method the script calls, from the record's page
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.Referrer = rec.Url;
        // The differential-voting class was saved by the first test, so asking about it again
        // reports a duplicate.
        var r = await http.PostAsync(new Uri(rec.Url, "frmSYeGalveViaNew.aspx/CheckDuplicateAxis"), new StringContent(
            "{\"year\":\"2013-2014\",\"tagname\":\"ClassesOfShareCapitalAxis\",\"tagvalue\":\"EquitySharesWithDifferentialVotingRightsMember\",\"nID\":\"\"}",
            System.Text.Encoding.UTF8, "application/json"));
        // ASP.NET page methods wrap their return value in a d property.
        Assert.Equal("{\"d\":\"Axis Combination Already Exists\"}", await r.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task J21_BalanceSheet_HasItsNumberCheck_AndComputesItsTotalFromTheFormula()
    {
        var b = await Open();
        var p = await FromMenu(b, "Balance Sheet");
        Assert.Contains("function CheckValidNumberFormat(", p.Html);
        Assert.Contains("function SYCheckCalculation(", p.Html);
        // The formula reaches the page's script as a JSON triple in which ShareholdersFunds is
        // ShareCapital plus ReservesAndSurplus.
        Assert.Contains("[\"ShareholdersFunds\",\"ShareCapital+ReservesAndSurplus\",\"y\"]", p.Html);
    }

    [Fact]
    public async Task J23_TagSearch_FindsALabel_ItsPropertiesAndGoesToTheFormAtTheTag()
    {
        var b = await Open();
        var p = await FromMenu(b, "Tag Search");
        p = await Ok(b.PostBack(p, "BtnSearch", new() { ["DDLtag"] = "Label", ["txtSearch"] = "reserves", ["DDLSearchwith"] = "1" }));
        Assert.Equal(new[] { "1 |  | Balance Sheet | Reserves and surplus | ReservesAndSurplus" }, Rows(p, "GrdFormSelection"));
        // ctl02 is the naming container of the grid's first data row, so these posts act on the
        // row just found.
        var shown = await Ok(b.PostBack(p, "GrdFormSelection$ctl02$imgProperty"));
        Assert.Equal(("Reserves and surplus", "ReservesAndSurplus", "Monetary", "instant"), (shown.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblElemntName").InnerText,
            shown.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblDefn").InnerText, shown.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblDType").InnerText,
            shown.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblPerdType").InnerText));
        var form = await Ok(b.PostBack(p, "GrdFormSelection$ctl02$imgEdit"));
        // Edit opens the Balance Sheet form, frmId=100100, with a TagId for the tag.
        Assert.Matches("frmSYeGalveViaNew\\.aspx\\?frmId=100100&TagId=\\d+$", form.Url.ToString());
        Assert.Contains("<b><span class='_lableError'>Reserves and surplus</span></b>", form.Html);
        // nothing found: the grid says so
        p = await Ok(b.PostBack(p, "BtnSearch", new() { ["DDLtag"] = "TagName", ["txtSearch"] = "Reserves", ["DDLSearchwith"] = "2" }));
        Assert.Contains("No Records Found !", p.Text);
    }

    [Fact]
    public async Task J24_DataViewer_ShowsAFormsValuesOfBothYears_AndATablesRecords()
    {
        var b = await Open();
        var p = await FromMenu(b, "Data Viewer");
        p = await Ok(b.PostBack(p, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblSY100100" }));
        // These are the values the first test saved, 1000 and 900 for share capital; rows that
        // were never entered show empty cells.
        Assert.Equal(new[] { "Equity and liabilities |  | ", "Share capital | 1000 | 900", "Reserves and surplus | 250 | ",
            "Total shareholders' funds |  | ", "Trade payables | 75 | " }, Rows(p, "grdeGalvevia"));
        p = await Ok(b.PostBack(p, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblSY200101" }));
        var head = p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith("gv")).Descendants("th").Select(c => WebUtility.HtmlDecode(c.InnerText).Trim());
        Assert.Equal("Year | Classes of share capital | Number of shares authorised | Value of shares authorised", string.Join(" | ", head));
        // After the deletion test, only the differential-voting class's 400 and 4000 remain in the
        // parent.
        Assert.Contains("2013-2014 | EquitySharesMember | [shares] 400 | 4000", Rows(p, "gv"));
    }
}
