using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J25 upload the MCA validation tool's error file on frmCheckErrorsWithMCATool: its lines are looked up in the
/// SY taxonomy, stored by bulk copy into tblSYtxtErrorFile and listed with links that open the tags' forms at the tag.</summary>
public class D1McaErrorTests
{
    static string Data(string name, [CallerFilePath] string src = "") => Path.Combine(Path.GetDirectoryName(src)!, "..", "data", name);

    /// <summary>Logs in, creates and selects a company, picks the year, and opens the page.</summary>
    static async Task<(Browser, Page)> Open()
    {
        var b = await Flow.LoggedIn();
        var p = await b.PostBack(await b.Get("Forms/frmSelectClientMaster.aspx"), "btnAddNew");
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = "21" });
        await b.PostBack(p, "btnSave", new()
        {
            ["txtClientCode"] = "D1MCA", ["txtCinNummber"] = "U74999MH2015PTC555555", ["txtClientCompanyName"] = "Mca Check Private Limited",
            ["txtAddress1"] = "7 Hill Road", ["ddlDistrict"] = "44", ["txtCity"] = "Pune", ["txtPinCode"] = "411001",
            ["txtEmailId"] = "mca@example.com", ["txtAccountNumber"] = "AABCD1234E", ["ddlTypeofCompany"] = "1",
            ["ddlHavingShareCapital"] = "1", ["rbClassofCompany"] = "2", ["ddlCompanyType"] = "3",
        });
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains("Mca Check")).OuterHtml;
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = "2013-2014" });
        await b.PostBack(p, "btnSave");
        p = await b.Get("Forms/frmCheckErrorsWithMCATool.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        return (b, p);
    }

    /// <summary>Posts the page's form as multipart with the file in fvu1 and the button (or image button) pressed.</summary>
    static async Task<HttpResponseMessage> Post(Browser b, Page p, string button, string file = null, bool follow = true)
    {
        var form = new MultipartFormDataContent();
        foreach (var f in p.Fields()) form.Add(new StringContent(f.Value), f.Key);
        string name = p.Name(button);
        if (button == "btnsave") form.Add(new StringContent("Import"), name);
        else { form.Add(new StringContent("1"), name + ".x"); form.Add(new StringContent("1"), name + ".y"); }
        if (file != null) form.Add(new ByteArrayContent(File.ReadAllBytes(Data(file))), p.Name("fvu1"), file);
        var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies, AllowAutoRedirect = follow });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 Chrome/120.0 Safari/537.36"); // the master page reads it
        return await http.PostAsync(p.Url, form);
    }

    static async Task<Page> Read(HttpResponseMessage r) => new(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync());

    static List<string> Rows(Page p, string grid) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(grid)).Descendants("tr").Skip(1)
            .Select(r => Regex.Replace(string.Join(" ", r.Elements("td").Select(c => WebUtility.HtmlDecode(c.InnerText))), "\\s+", " ").Trim()).ToList();

    [Fact]
    public async Task J25_UploadErrorFile_ListsTheKnownTagsWithLinksToTheirForms()
    {
        var (b, p) = await Open();
        p = await Read(await Post(b, p, "btnsave", "mca-errors.txt"));
        Assert.False(Browser.IsError(p), p.Html);
        // calculated (3) and unknown (4) elements are left out; a tag on two forms (5) has no form id; an apostrophe with no
        // closing quote (7) names no tag
        Assert.Equal(new[]
        {
            "1 100100 Share capital Element 'ShareCapital' : value is mandatory for context I2015 , please check.",
            "2 100100 Reserves and surplus Duplicate facts found for 'ReservesAndSurplus' in context D2015.",
            "3 Trade payables Values for item 'TradePayables' do not match the totals.",
            "4 100101 Number of shares issued Table NumberOfSharesIssued has no rows.",
        }, Rows(p, "rptOscarNominees"));
        Assert.Equal("1 of 1", p.Fields()[p.Name("txtPageNo")]);

        // Go To: one form opens it at the tag; a tag on two forms lists both to choose from
        var r = await Post(b, p, "rptOscarNominees$ctl02$imgEdit", follow: false);
        Assert.Matches("frmSYeGalveViaNew\\.aspx\\?frmId=100100&TagId=\\d+&errorcmd=errorlink$", r.Headers.Location.ToString());
        // the form opens at the tag, marked, with a link back to the errors
        var form = await b.Get(new Uri(p.Url, r.Headers.Location).ToString());
        Assert.False(Browser.IsError(form), form.Html);
        Assert.Contains("<b><span class='_lableError'>Share capital</span></b>", form.Html);
        Assert.Contains(">Import error</a>", form.Html);
        var back = await b.PostBack(form, set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$lnkgotoerror" });
        Assert.EndsWith("frmCheckErrorsWithMCATool.aspx", back.Url.AbsolutePath);
        Assert.Equal(4, Rows(back, "rptOscarNominees").Count);
        r = await Post(b, p, "rptOscarNominees$ctl05$imgEdit", follow: false);
        Assert.Matches("frmId=100101&PfrmId=100100&TagId=\\d+&errorcmd=errorlink$", r.Headers.Location.ToString());
        var choose = await Read(await Post(b, p, "rptOscarNominees$ctl04$imgEdit"));
        Assert.Equal(new[] { "1 100100 TradePayables Trade payables", "2 100101 TradePayables Trade payables" }, Rows(choose, "Grdtupple"));
    }
}
