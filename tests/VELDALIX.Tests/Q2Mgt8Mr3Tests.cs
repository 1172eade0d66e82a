/*
 * Exercises the MGT-8 certificate and MR-3 audit report pages: the tests fill the entry forms
 * through postbacks, generate each Word report, and read the .docx straight from the site's
 * attachments folder, since the download is refused. All tests share one logged-in Browser and one
 * company, created once through a cached static task. Later tests rely on what earlier ones saved,
 * such as the firm name that signs the reports. Tests that switch to another year switch back to
 * 2015-2016 at the end, so the tests after them in the shared session find the year they expect.
 */
using System.IO.Compression;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J37 the MGT-8 certificate (frmMGT8Heading, frmReportMGT8), J38 the MR-3 secretarial audit report (frmMR3,
/// frmReportMR3), reached from the Reports menu.</summary>
public class Q2Mgt8Mr3Tests
{
    /// <summary>
    /// Used to create the company, to check the generated reports, and in the SQL checks on saved
    /// rows.
    /// </summary>
    const string Name = "Q2 Secretarial Services Private Limited";
    /// <summary>
    /// Holds the Task rather than the Browser, so the first caller starts the login and every later
    /// caller awaits that same task instead of logging in again.
    /// </summary>
    static Task<Browser> session;

    /// <summary>One session for the class: logged in, its own company selected with the C&amp;I 2015-16 (New) year.</summary>
    static Task<Browser> Session() => session ??= Start();

    static async Task<Browser> Start()
    {
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "Q2MGT", Name, "U74999MH2016PTC600012", "CI", "2015-2016", "2");
        return b;
    }

    /// <summary>The form name of control id in row n (from 0) of a grid.</summary>
    static string InRow(Page p, string grid, int n, string id) =>
        p.Doc.DocumentNode.Descendants().Select(x => x.GetAttributeValue("name", "")).Where(s => Regex.IsMatch(s, "\\$" + grid + "\\$ctl\\d+\\$" + id + "$")).ElementAt(n);

    /// <summary>
    /// First throws if no element carries the name. A textarea yields its trimmed inner text, any
    /// other element its value attribute, and either is then HTML-decoded.
    /// </summary>
    static string Value(Page p, string name) => WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants()
        .First(x => x.GetAttributeValue("name", "") == name) is var n && n.Name == "textarea" ? n.InnerText.Trim() : n.GetAttributeValue("value", "")); // Mono indents a textarea's text

    /// <summary>The document XML of the Word file a report page generated: hfValue names it ("file*download name") in the
    /// site's attachments folder.</summary>
    static string Attachment(Page p)
    {
        // hfValue holds "file*download name", so the part before the first '*' is the stored
        // file's name, e.g. "r.docx*MGT8.docx" gives "r.docx".
        string file = Value(p, p.Name("hfValue")).Split('*')[0];
        Assert.EndsWith(".docx", file);
        // Two levels up from the test project's folder reaches the repository root, where the
        // site's attachments folder lies.
        string path = Path.Combine(Path.GetDirectoryName(Here()), "../../VELDALIX/attachments", file);
        using var zip = ZipFile.OpenRead(path);
        // The [Content_Types].xml entry shows that the file is a complete Word package, not just
        // any zip.
        Assert.NotNull(zip.GetEntry("[Content_Types].xml"));
        using var r = new StreamReader(zip.GetEntry("word/document.xml").Open());
        return r.ReadToEnd();
    }

    /// <summary>The text of the Word file a report page generated.</summary>
    static string Docx(Page p) => Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(Attachment(p), "<[^>]+>", " ")), "\\s+", " ");

    static string Here([System.Runtime.CompilerServices.CallerFilePath] string path = "") => path;

    /// <summary>The Word report's table that holds the text given: the text of each of its rows, then the text of the
    /// whole document and of the table.</summary>
    static (string[] rows, string whole, string table) WordTable(Page p, string holds)
    {
        // w is the WordprocessingML main namespace. Text joins every w:t under an element with no
        // separator, so a row of cells "Board" and "Four" reads "BoardFour". Single throws unless
        // exactly one table holds the text given.
        var w = System.Xml.Linq.XNamespace.Get("http://schemas.openxmlformats.org/wordprocessingml/2006/main");
        var xml = System.Xml.Linq.XDocument.Parse(Attachment(p));
        string Text(System.Xml.Linq.XElement e) => string.Concat(e.Descendants(w + "t").Select(t => t.Value));
        var table = xml.Descendants(w + "tbl").Single(t => Text(t).Contains(holds));
        return (table.Elements(w + "tr").Select(Text).ToArray(), Text(xml.Root), Text(table));
    }

    [Fact]
    public async Task J37_MGT8_HeadingsAndSignatory_AreSavedAndCertified()
    {
        var b = await Session();
        var p = await FromMenu(b, "MGT-8 Certificate");
        Assert.Contains("Certificate by a Company Secretary in Practice (MGT-8)", p.Text);
        Assert.Contains("its status under the Act;", p.Text);
        // Rows 0 and 2 of the headings grid get answers. The signatory fields set here are the
        // ones later tests expect to see in the reports.
        p = await Ok(b.PostBack(p, "btnSavereport", new()
        {
            [InRow(p, "grdeGalvevia1", 0, "txtSuggestions")] = "The Annual Return states the facts of Q2 correctly.",
            [InRow(p, "grdeGalvevia1", 2, "txtSuggestions")] = "Its status as a private company under the Act;",
            ["TextBox1"] = "15/Sep/2016", ["txtPlace"] = "Pune", ["txtfirmname"] = "Kale & Associates",
            ["txtCSname"] = "Meera Kale", ["ddlStatus"] = "1", ["txtCPNo"] = "4521",
        }));
        Assert.Contains("Report saved successfully", p.Html);
        p = await FromMenu(b, "MGT-8 Certificate"); // shown again, to be updated
        // Once a report is saved, the button reads Update.
        Assert.Equal("Update", Value(p, p.Name("btnSavereport")));
        Assert.Equal("Its status as a private company under the Act;", Value(p, InRow(p, "grdeGalvevia1", 2, "txtSuggestions")));
        Assert.Equal("Meera Kale", Value(p, p.Name("txtCSname")));
        // The first btnReport, on the entry page, leads to the report page. The second, on the
        // report page, writes the Word file and fills hfValue.
        p = await Ok(b.PostBack(p, "btnReport"));
        Assert.EndsWith("/Forms/frmReportMGT8.aspx", p.Url.AbsolutePath);
        p = await Ok(b.PostBack(p, "btnReport"));
        string doc = Docx(p);
        Assert.Contains("CERTIFICATE BY A COMPANY SECRETARY IN PRACTICE", doc);
        Assert.Contains(Name, doc);
        Assert.Contains("We have examined", doc); // a firm signs
        Assert.Contains("the Annual Return states the facts of Q2 correctly.", doc);
        Assert.Contains("its status as a private company under the Act;", doc);
        Assert.Contains("For Kale & Associates", doc);
        Assert.Contains("Meera Kale", doc);
        Assert.Contains("(Partner)", doc);
        Assert.Contains("C.P. No. : 4521", doc);
        // the product is not registered: the download is refused
        p = await Ok(b.PostBack(p, "Button1"));
        Assert.Contains("Your software is unregistered, please register your product to download report.", p.Html);

        // another year's report saved, then updated, with the date left empty: kept without a date
        await Year(b, "20162017", "2");
        // The first pass saves a new report for 2016-2017 and the second updates it. Both passes
        // expect the same saved message.
        for (int i = 0; i < 2; i++)
            Assert.Contains("Report saved successfully", (await Ok(b.PostBack(await FromMenu(b, "MGT-8 Certificate"), "btnSavereport",
                new() { ["TextBox1"] = "", ["txtCSname"] = "Ravi Kale" }))).Html);
        p = await FromMenu(b, "MGT-8 Certificate");
        Assert.Equal(("Update", ""), (Value(p, p.Name("btnSavereport")), Value(p, p.Name("TextBox1"))));
        // Exactly one matching row means the update did not add a second report, and the emptied
        // date is stored as NULL.
        Assert.Equal(1L, await Scalar("SELECT count(*) FROM dbo.tblMGT8SuggestionReport R JOIN dbo.tblClientMaster C ON C.nClientId = R.nClientId "
            + $"WHERE C.sCompanyName = '{Name}' AND R.NameOfCS = 'Ravi Kale' AND R.DateOfSubmit IS NULL"));
        // Switches back so the tests after this one in the shared session work in 2015-2016.
        await Year(b, "2015-2016", "2");
    }

    [Fact]
    public async Task J37_Suggestions_OwnOnesAreKeptCopiedAndDeleted_ABlankOneIsRefused()
    {
        var b = await Session();
        var p = await FromMenu(b, "MGT-8 Certificate");
        // Grid rows count from 0, so row 3 is heading 4.
        p = await Ok(b.PostBack(p, InRow(p, "grdeGalvevia1", 3, "imgSelectQuestion"))); // heading 4: its suggestions
        Assert.Contains("maintenance of registers/records", p.Text);
        Assert.Empty(p.Doc.DocumentNode.Descendants("input").Where(x => x.GetAttributeValue("name", "").EndsWith("imgDeleteSuggestions"))); // the program's own
        p = await Ok(b.PostBack(p, "btnNew"));
        // a suggestion or the report saved, a heading's suggestions opened, after the session lapsed: back to the login
        foreach (string control in new[] { "btnsave", "btnSavereport", InRow(p, "grdeGalvevia1", 3, "imgSelectQuestion") })
        {
            var lapsed = await new Browser().PostBack(p, control, new() { ["txtsuggestion"] = "Registers kept in a fire-proof safe;" });
            Assert.False(Browser.IsError(lapsed), lapsed.Html);
            Assert.Contains("default.aspx?_action=_session_false", lapsed.Html);
        }
        // An answer of spaces only counts as blank and is refused.
        p = await Ok(b.PostBack(p, "btnsave", new() { ["txtsuggestion"] = "  " }));
        Assert.Contains("Can not save blank suggestion !", p.Html);
        p = await Ok(b.PostBack(await Ok(b.PostBack(p, "btnNew")), "btnsave", new() { ["txtsuggestion"] = "Registers kept in electronic form under section 120;" }));
        Assert.Contains("Record saved successfully", p.Html);
        Assert.Contains("Registers kept in electronic form under section 120;", p.Text);
        p = await Ok(b.PostBack(p, InRow(p, "GrdSuggestions", 0, "imgSelectSuggestion"))); // its own, the only one to select
        p = await Ok(b.PostBack(p, "btnsave", new() { ["txtsuggestion"] = "Registers kept up to date;", ["hfdSuggestionId"] = "4" })); // the program's own of heading 4
        // The program's own suggestion is still listed after the save posted with its id.
        Assert.Contains("maintenance of registers/records", p.Doc.GetElementbyId("FillGrid").InnerText);
        p = await Ok(b.PostBack(p, InRow(p, "GrdSuggestions", 1, "imgCopyData")));
        // Copying row 1 of the suggestions fills heading 4's answer box with the user's own text.
        Assert.Equal("Registers kept in electronic form under section 120;", Value(p, InRow(p, "grdeGalvevia1", 3, "txtSuggestions")));
        p = await Ok(b.PostBack(p, InRow(p, "grdeGalvevia1", 3, "imgSelectQuestion")));
        var gone = await new Browser().PostBack(p, InRow(p, "GrdSuggestions", 0, "imgDeleteSuggestions")); // the session lapsed
        Assert.Contains("default.aspx?_action=_session_false", gone.Html);
        p = await Ok(b.PostBack(p, InRow(p, "GrdSuggestions", 0, "imgDeleteSuggestions"))); // its own, the only one with a delete
        Assert.Contains("Record Delete successfully", p.Html);
        Assert.DoesNotContain("Registers kept in electronic form", p.Doc.GetElementbyId("FillGrid").InnerText);
    }

    [Fact]
    public async Task J37_MGT8_ASuggestionHoldingATableWithAMergedCell_IsCertifiedAsATable()
    {
        var b = await Session();
        var p = await FromMenu(b, "MGT-8 Certificate");
        p = await Ok(b.PostBack(p, "btnSavereport", new()
        {
            [InRow(p, "grdeGalvevia1", 1, "txtSuggestions")] = "<table><tr><td colspan=\"2\">Meetings held</td></tr><tr><td>Board</td><td>Four</td></tr></table>",
        }));
        Assert.Contains("Report saved successfully", p.Html);
        // The entry page's btnReport leads to the report page, and the report page's btnReport
        // generates the file.
        p = await Ok(b.PostBack(await Ok(b.PostBack(await FromMenu(b, "MGT-8 Certificate"), "btnReport")), "btnReport"));
        var (rows, whole, table) = WordTable(p, "Meetings held");
        // The colspan cell makes the first row a single cell, while the second row's two cells run
        // together.
        Assert.Equal(new[] { "Meetings held", "BoardFour" }, rows);
        // The markup was turned into a Word table; no raw "<td" text is left in the document.
        Assert.DoesNotContain("<td", whole);
        // The firm saved by the first test still signs the report, and it signs outside the table.
        Assert.Contains("For Kale & Associates", whole);
        Assert.DoesNotContain("Kale & Associates", table);
    }

    [Fact]
    public async Task J38_MR3_EnteredListsEventsAndSignatory_AreSavedAndReported()
    {
        var b = await Session();
        var p = await FromMenu(b, "MR-3 Secretarial Audit Report");
        Assert.Contains("Secretarial Audit Report [MR-3]", p.Text);
        Assert.Equal("The Securities Contracts (Regulation) Act, 1956 ('SCRA') and the rules made thereunder;", Value(p, InRow(p, "gridActs", 1, "txtAct")));
        Assert.StartsWith("I/We further report that the Board of Directors", Value(p, p.Name("txtReportingOnBoard")));
        // A ticked checkbox posts "on"; the unticked acts and events are simply not sent.
        p = await Ok(b.PostBack(p, "btnSaveMain", new()
        {
            [InRow(p, "gridActs", 1, "chkSelect")] = "on",
            [InRow(p, "gridEvents", 0, "chkSelect")] = "on",
            [InRow(p, "gridEvents", 0, "txtEvents")] = "Allotment of 10,000 equity shares on 1 August 2015",
            ["txtObservation"] = "Form MGT-14 for the borrowing resolution was filed late.",
            ["txtDate"] = "30/Sep/2016", ["txtNameofFirm"] = "Joshi & Co", ["txtPlace"] = "Mumbai", ["txtNameofCS"] = "Anil Joshi",
            ["ddlStatus"] = "2", ["txtMembershipNo"] = "12345", ["ddlAssociateFellow"] = "2", ["txtCPNo"] = "6789",
        }));
        Assert.Contains("Record Update Successfully !", p.Html); // the lists' alert: the header's has the same key
        p = await FromMenu(b, "MR-3 Secretarial Audit Report"); // shown again, to be updated
        Assert.Equal("Update", Value(p, p.Name("btnSaveMain")));
        Assert.Equal("Allotment of 10,000 equity shares on 1 August 2015", Value(p, InRow(p, "gridEvents", 0, "txtEvents")));
        Assert.Equal("Anil Joshi", Value(p, p.Name("txtNameofCS")));
        p = await Ok(b.PostBack(p, "btnReport"));
        Assert.EndsWith("/Forms/frmReportMR3.aspx", p.Url.AbsolutePath);
        // On the MR-3 report page the Word file is written by btnGenerate, not btnReport.
        p = await Ok(b.PostBack(p, "btnGenerate"));
        string doc = Docx(p);
        Assert.Contains("SECRETARIAL AUDIT REPORT", doc);
        Assert.Contains(Name, doc);
        // The 2015-2016 year ends on 31/Mar/2016.
        Assert.Contains("FOR THE FINANCIAL YEAR ENDED 31/Mar/2016", doc);
        Assert.Contains("The Companies Act, 2013 (the Act) and the rules made thereunder;", doc);
        Assert.Contains("The Securities Contracts (Regulation) Act, 1956", doc); // ticked
        Assert.DoesNotContain("The Depositories Act, 1996", doc); // not ticked
        Assert.Contains("subject to the following observations:", doc);
        Assert.Contains("Form MGT-14 for the borrowing resolution was filed late.", doc);
        Assert.Contains("We further report that", doc); // a firm signs
        Assert.Contains("Allotment of 10,000 equity shares on 1 August 2015", doc);
        Assert.Contains("Place : Mumbai", doc);
        Assert.Contains("Joshi & Co", doc);
        Assert.Contains("Anil Joshi", doc);
        Assert.Contains("Partner", doc);
        Assert.Contains("F12345", doc);
        Assert.Contains("6789", doc);
        p = await Ok(b.PostBack(p, "btnDownloadDocs"));
        Assert.Contains("Your software is unregistered please register your product to download report.", p.Html);
    }

    [Fact]
    public async Task J38_MR3_AnObservationHoldingATableWithAMergedCell_IsReportedAsATable()
    {
        var b = await Session();
        var p = await FromMenu(b, "MR-3 Secretarial Audit Report");
        p = await Ok(b.PostBack(p, "btnSaveMain", new()
        {
            ["txtObservation"] = "<table><tr><td colspan=\"2\">Forms filed late</td></tr><tr><td>MGT-14</td><td>Ten days</td></tr></table>",
            ["txtNameofFirm"] = "Joshi & Co",
        }));
        Assert.Contains("Record Update Successfully !", p.Html);
        p = await Ok(b.PostBack(await Ok(b.PostBack(await FromMenu(b, "MR-3 Secretarial Audit Report"), "btnReport")), "btnGenerate"));
        var (rows, whole, table) = WordTable(p, "Forms filed late");
        Assert.Equal(new[] { "Forms filed late", "MGT-14Ten days" }, rows);
        Assert.Contains("Joshi & Co", whole);
        Assert.DoesNotContain("Joshi & Co", table);
    }

    [Fact]
    public async Task J38_TheFormsStandardRowsStay_AddedRowsCanBeRemoved()
    {
        var b = await Session();
        var p = await FromMenu(b, "MR-3 Secretarial Audit Report");
        // A row's delete button is locked when its input carries the disabled attribute.
        bool Locked(Page q, string grid, int n, string id) => q.Doc.DocumentNode.Descendants("input").First(x => x.GetAttributeValue("name", "") == InRow(q, grid, n, id)).Attributes.Contains("disabled");
        // The standard rows are the first 4 acts, 8 regulations and 2 other laws, and none of them
        // can be deleted.
        Assert.True(Enumerable.Range(0, 4).All(n => Locked(p, "gridActs", n, "imgDelete")));
        Assert.True(Enumerable.Range(0, 8).All(n => Locked(p, "gridRegulations", n, "imgDeleteR")));
        Assert.True(Enumerable.Range(0, 2).All(n => Locked(p, "gridOthers", n, "imgDeleteO")));
        // The added act takes row index 4, just after the standard ones.
        p = await Ok(b.PostBack(p, "btnActAddMore"));
        p = await Ok(b.PostBack(p, "btnSaveMain", new() { [InRow(p, "gridActs", 4, "txtAct")] = "The Payment of Gratuity Act, 1972;" }));
        Assert.Contains("Record Update Successfully !", p.Html);
        p = await FromMenu(b, "MR-3 Secretarial Audit Report");
        Assert.Equal("The Payment of Gratuity Act, 1972;", Value(p, InRow(p, "gridActs", 4, "txtAct")));
        // Once saved, the added row keeps its delete button enabled.
        Assert.False(Locked(p, "gridActs", 4, "imgDelete"));
        p = await Ok(b.PostBack(p, InRow(p, "gridActs", 4, "imgDelete")));
        Assert.DoesNotContain("The Payment of Gratuity Act", p.Html);
        // the one event row left has no delete; a blank event row is not kept
        p = await Ok(b.PostBack(p, "btnAddEvents"));
        p = await Ok(b.PostBack(p, InRow(p, "gridEvents", 0, "imgDeleteE")));
        Assert.Empty(p.Doc.DocumentNode.Descendants("input").Where(x => x.GetAttributeValue("name", "").EndsWith("imgDeleteE")));
        Assert.Equal("", Value(p, InRow(p, "gridEvents", 0, "txtEvents")));
        // The blank event row is saved. On reopening, a single empty event row is shown, not a
        // kept blank record.
        p = await Ok(b.PostBack(p, "btnSaveMain"));
        p = await FromMenu(b, "MR-3 Secretarial Audit Report");
        Assert.Single(p.Doc.DocumentNode.Descendants("textarea").Where(x => x.GetAttributeValue("name", "").EndsWith("txtEvents")));
        Assert.Equal("", Value(p, InRow(p, "gridEvents", 0, "txtEvents")));
    }

    [Fact]
    public async Task J37_J38_ALetterheadSetForTheReport_HeadsTheDocument()
    {
        var b = await Session();
        var p = await b.PostBack(await b.PostBack(await Ok(b.Get("Forms/FrmLaterHeadMaster.aspx")), "btnNew"), "btnNext", new() { ["txtTemplateName"] = "Q2 Head" });
        // The placeholders in the template's lines are replaced with the company's values when a
        // report is written.
        p = await Ok(b.PostBack(p, "btnAdd", new() { ["txttop1"] = "<!CompanyName!>", ["txtmid1"] = "CIN <!CIN!>" }));
        Assert.Contains("Record Save Successfully!", p.Html);
        // Each report id sent to ddlreport is paired with the page that writes that report and the
        // button that generates it.
        foreach (var (report, page, button) in new[] { ("241", "Forms/frmReportMGT8.aspx", "btnReport"), ("240", "Forms/frmReportMR3.aspx", "btnGenerate") })
        {
            var s = await b.PostBack(await b.Get("Forms/FrmLaterHeadSetting.aspx"), eventTarget: "ddlreport", set: new() { ["ddlreport"] = report });
            // The template's option value is found by its text, since the id it was saved under is
            // not known in advance.
            string template = s.Doc.DocumentNode.Descendants("option").First(o => o.InnerText == "Q2 Head").GetAttributeValue("value", "");
            Assert.Contains("Record Save Successfully", (await Ok(b.PostBack(s, "btnSave", new() { ["ddltemplate"] = template }))).Html);
            string doc = Docx(await Ok(b.PostBack(await Ok(b.Get(page)), button)));
            // Docx turns each tag into a space, so the text starts with a space. The company's
            // name and the CIN given at Start lead the document.
            Assert.StartsWith(" " + Name + " CIN U74999MH2016PTC600012 ", doc);
        }
    }

    /// <summary>Picks another C&amp;I year for the company on frmSelectYear.</summary>
    static async Task Year(Browser b, string year, string type)
    {
        var p = await b.PostBack(await b.Get("Forms/frmSelectYear.aspx"), eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        // As in the other year pickers, the taxonomy and then the year are posted as change events
        // before btnSave. main.htm in the reply shows the year was taken.
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        Assert.Contains("main.htm", (await Ok(b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = type }))).Html);
    }

    [Fact]
    public async Task J38_AYearBefore2014_IsSentHome()
    {
        var b = await Session();
        // In 2013-2014, both MR-3 pages send the user to Home.
        await Year(b, "2013-2014", "1");
        Assert.EndsWith("/Forms/Home.aspx", (await Ok(b.Get("Forms/frmMR3.aspx"))).Url.AbsolutePath);
        Assert.EndsWith("/Forms/Home.aspx", (await Ok(b.Get("Forms/frmReportMR3.aspx"))).Url.AbsolutePath);
        // Switches back to 2015-2016 for the tests that share the session.
        await Year(b, "2015-2016", "2");
    }
}
