using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J21 enter a form of the C&I 2014-15 (and later) taxonomy on frmSyDalsanexNew1415, J23 find a tag on
/// FrmTagSearch1415 and open its form.</summary>
public class P1Sy1415EntryTests
{
    /// <summary>
    /// Every call logs in afresh and passes the same company code, name and identification number,
    /// so each test that uses it gets a new Browser on the same company.
    /// </summary>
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
        // The link text is decoded and trimmed before the exact comparison, so an entity such as
        // &amp; or surrounding whitespace in the menu still matches; First throws if no link
        // matches, failing the test at this point.
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        // The decoded href is resolved against the home page's own URL, so a relative link such as
        // "frmX.aspx" under Forms/Home.aspx becomes the absolute address under Forms/.
        var p = await b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString());
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    /// <summary>The value of the tag's text box (GALNELIO_ current year, GALNELIO_P_ previous year).</summary>
    static string Value(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>Adds a record on the tuple form the note's "Add Record" link opens, saves it, and returns the note it goes back to.</summary>
    static async Task<Page> AddShares(Browser b, Page note, string member, string number, string value)
    {
        // Unlike FromMenu, the link text is matched exactly, with no decoding or trimming.
        var add = note.Doc.DocumentNode.Descendants("a").First(x => x.InnerText == "Add Record").GetAttributeValue("href", "");
        var shares = await b.Get(new Uri(note.Url, WebUtility.HtmlDecode(add)).ToString());
        Assert.False(Browser.IsError(shares), shares.Html);
        // The axis drop-down and the two text boxes are sent under their full names. The page that
        // comes back is the note, and the next call reads its Add Record link again.
        note = await b.PostBack(shares, "btnOK", new() { ["axis_ClassesOfShareCapitalAxis"] = member,
            ["GALNELIO_NumberOfSharesAuthorised$GALNELIOText"] = number, ["GALNELIO_ShareCapital$GALNELIOText"] = value });
        Assert.False(Browser.IsError(note), note.Html);
        return note;
    }

    /// <summary>
    /// The table is found by the end of its id, because the generated id carries its containers'
    /// prefixes. The header row is skipped, and each data row's cell texts are joined with spaces
    /// and runs of whitespace collapsed, giving strings such as "Modify 2015-2016
    /// EquitySharesMember 100 1000".
    /// </summary>
    static List<string> Grid(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(id)).Descendants("tr").Skip(1)
            .Select(r => Regex.Replace(string.Join(" ", r.Elements("td").Select(c => WebUtility.HtmlDecode(c.InnerText))), "\\s+", " ").Trim()).ToList();

    /// <summary>On frmSelectYear: the C&I taxonomy, the year, type New.</summary>
    static async Task Year(Browser b, string year)
    {
        var p = await b.Get("Forms/frmSelectYear.aspx");
        // Each drop-down is posted as its own change event, and each post starts from the page the
        // one before returned. The taxonomy chosen is therefore carried in the page when the year
        // is chosen, and both are carried when btnSave is pressed.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        Assert.False(Browser.IsError(await b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = "2" })));
    }

    /// <summary>
    /// CallerFilePath gives this source file's path at compile time, so the result is
    /// tests/VELDALIX.Tests/../data/name, the data folder beside the test project, wherever the
    /// tests are run from.
    /// </summary>
    static string Data(string name, [CallerFilePath] string src = "") => Path.Combine(Path.GetDirectoryName(src)!, "..", "data", name);

    [Fact]
    public async Task J21_EnterSharesAndBalanceSheet_ValuesAndTheComputedTotalShownAgain()
    {
        var b = await Company();
        // the share capital note: two classes of shares on its table; their parent member is summed
        var note = await FromMenu(b, "Share Capital");
        note = await AddShares(b, note, "EquitySharesMember", "100", "1000");
        note = await AddShares(b, note, "PreferenceSharesMember", "50", "500");
        // The parent member's row holds the sums of the two classes: 100 + 50 = 150 shares and
        // 1000 + 500 = 1500.
        Assert.Equal(new[] { "Modify 2015-2016 EquitySharesMember 100 1000", "Modify 2015-2016 PreferenceSharesMember 50 500",
            "Modify 2015-2016 ShareCapitalMember 150 1500" }, Grid(note, "grv_200101"));
        Assert.Equal("1500", Value(note, "GALNELIO_ShareCapital"));
        // Pressing OK with no fields changed is what saves the note, totals included.
        note = await b.PostBack(note, "btnOK");
        Assert.Contains("Record saved successfully", note.Html);

        // the balance sheet takes the note's total; both years' values are entered, saved and shown again
        var bs = await FromMenu(b, "Balance Sheet");
        // The balance sheet shows the note's total before anything is entered on it.
        Assert.Equal("1500", Value(bs, "GALNELIO_ShareCapital"));
        bs = await b.PostBack(bs, "btnOK", new() { ["GALNELIO_ReservesAndSurplus$GALNELIOText"] = "250", ["GALNELIO_P_ReservesAndSurplus$GALNELIOText"] = "200",
            ["GALNELIO_TradePayables$GALNELIOText"] = "75" });
        Assert.False(Browser.IsError(bs), bs.Html);
        Assert.Contains("Record saved successfully", bs.Html);
        bs = await FromMenu(b, "Balance Sheet");
        // Only the current year's trade payables were entered, so the previous year's box comes
        // back empty rather than as zero.
        Assert.Equal(new[] { "1500", "250", "200", "75", "" }, new[] { Value(bs, "GALNELIO_ShareCapital"), Value(bs, "GALNELIO_ReservesAndSurplus"),
            Value(bs, "GALNELIO_P_ReservesAndSurplus"), Value(bs, "GALNELIO_TradePayables"), Value(bs, "GALNELIO_P_TradePayables") });
    }

    /// <summary>The cash flow statement (form 202700, whose computed values come from the statement of the method the general
    /// information names) opens before the general information is entered.</summary>
    [Fact]
    public async Task J21_CashFlowOpensBeforeTheGeneralInformation()
    {
        // The inserts add an abstract row (ControlID 1) and a monetary element whose PControlID of
        // 1 places it under that abstract. The element is marked as a calculation field with a
        // value taken from the form's own table.
        await Flow.Scalar("INSERT INTO dbo.tblSYFormMaster1415 (FormNumber, FormName, HeadingName, InsertTableName, DisplayTableName) VALUES " +
            "('202700', 'Cash flow statement', 'Cash flow statement', 'tblsynew202700', 'tblsynew202700'); " +
            "INSERT INTO dbo.tblSYFormDetail1415 (FormNameID, ControlID, PControlID, Name, FieldName, Label, ElementType, DataType, IsCalculationField, CalculationValue, ApplyYear, Abstract) VALUES " +
            "('202700', 1, 0, 'CashFlowStatementAbstract', NULL, 'Cash flow statement', 'Abstract', NULL, NULL, NULL, 'b', 1), " +
            "('202700', 2, 1, 'CashAndCashEquivalents', 'CashAndCashEquivalents', 'Cash and cash equivalents', 'Element', 'Monetary', 'y', 'tblsynew202700.CashAndCashEquivalents', 'b', 0)");
        // The finally block deletes the rows even when an assertion fails, so later tests on the
        // shared database never see form 202700.
        try
        {
            var b = await Flow.LoggedIn();
            // A new company is made here, so no general information has been entered for it. Here
            // CompanyAndYear is called without the type argument.
            await Flow.CompanyAndYear(b, "P1CF", "Cash Flow Private Limited", "U74999MH2016PTC600027", "CI", "2015-2016");
            Assert.Contains("Cash and cash equivalents", (await Flow.Ok(b.Get("Forms/frmSyDalsanexNew1415.aspx?frmID=202700"))).Text);
        }
        finally
        {
            await Flow.Scalar("DELETE FROM dbo.tblSYFormDetail1415 WHERE FormNameID = '202700'; DELETE FROM dbo.tblSYFormMaster1415 WHERE FormNumber = '202700'");
        }
    }

    [Fact]
    public async Task J21_RequiredValueLeftEmpty_NothingSaved()
    {
        var b = await Company();
        var bs = await FromMenu(b, "Balance Sheet");
        // The value on record before the post; after a failed save it must be unchanged.
        string payables = Value(bs, "GALNELIO_TradePayables");
        // Reserves is left blank while the other fields are filled. The check that follows shows
        // that none of the posted values is kept, not even the filled ones.
        bs = await b.PostBack(bs, "btnOK", new() { ["GALNELIO_ReservesAndSurplus$GALNELIOText"] = "", ["GALNELIO_P_ReservesAndSurplus$GALNELIOText"] = "200",
            ["GALNELIO_TradePayables$GALNELIOText"] = "90" });
        Assert.False(Browser.IsError(bs), bs.Html);
        Assert.DoesNotContain("successfully", bs.Html);
        bs = await FromMenu(b, "Balance Sheet");
        Assert.Equal(payables, Value(bs, "GALNELIO_TradePayables"));
    }

    [Fact]
    public async Task J21_TheSaveAsksWhetherTheClassIsRecordedForTheYear()
    {
        var b = await Company();
        var note = await FromMenu(b, "Share Capital");
        var add = note.Doc.DocumentNode.Descendants("a").First(x => x.InnerText == "Add Record").GetAttributeValue("href", "");
        var shares = await b.Get(new Uri(note.Url, WebUtility.HtmlDecode(add)).ToString());
        Assert.Contains("frmSyDalsanexNew1415.aspx/CheckDuplicateAxis", shares.Html);
        // the page method the script calls, from the record's page
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.Referrer = shares.Url;
        // The page method is called as the page's script would call it, with JSON naming the year,
        // axis, member and an empty nID.
        var r = await http.PostAsync(new Uri(shares.Url, "frmSyDalsanexNew1415.aspx/CheckDuplicateAxis"), new StringContent(
            "{\"year\":\"2015-2016\",\"tagname\":\"ClassesOfShareCapitalAxis\",\"tagvalue\":\"EquitySharesMember\",\"nID\":\"\"}",
            System.Text.Encoding.UTF8, "application/json"));
        // ASP.NET page methods wrap their return value in a "d" property. The duplicate answer
        // depends on the EquitySharesMember record the first test saved for the year, since the
        // tests run in the order written.
        Assert.Equal("{\"d\":\"Axis Combination Already Exists\"}", await r.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task J23_SearchALabel_TheHitOpensItsFormAtTheTag()
    {
        var b = await Company();
        var p = await FromMenu(b, "Tag Search");
        p = await b.PostBack(p, "BtnSearch", new() { ["DDLtag"] = "Label", ["txtSearch"] = "reserves", ["DDLSearchwith"] = "0" });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Equal(new[] { "1 Balance sheet Reserves and surplus ReservesAndSurplus" }, Grid(p, "GrdFormSelection"));
        // ctl02 is the grid's first data row (the header takes ctl01), so this clicks the edit
        // image of the single hit.
        var form = await b.PostBack(p, "GrdFormSelection$ctl02$imgEdit");
        Assert.False(Browser.IsError(form), form.Html);
        // The redirect carries the form and the tag in its query, and the page then marks that
        // tag's label.
        Assert.Contains("frmId=100100&TagId=1004", form.Url.Query);
        Assert.Contains("<b><span class='_lableError'>Reserves and surplus</span></b>", form.Html);
    }

    [Fact]
    public async Task J21_ImportFromPreviousYear_LastYearsFiguresBecomeThePreviousYearColumn()
    {
        var b = await Company();
        await Year(b, "20142015"); // 2014-2015
        var pl = await FromMenu(b, "Statement of Profit and Loss");
        // The figures are entered in the earlier year, so that year's current column becomes the
        // next year's previous-year column.
        pl = await b.PostBack(pl, "btnOK", new() { ["GALNELIO_RevenueFromOperations$GALNELIOText"] = "900", ["GALNELIO_ProfitLossForPeriod$GALNELIOText"] = "120" });
        Assert.Contains("Record saved successfully", pl.Html);

        await Year(b, "2015-2016");
        pl = await FromMenu(b, "Statement of Profit and Loss");
        // Before the import, the previous-year box of 2015-2016 is empty.
        Assert.Equal("", Value(pl, "GALNELIO_P_RevenueFromOperations"));
        pl = await b.PostBack(pl, "btnImportpYear22");
        Assert.False(Browser.IsError(pl), pl.Html);
        // Only the previous-year column is filled: 900 and 120 arrive there, and the current
        // year's revenue stays empty.
        Assert.Equal(new[] { "900", "120", "" }, new[] { Value(pl, "GALNELIO_P_RevenueFromOperations"), Value(pl, "GALNELIO_P_ProfitLossForPeriod"),
            Value(pl, "GALNELIO_RevenueFromOperations") });
    }

    [Fact]
    public async Task J21_TagDataPane_ShowsASheetOfAnUploadedWorkbook()
    {
        var bs = await Listed(await Company(), "p1-schedule.xlsx"); // lists its sheets and shows the first beside the form
        // Each sheet is listed as its name followed by "*WorkSheet".
        Assert.Equal(new[] { "schedule*WorkSheet" }, Sheets(bs));
        Assert.Contains("Reserves and surplus", Pane(bs));
    }

    /// <summary>The Balance Sheet with its tag data pane open and the workbook sent up with "List..", as the user does.</summary>
    static async Task<Page> Listed(Browser b, string file)
    {
        var bs = await FromMenu(b, "Balance Sheet");
        // The target is set as a raw __EVENTTARGET with the control's full name, not through the
        // eventTarget argument.
        bs = await b.PostBack(bs, set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$LinkButton1" }); // Tag Data Show
        var form = new MultipartFormDataContent();
        // Every current field of the page is copied into the multipart body, so its view state and
        // hidden fields go along with the upload.
        foreach (var f in bs.Fields()) form.Add(new StringContent(f.Value), f.Key);
        // The "List.." button's value is sent under its full name so the page treats the post as
        // that button's click. The workbook follows under the file box's name.
        form.Add(new StringContent("List.."), bs.Name("btnAvailableShtAndChrt"));
        form.Add(new ByteArrayContent(File.ReadAllBytes(Data(file))), bs.Name("txtfileValue"), file);
        // A plain HttpClient is used because the post is multipart. It shares the Browser's
        // cookies to stay in the same session.
        var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 Chrome/120.0 Safari/537.36"); // the master page reads it
        var r = await http.PostAsync(bs.Url, form);
        // The Page is built from the final request URI, after any redirects, and passed through
        // Flow.Ok as a completed task so that it gets the same checks as the other pages.
        return await Flow.Ok(Task.FromResult(new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync())));
    }

    /// <summary>
    /// Reads the text of the first div whose id ends with pnlBottPane, the pane where the chosen
    /// sheet is shown.
    /// </summary>
    static string Pane(Page p) => p.Doc.DocumentNode.Descendants("div").First(d => d.Id.EndsWith("pnlBottPane")).InnerText;

    /// <summary>The sheets the pane lists for the workbook sent up.</summary>
    static List<string> Sheets(Page p) =>
        p.Doc.DocumentNode.Descendants("select").First(s => s.Id.EndsWith("drpShtAndChrt")).Descendants("option").Select(o => o.InnerText).ToList();

    [Fact]
    public async Task J21_TagDataPane_TwoSessionsAtOnce_EachShowsTheSheetsOfItsOwnWorkbook()
    {
        var b = await Company();
        var mine = await Listed(b, "p1-two-sheets.xlsx");
        Assert.Equal(new[] { "schedule*WorkSheet", "notes*WorkSheet" }, Sheets(mine));
        Assert.Contains("Reserves and surplus", Pane(mine));
        // meanwhile another session sends up a workbook of its own
        Assert.Contains("old-notes", (await Listed(await Company(), "old-notes.xlsx")).Html);
        // the first user picks the second sheet of the workbook it sent
        var shown = await Flow.Ok(b.PostBack(mine, eventTarget: "drpShtAndChrt", set: new() { ["drpShtAndChrt"] = "notes*WorkSheet" }));
        Assert.Contains("Trade payables", Pane(shown));
    }
}
