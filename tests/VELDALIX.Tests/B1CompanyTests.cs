/*
 * Drives the company list and company form over HTTP as a logged-in user would, checking save,
 * edit, select, delete, duplicate refusals, client validation and the CIN look-up. NewCompanyForm
 * opens the blank form from the list's Add New button. Save posts the state first and then the
 * whole field set with btnSave. Row, Target, InRow and Click find the full postback names of
 * per-row buttons and link buttons in the rendered HTML. Each test uses company codes and CINs of
 * its own, and J12's steps run in order because each acts on the page the previous step returned.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J12 pick or create a company (client): frmSelectClientMaster and frmClientMaster, the MCA look-up on the stand-in.</summary>
public class B1CompanyTests
{
    // A company the MCA stand-in knows (stubs/OnlineServices/mca-data.json).
    const string KnownCIN = "U72200MH2010PTC201234";

    /// <summary>
    /// Opens the list and presses Add New; the path check catches a postback that stays on the list
    /// instead of moving to frmClientMaster.
    /// </summary>
    static async Task<Page> NewCompanyForm(Browser b)
    {
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        Assert.False(Browser.IsError(list), list.Html);
        var p = await b.PostBack(list, "btnAddNew");
        Assert.EndsWith("/Forms/frmClientMaster.aspx", p.Url.AbsolutePath);
        return p;
    }

    /// <summary>A company's fields as a user fills them, with its code, CIN and name.</summary>
    static Dictionary<string, string> Company(string code, string cin, string name) => new()
    {
        ["txtClientCode"] = code, ["txtCinNummber"] = cin, ["txtClientCompanyName"] = name, ["txtAddress1"] = "7 Hill Road",
        ["ddlState"] = "21", ["ddlDistrict"] = "44", ["txtCity"] = "Pune", ["txtPinCode"] = "411001", ["txtEmailId"] = "Office@Example.com",
        ["txtAccountNumber"] = "aabcd1234e", ["ddlTypeofCompany"] = "1", ["ddlHavingShareCapital"] = "1",
        ["rbClassofCompany"] = "2", ["ddlCompanyType"] = "3",
    };

    /// <summary>Fills the form as a user does (state first: it posts back for its districts), then Save or Update.</summary>
    static async Task<Page> Save(Browser b, Page p, string code, string cin, string name)
    {
        // The state goes alone first, with ddlState as __EVENTTARGET, so the page reloads with the
        // districts of state 21 before btnSave sends district 44 with the rest of Company's
        // fields.
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = "21" }); // MAHARASHTRA
        p = await b.PostBack(p, "btnSave", Company(code, cin, name));
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    /// <summary>
    /// Descendants lists rows in document order, so an outer row of a nested table comes before the
    /// rows inside it; Last picks the latest matching row, the innermost one holding the name.
    /// </summary>
    static string Row(Page list, string name) =>
        list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(name)).OuterHtml;

    /// <summary>The full name of a control (an image button's name, a link's __doPostBack or, validating, WebForm_DoPostback
    /// target) ending in id.</summary>
    static string Target(string html, string id) =>
        Regex.Match(html, "(?:name=\"|__doPostBack\\(&#39;|WebForm_DoPostback\\(&quot;)([^\"&]*\\$" + id + ")[\"&]").Groups[1].Value;

    /// <summary>
    /// Every grid row has a control ending in the same id, such as $imgEdit, and only the row
    /// prefix differs, so the search is limited to one row's HTML. Target's pattern stops at a
    /// quote or an encoded quote: for __doPostBack(&amp;#39;gv$ctl03$lnkSelect&amp;#39;,...) it
    /// yields gv$ctl03$lnkSelect, and with no match it yields an empty string.
    /// </summary>
    static string InRow(Page list, string name, string id) => Target(Row(list, name), id);

    /// <summary>Clicks a link button: its __doPostBack target goes in __EVENTTARGET.</summary>
    static Task<Page> Click(Browser b, Page p, string target, Dictionary<string, string> set = null)
    {
        // A target holding '$' is taken as a full name already, as InRow returns it; a bare id is
        // looked up in the page through Target.
        set ??= new();
        set["__EVENTTARGET"] = target.Contains('$') ? target : Target(p.Html, target);
        // No button is sent: ASP.NET tells which link button was clicked from __EVENTTARGET alone,
        // while __EVENTARGUMENT keeps whatever the page's hidden field holds.
        return b.PostBack(p, set: set);
    }

    [Fact]
    public async Task J12_CreateEditSelectAndDeleteCompanies()
    {
        var b = await Flow.LoggedIn();
        var list = await Save(b, await NewCompanyForm(b), "B1ALPHA", "U74999MH2015PTC111111", "Alpha Traders Private Limited");
        Assert.Contains("Company saved successfully", list.Text);
        list = await Save(b, await NewCompanyForm(b), "B1BETA", "U74999MH2015PTC222222", "Beta Mills Private Limited");
        Assert.Contains("Alpha Traders Private Limited", list.Text);
        Assert.Contains("Beta Mills Private Limited", list.Text);
        // The form sent aabcd1234e in lower case, and the test expects the list to show it
        // upper-cased.
        Assert.Contains("AABCD1234E", Row(list, "Beta Mills"));

        // edit: the form comes back filled, the new name shows in the list
        var edit = await b.PostBack(list, InRow(list, "Alpha Traders", "imgEdit"));
        // The edit form comes back loaded from the saved record, so the CIN and district 44 are
        // there rather than blank defaults.
        Assert.Equal("U74999MH2015PTC111111", edit.Fields()[edit.Name("txtCinNummber")]);
        Assert.Equal("44", edit.Fields()[edit.Name("ddlDistrict")]);
        // Only the name is overridden; every other field goes back as the edit form rendered it,
        // and the same btnSave now answers with an update.
        list = await b.PostBack(edit, "btnSave", new() { ["txtClientCompanyName"] = "Alpha Exports Private Limited" });
        Assert.Contains("Company updated successfully", list.Text);
        Assert.Contains("Alpha Exports Private Limited", list.Text);
        Assert.DoesNotContain("Alpha Traders", list.Text);

        // select: the session's company shows in the header; it cannot be deleted
        var sel = await Click(b, list, InRow(list, "Beta Mills", "lnkSelect"));
        Assert.Contains("main.htm", sel.Html);
        var header = await b.Get("Forms/Header.aspx");
        Assert.False(Browser.IsError(header), header.Html);
        Assert.Contains("Beta Mills Private Limited", header.Text);
        list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // The company just selected is refused deletion. The refusal page is reused for the next
        // delete, so its row names come from that refreshed grid.
        var refused = await b.PostBack(list, InRow(list, "Beta Mills", "imgDelete"));
        Assert.Contains("cannot be deleted", refused.Text);

        // delete the other one
        list = await b.PostBack(refused, InRow(refused, "Alpha Exports", "imgDelete"));
        Assert.Contains("Record deleted successfully", list.Text);
        Assert.DoesNotContain("Alpha Exports", list.Text);
        Assert.Contains("Beta Mills Private Limited", list.Text);
    }

    [Fact]
    public async Task NewCompany_WithoutClassOfCompanyOrName_IsRefusedInTheBrowser()
    {
        var form = await NewCompanyForm(await Flow.LoggedIn());
        var full = Company("B1REQ", "U74999MH2015PTC555555", "Req Private Limited");
        // Refused checks the page's client validators without posting. The full set passes, so
        // each single cleared field below yields exactly one message, its own; new(full) copies
        // the set, leaving full unchanged.
        Assert.Empty(form.Refused("btnSave", full));
        Assert.Equal(new[] { "Please Select Class of Company" }, form.Refused("btnSave", new(full) { ["rbClassofCompany"] = "" }));
        Assert.Equal(new[] { "Please Enter Company Name" }, form.Refused("btnSave", new(full) { ["txtClientCompanyName"] = "" }));
    }

    [Fact]
    public async Task DuplicateCompanyCode_IsReportedAndRefused_AnyCase()
    {
        var b = await Flow.LoggedIn();
        await Save(b, await NewCompanyForm(b), "B1DUP", "U74999MH2015PTC333333", "Dup One Private Limited");
        var form = await NewCompanyForm(b);
        // The code is typed in lower case yet is found as B1DUP, so the existence check ignores
        // case.
        var check = await Click(b, form, "lnkCheckCode", new() { ["txtClientCode"] = "b1dup" });
        Assert.Contains("Company code already exists.", check.Text);
        // The save answers with the duplicate message, and the list afterwards has no Dup Two, so
        // no row was written.
        var p = await Save(b, form, "b1dup", "U74999MH2015PTC444444", "Dup Two Private Limited");
        Assert.Contains("Client Code already exist!", p.Html);
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        Assert.DoesNotContain("Dup Two", list.Text);
    }

    [Fact]
    public async Task DuplicateCin_IsRefused()
    {
        var b = await Flow.LoggedIn();
        await Save(b, await NewCompanyForm(b), "B1CIN1", "U74999MH2015PTC666666", "Cin One Private Limited");
        // Only the CIN repeats; the codes differ, so the refusal can come only from the CIN check.
        var p = await Save(b, await NewCompanyForm(b), "B1CIN2", "U74999MH2015PTC666666", "Cin Two Private Limited");
        Assert.Contains("CIN Already Exist!", p.Html);
        Assert.DoesNotContain("Cin Two", (await b.Get("Forms/frmSelectClientMaster.aspx")).Text);
    }

    [Fact]
    public async Task CinLookup_FillsTheFormFromTheMcaPortal_UnknownCinSaysSo()
    {
        var b = await Flow.LoggedIn();
        var form = await NewCompanyForm(b);
        // The CIN is sent in lower case and KnownCIN's company is still found.
        var p = await Click(b, form, "lnkGetDetail", new() { ["txtCinNummber"] = KnownCIN.ToLower() });
        Assert.False(Browser.IsError(p), p.Html);
        var f = p.Fields();
        Assert.Equal("NIRVAYA SOFTLABS PRIVATE LIMITED", f[p.Name("txtClientCompanyName")]);
        Assert.Equal("401 KESAR PLAZA", f[p.Name("txtAddress1")]);
        Assert.Equal("21", f[p.Name("ddlState")]); // MAHARASHTRA
        Assert.Equal("43", f[p.Name("ddlDistrict")]); // MUMBAI SUBURBAN
        Assert.Equal("MUMBAI", f[p.Name("txtCity")]);
        Assert.Equal("400053", f[p.Name("txtPinCode")]);
        Assert.Equal("15-Mar-2010", f[p.Name("DateofIncorporation$TextBox1")]); // dd/MMM/yyyy in en-IN
        Assert.Equal("2", f[p.Name("rbClassofCompany")]); // Private

        // Posts from the first, unfilled form page again, not from the filled one, so an unknown
        // CIN meets an empty form.
        p = await Click(b, form, "lnkGetDetail", new() { ["txtCinNummber"] = "U00000XX2000PTC000000" });
        Assert.Contains("No record found in MCA", p.Text);
    }
}
