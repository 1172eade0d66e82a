/*
 * Drives the web application through the shared Browser and Flow helpers to check two features for
 * one company and year. The first is copying a table record from one year to another. The second
 * is importing an accounting export's masters and trial balance into the data-entry forms. Every
 * test starts from Open, which creates the company on first use and then selects it and the year
 * by replaying the postbacks a user's clicks send. The helpers then read grids and fields out of
 * the returned HTML. The company's data persists on the server between tests, so records and
 * amounts saved by one test can appear in another's assertions.
 */
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J27 table (tuple) records copied between the year and the year before (frmSYTableImport), J28 the trial
/// balance imported from a Tally export (ImportFromTallyXML -> TallyImportSetting -> ImportTallySettingModify), for
/// the C&amp;I company R4SY of 2013-2014.</summary>
public class R4TallyTableImportTests
{
    const string Code = "R4SY", Company = "Tally Table Private Limited", Cin = "U74999MH2012PTC600052";

    /// <summary>
    /// Resolves a file in the data folder beside the test project, starting from this source file's
    /// path, which CallerFilePath fills in at compile time. The file therefore has to exist at that
    /// source-relative path on the machine running the tests.
    /// </summary>
    static string Data(string name, [CallerFilePath] string src = "") => Path.Combine(Path.GetDirectoryName(src)!, "..", "data", name);

    /// <summary>Logs in and picks the company (made on the first call) and the year.</summary>
    static async Task<Browser> Open()
    {
        var b = await Flow.LoggedIn();
        // The company list is checked first, so the company is created only once and later calls
        // only select it.
        if (!(await b.Get("Forms/frmSelectClientMaster.aspx")).Text.Contains(Company))
            await Flow.CompanyAndYear(b, Code, Company, Cin, "CI", "2013-2014");
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // Descendants yields rows in document order, so an enclosing row comes before the rows
        // nested inside it; Last lands on the later, inner row that mentions the company.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(Company)).OuterHtml;
        // The select link is a postback. The regex pulls the control id ending in $lnkSelect out
        // of its __doPostBack call, where quotes appear as &#39;. Posting that id as __EVENTTARGET
        // is what a click on the link sends.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        // Each choice is posted back with its list as the event target, in the order taxonomy then
        // year, before the selection is saved.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = "2013-2014" });
        // Reaching a page that holds main.htm shows the selection was accepted; any other page
        // fails the test here rather than at a later step.
        Assert.Contains("main.htm", (await Ok(b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = "2" }))).Html);
        return b;
    }

    static Dictionary<string, string> Boxes(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        // Arguments go in pairs, name then value. Names starting with axis_ or ddl_ are posted as
        // given, and any other name gets the text-box suffix. For example, Boxes("A", "5",
        // "axis_B", "M") gives A$GALNELIOText = 5 and axis_B = M. An odd count throws on the
        // missing value, and a repeated name keeps its last value.
        for (int i = 0; i < kv.Length; i += 2) d[kv[i].StartsWith("axis_") || kv[i].StartsWith("ddl_") ? kv[i] : kv[i] + "$GALNELIOText"] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// Reads a text box's current value from the page's fields, using the same suffix that Boxes
    /// adds.
    /// </summary>
    static string Box(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>The text of a grid's rows, cells joined by " | ".</summary>
    static List<string> Rows(Page p, string grid) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(grid)).Descendants("tr").Skip(1)
            .Select(r => string.Join(" | ", r.Elements("td").Select(c => Regex.Replace(WebUtility.HtmlDecode(c.InnerText), "\\s+", " ").Trim()))).ToList();

    /// <summary>The name of the check box of the grid row that shows the text.</summary>
    static string Check(Page p, params string[] row) => p.Doc.DocumentNode.Descendants("tr").Last(r => row.All(r.InnerText.Contains))
        .Descendants("input").Select(i => i.GetAttributeValue("name", "")).First(n => n.EndsWith("$chkOne"));

    /// <summary>Posts the Tally page with the two files chosen and Import pressed (the files are sent as the browser sends them).</summary>
    static async Task<Page> Upload(Browser b, Page p, (string name, byte[] data) master, (string name, byte[] data) trial)
    {
        // The form is built by hand because the file inputs need multipart parts with file names.
        // Every other field is copied from the page so that it posts back as it stands.
        var form = new MultipartFormDataContent();
        foreach (var kv in p.Fields()) form.Add(new StringContent(kv.Value), kv.Key);
        // Adding the button's name with its text is how the server learns that Import was pressed.
        form.Add(new StringContent("Import"), p.Name("btnImportTallyData"));
        // Each file part carries a file name; the refusal test sends XML bytes under a .txt name,
        // so the server's format check follows that name.
        form.Add(new ByteArrayContent(master.data), p.Name("FUPImportTallyXML"), master.name);
        form.Add(new ByteArrayContent(trial.data), p.Name("FUPImportTrailXML"), trial.name);
        // A separate client shares the browser's cookie container, so this post stays in the
        // logged-in session.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 Chrome/120.0 Safari/537.36");
        // HttpClientHandler follows redirects by default, so the response can come from a later
        // page than p.Url.
        var r = await http.PostAsync(p.Url, form);
        // RequestMessage.RequestUri holds the last address requested after redirects, which lets a
        // test assert which page the import landed on.
        return await Ok(Task.FromResult(new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync())));
    }

    /// <summary>
    /// The name also becomes the uploaded file name.
    /// </summary>
    static (string, byte[]) File(string name) => (name, System.IO.File.ReadAllBytes(Data(name)));

    [Fact]
    public async Task J27_TableImport_CopiesAClassRecordIntoTheYearBefore_ItShowsInTheForm()
    {
        var b = await Open();
        var p = await FromMenu(b, "Share Capital");
        // Add Record's href is HTML-decoded and resolved against the current page's address before
        // it is fetched.
        var rec = await Ok(b.Get(new Uri(p.Url, WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants("a").First(a => a.InnerText == "Add Record").GetAttributeValue("href", ""))).ToString()));
        var set = Boxes("GALNELIO_NumberOfSharesAuthorised", "50", "GALNELIO_ValueOfSharesAuthorised", "500", "axis_ClassesOfShareCapitalAxis", "PreferenceSharesMember");
        p = await Ok(b.PostBack(rec, "btnOK", set));
        p = await FromMenu(b, "Table Import");
        // Choosing the form and then the source year each post back, so the grid lists that form's
        // 2013-2014 records.
        p = await Ok(b.PostBack(p, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblSY200101" }));
        p = await Ok(b.PostBack(p, eventTarget: "DDLYear", set: new() { ["DDLYear"] = "2013-2014" }));
        Assert.Contains(" | 2013-2014 | PreferenceSharesMember | 50 | 500", Rows(p, "Grdtupple"));
        // The row's check box and the destination year go in the same post as the import button.
        p = await Ok(b.PostBack(p, "BtnImportFrm", new() { [Check(p, "PreferenceSharesMember")] = "on", ["DDLDestYr"] = "2012-2013" }));
        Assert.Contains("Data Import Successfully !", p.Text);
        Assert.Contains(" | 2012-2013 | PreferenceSharesMember | 50 | 500", Rows(p, "Grdtupple"));

        // the data-entry form lists it among the records of the year before, under its parent's total
        p = await FromMenu(b, "Share Capital");
        var rows = Rows(p, "grv_200101");
        Assert.Contains("Modify | 2012-2013 | PreferenceSharesMember | 50 | 500", rows);
        Assert.Contains("Modify | 2012-2013 | ClassesOfShareCapitalDomain | 50 | 500", rows);
        Assert.Contains("Modify | 2013-2014 | PreferenceSharesMember | 50 | 500", rows);
    }

    [Fact]
    public async Task J27_TableImport_RefusesTheSameYearOnBothSides()
    {
        var b = await Open();
        var p = await FromMenu(b, "Table Import");
        p = await Ok(b.PostBack(p, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblSY200101" }));
        p = await Ok(b.PostBack(p, eventTarget: "DDLYear", set: new() { ["DDLYear"] = "2013-2014" }));
        var same = await Ok(b.PostBack(p, "BtnImportFrm", new() { [Check(p, "PreferenceSharesMember")] = "on", ["DDLDestYr"] = "2013-2014" }));
        Assert.Contains("Both Selections should not be Same !", same.Text);
        // a record of the year chosen as the destination, picked with both years listed
        p = await Ok(b.PostBack(p, eventTarget: "DDLYear", set: new() { ["DDLYear"] = "-1" }));
        // With two strings, Check picks the 2012-2013 row out of both years' rows.
        same = await Ok(b.PostBack(p, "BtnImportFrm", new() { [Check(p, "2012-2013", "PreferenceSharesMember")] = "on", ["DDLDestYr"] = "2012-2013" }));
        Assert.Contains("Both Selections should not be Same !", same.Text);
        // After the refused import, the form still holds a single 2012-2013 record of that class.
        Assert.Equal(1, Rows(await FromMenu(b, "Share Capital"), "grv_200101").Count(r => r.Contains("2012-2013 | PreferenceSharesMember")));
    }

    [Fact]
    public async Task J27_OldTableImport_ImportWithNoRecordTicked_SaysNothingImported()
    {
        var b = await Flow.LoggedIn();
        // This company and year are created on every run, without the existence check that Open
        // makes.
        await Flow.CompanyAndYear(b, "R4OLD", "Old Tuple Import Private Limited", "U74999MH2010PTC600053", "CI", "2010-2011", "1");
        // an old (2010-11) tuple form's Add Record, then its Import link (frmImportTupple)
        var p = await FromMenu(b, "Amounts Due to MSMEs");
        string add = p.Doc.DocumentNode.Descendants("a").First(a => a.InnerText == "Add Record").GetAttributeValue("href", "");
        // Add Record is a postback link here, so its target is taken out of the href the same way
        // as the select link in Open.
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = Regex.Match(add, "__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value }));
        // On the record page, the link whose target ends in $lnkGoto leads to the import page.
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = Regex.Match(p.Html, "__doPostBack\\(&#39;([^&]*\\$lnkGoto)&#39;").Groups[1].Value }));
        Assert.EndsWith("/frmImportTupple.aspx", p.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
        // No check box is posted, so no record is chosen for import.
        p = await Ok(b.PostBack(p, "BtnImportFrm", new() { ["DDLDestYr"] = "2009-2010" }));
        Assert.Contains("Data not Import !", p.Text);
    }

    [Fact]
    public async Task J28_TallyExport_LedgersMappedToLabels_TheirTotalsLandInTheForm()
    {
        var b = await Open();
        // the amounts are taken at the general information's level of rounding
        var p = await FromMenu(b, "General Information");
        await Ok(b.PostBack(p, "btnOK", Boxes("ddl_LevelOfRoundingUsedInFinancialStatements", "Actual")));

        p = await FromMenu(b, "Import from Tally");
        // A valid pair of files moves to the setting page, where each ledger's group and mapped
        // label are listed.
        p = await Upload(b, p, File("tally-masters.xml"), File("tally-trial-balance.xml"));
        Assert.EndsWith("TallyImportSetting.aspx", p.Url.AbsolutePath);
        // the ledgers under Tally's sales and indirect income groups have their labels; the one under a group of the company's own has none
        Assert.Equal(new[]
        {
            "1 | Sales Accounts | Domestic Sales | Revenue from operations | ",
            "2 | Indirect Incomes | Interest Received | Other income | ",
            "3 | Export Turnover | Export Sales |  | ",
        }, Rows(p, "GrdTallyImportSetting"));

        // Modification: the form and its label for the ledger
        var row = p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains("Export Sales"));
        // The row's image button ending in $imgAction opens the modification page; posting its
        // name acts as the click.
        var m = await Ok(b.PostBack(p, row.Descendants("input").Select(i => i.GetAttributeValue("name", "")).First(n => n.EndsWith("$imgAction"))));
        Assert.Contains("Export Sales", m.Text);
        // The form is chosen with its own postback first, so the label list holds that form's
        // labels before one is posted.
        m = await Ok(b.PostBack(m, eventTarget: "ddlFormName", set: new() { ["ddlFormName"] = "100200" }));
        p = await Ok(b.PostBack(m, "btnUpdate", new() { ["ddlLabelName"] = "Revenue from operations" }));
        Assert.Contains("3 | Export Turnover | Export Sales | Revenue from operations | ", Rows(p, "GrdTallyImportSetting"));

        p = await Ok(b.PostBack(p, "btnFinish"));
        Assert.Contains("Data Imported Successfully.", p.Text);
        p = await FromMenu(b, "Statement of Profit and Loss");
        // With Export Sales mapped, Revenue from operations reads 3200. The unmapped run in the
        // next test reads 2500, so that ledger adds 700.
        Assert.Equal(("3200", "40"), (Box(p, "GALNELIO_RevenueFromOperations"), Box(p, "GALNELIO_OtherIncome")));
    }

    [Fact]
    public async Task J28_TallyImport_RefusesOtherFiles_AnUnmappedLedgerLandsNowhere()
    {
        var b = await Open();
        var p = await FromMenu(b, "Import from Tally");
        // The same XML bytes are sent under a .txt name, so the refusal rests on the name alone.
        var refused = await Upload(b, p, ("tally-masters.txt", File("tally-masters.xml").Item2), File("tally-trial-balance.xml"));
        Assert.Contains("Please Select Correct File Format to Import !", refused.Html);
        // two exports that hold no ledgers and amounts for each other
        refused = await Upload(b, p, File("tally-trial-balance.xml"), File("tally-masters.xml"));
        Assert.Contains("Invalid Master or Trial Balance file Selected in given options !", refused.Html);

        // imported again and finished without mapping the ledger of the company's own group: its amount is left out
        p = await Upload(b, p, File("tally-masters.xml"), File("tally-trial-balance.xml"));
        Assert.Contains("3 | Export Turnover | Export Sales |  | ", Rows(p, "GrdTallyImportSetting"));
        await Ok(b.PostBack(p, "btnFinish"));
        p = await FromMenu(b, "Statement of Profit and Loss");
        // Without the Export Sales mapping, only Domestic Sales reaches Revenue from operations,
        // and Other income stays at 40.
        Assert.Equal(("2500", "40"), (Box(p, "GALNELIO_RevenueFromOperations"), Box(p, "GALNELIO_OtherIncome")));
    }
}
