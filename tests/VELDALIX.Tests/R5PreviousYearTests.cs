/*
 * Checks how a later year's forms take their previous-year values from an earlier filing, and how
 * those mappings are copied to other companies. Open creates a company on first use, then selects
 * it with a taxonomy, year and type through the selection pages' postbacks. Setting opens one
 * form's import setting. Map opens a tag's modification page, points the tag at a tag of an
 * earlier form and saves. Companies and saved values persist on the server, and several tests rely
 * on amounts and settings saved by other tests in the class.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J29 the previous-year import settings (frmSY1415PYearImport, its Modification page frmSYPYearImportModifiy1415;
/// frmSYPYearImport and frmSYPYearImportModifiy before 2014-15): how a 2014-15 form's previous-year values are taken from the
/// previous taxonomy's 2013-14 filing; J30 those settings applied to another company (frmSYImportpYearInterClient1415;
/// frmSYImportpYearInterClient before 2014-15).</summary>
public class R5PreviousYearTests
{
    /// <summary>
    /// These are display names; each company's code and CIN are passed wherever it is opened.
    /// </summary>
    const string New = "Pyear New Private Limited", Other = "Pyear Other Private Limited", Sy = "Pyear Sy Private Limited",
        Ca = "Pyear Cost Private Limited", Copy = "Pyear Copy Private Limited";

    /// <summary>Logs in, makes the company on the first call, picks it and the year (C&amp;I or CA, taxonomy type New unless given).</summary>
    static async Task<Browser> Open(string company, string code, string cin, string year, string taxonomy = "CI", string type = "2")
    {
        var b = await Flow.LoggedIn();
        // Creation happens only when the company list lacks the name; later calls only select the
        // company.
        if (!(await b.Get("Forms/frmSelectClientMaster.aspx")).Text.Contains(company))
            await Flow.CompanyAndYear(b, code, company, cin, taxonomy, year);
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(company)).OuterHtml;
        // The select link's postback target is taken from its __doPostBack call, where quotes
        // appear as &#39;, and posted as __EVENTTARGET.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = taxonomy });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        await Ok(b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = type }));
        return b;
    }

    /// <summary>
    /// Every test on the main company goes through here, so those tests share its code, CIN and
    /// saved data.
    /// </summary>
    static Task<Browser> OpenNew(string year) => Open(New, "R5NEW", "U74999MH2016PTC600061", year);

    static Dictionary<string, string> Boxes(params string[] kv)
    {
        var d = new Dictionary<string, string>();
        // Every name gets the text-box suffix, so axis or drop-down names can't be passed through
        // here. An odd count throws on the missing value.
        for (int i = 0; i < kv.Length; i += 2) d[kv[i] + "$GALNELIOText"] = kv[i + 1];
        return d;
    }

    static string Box(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>A grid's rows, cells joined by " | ".</summary>
    static List<string> Rows(Page p, string grid) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(grid)).Descendants("tr").Skip(1)
            .Where(r => r.Elements("td").Any())
            .Select(r => string.Join(" | ", r.Elements("td").Select(c => Regex.Replace(WebUtility.HtmlDecode(c.InnerText), "\\s+", " ").Trim())).Trim()).ToList();

    /// <summary>The name of a control in the grid row whose text contains label.</summary>
    static string InRow(Page p, string grid, string label, string id) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(grid)).Descendants("tr").First(r => r.InnerText.Contains(label))
            .Descendants().First(n => n.GetAttributeValue("name", "").EndsWith("$" + id)).GetAttributeValue("name", "");

    /// <summary>
    /// Returns the option texts decoded and in page order, including the list's first entry, so a
    /// caller that wants only the later choices skips it.
    /// </summary>
    static List<string> Options(Page p, string name) =>
        p.Doc.DocumentNode.Descendants("select").First(s => s.GetAttributeValue("name", "") == name).Descendants("option")
            .Select(o => WebUtility.HtmlDecode(o.InnerText)).ToList();

    /// <summary>
    /// Turns a visible option text into the value to post. The text must match exactly after
    /// decoding, or First throws.
    /// </summary>
    static string Option(Page p, string name, string text) =>
        p.Doc.DocumentNode.Descendants("select").First(s => s.GetAttributeValue("name", "") == name).Descendants("option")
            .First(o => WebUtility.HtmlDecode(o.InnerText) == text).GetAttributeValue("value", "");

    /// <summary>Import Setting with a form chosen.</summary>
    static async Task<Page> Setting(Browser b, string form)
    {
        var p = await FromMenu(b, "Previous Year Import Setting");
        // Choosing the form posts back and reloads the setting grid with that form's tags.
        return await Ok(b.PostBack(p, eventTarget: "ddlFormName", set: new() { ["ddlFormName"] = form }));
    }

    /// <summary>Maps a tag of the setting's form to a tag of the previous taxonomy's form on the Modification page; back on the setting.</summary>
    static async Task<Page> Map(Browser b, Page setting, string label, string oldForm, string oldLabel)
    {
        // The row's imgAction button, posted by name, opens the tag's modification page.
        var m = await Ok(b.PostBack(setting, InRow(setting, "GrdSourceCompanies", label, "imgAction")));
        // Map works only where the modification page's path ends this way, so the tests before
        // 2014 drive the rows by hand instead.
        Assert.Contains("PYearImportModifiy1415.aspx", m.Url.AbsolutePath);
        // The ctl02 names are the grid's first row, passed through m.Name as the other controls
        // are.
        string form = m.Name("GrdSourceCompanies$ctl02$GrdFormName"), tag = m.Name("GrdSourceCompanies$ctl02$GrdTagName");
        // Picking the earlier form posts back, so the tag list holds that form's tags before
        // Option looks up the label.
        m = await Ok(b.PostBack(m, eventTarget: form, set: new() { [form] = oldForm }));
        // BtnMerging saves the mapping and returns to the setting page, which is the page Map
        // hands back.
        return await Ok(b.PostBack(m, "BtnMerging", new() { [tag] = Option(m, tag, oldLabel) }));
    }

    [Fact]
    public async Task J29_ATagMappedToAnotherTagOfThePreviousTaxonomy_TheNewFormsPreviousYearTakesItsValue()
    {
        // 2013-14, filed in the previous taxonomy
        var b = await OpenNew("2013-2014");
        var pl = await FromMenu(b, "Statement of Profit and Loss");
        pl = await Ok(b.PostBack(pl, "btnOK", Boxes("GALNELIO_RevenueFromOperations", "900", "GALNELIO_OtherIncome", "40", "GALNELIO_TotalExpenses", "600")));
        // The page's success text is checked so that a failed save stops the test here.
        Assert.Contains(" successfully", pl.Html);

        // 2014-15: the new taxonomy's "Total expenses" (Expenses) has no tag of its name before; it is mapped to TotalExpenses
        b = await OpenNew("20142015");
        var set = await Setting(b, "100200");
        // Tags already matched to a tag of the same name show it in the fourth cell, and the
        // others show it empty. An empty last cell leaves a trailing " |" once the joined row is
        // trimmed.
        Assert.Equal(new[] { "1 | Revenue from operations | MonetaryNotNegative | Revenue from operations |", "2 | Other income | Monetary | Other income |",
            "3 | Total expenses | Monetary |  |", "4 | Profit (loss) for period | Monetary |  |", "5 | Basic earnings per share | PerShare |  |" },
            Rows(set, "GrdSourceCompanies"));
        set = await Map(b, set, "Total expenses", "100200", "Total expenses");
        // After saving, the browser is back on the setting page for the same form.
        Assert.EndsWith("frmsy1415PYearImport.aspx?formID=100200", set.Url.PathAndQuery, StringComparison.OrdinalIgnoreCase);
        Assert.Contains("3 | Total expenses | Monetary | Total expenses |", Rows(set, "GrdSourceCompanies"));

        // the form opened for the first time fills its previous-year column from 2013-14, Total expenses by the mapping
        pl = await FromMenu(b, "Statement of Profit and Loss");
        // Previous-year boxes carry the P_ prefix. The 2013-14 amounts 900, 40 and 600 land there,
        // while the current-year revenue box stays empty.
        Assert.Equal(("900", "40", "600", ""), (Box(pl, "GALNELIO_P_RevenueFromOperations"), Box(pl, "GALNELIO_P_OtherIncome"),
            Box(pl, "GALNELIO_P_Expenses"), Box(pl, "GALNELIO_RevenueFromOperations")));
    }

    [Fact]
    public async Task J30_TheSettingAppliedToAnotherCompany_ItsFormulasAreTheSame()
    {
        var b = await Open(Other, "R5OTHER", "U74999MH2016PTC600062", "20142015");
        // Before the copy, the other company's Total expenses row has no mapping.
        Assert.Contains("3 | Total expenses | Monetary |  |", Rows(await Setting(b, "100200"), "GrdSourceCompanies"));

        b = await OpenNew("20142015");
        var p = await FromMenu(b, "Apply Import Setting to Other Companies");
        Assert.Contains(New, p.Text);
        // The grid of target companies leaves out the company whose settings are being copied,
        // though its name is elsewhere on the page.
        Assert.DoesNotContain(Rows(p, "grdeGalvevia"), r => r.Contains(New));
        // Ticking a company's row and pressing btnImport copies the current settings to that
        // company.
        p = await Ok(b.PostBack(p, "btnImport", new() { [InRow(p, "grdeGalvevia", Other, "chkOne")] = "on" }));
        Assert.Contains("Current Setting(s) Apply to all selected companies successfully !", p.Html);

        b = await Open(Other, "R5OTHER", "U74999MH2016PTC600062", "20142015");
        // Reopening the other company shows the mapping that was copied to it.
        Assert.Contains("3 | Total expenses | Monetary | Total expenses |", Rows(await Setting(b, "100200"), "GrdSourceCompanies"));
    }

    [Fact]
    public async Task J29_AutoFillOff_ABlankFormIsNotFilledFromThePreviousYear_OnAgainItIs()
    {
        var b = await OpenNew("2013-2014");
        var bs = await FromMenu(b, "Balance Sheet");
        // Reserves and surplus is 250 in 2013-14, which is the value the later form's
        // previous-year box can take.
        Assert.Contains(" successfully", (await Ok(b.PostBack(bs, "btnOK", Boxes("GALNELIO_ShareCapital", "1000", "GALNELIO_ReservesAndSurplus", "250")))).Html);

        b = await OpenNew("20142015");
        var set = await Setting(b, "100100");
        // The test reads the auto-fill field's presence in the posted fields as the box being
        // ticked.
        Assert.True(set.Fields().ContainsKey(set.Name("chkAutoFill")));
        // Posting an empty value with the box as the event target unticks it.
        set = await Ok(b.PostBack(set, eventTarget: "chkAutoFill", set: new() { ["chkAutoFill"] = "" }));
        // Reopening the setting still shows it unticked, so the choice is stored with the form's
        // setting.
        Assert.False((await Setting(b, "100100")).Fields().ContainsKey(set.Name("chkAutoFill")));
        // With auto-fill off, opening the Balance Sheet leaves the previous-year box empty.
        Assert.Equal("", Box(await FromMenu(b, "Balance Sheet"), "GALNELIO_P_ReservesAndSurplus"));

        set = await Ok(b.PostBack(await Setting(b, "100100"), eventTarget: "chkAutoFill", set: new() { ["chkAutoFill"] = "on" }));
        // Once ticked again, the same form fills 250 from 2013-14 the next time it opens.
        Assert.Equal("250", Box(await FromMenu(b, "Balance Sheet"), "GALNELIO_P_ReservesAndSurplus"));
    }

    [Fact]
    public async Task J29_Modification_OffersOnlyTagsOfTheTagsKind_AndResetGoesBackToTheTagOfItsName()
    {
        var b = await OpenNew("20142015");
        // a date: one tag of the previous taxonomy's dates, without a sign or more rows
        var set = await Setting(b, "400100");
        var m = await Ok(b.PostBack(set, InRow(set, "GrdSourceCompanies", "Date of start of reporting period", "imgAction")));
        Assert.Equal(new[] { "S.No", "Form Name", "Label Name" }, m.Doc.DocumentNode.Descendants("th").Select(h => h.InnerText.Trim()));
        string form = m.Name("GrdSourceCompanies$ctl02$GrdFormName"), tag = m.Name("GrdSourceCompanies$ctl02$GrdTagName");
        // The form list opens already set to the tag's own form.
        Assert.Equal("400100", m.Fields()[form]);
        // Only date tags are offered. Skip(1) drops the list's first entry, so the check covers
        // the choices after it.
        Assert.Equal(new[] { "Date of start of reporting period", "Date of end of reporting period" }, Options(m, tag).Skip(1));

        // a sum: Other income mapped to Total revenue; Reset takes it back to Other income
        set = await Map(b, await Setting(b, "100200"), "Other income", "100200", "Total revenue");
        Assert.Contains("2 | Other income | Monetary | Total revenue |", Rows(set, "GrdSourceCompanies"));
        // Reset is a single postback from the setting row; no modification page is opened.
        set = await Ok(b.PostBack(set, InRow(set, "GrdSourceCompanies", "Other income", "imgReset")));
        Assert.Contains("2 | Other income | Monetary | Other income |", Rows(set, "GrdSourceCompanies"));
    }

    [Fact]
    public async Task J29_CostAudit_AStatementTagMappedToAReconciliationTag()
    {
        var b = await Open(Ca, "R5CA", "U74999MH2016PTC600064", "2015-2016", "CA");
        // The CA taxonomy's setting runs on its own page, as the path asserted below shows.
        var set = await Setting(b, "100400");
        Assert.Equal(new[] { "1 | Cost of materials consumed | Monetary |  |", "2 | Employee cost | MonetaryNotNegative |  |",
            "3 | Other direct expenses | Monetary |  |", "4 | Notes on cost statement [text block] | TextBlock |  |" }, Rows(set, "GrdSourceCompanies"));
        // The mapped tag comes from a different form, so the form is switched before the label is
        // picked.
        set = await Map(b, set, "Other direct expenses", "100360", "Expenses not considered in cost accounts");
        Assert.EndsWith("frmCA1415PYearImport.aspx?formID=100400", set.Url.PathAndQuery);
        Assert.Contains("3 | Other direct expenses | Monetary | Expenses not considered in cost accounts |", Rows(set, "GrdSourceCompanies"));
    }

    [Fact]
    public async Task J29_Before2014_AFormulaOfTwoTagsMakesThePreviousYearValue()
    {
        var b = await Open(Sy, "R5SY", "U74999MH2012PTC600063", "20122013");
        var pl = await FromMenu(b, "Statement of Profit and Loss");
        // 700 and 30 are the 2012-13 amounts that the formula below adds together.
        Assert.Contains(" successfully", (await Ok(b.PostBack(pl, "btnOK", Boxes("GALNELIO_RevenueFromOperations", "700", "GALNELIO_OtherIncome", "30")))).Html);

        // the settings list of 2013-14 (frmSYPYearImport): Other income = Revenue from operations + Other income
        b = await Open(Sy, "R5SY", "U74999MH2012PTC600063", "2013-2014");
        var set = await Setting(b, "100200");
        // The page opened here is the pre-2014 modification page, which Map's path check would
        // refuse, so its rows are filled by hand.
        var m = await Ok(b.PostBack(set, InRow(set, "GrdSourceCompanies", "Other income", "imgAction")));
        Assert.Equal(("Statement of Profit and Loss", "Other income"), (m.Doc.DocumentNode.Descendants("span").First(s => s.Id.EndsWith("lblFormName")).InnerText,
            m.Doc.DocumentNode.Descendants("span").First(s => s.Id.EndsWith("lblLabel")).InnerText));
        string tag1 = m.Name("GrdSourceCompanies$ctl02$GrdTagName");
        // The first row starts on the tag with the label's own name: the option whose value is the
        // one posted reads Other income.
        Assert.Equal("Other income", Options(m, tag1).First(o => Option(m, tag1, o) == m.Fields()[tag1]));
        // Posting the first row's imgAction with a tag and a sign keeps that row and adds a second
        // row (ctl03), which is filled next.
        m = await Ok(b.PostBack(m, "GrdSourceCompanies$ctl02$imgAction", new() { [tag1] = Option(m, tag1, "Revenue from operations"),
            ["GrdSourceCompanies$ctl02$Grdsymble"] = "+" }));
        string form2 = m.Name("GrdSourceCompanies$ctl03$GrdFormName"), tag2 = m.Name("GrdSourceCompanies$ctl03$GrdTagName");
        m = await Ok(b.PostBack(m, eventTarget: form2, set: new() { [form2] = "100200" }));
        // BtnMerging saves both rows as one formula and returns to the pre-2014 setting page.
        set = await Ok(b.PostBack(m, "BtnMerging", new() { [tag2] = Option(m, tag2, "Other income") }));
        Assert.EndsWith("frmSYPYearImport.aspx?formID=100200", set.Url.PathAndQuery);
        Assert.Contains("2 | Other income | Monetary | Revenue from operations + Other income |", Rows(set, "GrdSourceCompanies"));

        pl = await FromMenu(b, "Statement of Profit and Loss");
        // Previous-year Other income becomes 700 + 30 = 730, while Revenue from operations keeps
        // its own 700.
        Assert.Equal(("700", "730"), (Box(pl, "GALNELIO_P_RevenueFromOperations"), Box(pl, "GALNELIO_P_OtherIncome")));

        // a first row whose sign is left unchosen keeps its tag, taken with "+"
        set = await Setting(b, "100200");
        // tag1, form2 and tag2 are reused from the earlier page, since the first and second rows
        // carry the same names on this one.
        m = await Ok(b.PostBack(set, InRow(set, "GrdSourceCompanies", "Profit before tax", "imgAction")));
        m = await Ok(b.PostBack(m, "GrdSourceCompanies$ctl02$imgAction", new() { [tag1] = Option(m, tag1, "Revenue from operations"),
            ["GrdSourceCompanies$ctl02$Grdsymble"] = "0" }));
        m = await Ok(b.PostBack(m, eventTarget: form2, set: new() { [form2] = "100200" }));
        set = await Ok(b.PostBack(m, "BtnMerging", new() { [tag2] = Option(m, tag2, "Other income") }));
        Assert.Contains("5 | Profit before tax | Monetary | Revenue from operations + Other income |", Rows(set, "GrdSourceCompanies"));
    }

    [Fact]
    public async Task J30_Before2014_TheFormulaAppliedToAnotherCompany_FillsItsPreviousYear()
    {
        // The target company gets its own 2012-13 amounts, 500 and 20.
        var b = await Open(Copy, "R5COPY", "U74999MH2012PTC600065", "20122013");
        var pl = await FromMenu(b, "Statement of Profit and Loss");
        Assert.Contains(" successfully", (await Ok(b.PostBack(pl, "btnOK", Boxes("GALNELIO_RevenueFromOperations", "500", "GALNELIO_OtherIncome", "20")))).Html);

        b = await Open(Sy, "R5SY", "U74999MH2012PTC600063", "2013-2014"); // Other income = Revenue from operations + Other income (above)
        var p = await FromMenu(b, "Apply Import Setting to Other Companies");
        // Copies the 2013-14 settings, including the Other income formula, to the target company.
        p = await Ok(b.PostBack(p, "btnImport", new() { [InRow(p, "grdeGalvevia", Copy, "chkOne")] = "on" }));
        Assert.Contains("Current Setting(s) Apply to all selected companies successfully !", p.Html);

        b = await Open(Copy, "R5COPY", "U74999MH2012PTC600065", "2013-2014");
        // Searching tags by label finds the tag's id, which the pre-2014 modification page needs
        // in its query.
        var search = await Ok(b.PostBack(await FromMenu(b, "Tag Search"), "BtnSearch", new() { ["DDLtag"] = "Label", ["txtSearch"] = "other income", ["DDLSearchwith"] = "1" }));
        // Editing the first result redirects to an address whose query carries TagId; the regex
        // keeps its digits.
        string id = Regex.Match((await Ok(b.PostBack(search, "GrdFormSelection$ctl02$imgEdit"))).Url.Query, "TagId=(\\d+)").Groups[1].Value;
        // Opening the modification page directly with that id shows the copied formula's two rows.
        var m = await Ok(b.Get($"Forms/frmSYPYearImportModifiy.aspx?cYearnID={id}&formId=100200&FNote=0"));
        string tag1 = m.Name("GrdSourceCompanies$ctl02$GrdTagName"), tag2 = m.Name("GrdSourceCompanies$ctl03$GrdTagName");
        Assert.Equal(("Revenue from operations", "Other income"), (Options(m, tag1).First(o => Option(m, tag1, o) == m.Fields()[tag1]),
            Options(m, tag2).First(o => Option(m, tag2, o) == m.Fields()[tag2])));
        pl = await FromMenu(b, "Statement of Profit and Loss");
        // The copied formula gives 500 + 20 = 520 for previous-year Other income.
        Assert.Equal(("500", "520"), (Box(pl, "GALNELIO_P_RevenueFromOperations"), Box(pl, "GALNELIO_P_OtherIncome")));
    }

    [Fact]
    public async Task J29_CostAudit_AMapped2013ValueFillsThe2014FormsPreviousYear()
    {
        var b = await Open(Ca, "R5CA", "U74999MH2016PTC600064", "2013-2014", "CA", "1");
        var p = await FromMenu(b, "Profit Reconciliation");
        // 1000 is saved for the 2013-14 profit or loss as per cost accounts.
        Assert.Contains(" successfully", (await Ok(b.PostBack(p, "btnOK", Boxes("GALNELIO_ProfitOrLossAsPerCostAccounts", "1000")))).Html);

        b = await Open(Ca, "R5CA", "U74999MH2016PTC600064", "20142015", "CA");
        await Map(b, await Setting(b, "100400"), "Other direct expenses", "100360", "Profit or loss as per cost accounts");
        p = await FromMenu(b, "Abridged Cost Statement");
        // A freshly opened statement already shows the mapped 1000, and btnImportpYear brings the
        // same value again.
        Assert.Equal("1000", Box(p, "GALNELIO_P_OtherDirectExpenses"));
        Assert.Equal("1000", Box(await Ok(b.PostBack(p, "btnImportpYear")), "GALNELIO_P_OtherDirectExpenses"));
    }

    [Fact]
    public async Task J29_AFormulaOfThreeTerms_EachRowAddsTheNext_ItsValueFillsThePreviousYear()
    {
        var b = await OpenNew("20142015");
        var set = await Setting(b, "100200");
        // The modification page for Profit (loss) for period is where the three-term formula is
        // built.
        var m = await Ok(b.PostBack(set, InRow(set, "GrdSourceCompanies", "Profit (loss) for period", "imgAction")));
        // Profit (loss) for period = Revenue from operations + Other income - Total expenses of 2013-14 (900 + 40 - 600)
        foreach (var (row, label, sign) in new[] { ("ctl02", "Revenue from operations", "+"), ("ctl03", "Other income", "-") })
        {
            // For each row the form is chosen first, which reloads its tag list. The row's
            // imgAction then posts the tag and the sign that joins the next term, which adds the
            // next row.
            string form = m.Name($"GrdSourceCompanies${row}$GrdFormName"), tag = m.Name($"GrdSourceCompanies${row}$GrdTagName");
            m = await Ok(b.PostBack(m, eventTarget: form, set: new() { [form] = "100200" }));
            m = await Ok(b.PostBack(m, $"GrdSourceCompanies${row}$imgAction", new() { [tag] = Option(m, tag, label), [$"GrdSourceCompanies${row}$Grdsymble"] = sign }));
        }
        // The third row, ctl04, takes no sign; BtnMerging saves all three rows together.
        string form3 = m.Name("GrdSourceCompanies$ctl04$GrdFormName"), tag3 = m.Name("GrdSourceCompanies$ctl04$GrdTagName");
        m = await Ok(b.PostBack(m, eventTarget: form3, set: new() { [form3] = "100200" }));
        set = await Ok(b.PostBack(m, "BtnMerging", new() { [tag3] = Option(m, tag3, "Total expenses") }));
        Assert.Contains("4 | Profit (loss) for period | Monetary | Revenue from operations + Other income - Total expenses |", Rows(set, "GrdSourceCompanies"));

        // btnImportpYear takes the previous-year values again through the setting. With the
        // 2013-14 amounts saved earlier, this gives 900 + 40 - 600 = 340.
        var pl = await Ok(b.PostBack(await FromMenu(b, "Statement of Profit and Loss"), "btnImportpYear"));
        Assert.Equal("340", Box(pl, "GALNELIO_P_ProfitLossForPeriod"));

        // a middle row whose symbol is left unchosen keeps its tag, taken with "+"
        set = await Setting(b, "100200");
        m = await Ok(b.PostBack(set, InRow(set, "GrdSourceCompanies", "Other income", "imgAction")));
        foreach (var (row, label, sign) in new[] { ("ctl02", "Revenue from operations", "+"), ("ctl03", "Other income", "0") })
        {
            string form = m.Name($"GrdSourceCompanies${row}$GrdFormName"), tag = m.Name($"GrdSourceCompanies${row}$GrdTagName");
            m = await Ok(b.PostBack(m, eventTarget: form, set: new() { [form] = "100200" }));
            m = await Ok(b.PostBack(m, $"GrdSourceCompanies${row}$imgAction", new() { [tag] = Option(m, tag, label), [$"GrdSourceCompanies${row}$Grdsymble"] = sign }));
        }
        // form3 and tag3 were read on the first modification page; the third row on this page
        // carries the same names.
        m = await Ok(b.PostBack(m, eventTarget: form3, set: new() { [form3] = "100200" }));
        set = await Ok(b.PostBack(m, "BtnMerging", new() { [tag3] = Option(m, tag3, "Total expenses") }));
        Assert.Contains("2 | Other income | Monetary | Revenue from operations + Other income + Total expenses |", Rows(set, "GrdSourceCompanies"));
    }
}
