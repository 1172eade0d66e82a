/*
 * Integration tests that drive the web app through Browser: log in, add and select a company of
 * the test's own, then back up, restore or repair its data. WithCompany builds that company, and
 * its unique code and CIN keep each test's rows apart. Download and Upload post raw forms with the
 * browser's cookies, so a zip can be fetched as bytes and a file sent as multipart. Between backup
 * and restore, SQL passed to Scalar changes the database directly, so the restore's effect can be
 * seen. The repair tests seed rows under a hyphenated year and check where they end up.
 */
using System.IO.Compression;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J52 back up and restore the database or one company (BackupRestore.aspx), J53 repair a year's data.</summary>
public class J1BackupTests
{
    /// <summary>Logs in, adds a company of its own, selects it and picks the C&amp;I (New) year.</summary>
    static async Task<Browser> WithCompany(string code, string cin, string year = "20142015")
    {
        var b = await Flow.LoggedIn();
        var p = await b.PostBack(await b.Get("Forms/frmSelectClientMaster.aspx"), "btnAddNew");
        // The state is chosen in its own postback before Save, and Save then sets ddlDistrict
        // alongside it.
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = "21" });
        p = await b.PostBack(p, "btnSave", new()
        {
            ["txtClientCode"] = code, ["txtCinNummber"] = cin, ["txtClientCompanyName"] = code + " Private Limited",
            ["txtAddress1"] = "1 Park Street", ["ddlDistrict"] = "44", ["txtCity"] = "Pune", ["txtPinCode"] = "411001",
            ["txtEmailId"] = "j1@example.com", ["txtAccountNumber"] = "AAFCJ1234K", ["ddlTypeofCompany"] = "1",
            ["ddlHavingShareCapital"] = "1", ["rbClassofCompany"] = "2", ["ddlCompanyType"] = "3",
        });
        // The last grid row whose text holds the new company's name is the row just added.
        string row = p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(code + " Private")).OuterHtml;
        // The row's onclick is HTML-escaped, so quotes show as &#39;. From
        // `__doPostBack(&#39;gv$ctl05$lnkSelect&#39;` the group is `gv$ctl05$lnkSelect`. Posting
        // that as __EVENTTARGET selects the company.
        p = await b.PostBack(p, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&").Groups[1].Value });
        Assert.Contains("main.htm", p.Html);
        p = await b.Get("Forms/frmSelectYear.aspx");
        // Taxonomy, year and tax type are set in that order, each in a separate postback, before
        // Save.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        p = await b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = "2" });
        Assert.Contains("main.htm", p.Html);
        return b;
    }

    static HttpClient Http(Browser b)
    {
        // Sharing the Browser's CookieContainer carries its login session into these raw requests.
        // The five-minute timeout allows for slow backup and restore calls.
        var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies }) { Timeout = TimeSpan.FromMinutes(5) };
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        return http;
    }

    /// <summary>Presses a button on the page, as PostBack does, and returns the raw answer (a download).</summary>
    static async Task<byte[]> Download(Browser b, Page p, string button)
    {
        var f = p.Fields();
        // ASP.NET treats a submit button as pressed when its name is among the posted fields, so
        // any value such as "x" works.
        f[p.Name(button)] = "x";
        using var http = Http(b);
        var r = await http.PostAsync(p.Url, new FormUrlEncodedContent(f));
        byte[] file = await r.Content.ReadAsByteArrayAsync();
        // A zip starts with the bytes "PK". If it does not, the failure message shows the body as
        // text, for example an error page.
        Assert.True(file.Length > 4 && file[0] == 'P' && file[1] == 'K', System.Text.Encoding.UTF8.GetString(file)); // a zip
        return file;
    }

    /// <summary>Posts the page back with a file chosen in the FileUpload and the button pressed.</summary>
    static async Task<Page> Upload(Browser b, Page p, string fileUpload, string fileName, byte[] file, string button)
    {
        var form = new MultipartFormDataContent();
        foreach (var kv in p.Fields()) form.Add(new StringContent(kv.Value), kv.Key);
        form.Add(new StringContent("x"), p.Name(button));
        // The file part takes the upload control's full name and the given file name. The restore
        // tests vary the extension of that name.
        form.Add(new ByteArrayContent(file), p.Name(fileUpload), fileName);
        using var http = Http(b);
        var r = await http.PostAsync(p.Url, form);
        // RequestMessage.RequestUri is the final address after redirects, so Page.Url shows where
        // the post ended up.
        return new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task J52_BackUpChangeDataRestore_TheDataIsBack()
    {
        var b = await WithCompany("J1FULL", "U74999MH2016PTC910051");
        var p = await b.Get("Forms/BackupRestore.aspx?Type=Backup");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("Database Backup", p.Text);
        byte[] zip = await Download(b, p, "btnBackupRestore");

        // This change comes after the backup, so the restore is expected to undo it.
        await Scalar("UPDATE dbo.tblClientMaster SET sCompanyName = 'Changed' WHERE sClientCode = 'J1FULL'");
        p = await b.Get("Forms/BackupRestore.aspx?Type=Restore");
        p = await Upload(b, p, "fuBackupFile", "backup.zip", zip, "btnRestore");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("Backup restored successfully !", p.Text);
        p = await b.Get("Forms/frmSelectClientMaster.aspx");
        Assert.Contains("J1FULL Private Limited", p.Text);
        Assert.DoesNotContain("Changed", p.Text);
    }

    [Fact]
    public async Task J52_ClientBackupRestoresTheCompanysRows()
    {
        var b = await WithCompany("J1CLNT", "U74999MH2016PTC910052");
        const string client = "(SELECT nClientId FROM dbo.tblClientMaster WHERE sClientCode = 'J1CLNT')";
        await Scalar("INSERT INTO dbo.tblAuditInformation (uCompID, nClientId, sFinYear, nIsConsolidate, DateOfSigningAuditReport, Place) " +
            $"SELECT uCompID, nClientId, '20142015', 0, '2015-05-30', 'Mumbai' FROM dbo.tblClientMaster WHERE nClientId = {client}");
        var p = await b.Get("Forms/BackupRestore.aspx?Type=Backup");
        // This is the per-company backup, unlike btnBackupRestore, which backs up the whole
        // database.
        byte[] zip = await Download(b, p, "btnBackUpCLientScript");
        // The audit row is deleted before the client row it refers to by nClientId, leaving the
        // company absent before the restore.
        await Scalar($"DELETE FROM dbo.tblAuditInformation WHERE nClientId = {client}; DELETE FROM dbo.tblClientMaster WHERE nClientId = {client}");

        p = await b.Get("Forms/BackupRestore.aspx?Type=Restore");
        // Client restore has its own upload control and button. Its answer is a confirmation
        // showing the company's name and CIN, and btnOK below accepts it.
        p = await Upload(b, p, "FuBackupSelectClient", "client.zip", zip, "Button1");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("J1CLNT Private Limited", p.Text); // the popup asks: restore this company?
        Assert.Contains("U74999MH2016PTC910052", p.Text);
        p = await b.PostBack(p, "btnOK");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("Script executed successfully", p.Html);
        p = await b.Get("Forms/frmSelectClientMaster.aspx");
        Assert.Contains("J1CLNT Private Limited", p.Text);
        // The SQL uses PostgreSQL's || and ::date. The row inserted above reads back as "Mumbai
        // 2015-05-30".
        Assert.Equal("Mumbai 2015-05-30", await Scalar($"SELECT Place || ' ' || DateOfSigningAuditReport::date FROM dbo.tblAuditInformation WHERE nClientId = {client} AND sFinYear = '20142015'"));
    }

    [Fact]
    public async Task ALaterRestoreBringsBackItsOwnBackupNotAnEarlierOne()
    {
        var b = await WithCompany("J1TWICE", "U74999MH2016PTC910055");
        var p = await b.Get("Forms/BackupRestore.aspx?Type=Backup");
        byte[] first = await Download(b, p, "btnBackupRestore");
        p = await b.Get("Forms/BackupRestore.aspx?Type=Restore");
        // The first backup is restored straight away. The later restore of the second backup must
        // then show the changed name rather than anything from the first.
        Assert.Contains("Backup restored successfully !", (await Upload(b, p, "fuBackupFile", "first.zip", first, "btnRestore")).Text);
        await Scalar("UPDATE dbo.tblClientMaster SET sCompanyName = 'Second Name' WHERE sClientCode = 'J1TWICE'");
        p = await b.Get("Forms/BackupRestore.aspx?Type=Backup");
        byte[] second = await Download(b, p, "btnBackupRestore");
        p = await b.Get("Forms/BackupRestore.aspx?Type=Restore");
        Assert.Contains("Backup restored successfully !", (await Upload(b, p, "fuBackupFile", "second.zip", second, "btnRestore")).Text);
        Assert.Contains("Second Name", (await b.Get("Forms/frmSelectClientMaster.aspx")).Text);
    }

    [Fact]
    public async Task RestoreRefusesAFileThatIsNoBackup()
    {
        var b = await Flow.LoggedIn();
        var p = await b.Get("Forms/BackupRestore.aspx?Type=Restore");
        // Three files are sent: the .txt fails the extension check, the .zip holding "hello" fails
        // as a zip, and the .bak reaches RESTORE DATABASE, which fails.
        var r = await Upload(b, p, "fuBackupFile", "notes.txt", "hello"u8.ToArray(), "btnRestore");
        Assert.Contains("Invalid file Extension!", r.Text);
        r = await Upload(b, p, "fuBackupFile", "broken.zip", "hello"u8.ToArray(), "btnRestore");
        Assert.Contains("Invalid Zip File!", r.Text);
        r = await Upload(b, p, "fuBackupFile", "broken.bak", "hello"u8.ToArray(), "btnRestore");
        Assert.Contains("RESTORE DATABASE is terminating abnormally", r.Text); // the database is left as it was
        // A fresh login after the failed restore checks that the application still answers.
        await Flow.LoggedIn();
    }

    [Fact]
    public async Task ClientRestoreRunsNoScriptFromOutsideTheAttachmentsFolder()
    {
        var b = await Flow.LoggedIn();
        string outside = Path.Combine(Path.GetTempPath(), "j1-outside.sql");
        File.WriteAllText(outside, "SELECT 1");
        var p = await b.Get("Forms/BackupRestore.aspx?Type=Restore");
        // The hidden fields that normally carry the uploaded script's path are set to a file in
        // the temp folder. The script must not run, and the file must still exist afterwards.
        p = await b.PostBack(p, "btnOK", new() { ["hfRestoreFile"] = outside, ["hfNewFileName"] = outside });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.DoesNotContain("Script executed successfully", p.Html);
        Assert.True(File.Exists(outside));
        File.Delete(outside);
    }

    /// <summary>A row of the client's in tblSYnew100100 under the year written 2018-2019 (the forms read 20182019).</summary>
    static Task CurrentYearRow(string code) =>
        Scalar($"INSERT INTO dbo.tblSYnew100100 (uCompID, nClientId, sFinYear) SELECT uCompID, nClientId, '2018-2019' FROM dbo.tblClientMaster WHERE sClientCode = '{code}'");

    /// <summary>The years of the client's rows in tblSYnew100100.</summary>
    static Task<object> Years(string code) =>
        Scalar($"SELECT string_agg(sFinYear, ',' ORDER BY sFinYear) FROM dbo.tblSYnew100100 WHERE nClientId = (SELECT nClientId FROM dbo.tblClientMaster WHERE sClientCode = '{code}')");

    [Fact]
    public async Task J53_RepairMovesTheCurrentYearRowsToTheYearTheFormsRead()
    {
        var b = await WithCompany("J1RPR", "U74999MH2016PTC910053", "20182019");
        // The row is seeded under "2018-2019", while the selected year is 20182019.
        await CurrentYearRow("J1RPR");
        var p = await b.Get("Forms/frmRepairData.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        // The Timer's postback name shares Button1's naming prefix. For example,
        // "ctl00$ContentPlaceHolder1$Button1" becomes "ctl00$ContentPlaceHolder1$Timer1".
        string timer = p.Name("Button1").Replace("Button1", "Timer1"); // the Timer renders no field of its own
        p = await b.PostBack(p, "Button1");
        // The loop polls at most 60 times, 500 ms apart (about 30 seconds), firing the timer tick
        // while the page is still frmRepairData.
        for (int i = 0; i < 60 && p.Url.AbsolutePath.EndsWith("frmRepairData.aspx"); i++)
        {
            Assert.False(Browser.IsError(p), p.Html);
            await Task.Delay(500);
            p = await b.PostBack(p, set: new() { ["__EVENTTARGET"] = timer });
        }
        Assert.DoesNotContain("frmRepairData", p.Url.AbsolutePath); // sent home when the repair is done
        // Only "20182019" is left, so the hyphenated row was moved rather than copied.
        Assert.Equal("20182019", await Years("J1RPR"));
    }

    [Fact]
    public async Task J53_ReimportMovesTheCurrentYearRowsToTheYearTheFormsRead()
    {
        var b = await WithCompany("J1REIM", "U74999MH2016PTC910056", "20182019");
        await CurrentYearRow("J1REIM");
        // last year's balance sheet (a form with previous-year elements), which the re-import brings in as its previous year
        await Scalar("INSERT INTO dbo.tblSYnew100100 (uCompID, nClientId, sFinYear, ReservesAndSurplus) SELECT uCompID, nClientId, '2017-2018', 75 FROM dbo.tblClientMaster WHERE sClientCode = 'J1REIM'");
        // Button1 on frmClinetInfo starts the re-import.
        var p = await b.PostBack(await b.Get("Forms/frmClinetInfo.aspx"), "Button1");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.DoesNotContain("Not available in this year", p.Html);
        // string_agg sorts the years, and "-" sorts before "2". The old "2017-2018" row remains,
        // "20172018" is new, and the current row has moved to "20182019".
        Assert.Equal("2017-2018,20172018,20182019", await Years("J1REIM"));
        // The new previous-year row carries the 75 from the hyphenated 2017-2018 row.
        Assert.Equal(75m, await Scalar("SELECT ReservesAndSurplus FROM dbo.tblSYnew100100 WHERE sFinYear = '20172018' AND nClientId = (SELECT nClientId FROM dbo.tblClientMaster WHERE sClientCode = 'J1REIM')"));
    }

    [Fact]
    public async Task J53_RepairAndReimportAreNotAvailableInOtherYears()
    {
        // This company keeps the default year 20142015, so both the repair page and the re-import
        // answer with the alert.
        var b = await WithCompany("J1YEAR", "U74999MH2016PTC910054");
        var p = await b.Get("Forms/frmRepairData.aspx");
        Assert.Contains("alert('Not available in this year')", p.Html);
        p = await b.PostBack(await b.Get("Forms/frmClinetInfo.aspx"), "Button1");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("alert('Not available in this year')", p.Html);
    }
}
