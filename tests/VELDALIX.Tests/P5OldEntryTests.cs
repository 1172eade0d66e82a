/*
 * Drives the old-taxonomy balance sheet and general information forms, the Excel side pane, the
 * data viewer and tag search as a user would, through one logged-in browser session that every
 * test awaits. The session is started once and shared, so the tests also share the company's saved
 * data on the server. Values are read back by parsing the returned HTML and HTML-decoding the
 * attributes and cell text. The viewer, tag search and validation tests expect the figures the
 * balance sheet test saves, such as Share capital 150000.00, so they pass only once that test has
 * run.
 */
using System.Net;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J21 data entry on the old (2011) C&amp;I taxonomy's forms (frmexbace) and J24 its data viewer (FrmDataViewer),
/// reached from the Data Entry menu of a company in 2010-2011, taxonomy C&amp;I, type Old.</summary>
public class P5OldEntryTests
{
    const string Name = "P5 Old Taxonomy Traders Private Limited";
    /// <summary>
    /// Caches the starting task, so later calls await the same login and company selection instead
    /// of starting another session.
    /// </summary>
    static Task<Browser> session;

    /// <summary>One session for the class: logged in, its own company selected with the C&amp;I 2010-2011 (Old) year.</summary>
    static Task<Browser> Session() => session ??= Start();

    /// <summary>
    /// Creates and selects this class's own company for 2010-2011 under the CI taxonomy with type
    /// "1", then returns the browser holding that session's cookies.
    /// </summary>
    static async Task<Browser> Start()
    {
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "P5OLD", Name, "U74999MH2011PTC600005", "CI", "2010-2011", "1");
        return b;
    }

    /// <summary>
    /// Finds the first element whose name attribute equals the control's full rendered name, which
    /// p.Name builds from the short id, and returns its decoded value attribute. It returns "" when
    /// that element has no value attribute, and First throws if no element matches.
    /// </summary>
    static string Value(Page p, string id) => WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants()
        .First(x => x.GetAttributeValue("name", "") == p.Name(id)).GetAttributeValue("value", ""));

    /// <summary>The cells' text of each row of a grid, by the grid's id.</summary>
    static List<string[]> Rows(Page p, string grid) => p.Doc.DocumentNode.Descendants("table")
        .First(t => t.GetAttributeValue("id", "").EndsWith("_" + grid)).Descendants("tr")
        .Select(r => r.Elements("td").Select(c => WebUtility.HtmlDecode(c.InnerText).Trim()).ToArray()).Where(r => r.Length > 0).ToList();

    /// <summary>The viewer's form of that name picked in its list, as the user does.</summary>
    static async Task<Page> View(Browser b, Page p, string form)
    {
        // Matches the option by its decoded, trimmed text, which the user sees, and takes its raw
        // value attribute. That value is decoded before posting because the attribute can still
        // hold HTML entities.
        string value = p.Doc.DocumentNode.Descendants("option").First(o => WebUtility.HtmlDecode(o.InnerText).Trim() == form).GetAttributeValue("value", "");
        return await Ok(b.PostBack(p, eventTarget: "ddlForm", set: new() { ["ddlForm"] = WebUtility.HtmlDecode(value) }));
    }

    /// <summary>
    /// The first save shows the button as "Save" and reopening shows "Update". Saved numbers come
    /// back with two decimals, so "150000" reads "150000.00", and a field never entered stays "".
    /// </summary>
    [Fact]
    public async Task J21_OldBalanceSheet_EnteredSavedAndShownAgain()
    {
        var b = await Session();
        var p = await FromMenu(b, "Balance Sheet");
        Assert.Contains("Share capital", p.Text);
        Assert.Contains("Previous Year", p.Text);
        Assert.Equal("Save", Value(p, "btnSave"));
        p = await Ok(b.PostBack(p, "btnSave", new()
        {
            ["txt_ShareCapital"] = "150000", ["txt_P_ShareCapital"] = "120000", ["txt_Investments"] = "45000.50",
        }));
        Assert.Contains("alert('Record saved successfully')", p.Html);

        p = await FromMenu(b, "Balance Sheet");
        Assert.Equal("Update", Value(p, "btnSave"));
        Assert.Equal("150000.00", Value(p, "txt_ShareCapital"));
        Assert.Equal("120000.00", Value(p, "txt_P_ShareCapital"));
        Assert.Equal("45000.50", Value(p, "txt_Investments"));
        Assert.Equal("", Value(p, "txt_SecuredLoans"));
    }

    [Fact]
    public async Task J21_OldForm_NonNumberAndMissingRequiredRefused_UpdateKeepsTheRest()
    {
        var b = await Session();
        var p = await FromMenu(b, "Balance Sheet");
        // "12a" is refused before any save, so neither the saved nor the updated alert appears.
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txt_ShareCapital"] = "12a" })); // the monetary field's validator
        Assert.DoesNotContain("alert('Record", p.Html);
        // The post starts from a freshly loaded form and changes only Secured loans. The check
        // that Share capital is still 150000.00 shows the update kept the fields it was not given,
        // and the negative amount is stored as -2500.00.
        p = await Ok(b.PostBack(await FromMenu(b, "Balance Sheet"), "btnSave", new() { ["txt_SecuredLoans"] = "-2500" }));
        Assert.Contains("alert('Record Update successfully')", p.Html);
        p = await FromMenu(b, "Balance Sheet");
        Assert.Equal("150000.00", Value(p, "txt_ShareCapital"));
        Assert.Equal("-2500.00", Value(p, "txt_SecuredLoans"));

        p = await FromMenu(b, "General Information"); // name and dates are required
        var set = new Dictionary<string, string> { ["txt_NameOfCompany"] = "", ["txt_CorporateIdentityNumber"] = "U74999MH2011PTC600005",
            ["dt_DateOfStartOfReportingPeriod$TextBox1"] = "01/Apr/2010", ["dt_DateOfEndOfReportingPeriod$TextBox1"] = "31/Mar/2011",
            ["ddl_NatureOfReportStandaloneConsolidated"] = "Standalone" };
        await Ok(b.PostBack(p, "btnSave", set));
        p = await FromMenu(b, "General Information");
        // The CIN was posted along with the blank name, so an empty CIN here shows the whole form
        // was refused, not just the name.
        Assert.Equal("", Value(p, "txt_CorporateIdentityNumber")); // nothing saved
        set["txt_NameOfCompany"] = Name;
        p = await Ok(b.PostBack(p, "btnSave", set)); // saved, the form opens again
        Assert.Equal(Name, Value(p, "txt_NameOfCompany"));
        // The date typed with slashes is shown again with dashes.
        Assert.Equal("31-Mar-2011", Value(p, "dt_DateOfEndOfReportingPeriod$TextBox1")); // dd/MMM/yyyy in en-IN
        Assert.Contains("selected=\"selected\" value=\"Standalone\"", p.Html);

        p = await Ok(b.Get("Forms/frmexbace.aspx?frmId=999999")); // a form without its definition: nothing to enter
        Assert.DoesNotContain("txt_", p.Html);
    }

    /// <summary>Posts the page's form as multipart, with the file (from tests/data) in txtfileValue and the button pressed.</summary>
    static async Task<Page> Upload(Browser b, Page p, string file)
    {
        // Builds the multipart body by hand from every field of the page, adds the Show button's
        // name so the server sees that button pressed, and attaches the file under txtfileValue.
        var form = new MultipartFormDataContent();
        foreach (var f in p.Fields()) form.Add(new StringContent(f.Value), f.Key);
        form.Add(new StringContent("Show"), p.Name("btnAvailableShtAndChrt"));
        form.Add(new ByteArrayContent(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Here()), "../data", file))), p.Name("txtfileValue"), file);
        // The new client shares the browser's cookie container, so the upload runs in the same
        // logged-in session. The page's URL is taken from the final request URI, so it reflects
        // any redirect.
        var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 Chrome/120.0 Safari/537.36");
        var r = await http.PostAsync(p.Url, form);
        return await Ok(Task.FromResult(new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync())));
    }

    /// <summary>
    /// Returns this source file's compile-time path, so test data is found relative to the source
    /// tree rather than the working directory.
    /// </summary>
    static string Here([System.Runtime.CompilerServices.CallerFilePath] string path = "") => path;

    [Fact]
    public async Task J21_OldForm_ExcelSheetShownBesideIt_OtherFilesRefused()
    {
        var b = await Session();
        var p = await FromMenu(b, "Balance Sheet");
        // The regex pulls the full control name ending in $LinkButton1 out of its __doPostBack
        // call. Posting that name as __EVENTTARGET opens the side pane, which the "Tag Data Hide"
        // text confirms.
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = System.Text.RegularExpressions.Regex.Match(p.Html, "__doPostBack\\(&#39;([^&]*\\$LinkButton1)&#39;").Groups[1].Value }));
        Assert.Contains("Tag Data Hide", p.Text);
        p = await Upload(b, p, "mca-errors.txt");
        Assert.Contains("* Selected File is not Required Format", p.Text);
        p = await Upload(b, p, "old-notes.xlsx");
        Assert.Contains("old-notes*WorkSheet", p.Text);
        // The worksheet's content shows up in the bottom pane div, which is found by the suffix of
        // its id.
        Assert.Contains("Share capital reconciled", p.Doc.DocumentNode.Descendants("div").First(d => d.Id.EndsWith("_pnlBottPane")).InnerText);
    }

    [Fact]
    public async Task J24_DataViewer_ShowsTheOldFormsValues()
    {
        var b = await Session();
        var p = await FromMenu(b, "Data Viewer");
        Assert.Contains("610000 :: General information about company", p.Text);
        p = await View(b, p, "100000 :: Balance sheet");
        // In each viewer row, cell 0 holds the label, cell 1 the current year's value and cell 2
        // the previous year's. Secured loans has an empty previous-year cell because only the
        // current year was entered.
        var rows = Rows(p, "grdeGalvevia");
        Assert.Contains(rows, r => r[0] == "Share capital" && r[1] == "150000.00" && r[2] == "120000.00");
        Assert.Contains(rows, r => r[0] == "Secured loans" && r[1] == "-2500.00" && r[2] == "");
        p = await View(b, p, "610000 :: General information about company");
        Assert.Contains(Rows(p, "grdeGalvevia"), r => r[0] == "Name of company" && r[1] == Name);
        // Tuple forms are shown in the grid whose id ends in "gv", not in the one used for the
        // other forms.
        p = await View(b, p, "402300 :: Details of directors (Tuple)"); // a tuple form without rows
        Assert.Contains("Record Not Found", Rows(p, "gv")[0][0]);
        p = await View(b, p, "Select One"); // no form
        Assert.Contains("Record Not Found", Rows(p, "grdeGalvevia")[0][0]);
    }

    [Fact]
    public async Task J23_TagSearch_FindsTheOldElement_EditOpensItsForm()
    {
        var b = await Session();
        var p = await FromMenu(b, "Tag Search");
        p = await Ok(b.PostBack(p, "BtnSearch", new() { ["DDLtag"] = "Label", ["txtSearch"] = "share capital", ["DDLSearchwith"] = "0" }));
        // The joined cells show an empty second column between the row number and the form name.
        Assert.Equal("1 |  | Balance sheet | Share capital | ShareCapital", string.Join(" | ", Rows(p, "GrdFormSelection")[0]));
        // ctl02 names the first data row of the results grid, and its edit image button opens the
        // form for that element.
        var form = await Ok(b.PostBack(p, "GrdFormSelection$ctl02$imgEdit"));
        Assert.EndsWith("frmexbace.aspx?frmId=100000", form.Url.ToString());
        Assert.Equal("150000.00", Value(form, "txt_ShareCapital"));
    }
}
