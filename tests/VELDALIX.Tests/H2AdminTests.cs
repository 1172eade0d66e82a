/*
 * Drives the hosted edition's admin back office over HTTP the way a browser would: it logs in as
 * the admin, fires link-button postbacks and multipart uploads, and checks both the pages' answers
 * and the rows they leave in the database. Admin pages are resolved against one base URI and share
 * the Browser's cookie container, so every step after AsAdmin carries the admin session. The firm
 * being inspected exists only after Flow.LoggedIn has registered it. Some tests write to the
 * database directly through Flow.Scalar to set up a case, then restore the administrator's
 * password or delete the extra user so later tests still log in.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>The admin back office, part 2: J56 registered companies, J58 registration records, J60 SQL and script files,
/// J61 server housekeeping. Served by the hosted edition (VELDALIX_SAAS_URL, see H1AdminTests).</summary>
public class H2AdminTests
{
    /// <summary>
    /// Without VELDALIX_SAAS_URL the tests fall back to the same site the other test classes use.
    /// </summary>
    static readonly Uri Saas = new(Environment.GetEnvironmentVariable("VELDALIX_SAAS_URL") ?? Browser.Base.ToString());
    static Task<Page> Get(Browser b, string path) => b.Get(new Uri(Saas, path).ToString());

    /// <summary>
    /// Logs in on the admin login page with H1AdminTests' credentials and fails the test unless it
    /// lands on AdminHome.aspx.
    /// </summary>
    static async Task<Browser> AsAdmin()
    {
        var b = new Browser();
        var p = await Get(b, "Admin/Default.aspx");
        p = await b.PostBack(p, "btnsubmitimg", new() { ["txtLoginId"] = H1AdminTests.Admin, ["txtPassword"] = H1AdminTests.AdminPassword });
        Assert.EndsWith("/Admin/AdminHome.aspx", p.Url.AbsolutePath);
        return b;
    }

    /// <summary>Clicks a link button (its __doPostBack target).</summary>
    static Task<Page> Click(Browser b, Page p, string id, Dictionary<string, string> set = null)
    {
        set ??= new();
        // Finds the control's full UniqueID in the page, quoted as &#39;, ' or &quot; and ending
        // in "$" plus the id, and posts it as the event target. If nothing matches, the target is
        // an empty string. The caller's dictionary is changed in place.
        set["__EVENTTARGET"] = Regex.Match(p.Html, "(?:&#39;|'|&quot;)([^&'\"]*\\$" + id + ")(?:&#39;|'|&quot;)").Groups[1].Value;
        return b.PostBack(p, set: set);
    }

    /// <summary>
    /// Matches on the name attribute's "$id" ending, so it returns the first such control. A
    /// textarea's text is its content, other inputs give their value attribute, and First throws
    /// when no control has that name.
    /// </summary>
    static string Value(Page p, string id) => WebUtility.HtmlDecode(p.Doc.DocumentNode.Descendants()
        .First(n => n.GetAttributeValue("name", "").EndsWith("$" + id)) is var n && n.Name == "textarea" ? n.InnerText : n.GetAttributeValue("value", ""));

    /// <summary>The firm's company ID as the back office shows it.</summary>
    static async Task<string> FirmId(Browser b)
    {
        // The search "asha" is expected to find Flow.Firm; the details page then gives the company
        // ID that other admin pages ask for.
        var found = await Click(b, await Get(b, "Admin/GetCompanyDetails.aspx"), "btnSearch", new() { ["txtCompName"] = "asha" });
        var details = await b.PostBack(found, "imgEdit");
        return Value(details, "txtCompID");
    }

    /// <summary>
    /// Drops Scalar's result so that statements which return nothing read plainly.
    /// </summary>
    static Task Sql(string sql) => Scalar(sql);

    [Fact]
    public async Task J56_AdminFindsTheFirmViewsItsDetailsAndCorrectsAClientsCin()
    {
        // Makes sure the firm is registered before the back office searches for it.
        await Flow.LoggedIn();
        var b = await AsAdmin();
        var found = await Click(b, await Get(b, "Admin/GetCompanyDetails.aspx"), "btnSearch", new() { ["txtEmail"] = "asha@example" });
        Assert.Contains(Flow.Firm, found.Text);
        // The posted form keeps the earlier fields, so the email box is emptied here; otherwise it
        // would still narrow the search.
        var none = await Click(b, found, "btnSearch", new() { ["txtEmail"] = "", ["txtCompName"] = "Nobody" });
        Assert.Contains("No data found for this search criteria", none.Text);

        var details = await b.PostBack(found, "imgEdit");
        Assert.EndsWith("/Admin/CompanyDetails.aspx", details.Url.AbsolutePath);
        Assert.Equal(Flow.Firm, Value(details, "txtCompany"));
        Assert.Equal("", Value(details, "hfv")); // the user's stored password is not sent to the browser
        Assert.Equal("asha@example.com", Value(details, "txtEmail"));
        Assert.Contains("12 MG Road", Value(details, "txtAddress"));
        string firmId = Value(details, "txtCompID");

        // a client of the firm (as Company Master saves one)
        await Sql($@"INSERT INTO dbo.tblClientMaster (uCompID, sClientCode, sCIN, sCompanyName, nTaxonomyId, nCompanyType, uInsertBy, dInsertDate, nStatus)
            SELECT uCompID, 'H2CIN', 'U74999MH2015PTC444444', 'Cin Fix Private Limited', 1, 3, 1, now(), 1 FROM dbo.tblCompany WHERE sCompanyId = '{firmId}'");
        // The client row was inserted by SQL only, so this lookup shows that ChangeUserCIN reads
        // tblClientMaster for the firm's uCompID.
        var cin = await Click(b, await Get(b, "Admin/ChangeUserCIN.aspx"), "btnGetClients", new() { ["txtCompanyID"] = firmId });
        string client = cin.Doc.DocumentNode.Descendants("option").First(o => o.InnerText.Contains("Cin Fix")).GetAttributeValue("value", "");
        cin = await b.PostBack(cin, set: new() { ["ddlClientList"] = client }, eventTarget: "ddlClientList");
        Assert.Equal("U74999MH2015PTC444444", Value(cin, "txtCIN"));
        // The new CIN is typed in lower case; the assertion after the reload expects it stored in
        // upper case.
        cin = await Click(b, cin, "btnUpdateCIN", new() { ["txtNewCIN"] = "u74999mh2015ptc464646" });
        Assert.Contains("CIN Updated SUCCESSFULLY", cin.Html);
        // Reloading from scratch confirms the update was saved and not just echoed on the postback
        // page.
        cin = await Click(b, await Get(b, "Admin/ChangeUserCIN.aspx"), "btnGetClients", new() { ["txtCompanyID"] = firmId });
        cin = await b.PostBack(cin, set: new() { ["ddlClientList"] = client }, eventTarget: "ddlClientList");
        Assert.Equal("U74999MH2015PTC464646", Value(cin, "txtCIN"));
    }

    [Fact]
    public async Task J56_ResetPassword_TheNewPasswordIsTextedToTheFirmsMobileAndLogsIn()
    {
        await Flow.LoggedIn();
        var b = await AsAdmin();
        var found = await Click(b, await Get(b, "Admin/GetCompanyDetails.aspx?Reset=Password"), "btnSearch", new() { ["txtCompName"] = "asha" });
        var details = await b.PostBack(found, "imgEdit");
        // Sent texts go to sms.txt under RUN, or under .run two levels above this source file.
        string mobile = Value(details, "txtMobile"), sms = Path.Combine(Environment.GetEnvironmentVariable("RUN") ?? Path.Combine(Here(), "..", "..", ".run"), "sms.txt");
        // Counting the lines already there lets only messages sent by this reset be read below.
        int before = File.Exists(sms) ? File.ReadAllLines(sms).Length : 0;
        Assert.Contains("Password details has been send successfully", (await Click(b, details, "btnReset")).Text);
        // Each line is a JSON message. Single fails if the firm's mobile got no new message or got
        // more than one.
        var sent = File.ReadAllLines(sms).Skip(before).Select(l => System.Text.Json.JsonDocument.Parse(l).RootElement).Single(m => m.GetProperty("mobile").GetString() == mobile);
        // The new password is the word after "Reset Password: " in the text.
        string pass = Regex.Match(sent.GetProperty("message").GetString(), @"Reset Password: (\w+)").Groups[1].Value;

        var h = new Browser();
        var login = await Get(h, "default.aspx"); // the hosted edition, which stored it
        // Login on the hosted edition takes the company ID GALNELIO before the user and password;
        // "already" is answered by ending the other session, as Flow.LoggedIn does.
        string r = await Flow.Callback(h, login, "login", "GALNELIO", Flow.User, pass);
        Assert.Equal("true", r == "already" ? await Flow.Callback(h, login, "already", "GALNELIO", Flow.User, pass) : r);
        // Flow.Password contains no quote, so it can be placed straight into the SQL literal.
        await Sql($"UPDATE dbo.tblUsers SET sPassword = '{Flow.Password}' WHERE sLoginId = '{Flow.User}' AND uCompID = (SELECT uCompID FROM dbo.tblCompany WHERE sCompanyId = 'GALNELIO')"); // as the on-premise firm keeps it, for the other tests
    }

    static string Here([System.Runtime.CompilerServices.CallerFilePath] string src = "") => Path.GetDirectoryName(src)!;

    [Fact]
    public async Task J58_AdminKeepsARegistrationRecordButTheImsServiceRegistersNothing()
    {
        await Flow.LoggedIn();
        var b = await AsAdmin();
        string firmId = await FirmId(b);
        var reg = await Click(b, await Get(b, "Admin/RegistrationOnline.aspx"), "btnGetSysId", new() { ["txtCompanyID"] = firmId });
        // A 36-character GUID in upper-case hex with dashes, e.g. 8-4-4-4-12 groups.
        Assert.Matches("^[0-9A-F-]{36}$", Value(reg, "txtCompanyGuid"));
        reg = await Click(b, reg, "btnSave", new() { ["ddlProductName"] = "2", ["ddlYear"] = "2014", ["txtNoofReturn"] = "5", ["txtNoofSubUsers"] = "2" });
        Assert.Contains("Record saved successfully !", reg.Text);

        // The list is expected to show the firm's row with product 2 under the name XBRL Multi
        // User and the chosen year.
        var list = await Click(b, await Get(b, "Admin/RegistrationDetail.aspx"), "btnGetRecord", new() { ["ddlDisplay"] = "Registered" });
        var row = list.Doc.DocumentNode.Descendants("tr").First(r => r.InnerText.Contains(firmId));
        Assert.Contains("XBRL Multi User", row.InnerText);
        Assert.Contains("2014", row.InnerText);

        var ims = await Click(b, await Get(b, "Admin/RegistrationOnlineIMS.aspx"), "btnGetSysId", new() { ["txtCompanyID"] = firmId });
        ims = await Click(b, ims, "btnSave");
        Assert.Contains("Register product failed", ims.Text);
        Assert.Contains("No Record Found for Mapping", (await Get(b, "Admin/DalsanexIMSMapping.aspx")).Text);

        // Unregistering needs the saved record loaded first; after it, the Registered list holds
        // no rows at all.
        reg = await Click(b, await Get(b, "Admin/RegistrationOnline.aspx"), "btnGetSysId", new() { ["txtCompanyID"] = firmId });
        Assert.Equal("5", Value(reg, "txtNoofReturn")); // the record is shown for editing
        reg = await Click(b, reg, "btnunregister");
        Assert.Contains("Unregistered sucessfully !", reg.Text);
        list = await Click(b, await Get(b, "Admin/RegistrationDetail.aspx"), "btnGetRecord", new() { ["ddlDisplay"] = "Registered" });
        Assert.Contains("Record Not found", list.Text);
    }

    [Fact]
    public async Task J60_AdminRunsAScriptFileAndQueriesItsResult()
    {
        var b = await AsAdmin();
        var q = await Get(b, "Admin/SQLQuery.aspx");
        // A DROP is not a select, procedure or function call, so the page refuses it.
        var refused = await Click(b, q, "Button1", new() { ["txtQuery"] = "DROP TABLE dbo.tblCompany" });
        Assert.Contains("Queries are restricted to selects, SP_'s and FN's", refused.Text);

        var up = await Get(b, "Admin/UploadQuery.aspx"); // the page's "Upload Query" button
        var wrong = await Upload(b, up, "notes.txt", "SELECT 1;");
        Assert.Contains("Please select file with .SQL extension only", wrong.Text);
        // IF NOT EXISTS lets the script run again against a database where an earlier run already
        // created the table.
        var done = await Upload(b, up, "h2check.sql", "USE dalsanex\nCREATE TABLE IF NOT EXISTS dbo.tblH2Check (sNote varchar(50));\nINSERT INTO dbo.tblH2Check VALUES ('loaded by script');\n");
        Assert.Contains("The script file has been executed successfully", done.Text);

        // The table name is unqualified here, so the query relies on dbo being found by the
        // connection's search path.
        var result = await Click(b, await Get(b, "Admin/SQLQuery.aspx"), "Button1", new() { ["txtQuery"] = "SELECT sNote FROM tblH2Check" });
        Assert.Contains("loaded by script", result.Text);
    }

    /// <summary>Chooses a file in the page's upload box and presses Execute Script File (a multipart post).</summary>
    static async Task<Page> Upload(Browser b, Page p, string name, string text)
    {
        var form = new MultipartFormDataContent();
        // __EVENTTARGET is left out here because it is added once below with btnExecute's
        // UniqueID, found by the same pattern Click uses.
        foreach (var kv in p.Fields()) if (kv.Key != "__EVENTTARGET") form.Add(new StringContent(kv.Value), kv.Key);
        form.Add(new StringContent(Regex.Match(p.Html, "(?:&#39;|'|&quot;)([^&'\"]*\\$btnExecute)(?:&#39;|'|&quot;)").Groups[1].Value), "__EVENTTARGET");
        // The file goes under upDataFile's full control name with the given file name, whose
        // extension the page checks.
        form.Add(new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(text)), p.Name("upDataFile"), name);
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
        var r = await http.PostAsync(p.Url, form);
        // The Page takes the URI of the last request, so redirects the handler followed show up in
        // Url.
        return new Page(r.RequestMessage.RequestUri, r.StatusCode, await r.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task J61_AdminClearsTempData_CountsOnlyTheFilesItDeleted()
    {
        var b = await AsAdmin();
        await Upload(b, await Get(b, "Admin/UploadQuery.aspx"), "h2fresh.sql", "USE dalsanex\nSELECT 1;\n"); // a fresh file in attachments
        // Files older than 6 hours are deleted; the file just uploaded is newer than that, so it
        // is not counted.
        var p = await Click(b, await Get(b, "Admin/DeleteFiles.aspx"), "btnDelete", new() { ["txtHours"] = "6" });
        Assert.Contains("The number of files deleted is 0", p.Text); // nothing is older than 6 hours
    }

    [Fact]
    public async Task J61_AdminReEncryptsOldPasswordsSeesTheNoRightMessageAndTakesABackup()
    {
        var b = await AsAdmin();
        // a user an older version left with a plain password (PwdFlag 0) is encrypted; users of this version are left be
        await Sql("INSERT INTO dbo.tblUsers (uCompID, sLoginId, sPassword, PwdFlag) SELECT uCompID, 'h2legacy', 'Legacy#1', 0 FROM dbo.tblCompany LIMIT 1");
        await Get(new Browser(), "Admin/passwordencrypt.aspx"); // a visitor with no admin session is sent to the admin login
        // count(*) is a PostgreSQL bigint, so it comes back as a long. The visit without a session
        // changed nothing.
        Assert.Equal(1L, await Scalar("SELECT count(*) FROM dbo.tblUsers WHERE sLoginId = 'h2legacy' AND sPassword = 'Legacy#1' AND PwdFlag = 0"));
        Assert.Contains("Successfully completed", (await Get(b, "Admin/passwordencrypt.aspx")).Text);
        // The plain password is replaced by its MD5 hex in upper case, and the flag becomes 1.
        Assert.Equal(1L, await Scalar("SELECT count(*) FROM dbo.tblUsers WHERE sLoginId = 'h2legacy' AND sPassword = upper(md5('Legacy#1')) AND PwdFlag = 1"));
        await Sql("DELETE FROM dbo.tblUsers WHERE sLoginId = 'h2legacy'");
        // The firm's administrator, whose flag was already set, must still log in after the pass.
        await Flow.LoggedIn();

        var err = await Get(b, "Admin/ErrorMsg.aspx?Err=No");
        Assert.Contains("You do not have sufficient permission to view the specified page.", err.Text);
        // Without Err the page sends the admin back to AdminHome.aspx.
        Assert.EndsWith("/Admin/AdminHome.aspx", (await Get(b, "Admin/ErrorMsg.aspx")).Url.AbsolutePath);

        var bk = await Get(b, "Admin/OnlineBackup.aspx");
        Assert.Contains("DALSANEX", bk.Text);
        bk = await Click(b, bk, "btnBackupRestore"); // the backup comes as a download
        // A zip archive starts with "PK", and its entry names are stored as plain text, so the
        // backup file name can be found in the body.
        Assert.StartsWith("PK", bk.Html);
        Assert.Contains("dalsaNex-Backup-", bk.Html);
    }
}
