using System.Net;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>The account doors: J2 the company-ID login (Default) every session guard opens, J11 sign in as another user
/// and terminate, J1 ICAIxbrl, and J4/J5 sign-up and forgotten password in the SD (mobile/OTP) workflow, served by the
/// SD edition (VELDALIX_SD_URL, default: the site's port + 2, as start.sh serves it).</summary>
public class S1AccountDoorsTests
{
    static readonly Uri Sd = new(Environment.GetEnvironmentVariable("VELDALIX_SD_URL") ?? new UriBuilder(Browser.Base) { Port = Browser.Base.Port + 2 }.ToString());
    static Task<Page> SdGet(Browser b, string path) => b.Get(new Uri(Sd, path).ToString());
    static readonly Uri Saas = new(Environment.GetEnvironmentVariable("VELDALIX_SAAS_URL") ?? Browser.Base.ToString()); // the public master's pages
    static string Here([CallerFilePath] string src = "") => Path.GetDirectoryName(src)!;

    /// <summary>The code the SMS gateway stand-in last recorded for this mobile number.</summary>
    static string SmsCode(string mobile)
    {
        string file = Path.Combine(Environment.GetEnvironmentVariable("RUN") ?? Path.Combine(Here(), "..", "..", ".run"), "sms.txt");
        var sms = File.ReadAllLines(file).Select(l => JsonDocument.Parse(l).RootElement).Last(m => m.GetProperty("mobile").GetString() == mobile);
        return Regex.Match(sms.GetProperty("message").GetString(), @"\b\d{6}\b").Value;
    }

    /// <summary>The address a page's script opens in the parent frame (window.open('...','_parent')).</summary>
    static string Opens(Page p) => Regex.Match(p.Html, @"window\.open\('([^']*)','_parent'\)").Groups[1].Value;

    /// <summary>The SD edition's Login (after Welcome, which picks the SMS channel), then one of its buttons.</summary>
    static async Task<Page> FromSdLogin(Browser b, string button)
    {
        await SdGet(b, "Welcome.aspx");
        var login = await SdGet(b, "Login.aspx");
        Assert.False(Browser.IsError(login), login.Html);
        return await b.PostBack(login, button);
    }

    /// <summary>SDSignUp filled in as a new user does, then SIGN UP; returns SDVerifyOTP.</summary>
    static async Task<Page> SignUp(Browser b, string mobile)
    {
        var p = await FromSdLogin(b, "btnSignUp");
        Assert.EndsWith("/SDSignUp.aspx", p.Url.AbsolutePath);
        var verify = await b.PostBack(p, "btnSignUp", new() { ["name"] = "Meera Iyer", ["organization"] = "Iyer and Co", ["mobileNumber"] = mobile,
            ["email"] = "meera@iyer.example", ["password"] = "Meera#2024", ["confirmpassword"] = "Meera#2024", ["pincode"] = "600001",
            ["orgType"] = "orgTypeProfessional", ["terms"] = "on" });
        Assert.EndsWith("/SDVerifyOTP.aspx", verify.Url.AbsolutePath);
        return verify;
    }

    [Fact]
    public async Task J2_SessionGuard_OpensTheCompanyIdLogin()
    {
        var b = new Browser();
        var guard = await b.Get("Forms/frmSelectClientMaster.aspx"); // no session
        Assert.Equal("../default.aspx?_action=_session_false", Opens(guard));
        var p = await b.Get(new Uri(guard.Url, Opens(guard)).ToString());
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("Company Id", p.Text);
        Assert.Equal("", p.Fields()[p.Name("txtCompanyId")]);

        p = await (b = new Browser()).Get(new Uri(Saas, "Welcome.aspx").ToString()); // the hosted edition's entry
        Assert.EndsWith("/default.aspx", p.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
        Assert.Contains("Company Id", p.Text);
        Assert.EndsWith("/ForgetPassword.aspx", (await b.PostBack(p, set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$lnkbtnForgetPass" })).Url.AbsolutePath);
    }

    /// <summary>The hosted edition's sign-up is refused (the licence service sends no code), so no company signs up to log in
    /// here; the login checks the company ID with the user and password: the firm's user under another ID is refused.</summary>
    [Fact]
    public async Task J2_AWrongCompanyIdIsRefused()
    {
        var b = new Browser();
        var p = await b.Get("default.aspx?_action=_session_false");
        Assert.Equal("invalid", await Flow.Callback(b, p, "login", "NOSUCHCO", Flow.User, Flow.Password));
    }

    [Fact]
    public async Task J11_SignInAsAnotherUser_OpensTheLoginWithTheCompanyFilledIn()
    {
        var b = await Flow.LoggedIn();
        var home = await b.Get("Forms/Home.aspx");
        if (home.Url.AbsolutePath.EndsWith("WhatIsNew.aspx")) home = await b.Get("Forms/Home.aspx");
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == "Sign In as Another User");
        var p = await b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString());
        Assert.Equal("../default.aspx", Opens(p));
        var login = await b.Get(new Uri(p.Url, Opens(p)).ToString());
        Assert.False(Browser.IsError(login), login.Html);
        Assert.DoesNotContain("Company Id", login.Text); // the company row is hidden: the login is for this company
        Assert.Contains("'GALNELIO'", login.Html);
        Assert.Equal("invalid", await Flow.Callback(b, login, "login", "GALNELIO", "Nobody", "x"));

        var end = await new Browser().Get("terminate.aspx");
        Assert.Contains("Your session has been terminated.", end.Text);
    }

    [Fact]
    public async Task J11_AfterSignOut_TheFirmLogsInAgainOnDefault()
    {
        var b = await Flow.LoggedIn();
        var p = await Flow.FromMenu(b, "Sign Out");
        var login = await b.Get(new Uri(p.Url, Opens(p)).ToString());
        Assert.Equal("invalid", await Flow.Callback(b, login, "login", "GALNELIO", Flow.User, "wrong" + Flow.Password));
        string r = await Flow.Callback(b, login, "login", "GALNELIO", Flow.User, Flow.Password);
        Assert.Equal("true", r == "already" ? await Flow.Callback(b, login, "already", "GALNELIO", Flow.User, Flow.Password) : r);
    }

    [Fact]
    public async Task J1_ICAIxbrl_OutsideThePartnersEditionGoesToTheLogin_ATamperedRequestIsRefused()
    {
        var b = new Browser();
        string fn = "F2201", dr = "31122026", rn = new string((fn + dr).Reverse().ToArray());
        var p = await b.Get(new Uri(Saas, $"ICAIxbrl.aspx?fn={fn}&dr={dr}&rn={rn}").ToString());
        Assert.False(Browser.IsError(p), p.Html);
        Assert.EndsWith("/Default.aspx", p.Url.AbsolutePath); // the SaaS / on-premise choice is the EVROTEC partner edition's
        p = await b.Get(new Uri(Saas, $"ICAIxbrl.aspx?fn={fn}&dr={dr}&rn=9{rn}").ToString());
        Assert.EndsWith("/messageReq.aspx", p.Url.AbsolutePath);
        Assert.Contains("Invalid request.", p.Html);
    }

    [Fact]
    public async Task J4_SDSignUp_TheSmsCodeIsVerifiedThenTheSignUpServiceRefuses()
    {
        var b = new Browser();
        var p = await SignUp(b, "9800011111");
        Assert.Contains("Verify Your Mobile No.", p.Text);
        Assert.Contains("9800011111", p.Text);
        p = await b.PostBack(p, "btnVerifyOTP", new() { ["txtOTP"] = SmsCode("9800011111") });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("Subscription service refused", p.Html); // the code passed; the account is not made
        Assert.DoesNotContain("Invalid or expired OTP", p.Html);

        var set = await SdGet(b, "SDSetPassword.aspx");
        set = await b.PostBack(set, "btnUpdatePassword", new() { ["password"] = "Meera#2024" });
        Assert.DoesNotContain("Forms/main.htm", set.Html); // the service refuses the password, so the program does not open

        var login = await SdGet(b, "Login.aspx");
        Assert.Equal("invalid", await Flow.Callback(b, login, "login", "9800011111", "Meera#2024", "0"));
    }

    [Fact]
    public async Task J4_SDVerifyOTP_AWrongCodeIsRefused()
    {
        var b = new Browser();
        var p = await SignUp(b, "9800022222");
        string code = SmsCode("9800022222");
        p = await b.PostBack(p, "btnVerifyOTP", new() { ["txtOTP"] = code == "111111" ? "222222" : "111111" });
        Assert.Contains("alert('Invalid or expired OTP.')", p.Html);
        Assert.DoesNotContain("Subscription service refused", p.Html);
    }

    [Fact]
    public async Task J5_SDForgottenPassword_TheSmsCodeLeadsToANewPasswordWhichTheServiceRefuses()
    {
        var b = new Browser();
        var p = await FromSdLogin(b, "btnForgotPassword");
        Assert.EndsWith("/SDForgotPwdEMn.aspx", p.Url.AbsolutePath);
        var wrong = await b.PostBack(p, "btnSendOTP", new() { ["txtMobileNo"] = "98000333" });
        Assert.Contains("Please enter a valid 10-digit mobile number.", wrong.Html);

        p = await b.PostBack(p, "btnSendOTP", new() { ["txtMobileNo"] = "9800033333" });
        Assert.EndsWith("/SDVerifyOTP.aspx", p.Url.AbsolutePath);
        p = await b.PostBack(p, "btnVerifyOTP", new() { ["txtOTP"] = SmsCode("9800033333") });
        Assert.EndsWith("/SDForgotPwdENp.aspx", p.Url.AbsolutePath);
        p = await b.PostBack(p, "btnUpdatePassword", new() { ["password"] = "Meera#2025", ["confirmpassword"] = "Meera#2025" });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.DoesNotContain("window.location='login.aspx'", p.Html); // the service refuses the reset
    }
}
