/*
 * Fills the data-entry forms of a company year through a logged-in Browser, exports the
 * statements, and reads text back out of the file sent to check the values. FromMenu opens pages
 * by their home menu text, Boxes and Saved post form values, and Export presses Export and then
 * Download over an HttpClient that shares the session's cookies. WordText and PdfText flatten a
 * .docx or .pdf into one |-joined string for the asserts to match. Several tests reopen, through
 * Select, a company made by another test in the class by its name, so that company must exist when
 * they run.
 */
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J45 the financial statements as Word or PDF: the values entered on the data-entry forms come out in the
/// report the export page writes and sends (frmSYExportDocx1415 for 2014-15 and later, frmSYExportDocx for the years
/// before, FrmExportDocx for 2010-2011, frmCAExportDocx / frmCAExportDocx1415 for cost audit).</summary>
public class T2ExportTests
{
    /// <summary>The menu item's page, as the user opens it from the menu of the home page.</summary>
    static async Task<Page> FromMenu(Browser b, string item)
    {
        // The home page is fetched each time, so the link is the one the menu shows for the
        // current company and year.
        var home = await Ok(b.Get("Forms/Home.aspx"));
        // Matches the link's decoded, trimmed text exactly; First throws if the menu lacks the
        // item.
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        // The href is decoded before being resolved against the home page's URL, so relative links
        // and &amp; in queries both work.
        return await Ok(b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString()));
    }

    /// <summary>
    /// Turns name/value pairs into posted fields: a name starting ddl_ is kept, any other gets
    /// $GALNELIOText appended, e.g. ("GALNELIO_ShareCapital", "5000") gives
    /// GALNELIO_ShareCapital$GALNELIOText = 5000. An odd count throws when kv[i + 1] is read.
    /// </summary>
    static Dictionary<string, string> Boxes(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i].StartsWith("ddl_") ? kv[i] : kv[i] + "$GALNELIOText"] = kv[i + 1];
        return d;
    }

    /// <summary>Saves the form of the menu item with the values given (General Information opens itself again when saved).</summary>
    static async Task Saved(Browser b, string item, params string[] kv)
    {
        var p = await Ok(b.PostBack(await FromMenu(b, item), "btnOK", Boxes(kv)));
        // && binds before ||, so the second case is General Information landing on ?frmId=400100;
        // any other form must show the saved message, and the page text becomes the failure
        // message.
        Assert.True(p.Html.Contains("Record saved successfully") || item == "General Information" && p.Url.Query == "?frmId=400100", p.Text);
    }

    /// <summary>Export on the menu item's page, then Download as the user does: the file sent (its name and bytes).</summary>
    static async Task<(string Name, byte[] Data)> Export(Browser b, string item)
    {
        var p = await FromMenu(b, item);
        // btnWordExport writes the file on the server; Download (Button1) on the page that comes
        // back is what sends it.
        p = await Ok(b.PostBack(p, "btnWordExport"));
        // The page's fields are posted with Button1's value set, the way a browser posts a clicked
        // submit button.
        var f = p.Fields();
        string button = p.Name("Button1");
        f[button] = "Download";
        // A raw HttpClient lets the response's headers and bytes be read; it shares the Browser's
        // cookie container, so the request belongs to the same session.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        var r = await http.PostAsync(p.Url, new FormUrlEncodedContent(f));
        var data = await r.Content.ReadAsByteArrayAsync();
        // With no Content-Disposition nothing was sent as a file, and the body, read as UTF-8,
        // becomes the message.
        Assert.True(r.Content.Headers.ContentDisposition != null, Encoding.UTF8.GetString(data));
        return (r.Content.Headers.ContentDisposition.FileName, data);
    }

    /// <summary>The text runs of a Word document (word/document.xml), joined by |.</summary>
    static string WordText(byte[] docx)
    {
        using var zip = new ZipArchive(new MemoryStream(docx));
        // document.xml holds the body of a .docx; a missing entry gives null and throws at Open.
        using var doc = new StreamReader(zip.GetEntry("word/document.xml")!.Open());
        // Each w:t element's text is entity-decoded and the pieces are joined in document order,
        // e.g. cells Share capital, 5000 and 4000 give Share capital|5000|4000; a word split over
        // two runs comes out split by |.
        return string.Join("|", Regex.Matches(doc.ReadToEnd(), "<w:t[^>]*>([^<]*)</w:t>").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)));
    }

    /// <summary>The strings a PDF's pages show, in order, joined by |.</summary>
    static string PdfText(byte[] pdf)
    {
        // Page content streams are read raw: only literal strings in parentheses are taken, e.g.
        // (Share capital) gives Share capital.
        var reader = new iTextSharp.text.pdf.PdfReader(pdf);
        var s = new List<string>();
        // PdfReader numbers pages from 1, so the loop runs up to NumberOfPages inclusive.
        for (int i = 1; i <= reader.NumberOfPages; i++)
            foreach (Match m in Regex.Matches(Encoding.Latin1.GetString(reader.GetPageContent(i)), @"\(((?:\\.|[^\\)])*)\)"))
                s.Add(Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1"));
        reader.Close();
        return string.Join("|", s);
    }

    /// <summary>Selects the class's company made earlier (its name) and a year of the taxonomy, as frmSelectClientMaster and
    /// frmSelectYear do.</summary>
    static async Task Select(Browser b, string name, string taxonomy, string year, string type)
    {
        var list = await Ok(b.Get("Forms/frmSelectClientMaster.aspx"));
        // The last table row containing the company's name is the one used.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(name)).OuterHtml;
        // The Select link's target is cut from its __doPostBack call, whose quotes arrive
        // HTML-encoded as &#39;; posting it as __EVENTTARGET selects that company in the session.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        // Taxonomy, then year, each posting back the page the previous step returned.
        var p = await b.PostBack(await b.Get("Forms/frmSelectYear.aspx"), eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = taxonomy });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // The save's response must carry main.htm, taken here as the year being set.
        Assert.Contains("main.htm", (await b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = type, ["ddlReportType"] = "0" })).Html);
    }

    [Fact]
    public async Task J45_Sy1415_ValuesEnteredComeOutInTheWordAndPdfStatements()
    {
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "T2NEW", "Export New Private Limited", "U74999MH2016PTC600081", "CI", "2015-2016", "2");
        // General Information takes both the current and the previous (P_) reporting periods.
        await Saved(b, "General Information", "GALNELIO_DateOfStartOfReportingPeriod", "01/Apr/2015", "GALNELIO_DateOfEndOfReportingPeriod", "31/Mar/2016",
            "GALNELIO_P_DateOfStartOfReportingPeriod", "01/Apr/2014", "GALNELIO_P_DateOfEndOfReportingPeriod", "31/Mar/2015",
            "ddl_NatureOfReportStandaloneConsolidated", "Standalone", "ddl_LevelOfRoundingUsedInFinancialStatements", "Thousands");
        await Saved(b, "Balance Sheet", "GALNELIO_ReservesAndSurplus", "4321", "GALNELIO_P_ReservesAndSurplus", "3210", "GALNELIO_TradePayables", "765");
        await Saved(b, "Statement of Profit and Loss", "GALNELIO_RevenueFromOperations", "98765", "GALNELIO_ProfitLossForPeriod", "1234");

        // For this year the balance sheet Word file also carries the profit and loss values, as
        // checked below.
        var word = await Export(b, "Export Word (Balance Sheet)");
        string text = WordText(word.Data);
        Assert.Equal("BS_2016_STD_U74999MH2016PTC600081.docx", word.Name);
        // \W accepts any separator in the dates, so 01/04/2015 and 01-04-2015 both match; ^ pins
        // the company name and CIN as the first runs.
        Assert.Matches(@"^Export New Private Limited\|U74999MH2016PTC600081\|Standalone Balance Sheet for period 01\W04\W2015 to 31\W03\W2016\|", text);
        // The current value, then the previous one, in adjacent cells.
        Assert.Contains("Reserves and surplus|4321|3210", text);
        Assert.Contains("Revenue from operations|98765", text);

        // This file is named BS_ although the Profit and Loss item was chosen, and it holds both
        // statements.
        var pdf = await Export(b, "Export PDF (Profit and Loss)");
        Assert.Equal("BS_2016_STD_U74999MH2016PTC600081.pdf", pdf.Name);
        text = PdfText(pdf.Data);
        Assert.Contains("Reserves and surplus|4321|3210", text);
        Assert.Contains("Revenue from operations|98765", text);
    }

    [Fact]
    public async Task J45_SyBefore1415_TheBalanceSheetInWord_TheProfitAndLossInPdf()
    {
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "T2SY", "Export Sy Private Limited", "U74999MH2012PTC600082", "CI", "2013-2014");
        // Posted without Saved, so no saved message is required here.
        await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnOK", Boxes("GALNELIO_DateOfStartOfReportingPeriod", "01/Apr/2013",
            "GALNELIO_DateOfEndOfReportingPeriod", "31/Mar/2014", "ddl_NatureOfReportStandaloneConsolidated", "Standalone",
            "ddl_LevelOfRoundingUsedInFinancialStatements", "Lakhs")));
        await Saved(b, "Balance Sheet", "GALNELIO_ShareCapital", "5000", "GALNELIO_P_ShareCapital", "4000", "GALNELIO_TradePayables", "345");
        await Saved(b, "Statement of Profit and Loss", "GALNELIO_RevenueFromOperations", "7777", "GALNELIO_P_RevenueFromOperations", "6666");

        var word = await Export(b, "Export Word (Balance Sheet)");
        // In this year the balance sheet and the profit and loss are separate files: this one has
        // no revenue, and the PDF below has no trade payables.
        Assert.Equal("BS_2014_STD_U74999MH2012PTC600082.docx", word.Name);
        string text = WordText(word.Data);
        Assert.Matches(@"^Export Sy Private Limited\|U74999MH2012PTC600082\|Standalone Balance Sheet for period 01\W04\W2013 to 31\W03\W2014\|", text);
        Assert.Contains("Share capital|5000|4000", text);
        // The Lakhs rounding chosen on General Information shows in the statement's text.
        Assert.Contains("all Amount values are in Lakhs of INR", text);
        Assert.DoesNotContain("Revenue from operations", text);

        var pdf = await Export(b, "Export PDF (Profit and Loss)");
        Assert.Equal("PL_2014_STD_U74999MH2012PTC600082.pdf", pdf.Name);
        text = PdfText(pdf.Data);
        Assert.Contains("Standalone Profit and Loss Statement for period", text);
        Assert.Contains("Revenue from operations|7777|6666", text);
        Assert.DoesNotContain("Trade payables", text);
    }

    [Fact]
    public async Task J45_Old2010_TheBalanceSheetInWordAndPdf()
    {
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "T2OLD", "Export Old Private Limited", "U74999MH2011PTC600084", "CI", "2010-2011", "1");
        // The 2010-2011 forms use other field names (txt_, dt_...$TextBox1) and btnSave, so Boxes
        // is not used.
        await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnSave", new() { ["txt_NameOfCompany"] = "Export Old Private Limited",
            ["txt_CorporateIdentityNumber"] = "U74999MH2011PTC600084", ["dt_DateOfStartOfReportingPeriod$TextBox1"] = "01/Apr/2010",
            ["dt_DateOfEndOfReportingPeriod$TextBox1"] = "31/Mar/2011", ["ddl_NatureOfReportStandaloneConsolidated"] = "Standalone",
            ["ddl_LevelOfRoundingUsedInFinancialStatements"] = "Actual", ["ddl_TypeofBalancesheet"] = "Sources and application of funds [Vertical format]" }));
        var p = await Ok(b.PostBack(await FromMenu(b, "Balance Sheet"), "btnSave", new() { ["txt_ShareCapital"] = "250000", ["txt_P_ShareCapital"] = "200000",
            ["txt_Investments"] = "61500" }));
        // Here the save reports itself through a script alert.
        Assert.Contains("alert('Record saved successfully')", p.Html);

        var word = await Export(b, "Export Word (Balance Sheet)");
        Assert.Equal("BS_2011_STD_U74999MH2011PTC600084.docx", word.Name);
        string text = WordText(word.Data);
        Assert.Matches(@"^Export Old Private Limited\|U74999MH2011PTC600084\|Standalone Balance Sheet for period 01\W04\W2010 to 31\W03\W2011\|", text);
        // This year's export writes amounts with two decimals.
        Assert.Contains("Share capital|250000.00|200000.00", text);
        Assert.Contains("Investments|61500.00", text);

        var pdf = await Export(b, "Export PDF (Balance Sheet)");
        Assert.Equal("BS_2011_STD_U74999MH2011PTC600084.pdf", pdf.Name);
        text = PdfText(pdf.Data);
        Assert.Contains("Share capital|250000.00|200000.00", text);

        // a record of a tuple form (the principal products of the general information) comes out in the profit and loss
        var gi = await FromMenu(b, "General Information");
        // The Add Record link opens the tuple form by a postback whose target is taken from the
        // href's __doPostBack call.
        string add = gi.Doc.DocumentNode.Descendants("a").First(a => a.InnerText == "Add Record").GetAttributeValue("href", "");
        var rec = await Ok(b.PostBack(gi, set: new() { ["__EVENTTARGET"] = Regex.Match(add, "__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value }));
        // The principal product's description and turnover are saved on the tuple form, then
        // looked for in the profit and loss PDF.
        await Ok(b.PostBack(rec, "btnSave", new() { ["txt_DescriptionOfProductOrServiceCategory"] = "Steel tubes", ["txt_TurnoverOfProductOrServiceCategory"] = "91000" }));
        pdf = await Export(b, "Export PDF (Profit and Loss)");
        Assert.Contains("Steel tubes", PdfText(pdf.Data));
    }

    [Fact]
    public async Task J45_CostAudit1415_TheCostAuditReportInWord_TheComplianceReportInPdf()
    {
        var b = await Flow.LoggedIn();
        // Taxonomy CA leads to the cost audit forms and exports.
        await Flow.CompanyAndYear(b, "T2CA", "Export Cost Private Limited", "U74999MH2016PTC600083", "CA", "2015-2016");
        await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnOK", Boxes("GALNELIO_DateOfStartOfReportingPeriod", "01/Apr/2015",
            "GALNELIO_DateOfEndOfReportingPeriod", "31/Mar/2016", "ddl_LevelOfRoundingUsedInCostStatements", "Lakhs")));
        await Saved(b, "Abridged Cost Statement", "GALNELIO_EmployeeCost", "2468", "GALNELIO_P_EmployeeCost", "1357");

        var word = await Export(b, "Export Word (Cost Audit)");
        // Cost audit Word files start with COST_, and compliance PDFs with COM_.
        Assert.Equal("COST_2016_STD_U74999MH2016PTC600083.docx", word.Name);
        string text = WordText(word.Data);
        // In this file the title run begins with a space.
        Assert.Matches(@"^Export Cost Private Limited\|U74999MH2016PTC600083\| Cost-Audit for period 01\W04\W2015 to 31\W03\W2016\|", text);
        Assert.Contains("Employee cost|2468|1357", text);

        var pdf = await Export(b, "Export PDF (Compliance)");
        Assert.Equal("COM_2016_STD_U74999MH2016PTC600083.pdf", pdf.Name);
        text = PdfText(pdf.Data);
        Assert.Contains("Date of start of reporting period", text);
        // The compliance report carries the general information but no cost statement line.
        Assert.DoesNotContain("Employee cost", text);
    }

    [Fact]
    public async Task J45_CostAudit1415_ATextBlockHoldingATableWithAMergedCell_ComesOutInWord()
    {
        var b = await Flow.LoggedIn();
        // Reopens by name the company made in the cost audit test; without it, Select finds no row
        // and throws.
        await Select(b, "Export Cost Private Limited", "CA", "2015-2016", "2");
        // the text block of the cost statement's notes, as its "Add Detail" link opens it
        var form = await FromMenu(b, "Abridged Cost Statement");
        // The notes' Add Detail link passes the text block's tag id, year, title and template id
        // to opentextblock in its onclick.
        var link = form.Doc.DocumentNode.Descendants().First(x => x.Id.EndsWith("lnkTb_NotesOnCostStatementExplanatory"));
        // Captures the four arguments; the last may be quoted or not, e.g. opentextblock('a', 'b',
        // 'c', 7) gives a, b, c and 7.
        var m = Regex.Match(WebUtility.HtmlDecode(link.GetAttributeValue("onclick", "")), @"opentextblock\('([^']*)', *'([^']*)', *'([^']*)', *'?([^',)]*)'?\)");
        // Opens the text block page directly with those values, with the title escaped for the
        // query.
        var tb = await Ok(b.Get($"Forms/frmCATextBlock1415.aspx?frmId=100400&tagid={m.Groups[1]}&year={m.Groups[2]}&title={Uri.EscapeDataString(m.Groups[3].Value)}&PTempID={m.Groups[4]}"));
        // The body is HTML whose first row is a single cell merged across two columns.
        await Ok(b.PostBack(tb, "btnSave", new() { ["txtBody"] = "<table><tr><td colspan=\"2\">Cost heads</td></tr><tr><td>Material</td><td>Labour</td></tr></table>" }));

        var word = await Export(b, "Export Word (Cost Audit)");
        string text = WordText(word.Data);
        Assert.Contains("Textual information (1)", text);
        // The merged cell and the two cells below it come out as three consecutive runs.
        Assert.Contains("Cost heads|Material|Labour", text);
    }

    [Fact]
    public async Task J45_CostAudit1415_TheComplianceReportOfAnEarlierYear_HasThatYearsPeriod()
    {
        var b = await Flow.LoggedIn();
        // The year is written 20162017 here and 2015-2016 below.
        await Select(b, "Export Cost Private Limited", "CA", "20162017", "2");
        // General Information is saved for 2016-17 only, so the later year holds the most recent
        // save.
        await Ok(b.PostBack(await FromMenu(b, "General Information"), "btnOK", Boxes("GALNELIO_DateOfStartOfReportingPeriod", "01/Apr/2016",
            "GALNELIO_DateOfEndOfReportingPeriod", "31/Mar/2017", "ddl_LevelOfRoundingUsedInCostStatements", "Lakhs")));
        // Back to 2015-16 before exporting: the compliance report must show the selected year's
        // period, not that of the year saved last.
        await Select(b, "Export Cost Private Limited", "CA", "2015-2016", "2");

        string text = PdfText((await Export(b, "Export PDF (Compliance)")).Data);
        Assert.Matches(@"compliance for period 01\W04\W2015 to 31\W03\W2016", text);
        text = WordText((await Export(b, "Export Word (Compliance)")).Data);
        Assert.Matches(@"^Export Cost Private Limited\|U74999MH2016PTC600083\| compliance for period 01\W04\W2015 to 31\W03\W2016\|", text);
    }

    [Fact]
    public async Task J45_Sy1415_Checks_AnIdNotOfLettersHasNoRights_AYearWithoutGeneralInformationGivesNoFile()
    {
        var b = await Flow.LoggedIn();
        // 2016-17 of the company made by the first test in this class, a year with no saved
        // General Information.
        await Select(b, "Export New Private Limited", "CI", "20162017", "2");
        // an Id that is not letters only is refused when exporting: the page sends to the message of no rights
        var p = await Ok(b.Get("Forms/frmSYExportDocx1415.aspx?Id=WBS1"));
        p = await Ok(b.PostBack(p, "btnWordExport"));
        Assert.EndsWith("/Mesage.aspx", p.Url.AbsolutePath);
        Assert.Contains("You do not have access rights for this page !", p.Text);

        // the year has no general information: nothing is written and Download sends nothing
        p = await FromMenu(b, "Export Word (Balance Sheet)");
        Assert.Contains("Export Microsoft Word Document (Financial Statement)", p.Text);
        // Download is disabled until an export has been written.
        Assert.Contains("disabled", p.Doc.DocumentNode.Descendants("input").First(x => x.Id.EndsWith("Button1")).OuterHtml);
        p = await Ok(b.PostBack(p, "btnWordExport"));
        // The hidden field hfValue stays empty after the export, so there is nothing to download.
        Assert.Equal("", p.Fields()[p.Name("hfValue")]);
        // Posting Download anyway returns the export page again rather than a file.
        p = await Ok(b.PostBack(p, "Button1"));
        Assert.Contains("Export Microsoft Word Document (Financial Statement)", p.Text);
    }
}
