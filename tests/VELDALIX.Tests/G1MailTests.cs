/*
 * Drives the mail-account, compose and letterhead pages through a Browser session and checks
 * results both in the returned pages and outside them: delivered mails are read back from the SMTP
 * server's Maildir, and a stored password is read from the database through Flow.Scalar. Each test
 * starts from Flow.LoggedIn and chains postbacks, so each returned page is the input to the next
 * PostBack and carries its form state forward. Target pulls the postback name of a control in a
 * grid row out of the rendered HTML, so row actions such as edit, delete and select fire without
 * knowing generated ids. WithCompany and NewTemplate build the company, year and template context
 * the letterhead tests need.
 */
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J46 the mail account (FrmMailConfigrationView, FrmMailConfigration) against the SMTP server start.sh runs,
/// J47 compose, J48 letterhead templates and the reports they are set for (FrmLaterHeadMaster, FrmLaterHeadSetting).</summary>
public class G1MailTests
{
    /// <summary>
    /// Falls back to 2525 when SMTPPORT is unset. It stays a string because it is typed into the
    /// form's port box and compared with that box's value.
    /// </summary>
    static readonly string SmtpPort = Environment.GetEnvironmentVariable("SMTPPORT") ?? "2525";

    /// <summary>The SMTP server's Maildir (start.sh: $RUN/mail).</summary>
    static string MailDir([CallerFilePath] string src = "") =>
        Environment.GetEnvironmentVariable("MAILDIR") ?? Path.Combine(Path.GetDirectoryName(src)!, "..", "..", ".run", "mail");

    /// <summary>
    /// Reads every file in the Maildir's new folder and keeps those containing "To: " followed by
    /// the address. A missing folder gives an empty list instead of an exception, so a count taken
    /// before any mail has arrived is 0. The test is a substring match, so an address that merely
    /// starts with the given one also matches.
    /// </summary>
    static List<string> Mails(string to) =>
        Directory.Exists(Path.Combine(MailDir(), "new"))
            ? Directory.GetFiles(Path.Combine(MailDir(), "new")).Select(File.ReadAllText).Where(m => m.Contains("To: " + to)).ToList()
            : new();

    /// <summary>The mail account form filled as a user fills it, pointing at the local SMTP server.</summary>
    static Dictionary<string, string> Account(string name, string mail, string port) => new()
    {
        ["txtDisplayname"] = name, ["txtEmailAddress"] = mail, ["TxtIncomeMailServer"] = "127.0.0.1", ["txtPort"] = port,
        ["txtUserName"] = mail, ["txtPassword"] = "mailpass",
    };

    /// <summary>
    /// Takes the last table row whose text contains near, then matches in its HTML either a name
    /// attribute or a __doPostBack call, whose quote is encoded as &amp;#39;. The name must end in
    /// $id, and group 1 is the full control name: name="g$ctl02$imgEdit" gives g$ctl02$imgEdit. An
    /// empty string comes back when nothing matches. Last throws if no row contains near.
    /// </summary>
    static string Target(Page p, string near, string id) =>
        Regex.Match(p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(near)).OuterHtml,
            "(?:name=\"|__doPostBack\\(&#39;)([^\"&]*\\$" + id + ")[\"&]").Groups[1].Value;

    [Fact]
    public async Task J46_AddTestEditAndDeleteMailAccount_TestMailArrives()
    {
        // Each test logs in afresh. The add button on the view page leads to the separate edit
        // form.
        var b = await Flow.LoggedIn();
        var form = await b.PostBack(await b.Get("Forms/FrmMailConfigrationView.aspx"), "btnAddUser");
        Assert.False(Browser.IsError(form), form.Html);
        // form.Url is where the postback ended, so it shows which page the button led to.
        Assert.EndsWith("/Forms/FrmMailConfigration.aspx", form.Url.AbsolutePath);
        // the port box takes the server's four-digit port
        Assert.True(int.Parse(form.Doc.DocumentNode.Descendants("input").First(n => n.Id.EndsWith("txtPort")).GetAttributeValue("maxlength", "0")) >= 4);

        // Counting first makes the later check exact: earlier runs may have left mails to this
        // address, and only one new mail may appear.
        int before = Mails("office@asha.example").Count;
        // The test button submits the typed account, and the page sends a test mail through it to
        // the local SMTP server.
        var tested = await b.PostBack(form, "BtnTestConnection", Account("Asha Office", "office@asha.example", SmtpPort));
        Assert.Contains("Test Connection Success.", tested.Text);
        Assert.Equal(before + 1, Mails("office@asha.example").Count);
        string mail = Mails("office@asha.example").Last(m => m.Contains("Subject: Test Mail"));
        Assert.Contains("Subject: Test Mail", mail);
        // The display name may or may not be quoted in the From header, so the pattern accepts
        // both forms.
        Assert.Matches("From: \"?Asha Office\"? <office@asha.example>", mail);

        // Saving from the tested page posts the fields that are still filled in, so the account
        // just tested is stored and the list comes back.
        var list = await b.PostBack(tested, "btnSave");
        Assert.Contains("Record Saved Successfully !", list.Text);
        Assert.Contains("office@asha.example", list.Text);

        // Edit and delete are per-row image buttons. Target picks the one in the row that holds
        // this address.
        var edit = await b.PostBack(list, Target(list, "office@asha.example", "imgEdit"));
        // edit.Name maps the short id to the field's full form name before Fields() is indexed.
        Assert.Equal(SmtpPort, edit.Fields()[edit.Name("txtPort")]);
        Assert.Equal("office@asha.example", edit.Fields()[edit.Name("txtUserName")]);
        Assert.DoesNotContain("mailpass", edit.Html); // the stored password is not sent to the browser
        // Only the display name is changed, and the password box comes back empty. This save
        // therefore checks that the stored password survives an edit.
        list = await b.PostBack(edit, "btnSave", new() { ["txtDisplayname"] = "Asha Accounts" });
        Assert.Contains("Record Updated Successfully !", list.Text);
        Assert.Equal("mailpass", await Flow.Scalar("SELECT sPassword FROM dbo.tblMailConfig WHERE sEmailAddress = 'office@asha.example'")); // kept, not retyped
        Assert.Contains("Asha Accounts", list.Text);

        // The row is found again in the refreshed list, because the edit changed its display name.
        list = await b.PostBack(list, Target(list, "office@asha.example", "imgDelete"));
        Assert.Contains("Record Deleted Successfully !", list.Text);
        Assert.DoesNotContain("Asha Accounts", list.Text);
    }

    [Fact]
    public async Task TestAccount_ServerNotListening_SaysFailedAndSendsNothing()
    {
        var b = await Flow.LoggedIn();
        var form = await b.Get("Forms/FrmMailConfigration.aspx");
        // Port 1 is where nothing listens, so the connection fails.
        var p = await b.PostBack(form, "BtnTestConnection", Account("Nobody", "nobody@asha.example", "1"));
        Assert.Contains("Test Connection failed.", p.Text);
        // Assert.Empty depends on no earlier run having delivered a mail to this address.
        Assert.Empty(Mails("nobody@asha.example"));
    }

    [Fact]
    public async Task J47_ComposeMail_UnregisteredProductIsSentToRegistration()
    {
        var b = await Flow.LoggedIn();
        var p = await b.Get("Forms/FrmMailCompose.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        // The compose request ends on the message page, whose path is matched without regard to
        // case.
        Assert.EndsWith("/Mesage.aspx", p.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
        Assert.Contains("Please Click Here to Migrate/Register your version.", p.Text);
    }

    /// <summary>Logs in, creates and selects a company, picks the year: the letterhead pages need all three.</summary>
    static async Task<Browser> WithCompany(string code, string name, string cin)
    {
        var b = await Flow.LoggedIn();
        // Adds a company from the company master, as a user would.
        var p = await b.PostBack(await b.Get("Forms/frmSelectClientMaster.aspx"), "btnAddNew");
        // The state is posted as its own event first, the way the page's auto-postback sends it.
        // The save that follows then sets the remaining fields, ddlDistrict among them.
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = "21" });
        await b.PostBack(p, "btnSave", new()
        {
            ["txtClientCode"] = code, ["txtCinNummber"] = cin, ["txtClientCompanyName"] = name,
            ["txtAddress1"] = "7 Hill Road", ["ddlDistrict"] = "44", ["txtCity"] = "Pune", ["txtPinCode"] = "411001",
            ["txtEmailId"] = "lh@example.com", ["txtAccountNumber"] = "AABCD1234E", ["ddlTypeofCompany"] = "1",
            ["ddlHavingShareCapital"] = "1", ["rbClassofCompany"] = "2", ["ddlCompanyType"] = "3",
        });
        // To select the new company, its row's lnkSelect target goes in __EVENTTARGET, as the
        // link's __doPostBack would send it.
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Target(list, name, "lnkSelect") });
        p = await b.Get("Forms/frmSelectYear.aspx");
        // Taxonomy and then year are each posted as their own event, in that order, before the
        // choice is saved.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CI" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = "2013-2014" });
        await b.PostBack(p, "btnSave");
        return b;
    }

    /// <summary>
    /// btnNew opens an empty template, and btnNext with a name moves on. The result is the line
    /// editor, or the same page with a message when the name is refused.
    /// </summary>
    static async Task<Page> NewTemplate(Browser b, Page p, string name)
    {
        p = await b.PostBack(p, "btnNew");
        return await b.PostBack(p, "btnNext", new() { ["txtTemplateName"] = name });
    }

    [Fact]
    public async Task J48_DesignTemplateAndSetItForTheCaroReport()
    {
        var b = await WithCompany("G1LH", "Letter Head Private Limited", "U74999MH2015PTC777777");
        var p = await b.Get("Forms/FrmLaterHeadMaster.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        p = await NewTemplate(b, p, "Plain Head");
        Assert.Contains("Plain Head", p.Text);
        // Line text holds placeholders between <! and !>. The style value is four parts joined by
        // @.
        p = await b.PostBack(p, "btnAdd", new() { ["txttop1"] = "<!CompanyName!>", ["txttop1style"] = "14@center@Lato@bold", ["txtmid1"] = "CIN <!CIN!>" });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("Record Save Successfully!", p.Html);
        Assert.Contains("Plain Head", p.Text);

        // The setting page is reached through the master page's button rather than by URL.
        var s = await b.PostBack(p, "btnlaterheadSetting");
        Assert.EndsWith("/Forms/FrmLaterHeadSetting.aspx", s.Url.AbsolutePath);
        // The report is posted as its own event, and the template option is then read from the
        // page it returns.
        s = await b.PostBack(s, eventTarget: "ddlreport", set: new() { ["ddlreport"] = "239" });
        // The template's option value is assigned by the server, so it is looked up by the
        // option's visible text. The same value is later compared with the edit form.
        string template = s.Doc.DocumentNode.Descendants("option").First(o => o.InnerText == "Plain Head").GetAttributeValue("value", "");
        s = await b.PostBack(s, "btnSave", new() { ["ddltemplate"] = template });
        Assert.Contains("Record Save Successfully", s.Html);
        Assert.Contains("CARO Report", s.Text);
        Assert.Contains("Plain Head", s.Text);
        // The row's edit link reopens the setting with the report id in the query string.
        var edit = await b.PostBack(s, set: new() { ["__EVENTTARGET"] = Target(s, "CARO Report", "lnkedit") });
        Assert.EndsWith("?Action=Edit&ReportID=239", edit.Url.PathAndQuery);
        Assert.Equal(template, edit.Fields()[edit.Name("ddltemplate")]);

        // edit opens the template back with its lines; the list shows the report it is set for
        p = await b.Get("Forms/FrmLaterHeadMaster.aspx");
        Assert.Contains("CARO Report", p.Text);
        // The master list now shows the report, and the template's own edit link reopens its saved
        // lines.
        var e = await b.PostBack(p, set: new() { ["__EVENTTARGET"] = Target(p, "Plain Head", "lnkedit") });
        Assert.Equal("<!CompanyName!>", e.Fields()[e.Name("txttop1")].Trim()); // Mono indents a textarea's text
        Assert.Equal("14@center@Lato@bold", e.Fields()[e.Name("txttop1style")]);
    }

    [Fact]
    public async Task Template_NameTakenInAnyCase_OrSetForAReport_IsRefused()
    {
        var b = await WithCompany("G1LH2", "Second Head Private Limited", "U74999MH2015PTC777778");
        var p = await b.Get("Forms/FrmLaterHeadMaster.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        // Formal is created with one line. The second attempt uses upper case and a trailing
        // space, so the refusal shows that the name check ignores both.
        p = await b.PostBack(await NewTemplate(b, p, "Formal"), "btnAdd", new() { ["txttop1"] = "<!CompanyName!>" });
        var again = await NewTemplate(b, p, "FORMAL ");
        Assert.Contains("This Template Name is Exist!", again.Html);

        // Assigning the template to a report is what later blocks its deletion.
        var s = await b.PostBack(await b.Get("Forms/FrmLaterHeadSetting.aspx"), eventTarget: "ddlreport", set: new() { ["ddlreport"] = "241" });
        string template = s.Doc.DocumentNode.Descendants("option").First(o => o.InnerText == "Formal").GetAttributeValue("value", "");
        await b.PostBack(s, "btnSave", new() { ["ddltemplate"] = template });
        p = await b.Get("Forms/FrmLaterHeadMaster.aspx");
        // The delete is refused while the template is set for a report, and the reload confirms
        // that it is still listed.
        p = await b.PostBack(p, set: new() { ["__EVENTTARGET"] = Target(p, "Formal", "lnkdelete") });
        Assert.Contains("Please remove the associated report and try again.", p.Html);
        Assert.Contains("Formal", (await b.Get("Forms/FrmLaterHeadMaster.aspx")).Text);
    }
}
