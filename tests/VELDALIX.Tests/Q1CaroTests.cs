using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J36 CARO report: the answers entered on frmCAROreport1415 (frmCAROreport for the 2011-2013 years) come out in
/// the Word report that frmReportCAROreport1415 (frmReportCAROreport) writes; the download itself is refused while the
/// product is unregistered, so the report is read where the program writes it (attachments/).</summary>
public class Q1CaroTests
{
    const string Code = "Q1CARO", Name = "Q1CARO Private Limited";

    static string Attachments([CallerFilePath] string src = "") =>
        Path.Combine(Path.GetDirectoryName(src)!, "..", "..", "VELDALIX", "attachments");

    /// <summary>Logs in with the class's company (made on first use) and the year given, C&amp;I.</summary>
    static async Task<Browser> InYear(string year, string type)
    {
        var b = await Flow.LoggedIn();
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        if (!list.Text.Contains(Name))
        {
            await Flow.CompanyAndYear(b, Code, Name, "U74999MH2016PTC600011", "CI", year, type);
            return b;
        }
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(Name)).OuterHtml;
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Target(row, "lnkSelect") });
        var p = await b.PostBack(await b.Get("Forms/frmSelectYear.aspx"), eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        p = await b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = type });
        Assert.Contains("main.htm", p.Html);
        return b;
    }

    /// <summary>The full name of a control (an image button's name, a link's __doPostBack target) ending in id.</summary>
    static string Target(string html, string id) =>
        Regex.Match(html, "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + Regex.Escape(id) + ")[\"&]").Groups[1].Value;

    /// <summary>Home's menu item CARO Report, followed: the page of the year's variant.</summary>
    static async Task<Page> FromMenu(Browser b, string page)
    {
        var home = await Ok(b.Get("Forms/Home.aspx"));
        Assert.Contains("href=\"" + page + "\"", home.Html);
        return await Ok(b.Get("Forms/" + page));
    }

    /// <summary>Generate Report on the report page, then Download Report as the user does; returns the text of the
    /// Word report the program wrote (word/document.xml of the .docx named in hfValue).</summary>
    static async Task<string> Report(Browser b, Page p) =>
        string.Join("|", Regex.Matches(await DocumentXml(b, p), "<w:t[^>]*>([^<]*)</w:t>").Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[1].Value)));

    /// <summary>The same steps; returns the report's word/document.xml as written.</summary>
    static async Task<string> DocumentXml(Browser b, Page p)
    {
        p = await Ok(b.PostBack(p, "btnReport"));
        string file = Regex.Match(p.Html, "value=\"([^\"]*\\.docx)\\*[^\"]*\" />").Groups[1].Value;
        Assert.NotEqual("", file);
        p = await Ok(b.PostBack(p, "Button1"));
        Assert.Contains("Your software is unregistered, please register your product to download report.", p.Html);
        using var zip = ZipFile.OpenRead(Path.Combine(Attachments(), System.Net.WebUtility.HtmlDecode(file)));
        using var doc = new StreamReader(zip.GetEntry("word/document.xml")!.Open());
        return doc.ReadToEnd();
    }

    [Fact]
    public async Task J36_AnswersEnteredComeOutInTheWordReport()
    {
        var b = await InYear("2015-2016", "2");
        var p = await FromMenu(b, "frmCAROreport1415.aspx");
        Assert.Contains("(vii)(a)", p.Text);
        // question (i)(a): the suggested answer, picked from its list
        p = await Ok(b.PostBack(p, "grdeGalvevia1$ctl02$imgSelectQuestion"));
        Assert.Contains("The company has maintained proper records", p.Text);
        p = await Ok(b.PostBack(p, "GrdCaroSuggestions$ctl02$imgCopyData"));
        // (vii)(a) and (x) typed, and a row of annexure 7(a)
        p = await Ok(b.PostBack(p, set: new()
        {
            ["grdeGalvevia1$ctl10$txtSuggestions"] = "Goods and services tax of the March quarter was paid late.",
            ["grdeGalvevia1$ctl14$txtSuggestions"] = "No fraud was noticed or reported during the year.",
            ["__EVENTTARGET"] = Target(p.Html, "grdeGalvevia1$ctl10$lnkAnnexure"),
        }));
        p = await Ok(b.PostBack(p, "btnsave7a", new()
        {
            ["GrdSourceCompanies$ctl02$txtRelatedTo7a"] = "Goods and Services Tax", ["GrdSourceCompanies$ctl02$txtAuthority7a"] = "GST Council",
            ["GrdSourceCompanies$ctl02$ddlFinYear7a"] = "2015-2016", ["GrdSourceCompanies$ctl02$txtAmount7a"] = "5000",
        }));
        Assert.Contains("alert('Record saved successfully')", p.Html);
        p = await Ok(b.PostBack(p, "btnSavereport"));
        Assert.Contains("alert('Report saved successfully')", p.Html);
        p = await Ok(b.PostBack(p, "btnReport"));
        Assert.EndsWith("/Forms/frmReportCAROreport1415.aspx", p.Url.AbsolutePath);

        string report = await Report(b, p);
        Assert.Contains("The company has maintained proper records showing full particulars of its fixed assets.", report);
        Assert.Contains("Deposit of Statutory Dues|Goods and services tax of the March quarter was paid late.", report);
        Assert.Contains("Goods and Services Tax|GST Council|2015-2016|5000.00", report);
        Assert.Contains("Reporting of Fraud During the Year|No fraud was noticed or reported during the year.", report);

        // the answers are there again when the entry page is opened
        p = await Ok(b.Get("Forms/frmCAROreport1415.aspx"));
        Assert.Contains("No fraud was noticed or reported during the year.", p.Text);
    }

    [Fact]
    public async Task EarlierYearWithNoAnswersSavedGivesNAForEveryClause()
    {
        var b = await InYear("2013-2014", "1");
        var p = await FromMenu(b, "frmCAROreport.aspx");
        p = await Ok(b.PostBack(p, "btnReport"));
        Assert.EndsWith("/Forms/frmReportCAROreport.aspx", p.Url.AbsolutePath);
        // Generate Report pressed after the session lapsed goes back to the login, making no report on the ids it no longer has
        Assert.Contains("default.aspx?_action=_session_false", (await Ok(new Browser().PostBack(p, "btnReport"))).Html);
        string report = await Report(b, p);
        Assert.Contains("In Respect of Fixed Assets|N.A.|N.A.|In Respect of Inventory", report);
        Assert.EndsWith("According to the information and explanations given to us in respect of statutory dues|N.A.|N.A.", report);
        Assert.Equal(9, Regex.Matches(report, @"\|N\.A\.(?=\||$)").Count); // one for each of the nine questions
    }

    [Fact]
    public async Task BlankSuggestedAnswerIsRefusedAndAnOwnOneIsListed()
    {
        var b = await InYear("2015-2016", "2");
        var p = await Ok(b.PostBack(await Ok(b.Get("Forms/frmCAROreport1415.aspx")), "grdeGalvevia1$ctl02$imgSelectQuestion"));
        Assert.Contains("The company has maintained proper records", p.Text); // question (i)(a)'s suggestion shipped with the product
        p = await Ok(b.PostBack(p, "btnNew"));
        p = await Ok(b.PostBack(p, "btnsave", new() { ["txtsuggestion"] = "  " }));
        Assert.Contains("alert('Can not save blank Answer !')", p.Html);
        p = await Ok(b.PostBack(p, "btnNew"));
        p = await Ok(b.PostBack(p, "btnsave", new() { ["txtsuggestion"] = "Verified by the management in March." }));
        Assert.Contains("alert('Record saved successfully')", p.Html);
        Assert.Contains("Verified by the management in March.", p.Text);
        Assert.Contains("The company has maintained proper records", p.Text);
    }

    /// <summary>Annexure 7(a): after Reset, the row the user removes is the one removed (Reset numbered the rows by their
    /// record ids, which the removal, counting the rows 1..n, did not find).</summary>
    [Fact]
    public Task J36_Annexure7a_AfterResetTheRowRemovedIsTheOneClicked() =>
        Annexure7aResetThenRemove("2015-2016", "2", "frmCAROreport1415.aspx", "grdeGalvevia1$ctl10$lnkAnnexure", 2);

    /// <summary>The same on the 2011-2013 page.</summary>
    [Fact]
    public Task J36_EarlierYearAnnexure7a_AfterResetTheRowRemovedIsTheOneClicked() =>
        Annexure7aResetThenRemove("2013-2014", "1", "frmCAROreport.aspx", "grdeGalvevia1$ctl09$lnkAnnexure", 1);

    /// <summary>Saves a customs and an excise row in annexure 7(a) (adding rows first), saves again, removes the customs
    /// row, presses Reset, removes the excise row, and checks neither is back when the annexure is opened again.</summary>
    static async Task Annexure7aResetThenRemove(string year, string type, string page, string link, int rowsToAdd)
    {
        var b = await InYear(year, type);
        var p = await FromMenu(b, page);
        string annexure = Target(p.Html, link);
        // the grid's rows, each as the name prefix of its controls, with the Related To it shows
        List<(string row, string related)> Rows(Page x) => x.Fields().Where(f => f.Key.EndsWith("$txtRelatedTo7a"))
            .Select(f => (f.Key[..^"txtRelatedTo7a".Length], f.Value)).ToList();
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = annexure }));
        for (int i = 0; i < rowsToAdd; i++) p = await Ok(b.PostBack(p, "btnAddRow7a"));
        var rows = Rows(p);
        var set = new Dictionary<string, string>();
        foreach (var (row, related) in new[] { (rows[^2].row, "Customs Duty"), (rows[^1].row, "Excise Duty") })
        {
            set[row + "txtRelatedTo7a"] = related; set[row + "txtAuthority7a"] = "Commissioner (Appeals)";
            set[row + "ddlFinYear7a"] = "2014-2015"; set[row + "txtAmount7a"] = "1200";
        }
        var saved = await Ok(b.PostBack(p, "btnsave7a", set));
        Assert.Contains("alert('Record saved successfully')", saved.Html);
        // Save pressed again in the annexure still open keeps each row once
        await Ok(b.PostBack(saved, "btnsave7a"));
        Assert.Equal(1L, await Scalar("SELECT count(*) FROM dbo." + (page == "frmCAROreport.aspx" ? "tblCAROAnnexure7a" : "tblCAROAnnexure7aNew") + " WHERE RelatedTo = 'Excise Duty'"));

        // opened again, the customs row is removed; then Reset, and the excise row is removed
        p = await Ok(b.PostBack(p, set: new() { ["__EVENTTARGET"] = annexure }));
        p = await Ok(b.PostBack(p, Rows(p).Single(r => r.related == "Customs Duty").row + "imgAction"));
        Assert.DoesNotContain(Rows(p), r => r.related == "Customs Duty");
        p = await Ok(b.PostBack(p, "btnreset7a"));
        p = await Ok(b.PostBack(p, Rows(p).Single(r => r.related == "Excise Duty").row + "imgAction"));
        Assert.DoesNotContain(Rows(p), r => r.related == "Excise Duty");

        p = await Ok(b.PostBack(await Ok(b.Get("Forms/" + page)), set: new() { ["__EVENTTARGET"] = annexure }));
        Assert.DoesNotContain(Rows(p), r => r.related == "Customs Duty" || r.related == "Excise Duty");
    }

    /// <summary>With a letterhead set for the CARO report and no answers saved for the year, the page settings (w:sectPr)
    /// still close the body of either report, as WordprocessingML requires.</summary>
    [Fact]
    public async Task LetterheadReportWithNoAnswersSavedEndsWithItsPageSettings()
    {
        var b = await InYear("2017-2018", "2");
        var p = await Ok(b.PostBack(await Ok(b.PostBack(await Ok(b.Get("Forms/FrmLaterHeadMaster.aspx")), "btnNew")), "btnNext", new() { ["txtTemplateName"] = "Q1 Head" }));
        Assert.Contains("Record Save Successfully!", (await Ok(b.PostBack(p, "btnAdd", new() { ["txttop1"] = "<!CompanyName!>" }))).Html);
        var s = await Ok(b.PostBack(await Ok(b.Get("Forms/FrmLaterHeadSetting.aspx")), eventTarget: "ddlreport", set: new() { ["ddlreport"] = "239" }));
        string template = s.Doc.DocumentNode.Descendants("option").First(o => o.InnerText == "Q1 Head").GetAttributeValue("value", "");
        Assert.Contains("Record Save Successfully", (await Ok(b.PostBack(s, "btnSave", new() { ["ddltemplate"] = template }))).Html);
        foreach (var (year, type, page) in new[] { ("2017-2018", "2", "frmReportCAROreport1415.aspx"), ("2013-2014", "1", "frmReportCAROreport.aspx") })
        {
            b = await InYear(year, type);
            var body = System.Xml.Linq.XDocument.Parse(await DocumentXml(b, await Ok(b.Get("Forms/" + page)))).Root!.Elements().Single();
            Assert.Contains(Name, body.Elements().First().Value); // the letterhead's line heads the report
            Assert.Equal("sectPr", body.Elements().Last().Name.LocalName);
        }
    }
}
