/*
 * Drives the hosted edition's public pages through a Browser: product pages, the enquiry form and
 * two landing pages, each path resolved against VELDALIX_SAAS_URL or else Browser.Base. The
 * enquiry tests work out the captcha answer from the CaptchaKey in the site's web.config and the
 * nonce on the page. They then check the result in mail files read from a Maildir-style folder.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J63 the public product pages on the public master, J64 the enquiry (captcha, mail, Thankyou),
/// J1's EVROTEC landing pages. The public master's pages are the hosted edition's (VELDALIX_SAAS_URL).</summary>
public class K1PublicTests
{
    /// <summary>
    /// Read once per class; when VELDALIX_SAAS_URL is unset, the hosted pages come from the same
    /// site as every other test.
    /// </summary>
    static readonly Uri Saas = new(Environment.GetEnvironmentVariable("VELDALIX_SAAS_URL") ?? Browser.Base.ToString());
    static Task<Page> Get(Browser b, string path) => b.Get(new Uri(Saas, path).ToString());

    /// <summary>
    /// CallerFilePath is filled in at compile time, so the relative paths below start from this
    /// source folder and not from the build output.
    /// </summary>
    static string Here([CallerFilePath] string src = "") => Path.GetDirectoryName(src)!;

    static List<string> Mails(string to)
    {
        // MAILDIR overrides the default .run/mail folder two levels up, and only its new subfolder
        // is read.
        string dir = Path.Combine(Environment.GetEnvironmentVariable("MAILDIR") ?? Path.Combine(Here(), "..", "..", ".run", "mail"), "new");
        // The To match is a substring test, so a prefix such as info@ catches every address that
        // begins with it; a missing folder gives an empty list.
        return Directory.Exists(dir) ? Directory.GetFiles(dir).Select(File.ReadAllText).Where(m => m.Contains("To: " + to)).ToList() : new();
    }

    /// <summary>The code the captcha image shows, read as someone holding the site's CaptchaKey reads it.</summary>
    static string CaptchaCode(Page p)
    {
        string key = Regex.Match(File.ReadAllText(Path.Combine(Here(), "..", "..", "VELDALIX", "web.config")), "key=\"CaptchaKey\" value=\"([^\"]*)\"").Groups[1].Value;
        string nonce = Regex.Match(p.Html, "data-nonce=\"([0-9a-f]+)\"").Groups[1].Value;
        // Keyed by CaptchaKey over the page's nonce, so the same key and nonce always give the
        // same code, which lets the test read the image without looking at it.
        byte[] h = new HMACSHA256(Encoding.UTF8.GetBytes(key)).ComputeHash(Encoding.UTF8.GetBytes(nonce));
        // Each of the first five hash bytes picks one of the 32 characters by its value mod 32,
        // and since 32 divides 256 each character is equally likely; byte 74 gives index 10, the
        // letter L.
        return new string(h.Take(5).Select(x => "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[x % 32]).ToArray());
    }

    /// <summary>The markup gives the text boxes a second name attribute; a browser keeps the first (the control's).</summary>
    static Page AsBrowserReads(Page p) => new(p.Url, p.Status, Regex.Replace(p.Html, " name=\"(name|comName|phone|email|Address)\"", ""));

    static Dictionary<string, string> Visitor(string mail, string code) => new()
    {
        ["name"] = "Ravi Iyer", ["comName"] = "Iyer & Sons", ["phone"] = "9812345678", ["email"] = mail,
        ["Address"] = "4 Park Street", ["txtVerify"] = code,
    };

    [Fact]
    public async Task J63_ProductPages_OpenOnThePublicMaster()
    {
        var b = new Browser();
        foreach (var (page, heading) in new[] { ("Aboutexbace.aspx", "About dalsaNex"), ("flexiblesolution.aspx", "Flexible Solution"),
            ("About.aspx", "About Us"), ("CINVerification.aspx", "CIN Verification"), ("UI.aspx", "User Interface"),
            ("xbrlIntro.aspx", "Introduction to XBRL"), ("mcaMandate.aspx", "MCA Mandate"), ("Support.aspx", "Support"), ("Contactus.aspx", "Contact Us") })
        {
            var p = await Get(b, page);
            Assert.False(Browser.IsError(p), p.Html);
            Assert.EndsWith(page, p.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
            Assert.Contains(heading, p.Text);
            Assert.Contains("href=\"Enquiry.aspx\"", p.Html);
        }
        // This request goes through the browser's own base address rather than Saas, so it reaches
        // the page outside the hosted edition.
        Assert.EndsWith("/welcome.aspx", (await b.Get("Aboutexbace.aspx")).Url.AbsolutePath, StringComparison.OrdinalIgnoreCase); // not on premises
    }

    [Fact]
    public async Task J64_Enquiry_MailsVisitorAndSalesThenThanks()
    {
        var admin = await Flow.LoggedIn();
        var form = await admin.PostBack(await admin.Get("Forms/FrmMailConfigrationView.aspx"), "btnAddUser");
        var saved = await admin.PostBack(form, "btnSave", new()
        {
            ["txtDisplayname"] = "Sales", ["txtEmailAddress"] = "sales@asha.example", ["TxtIncomeMailServer"] = "127.0.0.1",
            ["txtPort"] = Environment.GetEnvironmentVariable("SMTPPORT") ?? "2525", ["txtUserName"] = "sales@asha.example", ["txtPassword"] = "mailpass",
        });
        Assert.Contains("Record Saved Successfully !", saved.Text);

        var b = new Browser();
        // The post below builds its form from this stripped copy, so the fields go out under the
        // controls' own names.
        var p = AsBrowserReads(await Get(b, "Enquiry.aspx"));
        Assert.Contains("data:image/png;base64,", p.Html);
        await Task.Delay(5500); // the captcha is taken no sooner than its CaptchaMinTimeout
        // The code is sent in lower case, so the page's check is expected to ignore case.
        var thanks = await b.PostBack(p, "btnsave", Visitor("ravi@iyer.example", CaptchaCode(p).ToLower()));
        Assert.EndsWith("/Thankyou.aspx", thanks.Url.AbsolutePath);
        Assert.Contains("Thank you for connecting with us !", thanks.Text);
        // Exactly one message may be addressed to the visitor, and it must carry the enquiry
        // subject.
        Assert.Contains("Subject: dalsaNex Enquiry", Assert.Single(Mails("ravi@iyer.example")));
        // The sales copy is picked from the mails to any info@ address by the visitor's name.
        string sales = Mails("info@").Last(m => m.Contains("Ravi Iyer"));
        Assert.Contains("Contact No :9812345678", sales);
        Assert.Contains("Iyer &amp; Sons", sales); // visitor text is encoded into the HTML mail
    }

    [Fact]
    public async Task Enquiry_WrongCaptcha_IsRefusedAndNothingIsMailed()
    {
        var b = new Browser();
        var p = AsBrowserReads(await Get(b, "Enquiry.aspx"));
        await Task.Delay(5500);
        // Chosen so it can never equal the real code.
        string wrong = CaptchaCode(p) == "AAAAA" ? "BBBBB" : "AAAAA";
        var again = await b.PostBack(p, "btnsave", Visitor("mala@wrong.example", wrong));
        Assert.EndsWith("/Enquiry.aspx", again.Url.AbsolutePath);
        Assert.Contains("Please write correct word verification code !", again.Html);
        Assert.Empty(Mails("mala@wrong.example"));
    }

    [Fact]
    public async Task J1_EvrotecLanding_WithoutItsEditionFile_GoesToWelcome()
    {
        var b = new Browser();
        foreach (var page in new[] { "EVROTEC.aspx", "EVROTECWelcome.aspx" })
        {
            var p = await b.Get(page);
            Assert.False(Browser.IsError(p), p.Html);
            Assert.EndsWith("/welcome.aspx", p.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
