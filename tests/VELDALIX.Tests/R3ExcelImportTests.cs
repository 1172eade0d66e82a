/*
 * Tests the financial-data import paths for this class's company. Workbooks are posted as
 * multipart uploads to the Excel Import page, and forms are saved through SOAP calls to the
 * add-in's web service. Results are checked both on the site's pages and directly in the
 * PostgreSQL tables. Company creates or selects the company and year, FromMenu opens a page by its
 * menu link, and Upload builds the import postback by hand because it carries a file. Rows reads
 * query results as space-joined strings, and Workbook writes a small xlsx in memory so a test can
 * craft its own sheets, including a malformed one. Some tests read data left by earlier ones in
 * the same database, such as the year before's profit and loss saved over SOAP.
 */
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J26 financial data from Excel: a workbook uploaded on frmImportExcel (its sheets' validated rows go to the
/// schedule tables), and the Excel add-in's web services (SOAP), whose forms show on the data-entry page.</summary>
public class R3ExcelImportTests
{
    /// <summary>
    /// Every query joins vwClientMaster and filters by this CIN, so the asserted rows belong to
    /// this company alone.
    /// </summary>
    const string Cin = "U74999MH2016PTC600041";

    static async Task<Browser> Company()
    {
        // Unlike the MGT tests, CompanyAndYear runs on every call, with no flag to skip it.
        var b = await Flow.LoggedIn();
        await Flow.CompanyAndYear(b, "R3NEW", "Excel Import Private Limited", Cin, "CI", "2015-2016", "2");
        return b;
    }

    /// <summary>The menu item's page, as the user opens it from the menu of the home page.</summary>
    static async Task<Page> FromMenu(Browser b, string item)
    {
        var home = await b.Get("Forms/Home.aspx");
        // Link text is HTML-decoded and trimmed before the exact match. First throws if the menu
        // has no such item.
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        // The href is decoded, for example &amp; back to &, and resolved against the home page's
        // URL, so relative links work.
        var p = await b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString());
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    /// <summary>
    /// Test files sit in a data folder next to the folder of this source file, found from its
    /// compile-time path.
    /// </summary>
    static string Data(string name, [CallerFilePath] string src = "") => Path.Combine(Path.GetDirectoryName(src)!, "..", "data", name);

    /// <summary>The grid row of a form (by its number): its cells' HTML.</summary>
    static string Row(Page p, string form) =>
        p.Doc.DocumentNode.Descendants("tr").First(r => r.Elements("td").Skip(1).FirstOrDefault()?.InnerText.Trim() == form).OuterHtml;

    /// <summary>Chooses the file, ticks the forms' rows and "Overwrite existing records", and presses Import.</summary>
    static async Task<Page> Upload(Browser b, Page p, string fileName, byte[] file, params string[] forms)
    {
        var form = new MultipartFormDataContent();
        // Every current field of the page is posted again, as a browser would do, so ASP.NET's
        // view state and validation fields go back with the click.
        foreach (var kv in p.Fields()) form.Add(new StringContent(kv.Value), kv.Key);
        form.Add(new StringContent("on"), p.Name("chkOverwrite"));
        // Each listed form's row checkbox name is read from that row's markup, so only those forms
        // are ticked.
        foreach (string f in forms) form.Add(new StringContent("on"), Regex.Match(Row(p, f), "name=\"([^\"]*chkOne)\"").Groups[1].Value);
        // The button's name with its value marks Import as the button that was clicked.
        form.Add(new StringContent("Import"), p.Name("btnImport"));
        // The file part carries the given fileName, so a test can send workbook bytes under a .csv
        // name.
        form.Add(new ByteArrayContent(file), p.Name("FileUpload1"), fileName);
        // A separate HttpClient shares the browser's cookie container, so the upload runs inside
        // the logged-in session.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        var r = await http.PostAsync(p.Url, form);
        // The final request URI, after any redirect, becomes the returned Page's URL.
        var done = new Page(r.RequestMessage!.RequestUri!, r.StatusCode, await r.Content.ReadAsStringAsync());
        Assert.False(Browser.IsError(done), done.Html);
        return done;
    }

    static async Task<List<string>> Rows(string sql)
    {
        // PGPORT picks the port, falling back to 5433 when unset. Pooling is off, so every call
        // opens and closes its own connection.
        await using var c = new NpgsqlConnection($"Host=127.0.0.1;Port={Environment.GetEnvironmentVariable("PGPORT") ?? "5433"};Username=postgres;Database=dalsanex;Pooling=false");
        await c.OpenAsync();
        var list = new List<string>();
        await using var r = await new NpgsqlCommand(sql, c).ExecuteReaderAsync();
        while (await r.ReadAsync()) list.Add(string.Join(" ", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.InvariantCulture))));
        return list;
    }

    /// <summary>One call of the add-in: a SOAP 1.1 envelope posted to the service; returns the method's result text.</summary>
    static async Task<string> Soap(string service, string method, params (string Name, string Value)[] args)
    {
        // Each argument becomes an element of its own name with the value HTML-encoded, so an XML
        // payload such as sXMLData travels as escaped text.
        string body = string.Concat(args.Select(a => $"<{a.Name}>{WebUtility.HtmlEncode(a.Value)}</{a.Name}>"));
        // A SOAP 1.1 envelope with the method element in the tempuri.org namespace, matching the
        // SOAPAction header set below.
        string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">"
            + $"<soap:Body><{method} xmlns=\"http://tempuri.org/\">{body}</{method}></soap:Body></soap:Envelope>";
        var content = new StringContent(envelope, System.Text.Encoding.UTF8, "text/xml");
        content.Headers.Add("SOAPAction", $"\"http://tempuri.org/{method}\"");
        using var http = new HttpClient();
        // No cookies are sent, so each call is identified only by its arguments. The
        // wrong-password case below shows SaveRecord checking them.
        var r = await http.PostAsync(new Uri(Browser.Base, service), content);
        string xml = await r.Content.ReadAsStringAsync();
        Assert.True(r.IsSuccessStatusCode, xml);
        // The answer sits in the method's Result element in the same namespace. Single fails when
        // that element is missing or repeated, and Value returns its text with escaping undone.
        return System.Xml.Linq.XDocument.Parse(xml).Descendants(System.Xml.Linq.XName.Get(method + "Result", "http://tempuri.org/")).Single().Value;
    }

    [Fact]
    public async Task J26_UploadWorkbook_ValidatedRowsOfBothYearsLandInTheSchedule()
    {
        var b = await Company();
        var p = await FromMenu(b, "Excel Import");
        // Only form 402100 is ticked, though the workbook is read in full.
        p = await Upload(b, p, "r3-balances.xlsx", File.ReadAllBytes(Data("r3-balances.xlsx")), "402100");
        // Sign-Select-icon.png in a form's row marks it as imported, and delete.png marks it as
        // failed, as the next test relies on.
        Assert.Contains("Sign-Select-icon.png", Row(p, "402100"));
        // the sheet's "Current Year" row is the session's year, any other the year before; a row not validated stays out
        Assert.Equal(new[] { "2014-2015 Bank of Ceylon 90000 110000", "2015-2016 Bank of Ceylon 125000 150000" },
            await Rows("SELECT t.sFinYear, t.NameOfForeignBank, t.BalanceWithForeignBank, t.MaximumBalanceWithForeignBankDuringPeriod " +
                "FROM dbo.tblMCA402100_DetailsOfBalancesWithForeignBanks t JOIN dbo.vwClientMaster c ON c.nClientId = t.nClientId " +
                $"WHERE c.sCin = '{Cin}' ORDER BY 1"));
    }

    [Fact]
    public async Task J26_WrongFileTypeRefused_FormWhoseSheetIsMissingOrDoesNotLoadMarkedFailed()
    {
        var b = await Company();
        var p = await FromMenu(b, "Excel Import");
        // a file that is not a workbook is not taken: no form is imported, none marked
        var wrong = await Upload(b, p, "balances.csv", File.ReadAllBytes(Data("r3-balances.xlsx")), "402100");
        Assert.DoesNotContain("Sign-Select-icon.png", wrong.Html);
        Assert.DoesNotContain("delete.png", wrong.Html);
        // a ticked form whose sheet the workbook lacks is marked as failed; the one it has is imported
        var missing = await Upload(b, p, "r3-balances.xlsx", File.ReadAllBytes(Data("r3-balances.xlsx")), "402100", "402200");
        Assert.Contains("delete.png", Row(missing, "402200"));
        Assert.Contains("Sign-Select-icon.png", Row(missing, "402100"));
        // a sheet whose balance is written as text does not load: marked failed, the rows it was to overwrite are kept;
        // the next form of the upload is imported
        var text = await Upload(b, p, "balances.xlsx", Workbook(
            ("tblMCA402100", new[] { new object[] { "sFinYear", "Validate", "NameOfForeignBank", "BalanceWithForeignBank" }, new object[] { "Current Year", 1, "Bank of Ceylon", "USD 1,500" } }),
            ("tblMCA402200", new[] { new object[] { "sFinYear", "Validate", "NameSupplierBeingMicroSmallMediumEnterprises" }, new object[] { "Current Year", 1, "Kiran Tools" } })), "402100", "402200");
        // The text in a numeric column makes 402100 fail, while 402200 from the same upload still
        // imports.
        Assert.Contains("delete.png", Row(text, "402100"));
        Assert.Contains("Sign-Select-icon.png", Row(text, "402200"));
        // Exactly the two rows from this test's earlier upload remain, because the failed sheet
        // overwrote nothing.
        Assert.Equal(new[] { "Bank of Ceylon", "Bank of Ceylon" }, await Rows("SELECT t.NameOfForeignBank FROM dbo.tblMCA402100_DetailsOfBalancesWithForeignBanks t "
            + $"JOIN dbo.vwClientMaster c ON c.nClientId = t.nClientId WHERE c.sCin = '{Cin}'"));
    }

    [Fact]
    public async Task J26_CostAuditExcelImport_OnlyForTheCATaxonomy()
    {
        var b = await Company();
        // This company is in the CI taxonomy, so the cost-audit import page is not granted.
        var refused = await b.Get("Forms/frmCAExcelImport.aspx");
        Assert.DoesNotContain("frmCAExcelImport", refused.Url.AbsolutePath); // sent to the no-rights message
        Assert.DoesNotContain("Download Cost-Template", refused.Html);
        // A second company, in the CA taxonomy. For it the same menu item offers both templates.
        await Flow.CompanyAndYear(b, "R3CA", "Cost Import Private Limited", "U74999MH2016PTC600042", "CA", "2015-2016", "2");
        var p = await FromMenu(b, "Excel Import");
        Assert.Contains("Download Comp-Template", p.Html);
        Assert.Contains("Download Cost-Template", p.Html);
    }

    [Fact]
    public async Task J26_AddInSavesAFormOverSoap_ShownOnTheDataEntryForm()
    {
        var b = await Company();
        // GetCompanyId takes no arguments and returns the firm id that later calls pass as Compid.
        string firm = await Soap("wsExcelImport1415.asmx", "GetCompanyId");
        Assert.NotEqual("", firm);
        // Every add-in call repeats the login, the company's CIN and the year.
        var login = new[] { ("Compid", firm), ("Username", Flow.User), ("Psw", Flow.Password), ("sCIN", Cin), ("sFinyear", "2015-2016"), ("sIsConsolidate", "0") };
        // One form element, s100200, holds both years, and each year holds two values that show as
        // separate boxes on the page.
        string xml = "<Forms><s100200><CurrentYear><RevenueFromOperations>4200</RevenueFromOperations><OtherIncome>300</OtherIncome></CurrentYear>"
            + "<PreviousYear><RevenueFromOperations>3900</RevenueFromOperations><OtherIncome>250</OtherIncome></PreviousYear></s100200></Forms>";
        // A successful save answers with a msgbox naming the table it wrote.
        Assert.Equal("<msgbox>Save TableName : tblsynew100200 </msgbox>", await Soap("wsExcelImport1415.asmx", "SaveRecord", login.Append(("sXMLData", xml)).ToArray()));
        // The same call with only Psw replaced answers with an auth element instead.
        Assert.Equal("<auth>Invalid UserName / Password</auth>", await Soap("wsExcelImport1415.asmx", "SaveRecord",
            login.Select(a => a.Item1 == "Psw" ? (a.Item1, "wrong") : a).Append(("sXMLData", xml)).ToArray()));

        var pl = await FromMenu(b, "Statement of Profit and Loss");
        // Reads a text box's posted value by building its field id from the box's id. The
        // previous-year boxes carry a P_ prefix.
        string Value(string box) => pl.Fields()[pl.Name(box + "$GALNELIOText")];
        Assert.Equal(("4200", "3900", "300", "250"), (Value("GALNELIO_RevenueFromOperations"), Value("GALNELIO_P_RevenueFromOperations"),
            Value("GALNELIO_OtherIncome"), Value("GALNELIO_P_OtherIncome")));

        // the add-in reads the sheet back
        string back = await Soap("wsExcelImport1415.asmx", "GetRecordNew", login.Append(("sSheetName", "100200")).ToArray());
        // GetRecordNew returns the stored sheet as XML text, and it must hold the values saved
        // above for both years.
        Assert.Contains("<CurrentYear><RevenueFromOperations>4200</RevenueFromOperations><OtherIncome>300</OtherIncome>", back);
        Assert.Contains("<PreviousYear><RevenueFromOperations>3900</RevenueFromOperations><OtherIncome>250</OtherIncome>", back);
    }

    [Fact]
    public async Task J26_AddInSavesEveryFormOfOneUpload_TheYearIsAddedOnceBesideTheStoredYearBefore()
    {
        // No browser login is needed, because the service calls carry their own credentials.
        string firm = await Soap("wsExcelImport1415.asmx", "GetCompanyId");
        var login = new[] { ("Compid", firm), ("Username", Flow.User), ("Psw", Flow.Password), ("sCIN", Cin), ("sFinyear", "2016-2017"), ("sIsConsolidate", "0") };
        // two forms in one upload; 2015-2016, the year before, has its profit and loss from the case above
        string xml = "<Forms><s100200><CurrentYear><RevenueFromOperations>5100</RevenueFromOperations></CurrentYear>"
            + "<PreviousYear><RevenueFromOperations>4200</RevenueFromOperations></PreviousYear></s100200>"
            + "<s100100><CurrentYear><ShareCapital>700</ShareCapital></CurrentYear></s100100></Forms>";
        await Soap("wsExcelImport1415.asmx", "SaveRecord", login.Append(("sXMLData", xml)).ToArray());
        string Of(string column, string table) => $"SELECT t.{column} FROM dbo.{table} t JOIN dbo.vwClientMaster c ON c.nClientId = t.nClientId "
            + $"WHERE c.sCin = '{Cin}' AND t.sFinYear = '2016-2017'";
        // One 2016-2017 row in each table shows that the year was added once, even with two forms
        // in the upload.
        Assert.Equal(new[] { "5100" }, await Rows(Of("RevenueFromOperations", "tblSYnew100200")));
        Assert.Equal(new[] { "700" }, await Rows(Of("ShareCapital", "tblSYnew100100")));
    }

    /// <summary>A workbook of the given sheets (each row's cells: text or numbers), as plain as a workbook goes.</summary>
    static byte[] Workbook(params (string Sheet, object[][] Rows)[] sheets)
    {
        // The SpreadsheetML and relationship namespaces of Office Open XML.
        const string main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main", rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        var ms = new MemoryStream();
        // The archive has to be disposed before ToArray so that its central directory is written
        // to the stream.
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create))
        {
            void Put(string name, string xml) { using var w = new StreamWriter(zip.CreateEntry(name).Open()); w.Write(xml); }
            // Sheet i gets sheetId i+1 and relationship id r{i}, and the rels file maps r{i} to
            // worksheets/s{i}.xml.
            Put("xl/workbook.xml", $"<workbook xmlns=\"{main}\" xmlns:r=\"{rel}\"><sheets>"
                + string.Concat(sheets.Select((s, i) => $"<sheet name=\"{s.Sheet}\" sheetId=\"{i + 1}\" r:id=\"r{i}\"/>")) + "</sheets></workbook>");
            Put("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + string.Concat(sheets.Select((s, i) => $"<Relationship Id=\"r{i}\" Type=\"{rel}/worksheet\" Target=\"worksheets/s{i}.xml\"/>")) + "</Relationships>");
            // Strings become inline-string cells and anything else a plain value cell. No cell
            // references are written, so cells fall in order from column A.
            for (int i = 0; i < sheets.Length; i++)
                Put($"xl/worksheets/s{i}.xml", $"<worksheet xmlns=\"{main}\"><sheetData>" + string.Concat(sheets[i].Rows.Select(r => "<row>" + string.Concat(r.Select(v =>
                    v is string t ? $"<c t=\"inlineStr\"><is><t>{t}</t></is></c>" : $"<c><v>{v}</v></c>")) + "</row>")) + "</sheetData></worksheet>");
        }
        // MemoryStream.ToArray still returns the bytes after the archive has disposed the stream.
        return ms.ToArray();
    }

    /// <summary>The rows of an old (2010-11) form's record grids, cells joined by " | " (they begin with Modify).</summary>
    static List<string> Records(Page p) => p.Doc.DocumentNode.Descendants("tr").Where(r => r.Elements("td").FirstOrDefault()?.InnerText.Trim() == "Modify")
        .Select(r => string.Join(" | ", r.Elements("td").Select(c => WebUtility.HtmlDecode(c.InnerText).Trim()))).ToList();

    [Fact]
    public async Task J26_Old_TwoSchedulesImported_OnTheirFormsAndInTheViewer_ARecordCopiedToThePreviousYear()
    {
        var b = await Flow.LoggedIn();
        // A company in an older year with type 1. Its forms list their records in grids, which
        // Records reads.
        await Flow.CompanyAndYear(b, "R3OLD", "Old Schedules Private Limited", "U74999MH2010PTC600043", "CI", "2010-2011", "1");
        // Each sheet opens with a header row of column names, followed by data rows labelled
        // Current Year and marked Validate 1.
        var book = Workbook(
            ("tblMCA402200", new[] { new object[] { "sFinYear", "Validate", "NameSupplierBeingMicroSmallMediumEnterprises", "PrincipalAmountDueToMicroSmallMediumEnterprises" },
                new object[] { "Current Year", 1, "Kiran Tools", 125000 }, new object[] { "Current Year", 1, "Sai Castings", 40000 } }),
            ("tblMCA2003001", new[] { new object[] { "sFinYear", "Validate", "NameOfGoods", "TurnoverOfGoods" },
                new object[] { "Current Year", 1, "Cotton yarn", 900000 }, new object[] { "Current Year", 1, "Denim", 350000 } }));
        var p = await Upload(b, await FromMenu(b, "Excel Import"), "schedules.xlsx", book, "402200", "200300");
        Assert.Contains("Sign-Select-icon.png", Row(p, "402200"));
        Assert.Contains("Sign-Select-icon.png", Row(p, "200300"));

        var dues = await FromMenu(b, "Amounts Due to MSMEs");
        Assert.Equal(new[] { "Modify | 2010-2011 | Kiran Tools | 125000", "Modify | 2010-2011 | Sai Castings | 40000" }, Records(dues));
        Assert.Equal(new[] { "Modify | 2010-2011 | Cotton yarn | 900000", "Modify | 2010-2011 | Denim | 350000" }, Records(await FromMenu(b, "Goods and Raw Materials")));
        var viewer = await FromMenu(b, "Data Viewer");
        // Choosing a table in ddlForm posts back and fills the grid whose id ends in _gv.
        viewer = await Flow.Ok(b.PostBack(viewer, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblMCA200300_DetailsOfGoods" }));
        // The header row is skipped and each data row's cells are joined by " | ".
        Assert.Equal(new[] { "Cotton yarn | 900000", "Denim | 350000" }, viewer.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith("_gv"))
            .Descendants("tr").Skip(1).Select(r => string.Join(" | ", r.Elements("td").Select(c => c.InnerText.Trim()))));

        // a record's Import link (frmImportTupple): the record copied into the previous year
        string modify = dues.Doc.DocumentNode.Descendants("a").First(a => a.InnerText == "Modify").GetAttributeValue("href", "");
        // The Modify link opens the record's page, and its lnkGoto link leads to the copy page.
        var rec = await b.Get(new Uri(dues.Url, WebUtility.HtmlDecode(modify)).ToString());
        var copy = await Flow.Ok(b.PostBack(rec, set: new() { ["__EVENTTARGET"] = Regex.Match(rec.Html, "__doPostBack\\(&#39;([^&]*\\$lnkGoto)&#39;").Groups[1].Value }));
        // Ticks the grid's first row, ctl02, and copies it into the chosen previous year.
        copy = await Flow.Ok(b.PostBack(copy, "BtnImportFrm", new() { ["Grdtupple$ctl02$chkOne"] = "on", ["DDLDestYr"] = "2009-2010" }));
        Assert.Contains("Data Import Successfully !", copy.Text);
        // The copied record now shows in the form's grid under the earlier year.
        Assert.Contains("Modify | 2009-2010 | Kiran Tools | 125000", Records(await FromMenu(b, "Amounts Due to MSMEs")));
    }
}
