/*
 * Integration tests that drive the web application over HTTP through a Browser session, checking
 * the tuple detail forms opened from a main data-entry form for three companies on different
 * taxonomy years. Open logs in, creates the company if the client list lacks it, selects it, posts
 * the taxonomy, year and type choices, and adds the shared director and auditor to their masters
 * when the director is missing. Each test then reaches a main form from the menu, opens a record
 * form, posts fields and reads the returned page back. Ok wraps every request that must not land
 * on an error page, and small HTML helpers pull grid rows, option values, box values and postback
 * targets out of the pages.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J22 the tuple detail forms (directors' remuneration, auditors, directors signing) opened from their main
/// data-entry form: the C&amp;I taxonomy from 2014-15 (company R1NEW, year 2015-16), before it (R1SY, 2013-14) and the old
/// 2010-11 one (R1OLD, its forms drawn by frmexbace).</summary>
public class R1TupleFormsTests
{
    /// <summary>
    /// Awaits the request and fails the test on an error page, reporting the URL, the text of the
    /// first h2 and up to 3000 characters from "Exception stack trace" onwards; when that marker is
    /// absent the replace finds nothing, so the first 3000 characters of the whole page are
    /// reported instead.
    /// </summary>
    static async Task<Page> Ok(Task<Page> t)
    {
        var p = await t;
        if (Browser.IsError(p)) Assert.Fail(p.Url + "\n" + Regex.Match(p.Html, "(?s)<h2[^>]*>(.*?)</h2>").Groups[1].Value + "\n" + string.Concat(Regex.Replace(p.Html, "(?s)^.*?(?=Exception stack trace)", "").Take(3000)));
        return p;
    }

    /// <summary>Logs in and picks the company (made, with its director and auditor, on the first call) and the year.</summary>
    static async Task<Browser> Open(string code, string company, string cin, string year, string type)
    {
        var b = await Flow.LoggedIn();
        // The company is created only when its name is not in the client list, so later calls
        // reuse it; the list is then fetched again so the new row is present.
        if (!(await b.Get("Forms/frmSelectClientMaster.aspx")).Text.Contains(company)) await Flow.CompanyAndYear(b, code, company, cin, "CI", year, type);
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // Last is used because, where rows are nested, an enclosing row's text also contains the
        // name and comes earlier in document order.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(company)).OuterHtml;
        // Clicks the row's select link by posting its control name, taken from the HTML-encoded
        // __doPostBack('…$lnkSelect') call, as __EVENTTARGET.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        // Taxonomy and year are each posted as their own change event, in the order a user picks
        // them, before Save.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // Saving the type must answer with a page referring to main.htm.
        Assert.Contains("main.htm", (await Ok(b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = type }))).Html);
        var directors = await Ok(b.Get("Forms/DirectorMaster.aspx"));
        // The auditor is created in the same branch, so it is added only on a run where the
        // director is also missing.
        if (!directors.Text.Contains("07654321"))
        {
            // the director (prefilled from the MCA by DIN) and the auditor the forms pick from their masters
            var form = await Ok(b.PostBack(directors, "btnAddNew"));
            // Types the DIN and fires the lnkGetDetail postback whose full control name Target
            // finds in the page.
            form = await Ok(b.PostBack(form, set: new() { ["txtDIN"] = "07654321", ["__EVENTTARGET"] = Target(form.Html, "lnkGetDetail") }));
            var set = new Dictionary<string, string>();
            // Designation is a drop-down on some versions of the page and a text box on others;
            // the page's markup decides which field is posted.
            if (form.Html.Contains("$ddlDesignation\"")) set["ddlDesignation"] = "Director"; else set["txtDesignation"] = "Director";
            Assert.Contains("Director created successfully", (await Ok(b.PostBack(form, "btnSave", set))).Text);
            form = await Ok(b.PostBack(await Ok(b.Get("Forms/AuditorMaster.aspx")), "btnAddNew"));
            await Ok(b.PostBack(form, "btnSave", new()
            {
                ["txtMembershipNo"] = "112233", ["txtAuditorName"] = "Ravi Shah", ["txtAuditFirm"] = "Shah & Co", ["txtPAN"] = "AAAPL1234C",
                ["txtFirmsRegistrationNumberOfAuditFirm"] = "101248W", ["txtAddressAuditor"] = "2 Fort, Mumbai",
            }));
        }
        return b;
    }

    /// <summary>
    /// The three companies differ in code, CIN, year and type; OpenNew is shared by two tests and
    /// reuses the same company.
    /// </summary>
    static Task<Browser> OpenSY() => Open("R1SY", "Tuple Forms Sy Private Limited", "U74999MH2012PTC600021", "2013-2014", "2");
    static Task<Browser> OpenOld() => Open("R1OLD", "Tuple Forms Old Private Limited", "U74999MH2011PTC600023", "2010-2011", "1");
    static Task<Browser> OpenNew() => Open("R1NEW", "Tuple Forms New Private Limited", "U74999MH2016PTC600022", "2015-2016", "2");

    /// <summary>Clicks a link button whose PostBackUrl posts the form to another page (the way back to the main form).</summary>
    static async Task<Page> Back(Browser b, Page p, string id)
    {
        // WebForm_DoPostback("<control>", "<argument>", "<page>", ...): the form goes to that page
        var a = p.Doc.DocumentNode.Descendants("a").First(n => n.Id.EndsWith("_" + id));
        // Takes the first three quoted arguments of the decoded href: control, argument and target
        // page, the last of which must be non-empty.
        var m = Regex.Match(WebUtility.HtmlDecode(a.GetAttributeValue("href", "")), "\"([^\"]*)\",\\s*\"([^\"]*)\",\\s*\"([^\"]+)\"");
        var f = p.Fields();
        f["__EVENTTARGET"] = m.Groups[1].Value; f["__EVENTARGUMENT"] = m.Groups[2].Value;
        // A separate client shares the Browser's cookie container so the session goes with the
        // cross-page post.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        // The target page is resolved relative to the current page's URL.
        var r = await http.PostAsync(new Uri(p.Url, m.Groups[3].Value), new FormUrlEncodedContent(f));
        // The request URI of the final response is kept as the page URL, so a redirect shows up in
        // the result.
        return await Ok(Task.FromResult(new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync())));
    }

    /// <summary>
    /// Returns the full control name ending in "$" plus id, from either a name attribute or an
    /// encoded __doPostBack call; it is empty when neither is found.
    /// </summary>
    static string Target(string html, string id) =>
        Regex.Match(html, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + id + ")[\"&]").Groups[1].Value;

    /// <summary>Follows a link of the page (the first a element whose text is given).</summary>
    static Task<Page> Follow(Browser b, Page p, string text) =>
        Ok(b.Get(new Uri(p.Url, WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants("a").First(a => a.InnerText == text).GetAttributeValue("href", ""))).ToString()));

    /// <summary>The text of a grid's rows, cells joined by " | " (none when the grid is not shown).</summary>
    static List<string> Rows(Page p, string grid) =>
        p.Doc.DocumentNode.Descendants("table").Where(t => t.Id.EndsWith(grid)).SelectMany(t => t.Descendants("tr").Skip(1))
            .Select(r => string.Join(" | ", r.Elements("td").Select(c => Regex.Replace(WebUtility.HtmlDecode(c.InnerText), "\\s+", " ").Trim()))).ToList();

    /// <summary>The value of the option of a drop-down whose text starts with the given text.</summary>
    static string OptionOf(Page p, string id, string text) =>
        p.Doc.DocumentNode.Descendants("select").First(n => n.GetAttributeValue("name", "").EndsWith("$" + id))
            .Descendants("option").First(o => WebUtility.HtmlDecode(o.InnerText).StartsWith(text)).GetAttributeValue("value", "");

    /// <summary>The value a text box shows (read-only ones too).</summary>
    static string Box(Page p, string id) =>
        WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants("input").First(n => n.GetAttributeValue("name", "") == p.Name(id)).GetAttributeValue("value", ""));

    /// <summary>
    /// Add, modify and delete a remuneration record on the 2015-16 company, then return to the main
    /// form through its Back link.
    /// </summary>
    [Fact]
    public async Task J22_RemunerationToDirectors_AddEditDelete_ShownInTheMainForm_BackReturnsToIt()
    {
        var b = await OpenNew();
        var main = await FromMenu(b, "Remuneration to Directors");
        // Rows gives an empty list when the grid is not rendered, which is how an empty tuple
        // shows.
        Assert.Empty(Rows(main, "grv_300701"));
        var rec = await Follow(b, main, "Add Record");
        // The record form's URL carries its own form id and the parent form's id.
        Assert.Contains("frmSYnew300700_RemunerationToDirectors.aspx?frmId=300701&PfrmId=300700", rec.Url.ToString());

        // the director is picked from the master: the form shows the master's details
        rec = await Ok(b.PostBack(rec, eventTarget: "DirectorIdentificationNumberOfDirector",
            set: new() { ["DirectorIdentificationNumberOfDirector"] = OptionOf(rec, "DirectorIdentificationNumberOfDirector", "07654321") }));
        // Selecting the DIN posts back and fills the director's name, PAN, birth date and
        // qualification from the master.
        Assert.Equal(("ANIKET RAJESH KULKARNI", "AKRPK1234F", "04-Nov-1978", "B.E."), (Box(rec, "NameofDirector"), Box(rec, "txtPAN"),
            Box(rec, "DateOfBirthOfDirector"), Box(rec, "QualificationofDirector")));
        main = await Ok(b.PostBack(rec, "btnSave", new()
        {
            ["SharesHeldByKeyManagerialPersonnelOrDirector"] = "500", ["SalaryKeyManagerialPersonnelOrDirector"] = "100000",
            ["PerquisitesKeyManagerialPersonnelOrDirector"] = "20000", ["GrosssalaryToKeyManagerialPersonnelOrDirector"] = "120000",
            ["KeyManagerialPersonnelOrDirectorRemuneration"] = "120000",
        }));
        // After Save the response is the main form again.
        Assert.Contains("frmId=300700", main.Url.ToString());
        // The cell between 20000 and 120000 is empty because that column receives no value from
        // this save.
        Assert.Equal(new[] { "Modify | 2015-2016 | 500 | 100000 | 20000 |  | 120000" }, Rows(main, "grv_300701"));

        // a record opened from the grid shows its director and values; saved again, the grid shows the change
        rec = await Follow(b, main, "Modify");
        // On an existing record the save button reads "Update" instead of "Save".
        Assert.Equal(("ANIKET RAJESH KULKARNI", "500", "120000", "Update"), (Box(rec, "NameofDirector"), Box(rec, "SharesHeldByKeyManagerialPersonnelOrDirector"),
            Box(rec, "GrosssalaryToKeyManagerialPersonnelOrDirector"), Box(rec, "btnSave")));
        // Only the changed field is given; the other fields are posted with the values the page
        // already holds.
        main = await Ok(b.PostBack(rec, "btnSave", new() { ["SharesHeldByKeyManagerialPersonnelOrDirector"] = "750" }));
        Assert.Equal(new[] { "Modify | 2015-2016 | 750 | 100000 | 20000 |  | 120000" }, Rows(main, "grv_300701"));

        // deleted, it leaves the grid; Back (a post to the main form) returns to the form
        main = await Ok(b.PostBack(await Follow(b, main, "Modify"), "btnDelete"));
        Assert.Empty(Rows(main, "grv_300701"));
        // Back is taken from a fresh Add Record page, not from an existing record.
        var back = await Back(b, await Follow(b, main, "Add Record"), "BackLink");
        Assert.Contains("Details of remuneration to key managerial personnel or director", back.Text);
        Assert.Contains("Add Record", back.Text);
    }

    /// <summary>
    /// Builds postback fields for date controls from name/value pairs, adding "$TextBox1" to each
    /// name; Dates("A", "15/Sep/2014") gives {"A$TextBox1": "15/Sep/2014"}, and an odd count of
    /// arguments throws.
    /// </summary>
    static Dictionary<string, string> Dates(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        for (int i = 0; i < kv.Length; i += 2) d[kv[i] + "$TextBox1"] = kv[i + 1];
        return d;
    }

    /// <summary>
    /// On the pre-2014-15 company, an audit report dated before the balance sheet and a board
    /// report dated tomorrow are both refused.
    /// </summary>
    [Fact]
    public async Task J22_Pre1415_TheAuditReportBeforeTheBalanceSheet_OrASigningAfterToday_IsRefused()
    {
        var b = await OpenSY();
        // the auditor is picked from the master; the audit report is not signed before the balance sheet
        var main = await FromMenu(b, "Details Regarding Auditors");
        var rec = await Follow(b, main, "Add Record");
        rec = await Ok(b.PostBack(rec, eventTarget: "MembershipNumberOfAuditor",
            set: new() { ["MembershipNumberOfAuditor"] = OptionOf(rec, "MembershipNumberOfAuditor", "112233") }));
        Assert.Equal(("Shah & Co", "Ravi Shah", "AAAPL1234C"), (Box(rec, "NameOfAuditFirm"), Box(rec, "NameOfAuditorSigningReport"),
            Box(rec, "PermanentAccountNumberOfAuditorOrAuditorsFirm")));
        // The report on 10 Sep precedes the balance sheet on 15 Sep, so the save must be refused.
        var set = Dates("DateOfSigningAuditReportByAuditors", "10/Sep/2014", "DateOfSigningOfBalanceSheetByAuditors", "15/Sep/2014");
        set["SRNOfForm23B"] = "A12345678";
        set["ddlCategoryOfAuditor"] = OptionOf(rec, "ddlCategoryOfAuditor", "Auditor's firm");
        var refused = await Ok(b.PostBack(rec, "btnSave", set));
        Assert.Contains("alert('Date of signing audit report by auditors should be greater than or equlas to Date of signing of balance sheet by auditors !')", refused.Html);
        // The refused save stays on the auditors' record page, and the corrected save is posted
        // from that page.
        Assert.Contains("frmSY400200_DetailsRegardingAuditors.aspx", refused.Url.ToString());
        set["DateOfSigningAuditReportByAuditors$TextBox1"] = "20/Sep/2014";
        main = await Ok(b.PostBack(refused, "btnSave", set));
        // The grid shows dates as dd-MM-yyyy: 20/Sep/2014 appears as 20-09-2014.
        Assert.Equal(new[] { "Modify | 2013-2014 | 112233 | Auditor's firm | A12345678 | 20-09-2014 | 15-09-2014" }, Rows(main, "grv_400202"));
        var viewer = await Ok(b.PostBack(await FromMenu(b, "Data Viewer"), eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblSY400202" }));
        // The data viewer reads the stored table directly, so the same dates appear as datetimes
        // with a zero time.
        Assert.Equal(new[] { "2013-2014 | 112233 | Auditor's firm | A12345678 | 2014-09-20 00:00:00 | 2014-09-15 00:00:00" }, Rows(viewer, "gv"));

        // a director cannot sign the board report after today
        main = await FromMenu(b, "Directors Signing Board Report");
        rec = await Follow(b, main, "Add Record");
        rec = await Ok(b.PostBack(rec, eventTarget: "DirectorIdentificationNumberOfDirector",
            set: new() { ["DirectorIdentificationNumberOfDirector"] = OptionOf(rec, "DirectorIdentificationNumberOfDirector", "07654321") }));
        // Tomorrow's date, formatted as the date control expects (for example 05/Mar/2016), is
        // later than today and is refused.
        refused = await Ok(b.PostBack(rec, "btnSave", Dates("DateOfSigningBoardReport", DateTime.Today.AddDays(1).ToString("dd/MMM/yyyy"))));
        Assert.Contains("alert('Date of signing board report should not be greater than system date !')", refused.Html);
        // The refused signing leaves no row in the form's grid.
        Assert.Empty(Rows(await FromMenu(b, "Directors Signing Board Report"), "grv_400403"));
    }

    [Fact]
    public async Task J22_1415_TheFinancialStatementsSignedAfterToday_IsRefused()
    {
        var b = await OpenNew();
        var main = await FromMenu(b, "Directors Signing Balance Sheet");
        var rec = await Follow(b, main, "Add Record");
        rec = await Ok(b.PostBack(rec, eventTarget: "DirectorIdentificationNumberOfDirector",
            set: new() { ["DirectorIdentificationNumberOfDirector"] = OptionOf(rec, "DirectorIdentificationNumberOfDirector", "07654321") }));
        var refused = await Ok(b.PostBack(rec, "btnSave", Dates("DateOfSigningOfBalanceSheetByDirector", DateTime.Today.AddDays(1).ToString("dd/MMM/yyyy"))));
        // This alert text is what the balance-sheet signing page returns for a date after today.
        Assert.Contains("alert('Date of signing board report should not be greater than system date !')", refused.Html);
        Assert.Empty(Rows(await FromMenu(b, "Directors Signing Balance Sheet"), "grv_400301"));
        // A past date posted from the refused page is accepted and goes back to the main form.
        main = await Ok(b.PostBack(refused, "btnSave", Dates("DateOfSigningOfBalanceSheetByDirector", "12/Sep/2015")));
        // The director's name is shown split across three cells, followed by designation and DIN.
        Assert.Equal(new[] { "Modify | 2015-2016 | ANIKET | RAJESH | KULKARNI | Director | 07654321" }, Rows(main, "grv_400301"));
    }

    /// <summary>The old main form's Add Record (a link button that posts back): the first, or the one of the nested table.</summary>
    static Task<Page> AddOld(Browser b, Page p, bool last = false)
    {
        // Last picks the Add Record link of the nested table, which comes after the main one in
        // document order.
        var links = p.Doc.DocumentNode.Descendants("a").Where(a => a.InnerText == "Add Record");
        string href = (last ? links.Last() : links.First()).GetAttributeValue("href", "");
        // The href holds an encoded __doPostBack call; its first argument is posted as the event
        // target.
        return Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = Regex.Match(href, "__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value }));
    }

    /// <summary>The rows of the old main form's record grids (they begin with Modify).</summary>
    static List<string> OldRows(Page p) => p.Doc.DocumentNode.Descendants("tr").Where(r => r.Elements("td").FirstOrDefault()?.InnerText.Trim() == "Modify")
        .Select(r => string.Join(" | ", r.Elements("td").Select(c => Regex.Replace(WebUtility.HtmlDecode(c.InnerText), "\\s+", " ").Trim()))).ToList();

    /// <summary>
    /// On the 2010-11 company, the auditor form refuses a report dated tomorrow; a related party is
    /// then saved with a transaction under it, and a post without a session is sent to login.
    /// </summary>
    [Fact]
    public async Task J22_Old_AnAuditReportSignedAfterToday_IsRefused_ARelatedPartysTransactionsShowUnderIt()
    {
        var b = await OpenOld();
        var main = await FromMenu(b, "Details of Auditors");
        var rec = await AddOld(b, main);
        rec = await Ok(b.PostBack(rec, eventTarget: "MembershipNumberOfAuditor",
            set: new() { ["MembershipNumberOfAuditor"] = OptionOf(rec, "MembershipNumberOfAuditor", "112233") }));
        // The report date is tomorrow and the balance-sheet date is in the past, so only the
        // system-date check can refuse it.
        var set = Dates("DateOfSigningAuditReportByAuditors", DateTime.Today.AddDays(1).ToString("dd/MMM/yyyy"), "DateOfSigningOfBalanceSheetByAuditors", "15/Sep/2011");
        set["SRNOfForm23B"] = "A12345678";
        var refused = await Ok(b.PostBack(rec, "btnSave", set));
        Assert.Contains("alert('Date of signing audit report by auditors should not be greater than system date !')", refused.Html);
        set["DateOfSigningAuditReportByAuditors$TextBox1"] = "20/Sep/2011";
        main = await Ok(b.PostBack(refused, "btnSave", set));
        // The old forms save back to the frmexbace page with the main form's id.
        Assert.EndsWith("frmexbace.aspx?frmId=620000", main.Url.ToString());
        Assert.Equal(new[] { "Modify | 2010-2011 | 112233 | Ravi Shah | Shah & Co | A12345678 | 20-09-2011 | 15-09-2011" }, OldRows(main));

        // a related party is a record of form 401000; its transactions are records under it, entered on their own page
        var party = await Ok(b.PostBack(await AddOld(b, await FromMenu(b, "Related Party Transactions")), "btnSave",
            new() { ["txt_NameOfRelatedParty"] = "Kulkarni Holdings", ["txt_CINOfRelatedParty"] = "U65990MH2001PTC100001" }));
        party = await Follow(b, party, "Modify");
        // With a party open, its transactions table is the nested one, so the last Add Record link
        // is taken.
        rec = await AddOld(b, party, last: true);
        Assert.Contains("401000_Detailsofamountandnatureofrelatedpartytransactions.aspx", rec.Url.ToString());
        // Save pressed after the session lapsed goes back to the login and saves nothing
        var lapsed = await new Browser().PostBack(rec, "btnSave", new() { ["txt_DescriptionOfRelatedPartyTransaction"] = "Sale of goods", ["txt_AmountOfRelatedPartyTransaction"] = "4000" });
        Assert.False(Browser.IsError(lapsed), lapsed.Html);
        Assert.Contains("default.aspx?_action=_session_false", lapsed.Html);
        party = await Ok(b.PostBack(rec, "btnSave", new() { ["txt_DescriptionOfRelatedPartyTransaction"] = "Purchase of goods", ["txt_AmountOfRelatedPartyTransaction"] = "25000" }));
        // Only the transaction saved with b appears, and the amount comes back with two decimals.
        Assert.Equal(new[] { "Modify | 2010-2011 | Purchase of goods | 25000.00" }, OldRows(party));
        var viewer = await FromMenu(b, "Data Viewer");
        // The data viewer lists the transactions through a view, not the table.
        viewer = await Ok(b.PostBack(viewer, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "vwDetailsofamountandnatureofrelatedpartytransactions" }));
        Assert.Equal(new[] { "Purchase of goods | 25000.00" }, Rows(viewer, "gv"));
    }
}
