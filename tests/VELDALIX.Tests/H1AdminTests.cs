/*
 * Exercises the admin back office of the hosted edition through Browser sessions. Each test logs
 * in with AsAdmin or AdminLogin and then navigates with Get, which resolves paths against the Saas
 * base instead of Browser's default. Plain buttons fire through PostBack with their input name.
 * Link buttons go through Click, which reads their postback target from the page HTML into
 * __EVENTTARGET. Checks read the text and URL of the page each step ends on, and the lockout test
 * also drives the ordinary login through Flow.Callback to see the effect of an admin reset there.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>The admin back office: J57 login sessions, J54 log in, J55 users and passwords, J59 news events. The back office
/// is served by the hosted (SaaS) edition only (web.config IsSAAS=true; the on-premise edition sends admins to Welcome):
/// VELDALIX_SAAS_URL names such a front end of the same database (default: VELDALIX_URL).</summary>
public class H1AdminTests
{
    /// <summary>
    /// Built once per test process. When VELDALIX_SAAS_URL is unset it equals Browser.Base, and
    /// AdminLogin then stops on an on-premise site.
    /// </summary>
    static readonly Uri Saas = new(Environment.GetEnvironmentVariable("VELDALIX_SAAS_URL") ?? Browser.Base.ToString());
    /// <summary>
    /// new Uri(base, relative) replaces the base's last path segment unless that segment ends with
    /// a slash. A base path of /app/ gives /app/Admin/Default.aspx, while /app gives
    /// /Admin/Default.aspx.
    /// </summary>
    static Task<Page> Get(Browser b, string path) => b.Get(new Uri(Saas, path).ToString());

    /// <summary>
    /// These are the credentials AsAdmin uses when none are given.
    /// </summary>
    public const string Admin = "Administrator", AdminPassword = "Admin#123";

    /// <summary>Admin/Default.aspx: fills the login and presses Login; returns the page it ends on.</summary>
    static async Task<Page> AdminLogin(Browser b, string login, string password)
    {
        var p = await Get(b, "Admin/Default.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        // An on-premise site redirects the login page to Welcome. Detecting that here makes the
        // test fail with a hint instead of failing later on a missing button.
        if (p.Url.AbsolutePath.EndsWith("/Welcome.aspx")) throw new Exception("an on-premise site: set VELDALIX_SAAS_URL to a SaaS-edition front end");
        // Returns wherever the login ends: the home page on success, or the login page again when
        // it is refused.
        return await b.PostBack(p, "btnsubmitimg", new() { ["txtLoginId"] = login, ["txtPassword"] = password });
    }

    /// <summary>Clicks a link button: its postback target (__doPostBack or WebForm_DoPostback) goes in __EVENTTARGET.</summary>
    static Task<Page> Click(Browser b, Page p, string id, Dictionary<string, string> set = null)
    {
        // A null set is replaced with a new dictionary. A caller's dictionary is changed in place
        // by the added __EVENTTARGET.
        set ??= new();
        // The target may be quoted as &#39;, ' or &quot;, depending on how the page renders the
        // call. Group 1 is the name ending in $id, so __doPostBack(&#39;x$btnSave&#39;,...) gives
        // x$btnSave. The first match in the whole page wins, and no match leaves the target empty.
        set["__EVENTTARGET"] = Regex.Match(p.Html, "(?:&#39;|'|&quot;)([^&'\"]*\\$" + id + ")(?:&#39;|'|&quot;)").Groups[1].Value;
        return b.PostBack(p, set: set);
    }

    static async Task<Browser> AsAdmin(string login = Admin, string password = AdminPassword)
    {
        // Each call builds a new Browser, so the sessions of different users stay apart.
        var b = new Browser();
        var p = await AdminLogin(b, login, password);
        // Fails the test unless the login lands on AdminHome.
        Assert.EndsWith("/Admin/AdminHome.aspx", p.Url.AbsolutePath);
        return b;
    }

    /// <summary>The name of the tree check box whose node reads text.</summary>
    static string TreeBox(Page p, string text) =>
        p.Doc.DocumentNode.Descendants("input").First(i => i.GetAttributeValue("type", "") == "checkbox" &&
            i.ParentNode.InnerText.Contains(text)).GetAttributeValue("name", "");

    [Fact]
    public async Task J57_AdminEndsAUsersSessionFromLoginHistory()
    {
        // Makes sure a session of the firm's administrator exists that can be listed and then
        // ended.
        await Flow.LoggedIn(); // the firm's administrator is logged in to the application
        var b = await AsAdmin();
        var plain = await Get(b, "Admin/LoginHistory.aspx");
        Assert.Contains(Flow.Firm, plain.Text);
        Assert.DoesNotContain("Logout User", plain.Html); // ending sessions only from "Reset Session"

        // The Reset=Session query shows the history with a Logout User button for each open
        // session.
        var p = await Get(b, "Admin/LoginHistory.aspx?Reset=Session");
        var row = p.Doc.DocumentNode.Descendants("tr").First(r => r.InnerText.Contains(Flow.Firm));
        string logout = row.Descendants("input").First(i => i.GetAttributeValue("title", "") == "Logout User").GetAttributeValue("name", "");
        // Counting the buttons first makes the check after logout exact: one button fewer.
        int before = p.Doc.DocumentNode.Descendants("input").Count(i => i.GetAttributeValue("title", "") == "Logout User");
        p = await b.PostBack(p, logout);
        Assert.Contains("User has been logout from his account.", p.Text);
        Assert.Equal(before - 1, p.Doc.DocumentNode.Descendants("input").Count(i => i.GetAttributeValue("title", "") == "Logout User"));

        // btnSearch is a link button, so it goes through Click with the status filter posted
        // alongside.
        p = await Click(b, p, "btnSearch", new() { ["ddlStatus"] = "2" }); // the logged-out sessions
        Assert.Contains(Flow.Firm, p.Text);
    }

    /// <summary>The lock is the user's (the same database behind both editions): five wrong passwords on the hosted edition's
    /// Default lock the firm's administrator out of the on-premise Default too, where its password is the one given.</summary>
    [Fact]
    public async Task J57_AdminResetsALoginLockedByFiveWrongPasswords()
    {
        var h = new Browser();
        var login = await Get(h, "default.aspx");
        // Five failed attempts through the hosted edition's login page, each with a different
        // wrong password.
        for (int i = 0; i < 5; i++) await Flow.Callback(h, login, "login", "GALNELIO", Flow.User, "Wrong#" + i);
        var b = new Browser();
        // A second Browser keeps its cookies apart from the one that made the failed attempts.
        var onPremise = await b.Get("default.aspx?_action=_session_false");
        // While the lock holds, even the right password is refused.
        Assert.Equal("Failed", await Flow.Callback(b, onPremise, "login", "GALNELIO", Flow.User, Flow.Password));

        var admin = await AsAdmin();
        var p = await Get(admin, "Admin/ResetFailedLoginSession.aspx"); // the menu's "Reset Login Failed"
        Assert.False(Browser.IsError(p), p.Html);
        // If several rows mention the firm, Last takes the bottom one.
        var row = p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(Flow.Firm));
        Assert.Contains("GALNELIO(GALNELIO)", row.InnerText);
        // The row's Reset Session button is an input, so its name goes straight to PostBack.
        p = await admin.PostBack(p, row.Descendants("input").First(i => i.GetAttributeValue("title", "") == "Reset Session").GetAttributeValue("name", ""));
        Assert.DoesNotContain(Flow.Firm, p.Text);
        string r = await Flow.Callback(b, onPremise, "login", "GALNELIO", Flow.User, Flow.Password);
        // A login may answer already when the user still has an open session. The already call
        // then continues it, and either way the final answer must be true.
        Assert.Equal("true", r == "already" ? await Flow.Callback(b, onPremise, "already", "GALNELIO", Flow.User, Flow.Password) : r);
    }

    [Fact]
    public async Task J54_AdminLogsInToTheBackOfficeMenu()
    {
        var b = new Browser();
        var home = await AdminLogin(b, "administrator", AdminPassword); // the login id is not case-sensitive
        Assert.EndsWith("/Admin/AdminHome.aspx", home.Url.AbsolutePath);
        Assert.Matches(@"Welcome!\s+Administrator", home.Text);
        foreach (var link in new[] { "User Master", "Change Password", "Login History", "Reset Session", "News Master" })
            Assert.Contains(link, home.Text);

        // A wrong password leaves a fresh browser on the login page with the message.
        var wrong = await AdminLogin(new Browser(), Admin, "wrong");
        Assert.EndsWith("/Admin/Default.aspx", wrong.Url.AbsolutePath);
        Assert.Contains("Invalid user ID or password.", wrong.Text);
        // A browser with no session is sent back to the login page.
        var noSession = await Get(new Browser(), "Admin/AdminHome.aspx");
        Assert.EndsWith("/Admin/Default.aspx", noSession.Url.AbsolutePath);
    }

    [Fact]
    public async Task J55_AdminAddsAUserWithRightsWhoChangesOwnPassword()
    {
        var b = await AsAdmin();
        // btnAddUser on UserMaster is a link button, hence Click.
        var p = await Click(b, await Get(b, "Admin/UserMaster.aspx"), "btnAddUser");
        Assert.EndsWith("/Admin/UserView.aspx", p.Url.AbsolutePath);
        // Rights are granted by ticking the tree boxes that TreeBox finds by their node text.
        p = await Click(b, p, "btn_SaveUser", new() { ["txtUserName"] = "Ravi Kumar", ["txtLogin"] = "ravi", ["txtPaswrd"] = "Ravi#1",
            ["txtConfirmPassword"] = "Ravi#1", [TreeBox(p, "News Master")] = "on", [TreeBox(p, "Change Password")] = "on" });
        Assert.Contains("New User added successfully !", p.Text);
        Assert.Contains("ravi", p.Text);

        // The same login in upper case is refused, so login ids are compared without regard to
        // case.
        var again = await Click(b, await Get(b, "Admin/UserView.aspx"), "btn_SaveUser", new() { ["txtUserName"] = "R", ["txtLogin"] = "RAVI",
            ["txtPaswrd"] = "x", ["txtConfirmPassword"] = "x" });
        Assert.Contains("Login Id already exist !", again.Text);

        var ravi = await AsAdmin("ravi", "Ravi#1");
        // Rights are checked from the new user's own session: a granted page stays put, and one
        // not granted redirects to ErrorMsg.
        Assert.EndsWith("/Admin/EventMaster.aspx", (await Get(ravi, "Admin/EventMaster.aspx")).Url.AbsolutePath); // a right given
        Assert.Contains("ErrorMsg.aspx?Err=No", (await Get(ravi, "Admin/UserMaster.aspx")).Url.PathAndQuery); // no right

        var cp = await Get(ravi, "Admin/ChangePassword.aspx");
        // The change-password list offers this user a single login.
        Assert.Single(cp.Doc.DocumentNode.Descendants("option")); // only their own login
        var bad = await Click(ravi, cp, "btnSave", new() { ["txtCurrentPwd"] = "nope", ["txtNewPwd"] = "Ravi#2", ["txtConfirmPwd"] = "Ravi#2" });
        Assert.Contains("Current password is not correct.", bad.Text);
        // This post starts again from cp rather than from bad, so it sends the fresh form state
        // instead of the refused one.
        var ok = await Click(ravi, cp, "btnSave", new() { ["txtCurrentPwd"] = "Ravi#1", ["txtNewPwd"] = "Ravi#2", ["txtConfirmPwd"] = "Ravi#2" });
        Assert.Contains("Password changed successfully.", ok.Text);
        // A login with the new password proves the change was stored. AsAdmin fails unless it
        // reaches AdminHome.
        await AsAdmin("ravi", "Ravi#2");
    }

    [Fact]
    public async Task J55_AnInactiveUserCannotLogInAndTheAdministratorCannotBeDeleted()
    {
        var b = await AsAdmin();
        // rblStatus 0 saves the user with the status the list then shows as Inactive.
        var p = await Click(b, await Get(b, "Admin/UserView.aspx"), "btn_SaveUser", new() { ["txtUserName"] = "Old Hand", ["txtLogin"] = "old",
            ["txtPaswrd"] = "Old#1", ["txtConfirmPassword"] = "Old#1", ["rblStatus"] = "0" });
        Assert.Contains("Inactive", p.Text);
        // The refused login stays on the login page.
        var refused = await AdminLogin(new Browser(), "old", "Old#1");
        Assert.EndsWith("/Admin/Default.aspx", refused.Url.AbsolutePath);

        var list = await Get(b, "Admin/UserMaster.aspx");
        // Takes the first Delete User button, which this test expects to belong to the
        // administrator's row.
        string delete = list.Doc.DocumentNode.Descendants("input").First(i => i.GetAttributeValue("title", "") == "Delete User").GetAttributeValue("name", "");
        var kept = await b.PostBack(list, delete);
        Assert.Contains("The administrator cannot be deleted.", kept.Text);
    }

    [Fact]
    public async Task J59_AdminPublishesEditsAndDeletesANewsEvent()
    {
        var b = await AsAdmin();
        var p = await Click(b, await Get(b, "Admin/EventMaster.aspx"), "btnAddEvent");
        Assert.EndsWith("/Admin/EventDetail.aspx", p.Url.AbsolutePath);
        // The event text is posted directly in hEditor, the field the page reads it from.
        p = await Click(b, p, "btnSave", new() { ["txtTitle"] = "Filing season", ["hEditor"] = "AOC-4 XBRL filing opens on 1 October." });
        Assert.Contains("New Event added successfully !", p.Text);
        Assert.Contains("AOC-4 XBRL filing opens on 1 October.", p.Text);

        string edit = p.Doc.DocumentNode.Descendants("input").First(i => i.GetAttributeValue("title", "") == "Edit Event").GetAttributeValue("name", "");
        var detail = await b.PostBack(p, edit); // an event with no expiry date opens with the date blank
        Assert.Contains("Edit Event", detail.Text);
        Assert.Equal("Filing season", detail.Fields()[detail.Name("txtTitle")]);
        // Only the status changes. The title and text are posted as the detail page returned them.
        p = await Click(b, detail, "btnSave", new() { ["rblStatus"] = "0" });
        Assert.Contains("Event Detail updated successfully !", p.Text);
        Assert.Contains("Inactive", p.Text);

        // Delete is an input with its own name, so it goes straight to PostBack.
        string delete = p.Doc.DocumentNode.Descendants("input").First(i => i.GetAttributeValue("title", "") == "Delete Event").GetAttributeValue("name", "");
        p = await b.PostBack(p, delete);
        Assert.Contains("Event deleted successfully", p.Text);
        Assert.DoesNotContain("AOC-4 XBRL filing opens", p.Text);
    }
}
