using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J4 sign up (its OTP goes to the licence service, which refuses), J5 recover a forgotten password; pages of the
/// public master, served by the hosted edition (VELDALIX_SAAS_URL).</summary>
public class M1SignUpTests
{
    static readonly Uri Saas = new(Environment.GetEnvironmentVariable("VELDALIX_SAAS_URL") ?? Browser.Base.ToString());
    static Task<Page> Get(Browser b, string path) => b.Get(new Uri(Saas, path).ToString());

    static string Here([CallerFilePath] string src = "") => Path.GetDirectoryName(src)!;

    static List<string> Mails(string to)
    {
        string dir = Path.Combine(Environment.GetEnvironmentVariable("MAILDIR") ?? Path.Combine(Here(), "..", "..", ".run", "mail"), "new");
        return Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(File.GetLastWriteTimeUtc).Select(File.ReadAllText).Where(m => m.Contains("To: " + to)).ToList() : new();
    }

    /// <summary>The code the captcha image shows, read as someone holding the site's CaptchaKey reads it.</summary>
    static string CaptchaCode(Page p)
    {
        string key = Regex.Match(File.ReadAllText(Path.Combine(Here(), "..", "..", "VELDALIX", "web.config")), "key=\"CaptchaKey\" value=\"([^\"]*)\"").Groups[1].Value;
        string nonce = Regex.Match(p.Html, "data-nonce=\"([0-9a-f]+)\"").Groups[1].Value;
        byte[] h = new HMACSHA256(Encoding.UTF8.GetBytes(key)).ComputeHash(Encoding.UTF8.GetBytes(nonce));
        return new string(h.Take(5).Select(x => "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[x % 32]).ToArray());
    }

    static Task<Page> Click(Browser b, Page p, string link) =>
        b.PostBack(p, set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$" + link });

    [Fact]
    public async Task J4_SignUp_MobileCodeIsRefusedSoTheFirmFormStaysClosed()
    {
        await Flow.OpenLogin(new Browser()); // the firm (asha@example.com) is registered
        var b = new Browser();
        var p = await Get(b, "SignUp.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        var taken = await b.PostBack(p, "btnVerify", new() { ["txtEmail"] = "asha@example.com", ["txtMobile"] = "9123456780" });
        Assert.Contains("Email ID is already used  in  'Asha Traders'  company", taken.Text);

        p = await b.PostBack(await Get(b, "SignUp.aspx"), "btnVerify", new() { ["txtEmail"] = "nila@new.example", ["txtMobile"] = "9000012345" });
        Assert.Contains("value=\"Next\"", p.Html);
        p = await Click(b, p, "lnkbtnVerifymobile"); // the code would go out through the licence service, which refuses
        Assert.DoesNotContain("Confirm();", p.Html);
        Assert.DoesNotContain("authcodeFinal", Encoding.UTF8.GetString(Convert.FromBase64String(p.Fields()["__VIEWSTATE"]))); // the code stays on the server
        p = await b.PostBack(p, "btnNext");
        Assert.Contains("Please verify Email ID and Mobile NO.", p.Html);
        Assert.Contains("disabled", p.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_btnsave").OuterHtml);
    }

    [Fact]
    public async Task J5_ForgottenPassword_NewPasswordIsMailedAndLogsIn()
    {
        var b = await Flow.LoggedIn();
        var form = await b.PostBack(await b.Get("Forms/FrmMailConfigrationView.aspx"), "btnAddUser");
        form = await b.PostBack(form, "BtnTestConnection", new()
        {
            ["txtDisplayname"] = "Asha Office", ["txtEmailAddress"] = "office@asha.example", ["TxtIncomeMailServer"] = "127.0.0.1",
            ["txtPort"] = Environment.GetEnvironmentVariable("SMTPPORT") ?? "2525", ["txtUserName"] = "office@asha.example", ["txtPassword"] = "mailpass",
        });
        await b.PostBack(form, "btnSave");

        var v = new Browser();
        var p = await Get(v, "ForgetPassword.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        await Task.Delay(5500); // the captcha is taken no sooner than its CaptchaMinTimeout
        var f = new Dictionary<string, string> { ["txtCompanyId"] = "GALNELIO", ["txtEmail"] = "asha@other.example", ["ddlSecreatQuestion"] = "1", ["txtAnswer"] = "", ["txtVerify"] = CaptchaCode(p) };
        var wrong = await v.PostBack(p, "btnsave", f);
        Assert.Contains("User Information mis-match", wrong.Html);

        p = await Get(v, "ForgetPassword.aspx");
        await Task.Delay(5500);
        f["txtEmail"] = "asha@example.com"; f["txtVerify"] = CaptchaCode(p);
        int before = Mails("asha@example.com").Count;
        var done = await v.PostBack(p, "btnsave", f);
        Assert.EndsWith("/Default.aspx", done.Url.AbsolutePath);
        var mails = Mails("asha@example.com");
        Assert.Equal(before + 1, mails.Count);
        string pass = Regex.Match(mails.Last(), @"Reset Password  : (\w+)").Groups[1].Value;
        Assert.Equal(16, pass.Length); // a random password, not five characters of a GUID

        await Flow.Scalar("DELETE FROM dbo.tblFailedLoginCount"); // A1 locked the administrator out of this login for half an hour
        string r = await Flow.Callback(v, done, "login", "GALNELIO", Flow.User, pass);
        if (r == "already") r = await Flow.Callback(v, done, "already", "GALNELIO", Flow.User, pass);
        Assert.Equal("true", r); // the mailed password logs in
        await Flow.Scalar($"UPDATE dbo.tblUsers SET sPassword = '{Flow.Password}' WHERE sLoginId = '{Flow.User}'"); // the firm's own, for the other tests
    }
}
