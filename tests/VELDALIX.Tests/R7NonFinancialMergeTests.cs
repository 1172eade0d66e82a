using System.Net;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J32 copy non-financial data from another company (FrmImportNonFinancialData1415), J33 merge companies into a
/// consolidated return (frmSYMergeData1415), in the C&I 2014-15 (and later) taxonomy.</summary>
public class R7NonFinancialMergeTests
{
    /// <summary>
    /// These names are matched against the option text of the company drop-downs, so they must
    /// equal the names CompanyA, CompanyB and CompanyC create.
    /// </summary>
    const string A = "R7 Alpha Private Limited", B = "R7 Beta Private Limited", C = "R7 Gamma Private Limited";

    /// <summary>Creates (or, when it is there, just selects) the company and takes the year 2015-2016, type New.</summary>
    static Task Company(Browser b, string code, string name, string cin) => Flow.CompanyAndYear(b, code, name, cin, "CI", "2015-2016", "2");
    static Task CompanyA(Browser b) => Company(b, "R7A", A, "U74999MH2016PTC600101");
    static Task CompanyB(Browser b) => Company(b, "R7B", B, "U74999MH2016PTC600102");
    static Task CompanyC(Browser b) => Company(b, "R7C", C, "U74999MH2016PTC600103");

    /// <summary>
    /// Finds the home page link by its decoded, trimmed text; First throws when no item has that
    /// text. The href is decoded and resolved against the home page's URL so that relative links
    /// work.
    /// </summary>
    static async Task<Page> FromMenu(Browser b, string item)
    {
        var home = await b.Get("Forms/Home.aspx");
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        var p = await b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString());
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    /// <summary>
    /// Reads the value the page would post for the data-entry control whose name ends in
    /// $GALNELIOText.
    /// </summary>
    static string Value(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>The value of the option of a drop-down whose text is the company's name.</summary>
    static string Option(Page p, string select, string text) =>
        p.Doc.DocumentNode.Descendants("select").First(s => s.GetAttributeValue("name", "").EndsWith(select))
            .Descendants("option").First(o => WebUtility.HtmlDecode(o.InnerText).Trim() == text).GetAttributeValue("value", "");

    /// <summary>
    /// Always opens the form fresh, so the values are posted over the stored data and not over a
    /// page from another company. The check for "successfully" is a case-sensitive match on the raw
    /// HTML.
    /// </summary>
    static async Task<Page> SaveForm(Browser b, string menu, Dictionary<string, string> values)
    {
        var p = await FromMenu(b, menu);
        p = await b.PostBack(p, "btnOK", values);
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("successfully", p.Html);
        return p;
    }

    /// <summary>On the import page: the company to copy from, both natures of report (each posts back), then the
    /// directors' report ticked and Import.</summary>
    static async Task<Page> Import(Browser b, string from, string typeFrom, string typeTo)
    {
        var p = await FromMenu(b, "Data Import from other Company");
        // The source company and its report type go in one postback raised by ddlReportTypeFrom. A
        // null company posts "0", which the negative test uses to mean that no company was chosen.
        // Option is read from the page before this postback.
        p = await b.PostBack(p, eventTarget: "ddlReportTypeFrom", set: new() { ["ddlReportTypeFrom"] = typeFrom, ["CmbClientNameFrom"] = from == null ? "0" : Option(p, "CmbClientNameFrom", from) });
        // The target type is posted only after the source postback, on the page that postback
        // returned.
        p = await b.PostBack(p, eventTarget: "ddlReportTypeTo", set: new() { ["ddlReportTypeTo"] = typeTo });
        Assert.False(Browser.IsError(p), p.Html);
        // The label text uses a typographic apostrophe, and the checkbox is found through the
        // label's for attribute.
        var label = p.Doc.DocumentNode.Descendants("label").First(l => WebUtility.HtmlDecode(l.InnerText) == "Directors’ Report");
        var box = p.Doc.GetElementbyId(label.GetAttributeValue("for", "")); // checked, it posts its value as a browser does
        // Only the ticked box's name and value are added, just as a browser posts only checked
        // boxes.
        p = await b.PostBack(p, "BtnProceed", new() { [box.GetAttributeValue("name", "")] = box.GetAttributeValue("value", "") });
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    const string Affair = "DescriptionOfStateOfCompaniesAffair";

    [Fact]
    public async Task J32_DirectorsReportOfAnotherCompany_ShownInTheCurrentCompanysForm()
    {
        var b = await Flow.LoggedIn();
        await CompanyA(b);
        await SaveForm(b, "Directors Signing Board Report", new() { ["GALNELIO_" + Affair + "$GALNELIOText"] = "Sales grew in all regions" });

        await CompanyB(b);
        // B's field starts empty, so the later match shows that the text was copied from A.
        Assert.Equal("", Value(await FromMenu(b, "Directors Signing Board Report"), "GALNELIO_" + Affair));
        var p = await Import(b, A, "0", "0");
        Assert.Contains("alert('Data Import Successfully')", p.Html);
        Assert.Equal("Sales grew in all regions", Value(await FromMenu(b, "Directors Signing Board Report"), "GALNELIO_" + Affair));
    }

    [Fact]
    public async Task J32_NoCompanyOrNoNatureOfReportChosen_NothingImported()
    {
        var b = await Flow.LoggedIn();
        await CompanyA(b);
        await SaveForm(b, "Directors Signing Board Report", new() { ["GALNELIO_" + Affair + "$GALNELIOText"] = "A changed report" });

        await CompanyB(b);
        string before = Value(await FromMenu(b, "Directors Signing Board Report"), "GALNELIO_" + Affair);
        // First case: no company ("0") with report type "0". Second case: company A with report
        // type "-1".
        foreach (var (from, type) in new[] { ((string)null, "0"), (A, "-1") })
        {
            var p = await Import(b, from, type, "0");
            Assert.DoesNotContain("Data Import Successfully", p.Html);
        }
        Assert.Equal(before, Value(await FromMenu(b, "Directors Signing Board Report"), "GALNELIO_" + Affair));
        // Tests share one database, so B may already hold A's text from the other test. This check
        // ensures the comparison above proves that nothing was imported.
        Assert.NotEqual("A changed report", before);
    }

    /// <summary>The merge page with the given source companies in its grid (a row added with the row's add button for
    /// each further one) and the given forms ticked.</summary>
    static async Task<Page> Merge(Browser b, string[] companies, string[] forms)
    {
        var p = await FromMenu(b, "Merge Companies");
        for (int i = 0; i < companies.Length; i++)
        {
            // Grid rows are numbered from ctl02 and padded to two digits: i = 0 gives
            // GrdSourceCompanies$ctl02$, and i = 9 gives ctl11.
            string row = $"GrdSourceCompanies$ctl{i + 2:00}$";
            var set = new Dictionary<string, string> { [row + "GrdSourceCmpnyList"] = Option(p, row + "GrdSourceCmpnyList", companies[i]) };
            // Every company except the last presses its row's add button, and the next row's
            // options are read from the page that comes back. The last row's choice is posted
            // together with the ticked forms and BtnMerging. With no companies, nothing is posted
            // and the menu page is returned.
            if (i < companies.Length - 1) { p = await b.PostBack(p, row + "imgAction", set); Assert.False(Browser.IsError(p), p.Html); }
            else
            {
                foreach (var f in forms)
                {
                    // A form's row is found by the text of its lblFormId span, for example
                    // "100100", and its chkOne box is posted as "on".
                    var tr = p.Doc.DocumentNode.Descendants("tr").First(r => r.Descendants("span").Any(s => s.Id.Contains("lblFormId") && s.InnerText == f));
                    set[tr.Descendants("input").First(x => x.Id.Contains("chkOne")).GetAttributeValue("name", "")] = "on";
                }
                p = await b.PostBack(p, "BtnMerging", set);
            }
        }
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    [Fact]
    public async Task J33_MergeTwoCompaniesBalanceSheets_TheConsolidatedBalanceSheetShowsTheSums()
    {
        var b = await Flow.LoggedIn();
        await CompanyA(b);
        await SaveForm(b, "Balance Sheet", new() { ["GALNELIO_ReservesAndSurplus$GALNELIOText"] = "250", ["GALNELIO_P_ReservesAndSurplus$GALNELIOText"] = "200",
            ["GALNELIO_TradePayables$GALNELIOText"] = "75" });
        await CompanyB(b);
        await SaveForm(b, "Balance Sheet", new() { ["GALNELIO_ReservesAndSurplus$GALNELIOText"] = "100", ["GALNELIO_P_ReservesAndSurplus$GALNELIOText"] = "40",
            ["GALNELIO_TradePayables$GALNELIOText"] = "25" });

        await CompanyC(b);
        // The sums expected below are 250+100=350, 200+40=240 and 75+25=100.
        var p = await Merge(b, new[] { A, B }, new[] { "100100" });
        Assert.Contains("Data merged successfully.", p.Text);

        // R7C's consolidated return
        var y = await b.Get("Forms/frmSelectYear.aspx");
        // CompanyC took the year with report type "2". Here the year is taken again with report
        // type "1", and the merged figures are read from that return.
        y = await b.PostBack(y, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        y = await b.PostBack(y, eventTarget: "ddlYear", set: new() { ["ddlYear"] = "2015-2016" });
        Assert.False(Browser.IsError(await b.PostBack(y, "btnSave", new() { ["ddlReportType"] = "1", ["ddltypeoftax"] = "2" })));
        var bs = await FromMenu(b, "Balance Sheet");
        Assert.Equal(new[] { "350", "240", "100" }, new[] { Value(bs, "GALNELIO_ReservesAndSurplus"), Value(bs, "GALNELIO_P_ReservesAndSurplus"),
            Value(bs, "GALNELIO_TradePayables") });
    }

    [Fact]
    public async Task J33_NoFormOrNoCompanyChosen_TheMergeIsRefused()
    {
        var b = await Flow.LoggedIn();
        await CompanyC(b);
        // One company is chosen but no form is ticked.
        var p = await Merge(b, new[] { A }, new string[0]);
        Assert.Contains("Please Select atleast 1 Form Name", p.Text);
        // A fresh page is opened, so form 100100 is ticked while no company is chosen.
        p = await FromMenu(b, "Merge Companies");
        var tr = p.Doc.DocumentNode.Descendants("tr").First(r => r.Descendants("span").Any(s => s.Id.Contains("lblFormId") && s.InnerText == "100100"));
        p = await b.PostBack(p, "BtnMerging", new() { [tr.Descendants("input").First(x => x.Id.Contains("chkOne")).GetAttributeValue("name", "")] = "on" });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("Please Select any one Company with full information !", p.Text);
    }
}
