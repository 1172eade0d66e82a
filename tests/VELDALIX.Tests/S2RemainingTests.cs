/*
 * Drives the web app through a Browser session to check four flows end to end: importing directors
 * and auditors from a MariaDB database loaded from a SQL dump, receiving the signatories the
 * online portal page posts, and downloading a client's backup file. Each test makes its own
 * company through WithCompany with a distinct number, so the codes and CINs of the tests never
 * collide. The import tests call ErocDatabase first, then ThroughSettings to pass the connection
 * page, then pick rows with Row and post them back. The helpers read control names from the
 * returned HTML, so they follow the page's markup rather than fixed ids.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J18/J19 directors and auditors imported from the eROC tool's database, the signatories the online portal
/// posts (frmForOnlineActivity), J52 a client's backup file (frmDALSANEX).</summary>
public class S2RemainingTests
{
    /// <summary>
    /// Resolves a file under tests/data relative to this source file's folder, which CallerFilePath
    /// fills in at compile time, so the path does not depend on the working directory.
    /// </summary>
    static string Data(string name, [CallerFilePath] string src = "") => Path.Combine(Path.GetDirectoryName(src)!, "..", "data", name);

    /// <summary>The eROC tool's MySQL server of this instance (start.sh: 3306 beside the default ports).</summary>
    static readonly string ErocPort = Environment.GetEnvironmentVariable("MYSQLPORT") ?? (3306 + Browser.Base.Port - 8080).ToString();

    /// <summary>Puts the eROC tool's database (tests/data/eroc-dbzenroc.sql) on its server, as the eROC tool leaves it,
    /// with a user of it who has a password (eroc).</summary>
    static void ErocDatabase()
    {
        // The mariadb client runs as root with no password against this instance's port; stdin
        // carries the SQL so the whole dump runs in one session, and stderr is kept for the
        // failure message.
        var psi = new ProcessStartInfo("mariadb", $"-h127.0.0.1 -P{ErocPort} -uroot --default-character-set=utf8mb4")
            { RedirectStandardInput = true, RedirectStandardError = true };
        using var p = Process.Start(psi)!;
        // The dump goes first, then the user; IF NOT EXISTS lets every test call this again on the
        // same server without an error.
        p.StandardInput.Write(File.ReadAllText(Data("eroc-dbzenroc.sql")));
        p.StandardInput.Write("CREATE USER IF NOT EXISTS 'eroc'@'%' IDENTIFIED BY 'ErocPw1'; GRANT ALL ON dbzenroc.* TO 'eroc'@'%';");
        // Closing stdin ends the client's input so it can finish; without it ReadToEnd below would
        // wait forever.
        p.StandardInput.Close();
        // Reading stderr to its end before WaitForExit keeps the child from blocking on a full
        // error pipe.
        string err = p.StandardError.ReadToEnd();
        p.WaitForExit();
        // A nonzero exit fails the test and shows the client's error output.
        Assert.True(p.ExitCode == 0, err);
    }

    static async Task<Browser> WithCompany(int n)
    {
        var b = await Flow.LoggedIn();
        // n is padded to two digits: n = 3 gives the code S2REM3 and the CIN
        // U74999MH2016PTC930003, with taxonomy CI and year 20142015.
        await Flow.CompanyAndYear(b, "S2REM" + n, "S2 Remaining " + n + " Private Limited", "U74999MH2016PTC9300" + n.ToString("00"), "CI", "20142015");
        return b;
    }

    /// <summary>From a master page, Import from ROC, then the eROC database's connection (the settings page, Next).</summary>
    static async Task<Page> ThroughSettings(Browser b, string master, string database = "dbzenroc")
    {
        // btnROC on the master page leads to the import settings page; Next (btnSave) with the
        // connection fields then lands on that master's import page.
        var set = await Ok(b.PostBack(await Ok(b.Get(master)), "btnROC"));
        Assert.EndsWith("/Forms/frmImportSetting.aspx", set.Url.AbsolutePath);
        // Only the database name varies between calls, so a wrong name still reaches the import
        // page, just with nothing to list.
        return await Ok(b.PostBack(set, "btnSave", new()
        {
            ["txtServerName"] = "127.0.0.1", ["txtPort"] = ErocPort, ["txtUserName"] = "root", ["txtPassword"] = "", ["txtDatabaseName"] = database,
        }));
    }

    /// <summary>The full names of the repeater row's controls (ending in the ids given) in the row that shows text.</summary>
    static Dictionary<string, string> Row(Page p, string text, params string[] ids)
    {
        // Takes the last innermost row containing the text, so outer layout rows that also contain
        // it are skipped.
        string row = p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(text) && r.Descendants("tr").Count() == 0).OuterHtml;
        // Each id maps to the full postback name whose last segment is that id, read from this
        // row's HTML, so the field posted belongs to that row alone.
        return ids.ToDictionary(id => id, id => Regex.Match(row, "name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value);
    }

    /// <summary>
    /// Returns the values, not the texts, of the options of the first select whose name ends in
    /// $id.
    /// </summary>
    static string[] Options(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("select").First(n => n.GetAttributeValue("name", "").EndsWith("$" + id))
            .Descendants("option").Select(o => o.GetAttributeValue("value", "")).ToArray();

    /// <summary>
    /// Ticks the DIN's row and sets its qualification in the same postback as Import, so the page
    /// sees both together.
    /// </summary>
    static async Task<Page> ImportDirector(Browser b, Page list, string din, string qualification)
    {
        var r = Row(list, din, "chk", "txtQualification");
        return await Ok(b.PostBack(list, "btnImport", new() { [r["chk"]] = "on", [r["txtQualification"]] = qualification }));
    }

    [Fact]
    public async Task J18_EROCDirectorImport_LandsDirectorsInDirectorMaster()
    {
        // The database must be loaded before ThroughSettings connects to it.
        ErocDatabase();
        var b = await WithCompany(1);
        var imp = await ThroughSettings(b, "Forms/DirectorMaster.aspx");
        Assert.EndsWith("/Forms/frmImportRocDirector.aspx", imp.Url.AbsolutePath);
        Assert.Contains("41", Options(imp, "ddlClientList")); // the eROC company (its CompanyID)
        Assert.Contains("Sahyadri Foods Limited", imp.Text); // its name, as text
        // Choosing a company posts back on ddlClientList; the page that comes back holds that
        // company's director rows.
        var list = await Ok(b.PostBack(imp, eventTarget: "ddlClientList", set: new() { ["ddlClientList"] = "41" }));
        Assert.Contains("RAVI", list.Text);
        Assert.Contains("SUNITA", list.Text);
        Assert.DoesNotContain("PRAKASH", list.Text); // ceased
        Assert.DoesNotContain("MANGESH", list.Text); // a company secretary, no director

        // Only Ravi's row is ticked, so Sunita stays out of the master.
        var done = await ImportDirector(b, list, "08111111", "B.Com");
        Assert.EndsWith("/Forms/DirectorMaster.aspx", done.Url.AbsolutePath);
        Assert.Contains("Director(s) Import successfully", done.Text);
        Assert.Contains("Ravi", done.Text);
        Assert.Contains("Managing Director", done.Text);
        Assert.DoesNotContain("Sunita", done.Text);

        // a stored password is not written into the settings page; Next with the box as it came keeps it for the import
        var set = await Ok(b.PostBack(await Ok(b.Get("Forms/DirectorMaster.aspx")), "btnROC"));
        await Ok(b.PostBack(set, "btnSave", new() { ["txtUserName"] = "eroc", ["txtPassword"] = "ErocPw1" }));
        set = await Ok(b.PostBack(await Ok(b.Get("Forms/DirectorMaster.aspx")), "btnROC"));
        // The stored password must not appear anywhere in the page HTML, not even as a box value.
        Assert.DoesNotContain("ErocPw1", set.Html);
        Assert.Contains("41", Options(await Ok(b.PostBack(set, "btnSave")), "ddlClientList"));
    }

    [Fact]
    public async Task EROCDirectorImport_RefusesAnExistingDinOrNoQualification_AndAWrongDatabaseListsNothing()
    {
        ErocDatabase();
        var b = await WithCompany(2);
        var list = await Ok(b.PostBack(await ThroughSettings(b, "Forms/DirectorMaster.aspx"), eventTarget: "ddlClientList", set: new() { ["ddlClientList"] = "41" }));
        // The first import of 08222222 succeeds; posting the same list page again then meets the
        // DIN now stored.
        await ImportDirector(b, list, "08222222", "M.Com");
        var again = await ImportDirector(b, list, "08222222", "M.Com");
        Assert.Contains("Data Not Import ! Because DIN Already Exist", again.Text);
        // An empty qualification is refused for Ravi's row, and the check below shows no row was
        // written.
        var noQualification = await ImportDirector(b, list, "08111111", "");
        Assert.Contains("Data Not Import", noQualification.Text);
        Assert.DoesNotContain("Ravi", (await Ok(b.Get("Forms/DirectorMaster.aspx"))).Text);

        var wrong = await ThroughSettings(b, "Forms/DirectorMaster.aspx", "nosuchdb");
        // With the wrong database the list holds only the option 0.
        Assert.Equal(new[] { "0" }, Options(wrong, "ddlClientList"));
        // Choosing 0 lists no directors.
        wrong = await Ok(b.PostBack(wrong, eventTarget: "ddlClientList", set: new() { ["ddlClientList"] = "0" }));
        Assert.DoesNotContain("RAVI", wrong.Text);
    }

    [Fact]
    public async Task J19_EROCAuditorImport_LandsIndividualsAndFirmPartnersInAuditorMaster()
    {
        ErocDatabase();
        var b = await WithCompany(3);
        var imp = await ThroughSettings(b, "Forms/AuditorMaster.aspx");
        Assert.EndsWith("/Forms/frmImportRocAuditor.aspx", imp.Url.AbsolutePath);
        Assert.Contains("LEENA SHAH", imp.Text);
        Assert.DoesNotContain("VIJAY MORE", imp.Text); // no membership number
        // Only chk is posted for M70445's row; the row's other boxes keep the values the page
        // shows.
        var r = Row(imp, "M70445", "chk");
        var done = await Ok(b.PostBack(imp, "btnImport", new() { [r["chk"]] = "on" }));
        Assert.True(done.Url.AbsolutePath.EndsWith("/Forms/AuditorMaster.aspx"), done.Text);
        Assert.Contains("Auditor(s) Import successfully", done.Text);
        Assert.Contains("Leena Shah", done.Text);
        Assert.Contains("ABFPS5678D", done.Text);

        // rblImportType 1 switches the list by postback to firm auditors, so the individual Leena
        // Shah drops out.
        var firm = await Ok(b.PostBack(await ThroughSettings(b, "Forms/AuditorMaster.aspx"), eventTarget: "rblImportType", set: new() { ["rblImportType"] = "1" }));
        Assert.DoesNotContain("LEENA SHAH", firm.Text);
        r = Row(firm, "M70112", "chk");
        done = await Ok(b.PostBack(firm, "btnImport", new() { [r["chk"]] = "on" }));
        Assert.Contains("Anand Gokhale", done.Text);
        Assert.Contains("Gokhale And Associates", done.Text);

        // refused: the same membership number and firm again, and a row whose PAN was cleared
        var imp2 = await ThroughSettings(b, "Forms/AuditorMaster.aspx");
        // Both refusals below post from the same fresh page imp2, each as its own postback.
        r = Row(imp2, "M70445", "chk");
        var again = await Ok(b.PostBack(imp2, "btnImport", new() { [r["chk"]] = "on" }));
        Assert.Contains("Data Not Import ! Because Membership No. and Firm Already Exist", again.Text);
        // Clearing txtPanNumber in the firm partner's row makes that row fail the import.
        r = Row(imp2, "M70112", "chk", "txtPanNumber");
        var noPan = await Ok(b.PostBack(imp2, "btnImport", new() { [r["chk"]] = "on", [r["txtPanNumber"]] = "" }));
        Assert.Contains("Data Not Import", noPan.Text);
        // Exactly one Leena Shah remains, so the repeated import added no copy.
        Assert.Single(Regex.Matches((await Ok(b.Get("Forms/AuditorMaster.aspx"))).Text, "Leena Shah"));
    }

    [Fact]
    public async Task OnlineActivity_ReceivesSignatoriesIntoTheDirectorMaster_Once()
    {
        var b = await WithCompany(4);
        // The client id, company id and lowest user id are read straight from the database, since
        // the portal page takes them as plain text boxes.
        string client = (await Scalar("SELECT nClientId FROM dbo.tblClientMaster WHERE sClientCode = 'S2REM4'")).ToString();
        string comp = (await Scalar("SELECT uCompID FROM dbo.tblClientMaster WHERE sClientCode = 'S2REM4'")).ToString();
        string user = (await Scalar("SELECT min(nUserId) FROM dbo.tblUsers")).ToString();
        // A new Browser that never logs in stands for the portal posting to the page.
        var portal = new Browser();
        var form = await Ok(portal.Get("frmForOnlineActivity.aspx"));
        // txtSignatoryDetails holds records separated by ^, each with fields separated by |: a DIN
        // or PAN, a name, a third field and a designation.
        var set = new Dictionary<string, string>
        {
            ["txtUserId"] = user, ["txtClientId"] = client, ["txtCompID"] = comp, ["txtFinYear"] = "20142015",
            ["txtSignatoryDetails"] = "08555555|ASHOK RANE|x|WHOLETIME DIRECTOR^ABCPR1234K|NEHA SHAH|x|COMPANY SECRATARY",
        };
        await Ok(portal.PostBack(form, "btnsave", set));
        // The same post twice: the director master must still hold Ashok once, as checked below.
        await Ok(portal.PostBack(form, "btnsave", set));
        var list = await Ok(b.Get("Forms/DirectorMaster.aspx"));
        Assert.Contains("08555555", list.Text);
        Assert.Contains("Ashok", list.Text);
        // The designation is stored in its display form, e.g. WHOLETIME DIRECTOR shows as Whole
        // Time Director.
        Assert.Contains("Whole Time Director", list.Text);
        Assert.Contains("Company Secretary", list.Text);
        Assert.Single(Regex.Matches(list.Text, "Ashok"));
    }

    [Fact]
    public async Task J52_ClientBackupFile_IsDownloadedAndHoldsTheClientsData()
    {
        var b = await WithCompany(5);
        // Id=BZA gives the caption for A and BZ, and the file name below ends in _BZ_A.
        var p = await Ok(b.Get("Forms/frmDALSANEX.aspx?Id=BZA"));
        Assert.Contains("Back-up fo A and BZ", p.Text);
        var file = await Ok(b.PostBack(p, "btnexbackup"));
        // The download body is CSV text that begins with a TableName,RowData header.
        Assert.StartsWith("TableName,RowData", file.Html);
        Assert.Contains("S2 Remaining 5 Private Limited", file.Html);
        // Company 4's name must be absent, so only the chosen client's rows are written.
        Assert.DoesNotContain("S2 Remaining 4 Private Limited", file.Html);
        Assert.Contains("tblClientMaster", file.Html);
        // the file sent is named by the company, the day and the client, with no character a file name may not hold
        var f = p.Fields();
        f[p.Name("btnexbackup")] = "x";
        // This HttpClient shares the browser's cookies, so the request runs in the same session
        // and its response headers can be read.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        var r = await http.PostAsync(p.Url, new FormUrlEncodedContent(f));
        // Expected name: 36 hex digits and hyphens, $, digits, $, a dd-dd-yyyy day, then _company
        // name_BZ_A.XLSX.
        Assert.Matches(@"filename=[-0-9a-f]{36}\$\d+\$\d\d-\d\d-\d{4}_S2 Remaining 5 Private Limited_BZ_A\.XLSX$",
            string.Join("", r.Content.Headers.NonValidated["Content-Disposition"]));
    }
}
