/*
 * Tests forms 23AC/23ACA, AOC-4 and the audit information report by entering each form through
 * postbacks, then generating its report and reading either the returned XML or the Word file the
 * program writes. Every test opens its own session through Open for one year. A year's saved form
 * persists for the shared company, which is why the tests use different years. The lettered tests
 * within a group share a year, and their A test expects the form still unsaved. Report pages are
 * posted through Press, so that unticked checkboxes are left out of the post as a browser would
 * leave them.
 */
using System.IO.Compression;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J41 forms 23AC/23ACA, J42 form AOC-4 XBRL, J43 the audit information Word report. The product runs unregistered:
/// its return limit is 0, so the e-form XML carries the company's details but not the filing details, and the Word report
/// is made but not handed out.</summary>
public class Q4Form23Aoc4Tests
{
    /// <summary>
    /// The CIN is used when the company is first created and is checked again in the generated XML.
    /// </summary>
    const string Code = "Q4AOC", Name = "Q4AOC Filings Private Limited", Cin = "U74999MH2016PTC600014";

    /// <summary>Logs in and selects the class's company (adding it the first time), C&amp;I, the year and type given.</summary>
    static async Task<Browser> Open(string year, string type)
    {
        var b = await Flow.LoggedIn();
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // The last table row that mentions the company name is taken as the company's row. If no
        // row mentions it, the company is created together with the year, which already leaves it
        // selected.
        var row = list.Doc.DocumentNode.Descendants("tr").LastOrDefault(r => r.InnerText.Contains(Name));
        if (row == null)
        {
            await Flow.CompanyAndYear(b, Code, Name, Cin, "CI", year, type);
            return b;
        }
        // Clicks the row's select link by posting the full control name that the regex extracts
        // from its __doPostBack call.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row.OuterHtml, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // The type of tax is posted only when that dropdown exists and is not disabled. Otherwise
        // an empty set is posted, so a locked type is never overwritten. Reaching main.htm shows
        // the selection completed.
        p = await b.PostBack(p, "btnSave", p.Doc.DocumentNode.Descendants("select").Any(s => s.GetAttributeValue("name", "").EndsWith("$ddltypeoftax")
            && !s.Attributes.Contains("disabled")) ? new() { ["ddltypeoftax"] = type } : new());
        Assert.Contains("main.htm", p.Html);
        return b;
    }

    /// <summary>Posts the page back with the button, as a browser does when the user has unticked the checkboxes named.</summary>
    static async Task<Page> Press(Browser b, Page p, string button, params string[] untick)
    {
        // Starts from the page's fields, then drops the named checkboxes, because an unticked box
        // is not sent at all.
        var f = p.Fields();
        foreach (var id in untick) f.Remove(p.Name(id));
        // A submit button is sent only when pressed, so its name and decoded caption are added by
        // hand.
        f[p.Name(button)] = WebUtility.HtmlDecode(Input(p, button).GetAttributeValue("value", ""));
        // Shares the browser's cookies so the post stays in the logged-in session. The assert
        // fails with the page's HTML as its message when the response is an error page.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0 Safari/537.36");
        var r = await http.PostAsync(p.Url, new FormUrlEncodedContent(f));
        var page = new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync());
        Assert.False(Browser.IsError(page), page.Html);
        return page;
    }

    /// <summary>
    /// Returns the first input whose name ends in "$" plus the id, or null when none does. Enabled
    /// then throws on a missing button rather than reporting it disabled.
    /// </summary>
    static HtmlAgilityPack.HtmlNode Input(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("input").FirstOrDefault(n => n.GetAttributeValue("name", "").EndsWith("$" + id));
    static bool Enabled(Page p, string id) => !Input(p, id).Attributes.Contains("disabled");
    static string Here([System.Runtime.CompilerServices.CallerFilePath] string path = "") => path;

    /// <summary>The membership number the year's form 23AC shows when it is opened again.</summary>
    static async Task<string> MembershipNo(Browser b) =>
        (await Ok(b.Get("Forms/frmexbace23AC.aspx"))).Fields().First(kv => kv.Key.EndsWith("$txtMembershipNo")).Value;

    /// <summary>
    /// Values shared by the 23AC tests. Dates are typed day/month-name/year with slashes and read
    /// back with dashes, so 15/Jul/2014 comes back as 15-Jul-2014.
    /// </summary>
    static readonly Dictionary<string, string> Form23 = new()
    {
        ["ddlannualaccountauditedbyauditors"] = "Yes", ["ddlAnnualgeneralmeeting"] = "Yes", ["txtdateofAGM$TextBox1"] = "15/Jul/2014",
        ["txtduedateofAGM$TextBox1"] = "31/Dec/2014", ["ddlExtensionforfinancial"] = "No", ["ddlscheduleapplicable"] = "Yes",
        ["ddlconsolidatedannualaccount"] = "No", ["txtResolutionNumber"] = "BR/7/2014", ["txtResolutionDate$TextBox1"] = "10/Jul/2014",
        ["ddlCategory"] = "CS", ["ddlAssociate"] = "FW", ["txtMembershipNo"] = "F4411", ["ddlDesignation"] = "DIRT", ["txtDin"] = "07012345",
    };

    [Fact]
    public async Task J41_A_ReportBeforeTheAnnualFormIsFilled_AsksForIt()
    {
        var b = await Open("20142015", "1");
        var p = await Ok(b.Get("Forms/frmexbace23AC.aspx"));
        p = await Ok(b.PostBack(p, "btnReport23ACA"));
        Assert.EndsWith("/Forms/frmReport23.aspx", p.Url.AbsolutePath);
        Assert.Contains("Form 23ACA", p.Text);
        // Generating with the prefill box unticked, before any annual form was saved for the year,
        // only asks for that form and leaves the XML download disabled.
        p = await Press(b, p, "btnGenerate", "chkprefill");
        Assert.Contains("Please Fill Annual Form!", p.Text);
        Assert.False(Enabled(p, "tbnDownloadXML"));
    }

    [Fact]
    public async Task J41_B_Form23AC_SavedShownAgainUpdated_AndItsXml()
    {
        var b = await Open("20142015", "1");
        var p = await Ok(b.Get("Forms/frmexbace23AC.aspx"));
        Assert.NotNull(Input(p, "btnReport23AC")); // shown for 2014-15 only
        p = await Ok(b.PostBack(p, "btnSave", Form23));
        Assert.Contains("Record Save Successfully !", p.Text);

        p = await Ok(b.Get("Forms/frmexbace23AC.aspx"));
        var f = p.Fields();
        Assert.Equal("Update", Input(p, "btnSave").GetAttributeValue("value", ""));
        Assert.Equal("15-Jul-2014", f[p.Name("txtdateofAGM$TextBox1")]);
        Assert.Equal("BR/7/2014", f[p.Name("txtResolutionNumber")]);
        Assert.Equal("CS", f[p.Name("ddlCategory")]);
        Assert.Equal("Yes", f[p.Name("ddlscheduleapplicable")]);
        // Only the membership number is given, and reopening the form shows F4412, so the update
        // took effect.
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtMembershipNo"] = "F4412" }));
        Assert.Contains("Record Update Successfully !", p.Text);
        Assert.Equal("F4412", await MembershipNo(b));

        p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmexbace23AC.aspx")), "btnReport23AC"));
        Assert.EndsWith("/Forms/frmReport23.aspx", p.Url.AbsolutePath);
        Assert.Contains("Form 23AC", p.Text);
        p = await Press(b, p, "btnGenerate", "chkprefill");
        Assert.True(Enabled(p, "tbnDownloadXML"));
        // The XML download's response body is the e-form XML itself.
        string xml = (await Press(b, p, "tbnDownloadXML")).Html;
        Assert.Contains("<frm:CIN>" + Cin + "</frm:CIN>", xml);
        Assert.Contains("<frm:Email>ACCOUNTS@EXAMPLE.COM</frm:Email>", xml);
        Assert.Contains("<CompanyName_C>" + Name + "</CompanyName_C>", xml);
        Assert.DoesNotContain("BR/7/2014", xml); // past the return limit of an unregistered product: no filing details
    }

    [Fact]
    public async Task J41_C_SaveFromAPageOpenedBeforeTheYearsFormWasSaved_ChangesNothing()
    {
        var b = await Open("2013-2014", "1");
        var first = await Ok(b.Get("Forms/frmexbace23AC.aspx"));
        var second = await Ok(b.Get("Forms/frmexbace23AC.aspx"));
        Assert.Contains("Record Save Successfully !", (await Ok(b.PostBack(first, "btnSave", Form23))).Text);
        // new(Form23) copies the shared values, so changing the membership number here leaves the
        // dictionary used by other tests unchanged.
        var p = await Ok(b.PostBack(second, "btnSave", new(Form23) { ["txtMembershipNo"] = "A9999" }));
        Assert.DoesNotContain("Record Save Successfully !", p.Text); // the year has its form: nothing added (0 rows)
        // The page opened before the first save was not turned into an update, because the stored
        // number is still F4411 and not A9999.
        Assert.Equal("F4411", await MembershipNo(b));
    }

    /// <summary>The XML of both e-forms has the user and signature blocks under the names and namespaces of the MCA's schema.</summary>
    [Fact]
    public async Task J41_D_TheXmlOfForms23ACAnd23ACA_NamesItsUserAndSignatureBlocks()
    {
        // The same checks run for each of the two report buttons, each time starting from a
        // freshly loaded form page.
        var b = await Open("20142015", "1");
        foreach (var button in new[] { "btnReport23AC", "btnReport23ACA" })
        {
            var p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmexbace23AC.aspx")), button));
            p = await Press(b, p, "btnGenerate", "chkprefill");
            string xml = (await Press(b, p, "tbnDownloadXML")).Html;
            Assert.Contains("<usr:UserDetails xmlns:usr=\"http://www.mit.gov.in/eGov/BackOffice/schema/UserDetails\">", xml);
            Assert.Contains("<sig:SignatureDetails xmlns:sig=\"http://www.mit.gov.in/eGov/BackOffice/schema/SignatureDetails\">", xml);
        }
    }

    [Fact]
    public async Task J41_E_SavedThenSavedAgainFromTheSamePage_UpdatesTheSavedForm()
    {
        var b = await Open("2015-2016", "2");
        var p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmexbace23AC.aspx")), "btnSave", Form23));
        Assert.Contains("Record Save Successfully !", p.Text);
        // The page returned by the first save already updates the saved form, so a second save
        // from it reports an update instead of adding another.
        Assert.Contains("Record Update Successfully !", (await Ok(b.PostBack(p, "btnSave", new() { ["txtMembershipNo"] = "F4413" }))).Text);
        Assert.Equal("F4413", await MembershipNo(b));
    }

    static readonly Dictionary<string, string> FormAoc4 = new()
    {
        ["ddlNatureOfFS"] = "OAFS", ["ddlWhetherProvisionalFnStFlElr"] = "NO", ["ddlWhetherAdoptedAdrndAGM"] = "NO",
        ["ddlAnnualgeneralmeeting"] = "YES", ["txtdateofAGM$TextBox1"] = "29/Jun/2016", ["txtduedateofAGM$TextBox1"] = "30/Jun/2016",
        ["ddlExtensionforfinancial"] = "NO", ["ddlscheduleapplicable"] = "YES", ["ddlconsolidatedannualaccount"] = "NO",
        ["ddlWthrSectrAdtAppcble"] = "NO", ["ddlWtherDtldDisclosrwthDirRptSec134"] = "YES", ["txtResolutionNumber"] = "BR/3/2016",
        ["txtResolutionDate$TextBox1"] = "20/May/2016", ["ddlCategory"] = "CA", ["ddlAssociate"] = "ASS", ["txtMembershipNo"] = "112244",
        ["ddlDesignation"] = "CFO", ["txtDin"] = "ABCPQ1234R",
    };

    [Fact]
    public async Task J42_A_ReportBeforeTheAoc4FormIsFilled_AsksForIt()
    {
        var b = await Open("2015-2016", "2");
        var p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmexbaceAOC4.aspx")), "btnReport23ACA"));
        Assert.EndsWith("/Forms/frmReportAOC4.aspx", p.Url.AbsolutePath);
        p = await Press(b, p, "btnGenerate", "chkprefill");
        Assert.Contains("Please Fill General Information (400100) and AOC-4 Form !", p.Text);
        Assert.False(Enabled(p, "tbnDownloadXML"));
    }

    [Fact]
    public async Task J42_B_FormAoc4_SavedShownAgainUpdated_AndItsXml()
    {
        var b = await Open("2015-2016", "2");
        var p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmexbaceAOC4.aspx")), "btnSave", FormAoc4));
        // A successful save ends on a URL whose query ends in Save=Save, and the failed save in
        // the C test is told apart by that query missing.
        Assert.EndsWith("Save=Save", p.Url.Query);
        Assert.Contains("Record Save Successfully !", p.Text);
        var f = p.Fields();
        Assert.Equal("OAFS", f[p.Name("ddlNatureOfFS")]);
        Assert.Equal("29-Jun-2016", f[p.Name("txtdateofAGM$TextBox1")]);
        Assert.Equal("YES", f[p.Name("ddlWtherDtldDisclosrwthDirRptSec134")]);
        Assert.Equal("ABCPQ1234R", f[p.Name("txtDin")]);
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtResolutionNumber"] = "BR/4/2016" }));
        Assert.Contains("Record Update Successfully !", p.Text);
        Assert.Equal("BR/4/2016", p.Fields()[p.Name("txtResolutionNumber")]);

        // The AOC-4 page reuses the btnReport23ACA id for its report button.
        p = await Ok(b.PostBack(p, "btnReport23ACA"));
        Assert.EndsWith("/Forms/frmReportAOC4.aspx", p.Url.AbsolutePath);
        Assert.Contains("Form AOC-4", p.Text);
        p = await Press(b, p, "btnGenerate", "chkprefill");
        Assert.True(Enabled(p, "tbnDownloadXML"));
        string xml = (await Press(b, p, "tbnDownloadXML")).Html;
        Assert.Contains("<CompanyName_C>" + Name + "</CompanyName_C>", xml);
        Assert.Contains("<FORM_ID>ZA4X</FORM_ID>", xml);
        Assert.DoesNotContain("ZNCA_AOC_4_XBRL", xml); // past the return limit of an unregistered product: no filing details
    }

    [Fact]
    public async Task J42_C_SaveFromAPageOpenedBeforeTheYearsFormWasSaved_ChangesNothing()
    {
        // This test uses 20162017, a year the other AOC-4 tests do not save.
        var b = await Open("20162017", "2");
        var first = await Ok(b.Get("Forms/frmexbaceAOC4.aspx"));
        var second = await Ok(b.Get("Forms/frmexbaceAOC4.aspx"));
        Assert.Contains("Record Save Successfully !", (await Ok(b.PostBack(first, "btnSave", FormAoc4))).Text);
        var p = await Ok(b.PostBack(second, "btnSave", new(FormAoc4) { ["txtDin"] = "07099999" }));
        Assert.DoesNotContain("Save=", p.Url.Query); // the year has its form: nothing added (0 rows), no message
        Assert.DoesNotContain("Record Save Successfully !", p.Text);
        // The DIN of the first save is kept, so the stale page's post changed nothing.
        Assert.Equal("ABCPQ1234R", (await Ok(b.Get("Forms/frmexbaceAOC4.aspx"))).Fields().First(kv => kv.Key.EndsWith("$txtDin")).Value);
    }

    [Fact]
    public async Task J43_A_ReportWithoutAuditInformation_AsksForIt()
    {
        var b = await Open("2015-2016", "2");
        // Generating before any audit information is saved for the year leaves the Word download
        // disabled.
        var p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmAuditInformationreport.aspx")), "btnGenerate"));
        Assert.Contains("Please Fill Audit Information!", p.Html);
        Assert.False(Enabled(p, "btnDownloadDocs"));
    }

    [Fact]
    public async Task J43_B_AuditInformationReport_WordFileHoldsTheAuditInformation_DownloadRefusedUnregistered()
    {
        var b = await Open("2015-2016", "2");
        var p = await Ok(b.PostBack(await Ok(b.Get("Forms/AuditorMaster.aspx")), "btnAddNew"));
        await Ok(b.PostBack(p, "btnSave", new()
        {
            ["txtMembershipNo"] = "556677", ["txtAuditorName"] = "Kiran Desai", ["txtAuditFirm"] = "Desai & Co",
            ["txtPAN"] = "AAAPD1234C", ["txtFirmsRegistrationNumberOfAuditFirm"] = "104455W", ["txtAddressAuditor"] = "9 Fort, Mumbai",
        }));
        p = await Ok(b.Get("Forms/frmAuditInformation.aspx"));
        // The auditor is chosen by the option text showing the membership number saved just above,
        // and the value posted is that option's value.
        string auditor = p.Doc.DocumentNode.Descendants("option").First(o => o.InnerText.Contains("556677 [Kiran Desai]")).GetAttributeValue("value", "");
        // Posting the dropdown change first lets the page load that auditor's details before the
        // form is saved.
        p = await Ok(b.PostBack(p, eventTarget: "ddlCharteredAccounts", set: new() { ["ddlCharteredAccounts"] = auditor }));
        p = await Ok(b.PostBack(p, "btnSave", new()
        {
            ["ddlFirmName"] = auditor, ["ddlStatus"] = "2", ["aa"] = "rdbCAROApplicableyes", ["ddlProfitorLoss"] = "1",
            ["txtDateofsigningAuditReport"] = "25-May-2016", ["txtPlace"] = "Nashik",
        }));
        Assert.Contains("Record Save Successfully", p.Html);

        p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmAuditInformationreport.aspx")), "btnGenerate"));
        Assert.True(Enabled(p, "btnDownloadDocs"));
        // hfValue holds the file name of the .docx that the program wrote.
        string file = p.Fields()[p.Name("hfValue")];
        Assert.EndsWith(".docx", file);
        // The path climbs from this source file, so its directory, then tests/, then the
        // repository root, and ends at VELDALIX/attachments.
        using (var docx = ZipFile.OpenRead(Path.GetFullPath(Path.Combine(Here(), "..", "..", "..", "VELDALIX", "attachments", file))))
        {
            string body = new StreamReader(docx.GetEntry("word/document.xml").Open()).ReadToEnd();
            Assert.Contains("THE MEMBERS OF " + Name, body);
            // The year-end text matches the selected 2015-2016 year.
            Assert.Contains("31st March ,2016", body);
            Assert.Contains("Kiran Desai", body);
            Assert.Contains("Place:Nashik", body);
            Assert.Contains("Companies (Auditors’ Report) Order", body); // CARO applies
        }
        p = await Ok(b.PostBack(p, "btnDownloadDocs"));
        // The file already exists, but the download itself is refused with the unregistered
        // message.
        Assert.Contains("Your software is unregister please register Your product to download report.", p.Html);
    }
}
