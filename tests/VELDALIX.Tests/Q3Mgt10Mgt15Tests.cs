/*
 * Drives the web application through the shared browser helper to test two report forms end to
 * end: entering data on each form page, saving and then updating it, and generating the e-form XML
 * and filled PDF from its report page. Because the product refuses downloads, the test reads the
 * written files straight from the attachments folder on disk. Company logs in and selects this
 * class's company and year before every test. The first call creates the company and later calls
 * reselect it, so the tests share the static companyMade flag. Cell, DeleteRow, Button and
 * Generate build postback fields and read back grid and button state, and PdfText inflates the
 * PDF's streams so the filled data can be searched as text. The last two tests check refusals: a
 * year with no saved form data, a report page opened without an id, and an older financial year.
 */
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J39 form MGT-10 (shareholding changes) and J40 form MGT-15 (report on the AGM): the data-entry page, then
/// its report page, which writes the e-form's XML and fills the blank PDF form with it (company name and address
/// prefilled from the MCA stand-in). The product runs unregistered, so its download buttons refuse; the test opens the
/// files the page wrote in the site's attachments folder.</summary>
public class Q3Mgt10Mgt15Tests
{
    /// <summary>
    /// Code, Name and Cin identify the one company every test here works on. Company also finds its
    /// row again in the client list by Name, and the final MGT-15 check expects Name in the XML
    /// when prefill is off.
    /// </summary>
    const string Code = "Q3MGT", Name = "Q3 Mgt Reports Private Limited", Cin = "U74999MH2016PTC600013";
    /// <summary>
    /// Resolved from this source file's compile-time path, taken through Here, so the folder is
    /// found relative to the test sources rather than the working directory. The report pages write
    /// their XML_ and PDF_ files there.
    /// </summary>
    static readonly string Attachments = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Here()), "../../VELDALIX/attachments"));
    static string Here([System.Runtime.CompilerServices.CallerFilePath] string path = "") => path;
    /// <summary>
    /// Static, so it is shared by every test of the class in one run: only the first Company call
    /// creates the company and the later ones select it. xUnit runs the tests of one class one
    /// after another, so the flag is not raced.
    /// </summary>
    static bool companyMade;

    /// <summary>Logs in and works on this class's company (made the first time) in C&amp;I, the year and type given
    /// ("2" New).</summary>
    static async Task<Browser> Company(string year = "2015-2016", string type = "2")
    {
        var b = await Flow.LoggedIn();
        // On the first call CompanyAndYear creates the company and already sets taxonomy, year and
        // type, so the selection steps below are skipped.
        if (!companyMade) { await Flow.CompanyAndYear(b, Code, Name, Cin, "CI", year, type); companyMade = true; return b; }
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // The last row whose text contains Name is used, and its outer HTML is searched for the
        // Select link's postback.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(Name)).OuterHtml;
        // Posting with __EVENTTARGET set to the link's control name is what a click on it posts.
        // Group 1 is that name up to $lnkSelect, and &#39; is the HTML-escaped quote around it.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        // Choosing the taxonomy causes its own postback, and the year postback is built on the
        // page that returns. Each step must start from the previous step's page.
        var p = await b.PostBack(await b.Get("Forms/frmSelectYear.aspx"), eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // btnSave commits the selection, and success is recognised by the response referring to
        // main.htm.
        p = await b.PostBack(p, "btnSave", type == null ? new() : new() { ["ddltypeoftax"] = type }); // 2013-14 has no type
        Assert.Contains("main.htm", p.Html);
        return b;
    }

    /// <summary>
    /// Maps the control id to its posted field name with p.Name, then reads that field's current
    /// value from the page.
    /// </summary>
    static string Value(Page p, string id) => p.Fields()[p.Name(id)];

    /// <summary>The caption of a button (the pages switch Save to Update by it) or its markup.</summary>
    static HtmlAgilityPack.HtmlNode Button(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("input").First(n => n.GetAttributeValue("name", "") == p.Name(id));

    /// <summary>The report page's Generate; returns the page and the name of the files it wrote.</summary>
    static async Task<(Page page, string file)> Generate(Browser b, Page report, bool prefill = true)
    {
        // With prefill off, chkprefill is posted as empty so the checkbox counts as unticked. With
        // prefill on, the page's fields go back unchanged.
        var p = await Ok(b.PostBack(report, "btnGenerate", prefill ? null : new() { ["chkprefill"] = "" }));
        // hfValue holds the base name of the files just written. Callers upper-case it and add the
        // XML_ or PDF_ prefix and extension.
        return (p, Value(p, "hfValue"));
    }

    /// <summary>The text of the PDF with its compressed streams inflated (the filled XFA data is one of them).</summary>
    static string PdfText(string path)
    {
        byte[] pdf = File.ReadAllBytes(path);
        // Latin1 maps each byte to exactly one char, so an index in raw equals the same byte
        // offset in pdf. The MemoryStream slice below relies on that.
        string raw = Encoding.Latin1.GetString(pdf);
        var all = new StringBuilder(raw);
        // Each "stream" keyword followed by a line end starts a data block running up to the next
        // endstream. The pattern also matches just after "endstream", and those slices start at
        // non-zlib bytes.
        foreach (Match m in Regex.Matches(raw, "stream\r?\n"))
        {
            int end = raw.IndexOf("endstream", m.Index + m.Length, StringComparison.Ordinal);
            if (end < 0) continue;
            try
            {
                // Example: for "stream\n" matched at index 100 the slice starts at 107 and is
                // end-107 bytes long. ZLibStream needs the zlib header that FlateDecode streams
                // carry.
                using var z = new ZLibStream(new MemoryStream(pdf, m.Index + m.Length, end - m.Index - m.Length), CompressionMode.Decompress);
                using var r = new StreamReader(z, Encoding.UTF8);
                all.Append(r.ReadToEnd());
            }
            catch (InvalidDataException) { }
        }
        // The raw text comes first, followed by every stream that inflated, so one search covers
        // both plain and compressed content.
        return all.ToString();
    }

    /// <summary>A grid row's control, e.g. Cell("gridShareHoldingPattern", 0, "txtPersonName").</summary>
    static string Cell(string grid, int row, string id) => $"{grid}$ctl{row + 2:00}${id}";

    /// <summary>The __doPostBack of a grid's Delete link for a row.</summary>
    static Dictionary<string, string> DeleteRow(Page p, string grid, int row)
    {
        // Matches the HTML-escaped postback of the grid whose event argument is Delete$row. Group
        // 1 is the grid's full control name and group 2 is that argument.
        var m = Regex.Match(p.Html, "__doPostBack\\(&#39;([^&]*\\$" + grid + ")&#39;,&#39;(Delete\\$" + row + ")&#39;\\)");
        Assert.True(m.Success, "no Delete link for row " + row + " of " + grid);
        // Posted as the event target and argument, exactly as a click on that Delete link would
        // post them.
        return new() { ["__EVENTTARGET"] = m.Groups[1].Value, ["__EVENTARGUMENT"] = m.Groups[2].Value };
    }

    /// <summary>
    /// Field-name prefixes of the two grids on the MGT-10 page. The first holds per-person changes,
    /// the second the rows with a category such as promoter group.
    /// </summary>
    const string Pattern = "gridShareHoldingPattern", Promoters = "gridShareholdingDetails";

    [Fact]
    public async Task J39_Mgt10_EnterShareholdingChanges_GenerateXmlAndPdf()
    {
        var b = await Company();
        Assert.Contains("frmMGT10.aspx", (await Ok(b.Get("Forms/Home.aspx"))).Html); // the Reports menu item

        var form = await Ok(b.Get("Forms/frmMGT10.aspx"));
        Assert.DoesNotContain("Delete$0", form.Html); // one row each: no Delete link
        // Add More posts row 0's values together with the click. The asserts below check those
        // values survive into the page that gains a second, empty row.
        form = await Ok(b.PostBack(form, "btnAddMore", new()
        {
            [Cell(Pattern, 0, "txtPersonName")] = "Ravi Menon", [Cell(Pattern, 0, "txtNoOfShareheld")] = "1000",
            [Cell(Pattern, 0, "txtChangeInNoOfShareholding")] = "250", [Cell(Pattern, 0, "txtNoOfSharesAfterChange")] = "1250",
            [Cell(Pattern, 0, "txtNominalAmountAfterChange")] = "12500", [Cell(Pattern, 0, "txtShareholdingPercent")] = "2.5",
            [Cell(Pattern, 0, "txtNoOfSharesPledgedafterChange")] = "100",
        }));
        Assert.Equal("Ravi Menon", Value(form, Cell(Pattern, 0, "txtPersonName"))); // kept over the new row
        Assert.Equal("", Value(form, Cell(Pattern, 1, "txtPersonName")));
        // Deleting the empty second row leaves a single row, so no Delete link remains, and row 0
        // keeps its values.
        form = await Ok(b.PostBack(form, set: DeleteRow(form, Pattern, 1)));
        Assert.DoesNotContain("Delete$", form.Html);
        Assert.Equal("1250", Value(form, Cell(Pattern, 0, "txtNoOfSharesAfterChange")));

        // Save posts the header fields, the second grid's first row and the certifier fields
        // together. The first grid's row goes back from the page's current fields.
        var saved = await Ok(b.PostBack(form, "btnSave", new()
        {
            ["txtStockExchangeName"] = "Bombay Stock Exchange", ["txtShareholdingChangeDate"] = "05/Apr/2016",
            [Cell(Promoters, 0, "txtShareholderName")] = "Anita Menon", [Cell(Promoters, 0, "ddlCategory")] = "PROMOTER GROUP",
            [Cell(Promoters, 0, "txtNoOfSharesbeforeChange")] = "5000", [Cell(Promoters, 0, "txtChangeInNoOfShareholding")] = "-500",
            [Cell(Promoters, 0, "txtNoOfSharesAfterChange")] = "4500", [Cell(Promoters, 0, "txtShareholdingPercent")] = "9",
            [Cell(Promoters, 0, "txtChangeReason")] = "Gift to a relative", [Cell(Promoters, 0, "txtNoOfSharesPledgedafterChange")] = "0",
            ["txtBoardResolutionNo"] = "BR/2016/07", ["txtBoardResolutionDate"] = "20/Apr/2016", ["txtNameOfPCS"] = "Kiran Joshi",
            ["ddlAssociateFellow"] = "FELLOW", ["txtMembershipNo"] = "F4321", ["txtCertificationNo"] = "8765",
            ["ddlDesignation"] = "SCTY", ["txtDin"] = "ACS12345",
        }));
        Assert.Contains("Record Save Successfully !", saved.Html);

        form = await Ok(b.Get("Forms/frmMGT10.aspx")); // shown again for editing
        Assert.Equal("Update", Button(form, "btnSave").GetAttributeValue("value", ""));
        Assert.Equal("05-Apr-2016", Value(form, "txtShareholdingChangeDate")); // dd/MMM/yyyy in the site culture
        Assert.Equal("Ravi Menon", Value(form, Cell(Pattern, 0, "txtPersonName")));
        Assert.Equal("PROMOTER GROUP", Value(form, Cell(Promoters, 0, "ddlCategory")));
        Assert.Equal("Gift to a relative", Value(form, Cell(Promoters, 0, "txtChangeReason")));
        // A new Browser carries no session cookie, so posting the same page looks like a lapsed
        // session. The response must be a redirect page, not an error page.
        var lapsed = await new Browser().PostBack(form, "btnSave"); // Update pressed after the session lapsed: back to the login
        Assert.False(Browser.IsError(lapsed), lapsed.Html);
        Assert.Contains("default.aspx?_action=_session_false", lapsed.Html);
        // Only the pledged-shares cell changes. The XML later expects 300, which shows the report
        // uses the updated record.
        var updated = await Ok(b.PostBack(form, "btnSave", new() { [Cell(Promoters, 0, "txtNoOfSharesPledgedafterChange")] = "300" }));
        Assert.Contains("Record Update Successfully !", updated.Html);

        var report = await Ok(b.PostBack(form, "btnReport"));
        Assert.EndsWith("/Forms/frmReportMGT10.aspx", report.Url.AbsolutePath);
        var (done, file) = await Generate(b, report);
        // Even after a successful Generate, the unregistered product refuses the download, which
        // is why the files are read from disk below.
        var refused = await Ok(b.PostBack(done, "tbnDownloadPDF"));
        Assert.Contains("Your software is unregistered please register your product to download report.", refused.Html);

        // File name: the fixed prefix, the upper-cased hfValue and an upper-case extension.
        string xml = File.ReadAllText(Path.Combine(Attachments, "XML_" + file.ToUpperInvariant() + ".XML"));
        Assert.Contains("<FORM_ID>ZM10</FORM_ID>", xml);
        Assert.Contains("<ZNCACOMPANYNAME>SHRAVYA SHARE REGISTRY PRIVATE LIMITED</ZNCACOMPANYNAME>", xml); // MCA prefill
        // its address, a word a line: the country code IN and the state code MH spelt out, no other word touched
        Assert.Contains("<ZNCAADDRESS>22\nDALAL\nSTREET\nMINT\nROAD\nFORT\nMUMBAI\nMAHARASHTRA\n400001\nINDIA</ZNCAADDRESS>", xml);
        // Tags are checked as adjacent runs, so the order of the elements in the XML is asserted
        // too.
        Assert.Contains("<NAME_PERSON>Ravi Menon</NAME_PERSON><NUM_SHARES>1000</NUM_SHARES><CHANGE_SH>250</CHANGE_SH>", xml);
        Assert.Contains("<NAME_SHARE_HOLDR>Anita Menon</NAME_SHARE_HOLDR><CATEGORY>PROMOTER GROUP</CATEGORY>", xml);
        Assert.Contains("<REASON_CHANGE>Gift to a relative</REASON_CHANGE><NUM_SHARE_PLD>300</NUM_SHARE_PLD>", xml);
        // The date entered as dd/MMM/yyyy is written to the XML as yyyy-MM-dd.
        Assert.Contains("<NAME_STOCK_EXC>Bombay Stock Exchange</NAME_STOCK_EXC><DATE_CHANGE_SH>2016-04-05</DATE_CHANGE_SH>", xml);
        // Row counts: one person in the first grid after the empty row was deleted, and one
        // promoter row.
        Assert.Contains("<NUM_OF_PERSONS>1</NUM_OF_PERSONS><DET_SH_POS_PROM>1</DET_SH_POS_PROM>", xml);
        Assert.Contains("<RB_ASSOCIATE_FEL>FELLOW</RB_ASSOCIATE_FEL><MEMBERSHIP_NUM>F4321</MEMBERSHIP_NUM>", xml);
        // The filled data sits in a compressed stream of the PDF, so it is only found after
        // PdfText inflates it.
        string pdf = PdfText(Path.Combine(Attachments, "PDF_" + file.ToUpperInvariant() + ".PDF"));
        Assert.Contains("<NAME_SHARE_HOLDR>Anita Menon</NAME_SHARE_HOLDR>", pdf);
        // The declaration date in the PDF equals the board resolution date entered at save, in
        // yyyy-MM-dd form.
        Assert.Contains("<DECLARATION_DATE>2016-04-20</DECLARATION_DATE>", pdf);
    }

    [Fact]
    public async Task J40_Mgt15_EnterTheAgm_GenerateXmlAndPdf()
    {
        var b = await Company();
        Assert.Contains("frmMGT15.aspx", (await Ok(b.Get("Forms/Home.aspx"))).Html); // the Reports menu item

        var form = await Ok(b.Get("Forms/frmMGT15.aspx"));
        // A form with nothing saved yet for the year shows Save, and the same page shows Update
        // once a record exists.
        Assert.Equal("Save", Button(form, "btnSave").GetAttributeValue("value", ""));
        var saved = await Ok(b.PostBack(form, "btnSave", new()
        {
            ["txtAGMDate"] = "29/Sep/2016", ["txtAGMDay"] = "Thursday", ["txtStartTime"] = "11:00:00", ["txtEndTime"] = "13:30:00",
            ["txtMeetingVenue"] = "Registered office, Fort", ["txtChairmanName"] = "Meera Iyer", ["txtNoOfMembersAttended"] = "42",
            ["txtTransactedBusiness"] = "Accounts adopted; dividend declared", ["txtAdjournParticulars"] = "None",
            ["txtPostponementParticulars"] = "None", ["txtOthers"] = "", ["txtMeetingProceedingSummary"] = "Business transacted as noticed",
            ["txtConfirmation"] = "Confirmed by the chairman", ["ddlDesignation"] = "DIRT", ["txtDin"] = "07654322",
        }));
        Assert.Contains("Record Save Successfully !", saved.Html);

        form = await Ok(b.Get("Forms/frmMGT15.aspx")); // shown again for editing
        Assert.Equal("29-Sep-2016", Value(form, "txtAGMDate")); // dd/MMM/yyyy in the site culture
        Assert.Equal("Registered office, Fort", Value(form, "txtMeetingVenue"));
        Assert.Equal("Update", Button(form, "btnSave").GetAttributeValue("value", ""));
        var updated = await Ok(b.PostBack(form, "btnSave", new() { ["txtNoOfMembersAttended"] = "45" }));
        Assert.Contains("Record Update Successfully !", updated.Html);

        var report = await Ok(b.PostBack(form, "btnReport"));
        Assert.EndsWith("/Forms/frmReportMGT15.aspx", report.Url.AbsolutePath);
        // The Download Blank Form link's postback target is read from the markup. The server
        // answers that postback with the PDF itself, so the raw body starts with %PDF.
        var blank = await b.PostBack(report, set: new() { ["__EVENTTARGET"] = Regex.Match(report.Html, "__doPostBack\\(&#39;([^&]*\\$lnkDonwload)&#39;").Groups[1].Value });
        Assert.StartsWith("%PDF", blank.Html); // Download Blank Form
        var (done, file) = await Generate(b, report);
        // After Generate the PDF button carries no disabled attribute. A download is still
        // refused, this time for the XML.
        Assert.DoesNotContain("disabled", Button(done, "tbnDownloadPDF").OuterHtml);
        var refused = await Ok(b.PostBack(done, "tbnDownloadXML"));
        Assert.Contains("Your software is unregistered please register your product to download report.", refused.Html);

        string xml = File.ReadAllText(Path.Combine(Attachments, "XML_" + file.ToUpperInvariant() + ".XML"));
        Assert.Contains("<FORM_ID>ZM15</FORM_ID>", xml);
        // The CIN comes from the company's own record, unlike the company name, which comes from
        // the prefill.
        Assert.Contains("<CIN>" + Cin + "</CIN>", xml);
        Assert.Contains("<ZNCACOMPANYNAME>SHRAVYA SHARE REGISTRY PRIVATE LIMITED</ZNCACOMPANYNAME>", xml); // MCA prefill
        Assert.Contains("<DATE_AGM>2016-09-29</DATE_AGM>", xml);
        Assert.Contains("<VENUE_AGM>Registered office, Fort</VENUE_AGM>", xml);
        Assert.Contains("<NAME_CHAIRMAN>Meera Iyer</NAME_CHAIRMAN>", xml);
        Assert.Contains("<NO_MEMBERS_MEET>45</NO_MEMBERS_MEET>", xml);
        // RELEVANT_POINTS is written as NA from the values entered in this test.
        Assert.Contains("<RELEVANT_POINTS>NA</RELEVANT_POINTS>", xml);
        Assert.Contains("<MeetingDay>Thursday</MeetingDay>", xml);
        string pdf = PdfText(Path.Combine(Attachments, "PDF_" + file.ToUpperInvariant() + ".PDF"));
        Assert.Contains("<NAME_CHAIRMAN>Meera Iyer</NAME_CHAIRMAN>", pdf);
        Assert.Contains("<DIN_PAN_MEMBER>07654322</DIN_PAN_MEMBER>", pdf);

        // without the prefill the client's own name and address are written
        (done, file) = await Generate(b, done, prefill: false);
        // This second Generate starts from the page the first one returned, so only chkprefill
        // differs. done.Text is checked as well, so the word disabled must not appear in the
        // visible text either.
        Assert.DoesNotContain("disabled", Button(done, "tbnDownloadPDF").OuterHtml + done.Text);
        xml = File.ReadAllText(Path.Combine(Attachments, "XML_" + file.ToUpperInvariant() + ".XML"));
        // With prefill off, the client's own Name is written, in a new file set named by the new
        // hfValue.
        Assert.Contains("<ZNCACOMPANYNAME>" + Name + "</ZNCACOMPANYNAME>", xml);
    }

    [Fact]
    public async Task ReportsOfAYearWithoutTheFormAskForIt_AndGenerateOnlyWithAnId()
    {
        // A year for which none of these tests saved MGT data, so Generate has to report what is
        // missing.
        var b = await Company("20162017");
        foreach (var (page, form) in new[] { ("frmReportMGT10", "MGT10"), ("frmReportMGT15", "MGT15") })
        {
            // With the Id naming the form, the report page leaves Generate enabled and the click
            // reaches the check.
            var p = await Ok(b.Get($"Forms/{page}.aspx?Id={form}"));
            p = await Ok(b.PostBack(p, "btnGenerate"));
            // The form name is followed by one or more spaces, hence " +", and the parentheses are
            // escaped for the regex.
            Assert.Matches($"Please fill General Information\\(400100\\) and {form} +Form!", p.Text);
            Assert.Contains("disabled", Button(p, "tbnDownloadXML").OuterHtml);
            Assert.Contains("disabled", Button(p, "tbnDownloadPDF").OuterHtml);

            p = await Ok(b.Get($"Forms/{page}.aspx")); // opened without the form's id
            // Without an Id, Generate is rendered disabled, so the report cannot be generated at
            // all.
            Assert.Contains("disabled", Button(p, "btnGenerate").OuterHtml);
        }
    }

    [Fact]
    public async Task BeforeTheYear2014TheFormsSendToHome()
    {
        // type null posts no type selection, which Company needs for this older year.
        var b = await Company("2013-2014", type: null);
        var home = await Ok(b.Get("Forms/Home.aspx"));
        Assert.Contains("frmMGT10.aspx", home.Html); // the items are in the older menu too
        // Every form and report page, even one opened with an Id, ends on Home.aspx after its
        // redirect is followed.
        foreach (var page in new[] { "frmMGT10", "frmReportMGT10", "frmMGT15", "frmReportMGT15" })
            Assert.EndsWith("/Forms/Home.aspx", (await Ok(b.Get($"Forms/{page}.aspx?Id=X"))).Url.AbsolutePath);
    }
}
