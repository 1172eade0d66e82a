/*
 * Drives the cost audit forms from before 2014-15, taxonomy type Old, for company P4CA through a
 * scripted browser, saving data and reading it back from the returned HTML. Open logs in, creates
 * the company when the client list lacks its name, and then always selects it with the CA
 * taxonomy, a year and type 1. Follow, Modify and AddRecord navigate by link text, Boxes builds
 * the posted field names, and Box, Button and Rows read pages back. CheckDuplicateAxis calls the
 * duplicate-member page method directly over HTTP. Later tests rely on records saved earlier, such
 * as the two reconciliation items and the 1000/900 profit.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>The Cost Audit taxonomy before 2014-15 (taxonomy type Old): J21 data entry on frmCAeGalveViaNew, for company P4CA.</summary>
public class P4CaEntryTests
{
    const string Code = "P4CA", Company = "Ca Entry Private Limited", Cin = "U74999MH2012PTC600004";

    /// <summary>Logs in and picks the company (made on the first call), the CA taxonomy, the year and the type Old.</summary>
    static async Task<Browser> Open(string year = "2013-2014")
    {
        var b = await Flow.LoggedIn();
        // Whether to create the company is decided from the client list's text on every call, so
        // no state is kept between tests; even after creating it, the method runs the full
        // selection below.
        if (!(await b.Get("Forms/frmSelectClientMaster.aspx")).Text.Contains(Company))
            await Flow.CompanyAndYear(b, Code, Company, Cin, "CA", year, "1");
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // Last picks the innermost row containing the name, because Descendants lists an enclosing
        // row first; the regex lifts the $lnkSelect control name from the row's escaped
        // __doPostBack call so it can be posted as __EVENTTARGET.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(Company)).OuterHtml;
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CA" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // ddltypeoftax 1 is posted as the type, and main.htm in the answer marks the selection as
        // accepted.
        Assert.Contains("main.htm", (await Ok(b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = "1" }))).Html);
        return b;
    }

    /// <summary>
    /// Follows the first link whose text is exactly text, decoding the href's entities and
    /// resolving it against the page address; First throws when no such link exists.
    /// </summary>
    static Task<Page> Follow(Browser b, Page p, string text) =>
        Ok(b.Get(new Uri(p.Url, WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants("a").First(a => a.InnerText == text).GetAttributeValue("href", ""))).ToString()));

    /// <summary>The address of the Modify link of the grid row that shows the text.</summary>
    static string Modify(Page p, string row) => new Uri(p.Url, WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants("tr")
        .Last(r => r.InnerText.Contains(row)).Descendants("a").First(a => a.InnerText == "Modify").GetAttributeValue("href", ""))).ToString();

    /// <summary>The value of a tag's box (GALNELIO_ the year's, GALNELIO_P_ the year before's).</summary>
    static string Box(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>
    /// Turns alternating keys and values into posted fields: keys starting with axis_ or ddl_ name
    /// dropdowns and are kept as they are, while any other key gets $GALNELIOText appended. For
    /// example, Boxes("GALNELIO_X", "5", "ddl_Y", "Lakhs") gives GALNELIO_X$GALNELIOText = 5 and
    /// ddl_Y = Lakhs. An odd count throws IndexOutOfRangeException on the last key, and a repeated
    /// key keeps its last value.
    /// </summary>
    static Dictionary<string, string> Boxes(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i].StartsWith("axis_") || kv[i].StartsWith("ddl_") ? kv[i] : kv[i] + "$GALNELIOText"] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// Returns the value attribute, the caption, of the first input whose id ends with id; the
    /// tests expect Save before a form's data is stored and Update after.
    /// </summary>
    static string Button(Page p, string id) => p.Doc.DocumentNode.Descendants("input").First(n => n.Id.EndsWith(id)).GetAttributeValue("value", "");

    /// <summary>The text of a grid's rows, cells joined by " | ".</summary>
    static List<string> Rows(Page p, string grid) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(grid)).Descendants("tr").Skip(1)
            .Select(r => string.Join(" | ", r.Elements("td").Select(c => Regex.Replace(WebUtility.HtmlDecode(c.InnerText), "\\s+", " ").Trim()))).ToList();

    /// <summary>Adds a record of a tuple form through its parent form's "Add Record"; Save goes back to the parent.</summary>
    static async Task<Page> AddRecord(Browser b, Page parent, Dictionary<string, string> set)
    {
        var rec = await Follow(b, parent, "Add Record");
        // Only the fields in set are changed on the record form as loaded before btnOK is posted.
        return await Ok(b.PostBack(rec, "btnOK", set));
    }

    /// <summary>The page method the Save button's script asks before a record is saved (the page's address as referrer).</summary>
    static async Task<string> CheckDuplicateAxis(Browser b, string frmId, string year, string tagname, string tagvalue, string nID)
    {
        // The HttpClient shares the browser's cookies, so the call runs in the same session with
        // the company and year already selected.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        var url = new Uri(Browser.Base, "Forms/frmCAeGalveViaNew.aspx");
        // The referrer is the record form's address with the given frmId under the parent form
        // 100360.
        http.DefaultRequestHeaders.Referrer = new Uri(url, "?frmId=" + frmId + "&PfrmId=100360");
        // The anonymous type's property names become the JSON names unchanged. NIdArray holds one
        // empty entry per comma-separated axis in tagname, so "ReconciliationItemsAxis" gives ""
        // and "X,Y" would give ",".
        var body = System.Text.Json.JsonSerializer.Serialize(new { year, tagname, tagvalue, nID, NIdArray = string.Join(",", tagname.Split(',').Select(_ => "")) });
        var r = await http.PostAsync(new Uri(url, "frmCAeGalveViaNew.aspx/CheckDuplicateAxis"), new StringContent(body, Encoding.UTF8, "application/json"));
        string text = await r.Content.ReadAsStringAsync();
        // A failed status fails the test with the body as its message; otherwise the string in d,
        // where ASP.NET page methods wrap their result, is returned.
        Assert.True(r.IsSuccessStatusCode, text);
        return System.Text.Json.JsonDocument.Parse(text).RootElement.GetProperty("d").GetString();
    }

    [Fact]
    public async Task J21_EnterProfitReconciliation_SaveReopen_ItemsTotalledFromTheirRecords()
    {
        var b = await Open();
        var p = await FromMenu(b, "Profit Reconciliation");
        Assert.Contains("Profit reconciliation", p.Text);
        Assert.Contains("Previous Year", p.Text);

        // the reconciliation items are records of a table under an axis; the statement takes each member's amount
        p = await AddRecord(b, p, Boxes("axis_ReconciliationItemsAxis", "IncomeNotConsideredInCostAccountsMember",
            "GALNELIO_DescriptionOfReconciliationItem", "Dividend received", "GALNELIO_AmountOfReconciliationItem", "300"));
        p = await AddRecord(b, p, Boxes("axis_ReconciliationItemsAxis", "ExpensesNotConsideredInCostAccountsMember",
            "GALNELIO_DescriptionOfReconciliationItem", "Donations", "GALNELIO_AmountOfReconciliationItem", "120"));
        // After each accepted save the browser is back on the parent Profit Reconciliation form,
        // frmId 100360.
        Assert.EndsWith("frmId=100360", p.Url.ToString());
        Assert.Equal(new[]
        {
            "Modify | 2013-2014 | IncomeNotConsideredInCostAccountsMember | Dividend received | 300",
            "Modify | 2013-2014 | ExpensesNotConsideredInCostAccountsMember | Donations | 120",
        }, Rows(p, "grv_100361"));
        // The parent's boxes show each member's record amount: 300 for income and 120 for
        // expenses.
        Assert.Equal(("300", "120"), (Box(p, "GALNELIO_IncomeNotConsideredInCostAccounts"), Box(p, "GALNELIO_ExpensesNotConsideredInCostAccounts")));

        p = await Ok(b.PostBack(p, "btnOK", Boxes("GALNELIO_ProfitOrLossAsPerCostAccounts", "1000", "GALNELIO_P_ProfitOrLossAsPerCostAccounts", "900")));
        Assert.Contains("Record saved successfully", p.Html);
        p = await FromMenu(b, "Profit Reconciliation");
        Assert.Equal(("1000", "900", "300", "120"), (Box(p, "GALNELIO_ProfitOrLossAsPerCostAccounts"), Box(p, "GALNELIO_P_ProfitOrLossAsPerCostAccounts"),
            Box(p, "GALNELIO_IncomeNotConsideredInCostAccounts"), Box(p, "GALNELIO_ExpensesNotConsideredInCostAccounts")));
        // Once the form's data has been saved, its button reads Update instead of Save.
        Assert.Equal("Update", Button(p, "btnOK"));
    }

    [Fact]
    public async Task J21_ReconciliationItem_OfAMemberAlreadyEntered_IsRefused_ARecordIsUpdatedAndDeleted()
    {
        var b = await Open();
        var p = await FromMenu(b, "Profit Reconciliation");
        // The income record's id is taken from RecordId in its Modify link, to be passed as nID
        // below.
        string income = Regex.Match(Modify(p, "IncomeNot"), "RecordId=(\\d+)").Groups[1].Value;
        // These checks run against the records saved by J21_EnterProfitReconciliation. The same
        // year and member without nID is refused, while the record's own id, another year or
        // another axis is accepted. An empty member gives error, and the member A,B against a
        // single axis gives Invalid Arg.
        Assert.Equal("Axis Combination Already Exists", await CheckDuplicateAxis(b, "100361", "2013-2014", "ReconciliationItemsAxis", "IncomeNotConsideredInCostAccountsMember", ""));
        Assert.Equal("true", await CheckDuplicateAxis(b, "100361", "2013-2014", "ReconciliationItemsAxis", "IncomeNotConsideredInCostAccountsMember", income));
        Assert.Equal("true", await CheckDuplicateAxis(b, "100361", "2012-2013", "ReconciliationItemsAxis", "IncomeNotConsideredInCostAccountsMember", ""));
        Assert.Equal("true", await CheckDuplicateAxis(b, "100361", "2013-2014", "NatureOfRelatedPartyTransactionsAxis", "SubsidiariesMember", ""));
        Assert.Equal("error", await CheckDuplicateAxis(b, "100361", "2013-2014", "ReconciliationItemsAxis", "", ""));
        Assert.Equal("Invalid Arg", await CheckDuplicateAxis(b, "100361", "2013-2014", "ReconciliationItemsAxis", "A,B", ""));

        // Modify opens the record for update (its year fixed); Delete removes it
        var rec = await Ok(b.Get(Modify(p, "IncomeNot")));
        Assert.Equal(("Update", "Dividend received"), (Button(rec, "btnOK"), Box(rec, "GALNELIO_DescriptionOfReconciliationItem")));
        // The year dropdown carries aspNetDisabled, the class ASP.NET renders on disabled
        // controls, so an existing record's year is shown but can't be changed.
        Assert.Contains("aspNetDisabled", rec.Doc.DocumentNode.Descendants("select").First(n => n.Id.EndsWith("ddlYear")).OuterHtml);
        // Only the amount is posted; the description keeps its loaded value, and the parent's
        // income total follows the change to 350.
        p = await Ok(b.PostBack(rec, "btnOK", Boxes("GALNELIO_AmountOfReconciliationItem", "350")));
        Assert.Equal("350", Box(p, "GALNELIO_IncomeNotConsideredInCostAccounts"));
        rec = await Ok(b.Get(Modify(p, "ExpensesNot")));
        // Deleting the expenses record returns to the parent, which then has one grid row and an
        // empty expenses box.
        p = await Ok(b.PostBack(rec, "btnDelete"));
        Assert.Equal(new[] { "Modify | 2013-2014 | IncomeNotConsideredInCostAccountsMember | Dividend received | 350" }, Rows(p, "grv_100361"));
        Assert.Equal("", Box(p, "GALNELIO_ExpensesNotConsideredInCostAccounts"));
    }

    [Fact]
    public async Task J21_GeneralInformation_ShowsTheCompanysCin_NeedsItsDates_AndListsItsCostAuditors()
    {
        var b = await Open();
        var p = await FromMenu(b, "General Information");
        Assert.Equal(Cin, Box(p, "GALNELIO_CorporateIdentityNumber"));
        // Without the reporting dates the save is refused: no success message appears, and the
        // reopened form still shows Save, so nothing was stored.
        p = await Ok(b.PostBack(p, "btnOK", Boxes("ddl_LevelOfRoundingUsedInCostStatements", "Lakhs")));
        Assert.DoesNotContain("Record saved successfully", p.Html);
        Assert.Equal("Save", Button(await FromMenu(b, "General Information"), "btnOK"));

        // Posts from p, the refused page, this time with both dates.
        p = await Ok(b.PostBack(p, "btnOK", Boxes("GALNELIO_DateOfStartOfReportingPeriod", "01/Apr/2013", "GALNELIO_DateOfEndOfReportingPeriod", "31/Mar/2014",
            "ddl_LevelOfRoundingUsedInCostStatements", "Lakhs")));
        p = await FromMenu(b, "General Information");
        // Dates entered as 01/Apr/2013 come back as 01-Apr-2013.
        Assert.Equal(("01-Apr-2013", "31-Mar-2014", "Update"), (Box(p, "GALNELIO_DateOfStartOfReportingPeriod"), Box(p, "GALNELIO_DateOfEndOfReportingPeriod"), Button(p, "btnOK")));
        Assert.Equal("Lakhs", p.Fields()[p.Name("ddl_LevelOfRoundingUsedInCostStatements")]);

        p = await AddRecord(b, p, Boxes("GALNELIO_NameOfCostAuditor", "R. Iyer", "GALNELIO_MembershipNumberOfCostAuditor", "M-20431",
            "GALNELIO_DateOfSigningCostAuditReport", "12/Sep/2014"));
        // In the cost auditor grid the signing date is shown as 12-09-2014, in a format unlike
        // that of the boxes.
        Assert.Equal(new[] { "Modify | 2013-2014 | R. Iyer | M-20431 | 12-09-2014" }, Rows(p, "grv_100101"));
    }

    [Fact]
    public async Task J21_ImportFromPreviousYear_FillsThePreviousYearFromTheEarlierFiling()
    {
        // the 2012-2013 filing keeps its year as "20122013"
        var b = await Open("20122013");
        var p = await FromMenu(b, "Profit Reconciliation");
        // Only the current-year profit, 800, is saved for 2012-2013.
        p = await Ok(b.PostBack(p, "btnOK", Boxes("GALNELIO_ProfitOrLossAsPerCostAccounts", "800")));
        Assert.Contains("Record saved successfully", p.Html);

        b = await Open();
        p = await FromMenu(b, "Profit Reconciliation");
        // The 2013-2014 previous-year profit still holds 900, saved by
        // J21_EnterProfitReconciliation.
        Assert.Equal("900", Box(p, "GALNELIO_P_ProfitOrLossAsPerCostAccounts"));
        p = await Ok(b.PostBack(p, "btnImportpYear"));
        // The import answers with an address carrying pYearImport=1; the previous-year box then
        // holds 800 from 2012-2013, and the current 1000 is untouched.
        Assert.Contains("pYearImport=1", p.Url.ToString());
        Assert.Equal(("800", "1000"), (Box(p, "GALNELIO_P_ProfitOrLossAsPerCostAccounts"), Box(p, "GALNELIO_ProfitOrLossAsPerCostAccounts")));
    }

    [Fact]
    public async Task J21_TagData_RefusesAMissingFileOrOneOfAnotherKind()
    {
        var b = await Open();
        var p = await FromMenu(b, "Profit Reconciliation");
        // Posting LinkButton1 as the event target opens the tag data section, whose toggle then
        // reads Tag Data Hide.
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$LinkButton1" }));
        Assert.Contains("Tag Data Hide", p.Text);
        // Pressing the button with no file chosen brings back the not-available message.
        Assert.Contains("* File is not Available", (await Ok(b.PostBack(p, "btnAvailableShtAndChrt"))).Text);

        // To send a file, the page's fields are reposted by hand as multipart/form-data; the
        // button's name and value are included so that WebForms treats the post as a click of
        // btnAvailableShtAndChrt.
        var f = p.Fields();
        f[p.Name("btnAvailableShtAndChrt")] = "List..";
        var form = new MultipartFormDataContent();
        foreach (var kv in f) form.Add(new StringContent(kv.Value), kv.Key);
        // A plain text file is attached under the name of the txtfileValue upload field.
        form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("cost notes")), p.Name("txtfileValue"), "notes.txt");
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0 Safari/537.36");
        var r = await http.PostAsync(p.Url, form);
        // Builds a Page from the address of the request that produced the response, its status and
        // its body, so that Browser.IsError and Text can read the answer.
        var up = new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync());
        Assert.False(Browser.IsError(up), up.Html);
        Assert.Contains("* Selected File is not Required Format", up.Text);
    }
}
