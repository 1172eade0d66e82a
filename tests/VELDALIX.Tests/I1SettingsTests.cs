/*
 * Sets up two companies, one typed as holding and one as subsidiary, and checks the per-company
 * settings pages opened from the menu for the selected company. Setup adds the companies only when
 * the list lacks them, so the tests share rows and rely on data that other tests saved;
 * J15_TheSameCompanyTwice expects the subsidiary saved by the first J15 test. Select fixes the
 * company and year before a test, and most checks reload a page and read its fields back to show
 * that a choice was stored. Post sends exactly the given fields rather than the whole form, which
 * is how an unticked check box is expressed.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J15 holding and subsidiary companies, J17 per-company report options (MCA options, custom report, parent-child exempted).</summary>
public class I1SettingsTests
{
    /// <summary>Adds a company of the given type (1 holding, 2 subsidiary, 3 neither) from frmSelectClientMaster; returns the list.</summary>
    static async Task<Page> AddCompany(Browser b, string code, string cin, string type)
    {
        // Opens the new-company form, posts the state change as its own event, then saves every
        // field.
        var p = await b.PostBack(await b.Get("Forms/frmSelectClientMaster.aspx"), "btnAddNew");
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = "21" });
        p = await Ok(b.PostBack(p, "btnSave", new()
        {
            ["txtClientCode"] = code, ["txtCinNummber"] = cin, ["txtClientCompanyName"] = code + " Limited",
            ["txtAddress1"] = "3 Ring Road", ["ddlDistrict"] = "44", ["txtCity"] = "Pune", ["txtPinCode"] = "411001",
            ["txtEmailId"] = "i1@example.com", ["txtAccountNumber"] = "AAFCI1234K", ["ddlTypeofCompany"] = "1",
            ["ddlHavingShareCapital"] = "1", ["rbClassofCompany"] = "1", ["ddlCompanyType"] = type,
        }));
        // The list returned after saving shows the company under its code followed by Limited.
        Assert.Contains(code + " Limited", p.Text);
        return p;
    }

    /// <summary>Selects the company (the header then knows its type) and picks C&amp;I 2014-15 standalone.</summary>
    static async Task Select(Browser b, string code)
    {
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // Selection answers with a page that refers to main.htm, which is taken as the sign of
        // success. The year save below is checked the same way.
        Assert.Contains("main.htm", (await b.PostBack(list, set: new() { ["__EVENTTARGET"] = InRow(list, code + " Limited", "lnkSelect") })).Html);
        var p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = "20142015" });
        Assert.Contains("main.htm", (await b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = "2" })).Html);
        await Ok(b.Get("Forms/Header.aspx"));
    }

    /// <summary>
    /// Group 1 is the full name of a control ending in $id, taken from a name attribute or an
    /// encoded __doPostBack call: name="r$ctl03$imgDelete" gives r$ctl03$imgDelete. The result is
    /// empty when nothing matches.
    /// </summary>
    static string Target(string html, string id) =>
        Regex.Match(html, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + id + ")[\"&]").Groups[1].Value;

    /// <summary>
    /// The header row holds Name of Company and may also contain the searched text, so it is
    /// skipped. Last then takes the bottom data row.
    /// </summary>
    static string InRow(Page p, string text, string id) =>
        Target(p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(text) && !r.InnerText.Contains("Name of Company")).OuterHtml, id);

    static async Task<Browser> Setup()
    {
        var b = await Flow.LoggedIn();
        // Only I1HOLD is looked for. When it exists, I1SUB is taken to have been added with it.
        if (!(await b.Get("Forms/frmSelectClientMaster.aspx")).Text.Contains("I1HOLD Limited"))
        {
            await AddCompany(b, "I1HOLD", "L74999MH2016PLC910001", "1");
            await AddCompany(b, "I1SUB", "U74999MH2016PTC910002", "2");
        }
        return b;
    }

    [Fact]
    public async Task J15_HoldingCompany_AddsItsSubsidiaries_FromTheCompanyMasterOrByHand()
    {
        var b = await Setup();
        await Select(b, "I1HOLD");
        var p = await FromMenu(b, "Holding / Subsidiary Company");
        Assert.Contains("Subsidiary Company Detail", p.Text);
        // "Import From Company Master" lists the subsidiaries; picking one fills the form
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = InRow(p, "I1SUB Limited", "lnkSelect") }));
        // The save posts the form as the selection filled it.
        p = await Ok(b.PostBack(p, "btnSave"));
        Assert.Contains("Record saved successfully.", p.Text);
        Assert.Contains("U74999MH2016PTC910002", p.Text);
        Assert.Contains("India", p.Text);
        // one typed in: a foreign subsidiary needs no CIN
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtCompanyName"] = "Asha Trading Pte Ltd", ["ddlCountryName"] = "4" }));
        Assert.Contains("Record saved successfully.", p.Text);
        Assert.Contains("Singapore", p.Text);
        // The delete button is found in the typed company's row.
        p = await Ok(b.PostBack(p, InRow(p, "Asha Trading", "imgDelete")));
        Assert.Contains("Record deleted successfully.", p.Text);
        Assert.DoesNotContain("Asha Trading", p.Text);
    }

    [Fact]
    public async Task J15_TheSameCompanyTwice_IsRefused_InAnyCase()
    {
        var b = await Setup();
        await Select(b, "I1HOLD");
        var p = await FromMenu(b, "Holding / Subsidiary Company");
        Assert.Contains("U74999MH2016PTC910002", p.Text); // saved by the test above
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = InRow(p, "I1SUB Limited", "lnkSelect") }));
        // Picking the same row again is refused.
        Assert.Contains("Record already exists.", (await Ok(b.PostBack(p, "btnSave"))).Text);
        // typed in another case, as SQL Server compares it, it is the same company
        p = await Ok(b.PostBack(await FromMenu(b, "Holding / Subsidiary Company"), "btnSave", new() { ["txtCompanyName"] = "i1sub limited", ["ddlCountryName"] = "1", ["txtCinNumber"] = "u74999mh2016ptc910002" }));
        Assert.Contains("Record already exists.", p.Text);
        p = await FromMenu(b, "Holding / Subsidiary Company");
        // Exactly one span in Repeater1 shows the CIN, so neither refused attempt added a row.
        Assert.Single(p.Doc.DocumentNode.Descendants("span"), n => n.Id.Contains("Repeater1") && n.InnerText == "U74999MH2016PTC910002");
    }

    [Fact]
    public async Task J15_AnIndianCompanyNeedsACin_ASubsidiaryHasOnlyOneHolding()
    {
        var b = await Setup();
        await Select(b, "I1SUB");
        var p = await FromMenu(b, "Holding / Subsidiary Company");
        Assert.Contains("Holding Company Detail", p.Text);
        // With ddlCountryName 1 and no CIN, the save is refused with a message.
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtCompanyName"] = "Parent One Limited", ["ddlCountryName"] = "1" }));
        Assert.Contains("Please enter the CIN.", p.Text);
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtCompanyName"] = "Parent One Limited", ["ddlCountryName"] = "1", ["txtCinNumber"] = "L74999MH2016PLC910009" }));
        Assert.Contains("Record saved successfully.", p.Text);
        // A second holding is refused even with another country, and it does not appear in the
        // list.
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtCompanyName"] = "Parent Two Limited", ["ddlCountryName"] = "2" }));
        Assert.Contains("Only one holding company is allowed.", p.Text);
        Assert.DoesNotContain("Parent Two", p.Text);
    }

    [Fact]
    public async Task J17_McaOption_TheChoiceIsKeptForTheCompany()
    {
        var b = await Setup();
        await Select(b, "I1HOLD");
        var p = await FromMenu(b, "MCA Option");
        var f = p.Fields();
        // The check box list items are named by index, $0 and $1. p.Name turns them into full form
        // names.
        string bs = p.Name("chkAutoUpdate$0"), pl = p.Name("chkAutoUpdate$1");
        // A ticked box is present in Fields and an unticked one is absent, so key membership
        // stands for the tick.
        Assert.True(f.ContainsKey(bs) && f.ContainsKey(pl)); // both ticked at first
        // The button reads Save while the company has no record and Update once it has one, which
        // shows whether a record exists.
        Assert.Equal("Save", ButtonText(p, "btnSave"));
        f.Remove(pl); // untick the P&L
        // Post sends f as it is, so the removed key reaches the server as an unticked box.
        p = await Ok(Post(b, p, f, "btnSave"));
        Assert.Contains("Master Setting Save successfully", p.Html);
        p = await FromMenu(b, "MCA Option");
        f = p.Fields();
        Assert.True(f.ContainsKey(bs) && !f.ContainsKey(pl));
        Assert.Equal("Update", ButtonText(p, "btnSave"));
        f[pl] = "PL"; // and tick it again: the same record is updated
        p = await Ok(Post(b, p, f, "btnSave"));
        Assert.Contains("Master Setting updated successfully", p.Html);
        Assert.True((await FromMenu(b, "MCA Option")).Fields().ContainsKey(pl));
    }

    /// <summary>
    /// The value of the input whose name ends in $id, which is the button's caption. It throws when
    /// there is no such input.
    /// </summary>
    static string ButtonText(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("input").First(n => n.GetAttributeValue("name", "").EndsWith("$" + id)).GetAttributeValue("value", "");

    /// <summary>Posts exactly these fields (a box left out is unticked) with the button.</summary>
    static async Task<Page> Post(Browser b, Page p, Dictionary<string, string> f, string button)
    {
        // ASP.NET identifies the clicked submit button by its name and value in the posted form,
        // so both are added.
        f[p.Name(button)] = ButtonText(p, button);
        // Shares the Browser's cookie container, so the post runs in the same logged-in session.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        var r = await http.PostAsync(p.Url, new FormUrlEncodedContent(f));
        // The Page is built from the posted URL and the response's status and body.
        return new Page(p.Url, r.StatusCode, await r.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task J17_CustomReport_TheFormsReportIsKeptPerCompany()
    {
        var b = await Setup();
        await Select(b, "I1HOLD");
        var p = await FromMenu(b, "Custom Report");
        Assert.Contains("Details of Share Capital", p.Text);
        // The status drop-down in the row for Details of Share Capital, with its name taken from
        // that row's HTML.
        string ddl = Target(p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains("Details of Share Capital")).OuterHtml, "ddlStatus");
        var f = p.Fields();
        // Both is the value a company starts with before any custom data is saved.
        Assert.Equal("Both", f[ddl]);
        f[ddl] = "PL";
        p = await Ok(Post(b, p, f, "btnApply"));
        Assert.Contains("Custom Report Data updated successfully", p.Html);
        p = await FromMenu(b, "Custom Report");
        Assert.Equal("PL", p.Fields()[ddl]);
        // another company keeps the forms' own reports
        await Select(b, "I1SUB");
        p = await FromMenu(b, "Custom Report");
        Assert.Equal("Both", p.Fields()[ddl]);
    }

    /// <summary>The tree's check boxes, by the label beside each.</summary>
    static Dictionary<string, string> Boxes(Page p) =>
        p.Doc.DocumentNode.Descendants("input").Where(n => n.GetAttributeValue("type", "") == "checkbox" && n.GetAttributeValue("name", "").Contains("treeview1"))
            .ToDictionary(n => WebUtility.HtmlDecode(n.ParentNode.InnerText).Trim(), n => n.GetAttributeValue("name", ""));

    [Fact]
    public async Task J17_ParentChildExempted_TickedElementsAreKept_ClearingAllRemovesThem()
    {
        var b = await Setup();
        await Select(b, "I1HOLD");
        var p = await FromMenu(b, "Parent-child Exempted");
        var boxes = Boxes(p);
        // Order sorts the labels, so the comparison does not depend on the tree's order.
        Assert.Equal(new[] { "Reserves and surplus", "Share capital", "Total shareholders' funds" }, boxes.Keys.Order());
        var f = p.Fields();
        // At first no box is ticked.
        Assert.DoesNotContain(boxes.Values, f.ContainsKey);
        f[boxes["Share capital"]] = "on";
        p = await Ok(Post(b, p, f, "btnApply"));
        Assert.Contains("Parent-child Exempted Detail Save successfully", p.Html);
        p = await FromMenu(b, "Parent-child Exempted");
        f = p.Fields();
        // After the reload only Share capital is ticked.
        Assert.Equal(new[] { boxes["Share capital"] }, boxes.Values.Where(f.ContainsKey));
        f.Remove(boxes["Share capital"]); // untick it: nothing stays exempted
        // This post's page is not checked. The reload below shows its effect.
        await Ok(Post(b, p, f, "btnApply"));
        p = await FromMenu(b, "Parent-child Exempted");
        Assert.DoesNotContain(boxes.Values, p.Fields().ContainsKey);
    }
}
