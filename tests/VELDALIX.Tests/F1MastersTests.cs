/*
 * Tests for the director, auditor and audit-information master pages, driven through the site's
 * postbacks as a browser would drive them. Each test builds its own company through WithCompany
 * with a different number, so no test sees another's rows. Target and InRow pull a control's full
 * postback name out of the HTML, and Ok (from Flow) fails the test on a server error page. The
 * year picked with PickYear decides which year's masters the list pages show.
 */
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J18 directors and KMP (prefill by DIN from the MCA stand-in), J19 auditors, J20 audit information.</summary>
public class F1MastersTests
{
    /// <summary>Logs in, adds a company of its own, selects it and picks C&amp;I 2014-15 (New).</summary>
    static async Task<Browser> WithCompany(int n)
    {
        // The number gives each company its own code and CIN; for n = 3 the code is F1MAST3 and
        // the CIN ends in 911003, since n is padded to two digits.
        string code = "F1MAST" + n;
        var b = await Flow.LoggedIn();
        var p = await b.PostBack(await b.Get("Forms/frmSelectClientMaster.aspx"), "btnAddNew");
        // The state is posted as the event target first so the page rebuilds its district list and
        // district 44 is an option when the save posts it.
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = "21" });
        p = await b.PostBack(p, "btnSave", new()
        {
            ["txtClientCode"] = code, ["txtCinNummber"] = "U74999MH2016PTC9110" + n.ToString("00"), ["txtClientCompanyName"] = code + " Private Limited",
            ["txtAddress1"] = "1 Park Street", ["ddlDistrict"] = "44", ["txtCity"] = "Pune", ["txtPinCode"] = "411001",
            ["txtEmailId"] = "f1@example.com", ["txtAccountNumber"] = "AAFCF1234K", ["ddlTypeofCompany"] = "1",
            ["ddlHavingShareCapital"] = "1", ["rbClassofCompany"] = "2", ["ddlCompanyType"] = "3",
        });
        // Last picks the newest row when more than one row names this company.
        string row = p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(code + " Private")).OuterHtml;
        // Posting the link's full name as __EVENTTARGET does what clicking the row's select link
        // does.
        p = await b.PostBack(p, set: new() { ["__EVENTTARGET"] = Target(row, "lnkSelect") });
        Assert.Contains("main.htm", p.Html);
        await PickYear(b, "20142015");
        return b;
    }

    /// <summary>C&amp;I, the year given (2014-15 and later as New).</summary>
    static async Task PickYear(Browser b, string year)
    {
        var p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // 2013-2014 is saved without a taxonomy type; any later year posts type "2" (New).
        p = await b.PostBack(p, "btnSave", year == "2013-2014" ? new() : new() { ["ddltypeoftax"] = "2" });
        Assert.Contains("main.htm", p.Html);
    }

    /// <summary>The full name of a control (an image button's name, a link's __doPostBack target) ending in id.</summary>
    static string Target(string html, string id) =>
        Regex.Match(html, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + id + ")[\"&]").Groups[1].Value;

    /// <summary>
    /// Uses the last table row whose text contains the given text; Last throws when no row does.
    /// </summary>
    static string InRow(Page list, string text, string id) =>
        Target(list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(text)).OuterHtml, id);

    static async Task<Page> NewDirector(Browser b, string din)
    {
        var form = await Ok(b.PostBack(await Ok(b.Get("Forms/DirectorMaster.aspx")), "btnAddNew"));
        Assert.EndsWith("/Forms/DirectorMasterDetail.aspx", form.Url.AbsolutePath);
        // The DIN is posted together with the lnkGetDetail event, so the same postback looks the
        // DIN up and fills the form with the result.
        return await Ok(b.PostBack(form, set: new() { ["txtDIN"] = din, ["__EVENTTARGET"] = Target(form.Html, "lnkGetDetail") }));
    }

    [Fact]
    public async Task J18_AddDirectorPrefilledByDin_EditAndDelete()
    {
        var b = await WithCompany(1);
        var p = await NewDirector(b, "07654321");
        var f = p.Fields();
        Assert.Equal("ANIKET", f[p.Name("txtFirstName")]);
        Assert.Equal("KULKARNI", f[p.Name("txtLastName")]);
        Assert.Equal("04-Nov-1978", f[p.Name("TextBox1")]);
        Assert.Equal("AKRPK1234F", f[p.Name("txtPAN")]);
        // Only the designation is chosen; every other field keeps the value the lookup filled in.
        var list = await Ok(b.PostBack(p, "btnSave", new() { ["ddlDesignation"] = "Director" }));
        Assert.Contains("Director created successfully", list.Text);
        Assert.Contains("ANIKET", list.Text);

        var edit = await Ok(b.PostBack(list, InRow(list, "07654321", "imgEdit")));
        // The test never posted a qualification, so this value comes back from what was saved with
        // the looked-up director.
        Assert.Equal("B.E.", edit.Fields()[edit.Name("txtQualification")]);
        list = await Ok(b.PostBack(edit, "btnSave", new() { ["ddlDesignation"] = "Managing Director" }));
        Assert.Contains("Director updated successfully", list.Text);
        Assert.Contains("Managing Director", list.Text);

        // The delete button of the same row, found again in the refreshed list.
        list = await Ok(b.PostBack(list, InRow(list, "07654321", "imgDelete")));
        Assert.Contains("Director deleted successfully", list.Text);
        Assert.DoesNotContain("ANIKET", list.Text);
    }

    [Fact]
    public async Task DirectorRules_DuplicateDinMinorAndUnknownDin()
    {
        var b = await WithCompany(2);
        await Ok(b.PostBack(await NewDirector(b, "07654322"), "btnSave", new() { ["ddlDesignation"] = "CFO" }));
        // The second save of DIN 07654322 in the same company is refused.
        var p = await Ok(b.PostBack(await NewDirector(b, "07654322"), "btnSave", new() { ["ddlDesignation"] = "Director" }));
        Assert.Contains("DIN already exists", p.Html);

        // A birth date exactly 17 years before today, formatted like 04-Nov-1978, falls under the
        // 18-year rule.
        p = await Ok(b.PostBack(await NewDirector(b, "07654323"), "btnSave", new()
            { ["ddlDesignation"] = "Director", ["TextBox1"] = DateTime.Today.AddYears(-17).ToString("dd-MMM-yyyy") }));
        Assert.Contains("Directors age cannot be less than 18 years", p.Html);

        // A DIN the lookup does not know fills nothing and shows a message instead.
        p = await NewDirector(b, "01010101");
        Assert.Contains("No record found in MCA", p.Text);
        var list = await Ok(b.Get("Forms/DirectorMaster.aspx"));
        // Exactly one MEERA means the duplicate DIN was not stored, and no HARSHAD means the
        // under-age director was not stored either.
        Assert.Single(Regex.Matches(list.Text, "MEERA"));
        Assert.DoesNotContain("HARSHAD", list.Text);
    }

    [Fact]
    public async Task J18_ImportDirectorsFromThePreviousYear_OnceOnly()
    {
        var b = await WithCompany(5);
        // The director is added in the 2013-2014 year, whose form takes the designation as text in
        // txtDesignation rather than a drop-down.
        await PickYear(b, "2013-2014");
        var list = await Ok(b.PostBack(await NewDirector(b, "07654323"), "btnSave", new() { ["txtDesignation"] = "Managing Director" }));
        Assert.Contains("HARSHAD", list.Text);
        await PickYear(b, "20142015");
        list = await Ok(b.Get("Forms/DirectorMaster.aspx"));
        // Back in 2014-15 the director is absent: each year keeps its own directors.
        Assert.DoesNotContain("HARSHAD", list.Text);
        var imp = await Ok(b.PostBack(list, "btnImportOtherYear"));
        string id = imp.Doc.DocumentNode.Descendants("option").First(o => o.InnerText.Contains("HARSHAD")).GetAttributeValue("value", "");
        // The option's value, not its text, is what lstDirectors posts.
        var done = await Ok(b.PostBack(imp, "btnImport", new() { ["lstDirectors"] = id }));
        Assert.Contains("1 Director(s) successfully imported", done.Html);
        // The same import page is posted again, so the second import meets the DIN already brought
        // in and is refused.
        done = await Ok(b.PostBack(imp, "btnImport", new() { ["lstDirectors"] = id }));
        Assert.Contains("DIN of selected Director(s) already exists", done.Html);
        list = await Ok(b.Get("Forms/DirectorMaster.aspx"));
        // After both imports the year holds the director once.
        Assert.Single(Regex.Matches(list.Text, "HARSHAD"));
    }

    [Fact]
    public async Task J18_ImportDirectorsFromAnotherCompany()
    {
        var other = await WithCompany(6);
        await Ok(other.PostBack(await NewDirector(other, "07654321"), "btnSave", new() { ["ddlDesignation"] = "Director" }));
        var b = await WithCompany(7);
        // Here btnImport on the list page opens the import from another company, while
        // btnImportOtherYear opens the import from another year.
        var imp = await Ok(b.PostBack(await Ok(b.Get("Forms/DirectorMaster.aspx")), "btnImport"));
        string from = imp.Doc.DocumentNode.Descendants("option").First(o => o.InnerText.Contains("F1MAST6 Private")).GetAttributeValue("value", "");
        // ddlDestinationCompany is the drop-down of the company to copy from; picking it reloads
        // the list of that company's directors.
        imp = await Ok(b.PostBack(imp, eventTarget: "ddlDestinationCompany", set: new() { ["ddlDestinationCompany"] = from }));
        string id = imp.Doc.DocumentNode.Descendants("option").First(o => o.InnerText.Contains("ANIKET")).GetAttributeValue("value", "");
        Assert.Contains("1 Director(s) successfully imported", (await Ok(b.PostBack(imp, "btnImport", new() { ["lstDirectors"] = id }))).Html);
        var list = await Ok(b.Get("Forms/DirectorMaster.aspx"));
        Assert.Contains("KULKARNI", list.Text);
    }

    static async Task<Page> SaveAuditor(Browser b, Page form, string membership, string name)
    {
        // Every auditor saved here gets the same PAN, registration number and address; the firm
        // name is the auditor's name followed by " & Co".
        return await Ok(b.PostBack(form, "btnSave", new()
        {
            ["txtMembershipNo"] = membership, ["txtAuditorName"] = name, ["txtAuditFirm"] = name + " & Co",
            ["txtPAN"] = "AAAPL1234C", ["txtFirmsRegistrationNumberOfAuditFirm"] = "101248W", ["txtAddressAuditor"] = "2 Fort, Mumbai",
        }));
    }

    static async Task<Page> NewAuditor(Browser b) =>
        await Ok(b.PostBack(await Ok(b.Get("Forms/AuditorMaster.aspx")), "btnAddNew"));

    [Fact]
    public async Task J19_AddEditAndDeleteAnAuditor_ShortMembershipRefused()
    {
        var b = await WithCompany(3);
        var p = await SaveAuditor(b, await NewAuditor(b), "1234", "Ravi Shah");
        // A four-digit membership number is refused, and the six-digit one below is accepted.
        Assert.Contains("Membership No. should be of atleast 6 digits", p.Html);
        var list = await SaveAuditor(b, await NewAuditor(b), "112233", "Ravi Shah");
        Assert.Contains("Auditor Saved successfully", list.Text);
        Assert.Contains("Ravi Shah & Co", list.Text);

        var edit = await Ok(b.PostBack(list, InRow(list, "112233", "imgEdit")));
        Assert.Equal("101248W", edit.Fields()[edit.Name("txtFirmsRegistrationNumberOfAuditFirm")]);
        // Only the name is changed; the other fields are posted with the values the edit form
        // loaded.
        list = await Ok(b.PostBack(edit, "btnSave", new() { ["txtAuditorName"] = "Ravi K Shah" }));
        Assert.Contains("Auditor updated successfully", list.Text);
        Assert.Contains("Ravi K Shah", list.Text);

        list = await Ok(b.PostBack(list, InRow(list, "112233", "imgDelete")));
        Assert.Contains("Auditor deleted successfully", list.Text);
        Assert.DoesNotContain("112233", list.Text);
    }

    [Fact]
    public async Task J20_AuditInformationIsSavedWithItsAuditorAndUpdated()
    {
        var b = await WithCompany(4);
        await SaveAuditor(b, await NewAuditor(b), "445566", "Nita Rao");
        var p = await Ok(b.Get("Forms/frmAuditInformation.aspx"));
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtPlace"] = "Mumbai" }));
        // The place alone, with no auditor picked, is refused.
        Assert.Contains("Please fill Auditors Information!", p.Html); // no auditor picked: nothing is saved

        // Auditor options read "membership [name]", so the membership number and name together
        // find the one just saved.
        string auditor = p.Doc.DocumentNode.Descendants("option").First(o => o.InnerText.Contains("445566 [Nita Rao]")).GetAttributeValue("value", "");
        p = await Ok(b.PostBack(p, eventTarget: "ddlCharteredAccounts", set: new() { ["ddlCharteredAccounts"] = auditor }));
        // Picking the auditor fills its firm on the page; Html holds the ampersand encoded.
        Assert.Contains("Nita Rao &amp; Co", p.Html);
        // The same auditor value is posted for the firm drop-down, and aa is the group name of the
        // CARO radio buttons.
        p = await Ok(b.PostBack(p, "btnSave", new()
        {
            ["ddlFirmName"] = auditor, ["ddlStatus"] = "2", ["aa"] = "rdbCAROApplicableyes", ["ddlProfitorLoss"] = "1",
            ["txtDateofsigningAuditReport"] = "30-May-2015", ["txtPlace"] = "Mumbai",
        }));
        Assert.Contains("Record Save Successfully", p.Html);

        p = await Ok(b.Get("Forms/frmAuditInformation.aspx"));
        var f = p.Fields();
        Assert.Equal("30-May-2015", f[p.Name("txtDateofsigningAuditReport")]);
        // The balance sheet signing date was never posted and stays empty.
        Assert.Equal("", f[p.Name("txtDateofsigningBalanceSheet")]);
        Assert.Equal(auditor, f[p.Name("ddlCharteredAccounts")]);
        Assert.Equal("2", f[p.Name("ddlStatus")]);
        Assert.Equal("rdbCAROApplicableyes", f[p.Name("aa")]);
        // A second save on a page that already has a record updates it instead of adding one.
        p = await Ok(b.PostBack(p, "btnSave", new() { ["txtPlace"] = "Pune" }));
        Assert.Contains("Record Update Successfully", p.Html);
        p = await Ok(b.Get("Forms/frmAuditInformation.aspx"));
        Assert.Equal("Pune", p.Fields()[p.Name("txtPlace")]);
        Assert.Equal(auditor, p.Fields()[p.Name("ddlCharteredAccounts")]);
    }

    [Fact]
    public async Task J20_AuditInformation_TheAuditorRowAddedIsDeleted_TheFirstRowKeepsItsChangedStatus()
    {
        var b = await WithCompany(8);
        await SaveAuditor(b, await NewAuditor(b), "445588", "Mira Sen");
        var p = await Ok(b.Get("Forms/frmAuditInformation.aspx"));
        // Grid rows are named from ctl02 on, so row 1 maps to ctl02 and Cell(1, "ddlStatus") gives
        // "ctl00$ContentPlaceHolder1$gridEvents$ctl02$ddlStatus".
        static string Cell(int row, string id) => $"ctl00$ContentPlaceHolder1$gridEvents$ctl{row + 1:00}${id}";
        string auditor = p.Doc.DocumentNode.Descendants("option").First(o => o.InnerText.Contains("445588 [Mira Sen]")).GetAttributeValue("value", "");
        p = await Ok(b.PostBack(p, eventTarget: Cell(1, "ddlCharteredAccounts"), set: new() { [Cell(1, "ddlCharteredAccounts")] = auditor }));
        p = await Ok(b.PostBack(p, "btnAddEvents"));
        // A second row exists once its status drop-down is in the page.
        Assert.Contains(Cell(2, "ddlStatus"), p.Html);
        // the first row's status changed to Partner, then the row just added deleted with its delete button
        p = await Ok(b.PostBack(p, Cell(2, "ctl00"), new() { [Cell(1, "ddlStatus")] = "2" }));
        // The second row is gone after its own delete button is pressed.
        Assert.DoesNotContain(Cell(2, "ddlStatus"), p.Html);
        Assert.Equal(auditor, p.Fields()[Cell(1, "ddlCharteredAccounts")]);
        // The first row keeps the status posted in the same request as the delete.
        Assert.Equal("2", p.Fields()[Cell(1, "ddlStatus")]);
    }
}
