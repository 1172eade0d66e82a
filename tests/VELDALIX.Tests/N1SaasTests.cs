using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>The hosted (SaaS) edition's subscription pages: J10 plan and payment, J62 the partner's subscriber manager.
/// VELDALIX_SAAS_URL names the hosted edition's front end (default: VELDALIX_URL).</summary>
public class N1SaasTests
{
    static readonly Uri Saas = new(Environment.GetEnvironmentVariable("VELDALIX_SAAS_URL") ?? Browser.Base.ToString());
    static Task<Page> Get(Browser b, string path) => b.Get(new Uri(Saas, path).ToString());

    /// <summary>Clicks a link button whose postback target ends with id, in the element that contains text.</summary>
    static Task<Page> Click(Browser b, Page p, string id, string text) => b.PostBack(p, set: new() { ["__EVENTTARGET"] =
        Regex.Match(p.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(text)).InnerHtml,
            "(?:&#39;|')([^&']*\\$" + id + ")(?:&#39;|')").Groups[1].Value });

    /// <summary>SignUpNew's fields as a partner fills them (STD code and phone apart, the first plan).</summary>
    static Dictionary<string, string> SignUp(Page p, string company) => new() { ["txtCompanyName"] = company, ["txtEmail"] = "ravi@acme.test",
        ["txtFirstName"] = "Ravi", ["txtLastName"] = "Kumar", ["txtMobile"] = "9876543210", ["txtStdCode"] = "2212", ["txtPhone"] = "345670",
        ["ddlCity"] = Flow.Option(p, "ddlCity"), ["ddlPlan"] = "1", ["txtPassword"] = "Old#123", ["txtConfirmPassword"] = "Old#123" };

    /// <summary>A subscriber as a partner adds one: Add Subscriber, SignUpNew (STD code and phone apart, the first plan), then
    /// SignupAdditionalInfo (where a state other than SignUpNew's may be chosen), whose Save goes on to Default. (A new
    /// firm's own way in: Default's Free Trial.)</summary>
    static async Task Subscriber(string company, bool freeTrial = false, string state = null)
    {
        var b = new Browser();
        var p = freeTrial ? await b.PostBack(await Get(b, "Default.aspx"), set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$lnkbtnFreeTrail" })
            : await b.PostBack(await Get(b, "SignUpSubscriberManager.aspx"), "btnAdd");
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = Flow.Option(p, "ddlState") });
        p = await b.PostBack(p, "btnSignUp", SignUp(p, company));
        Assert.EndsWith("/SignupAdditionalInfo.aspx", p.Url.AbsolutePath);
        if (state != null) p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = state });
        p = await b.PostBack(p, "btnAdd", new() { ["txtOfficeNo"] = "12", ["txtBuildingNo"] = "4", ["txtBuildingName"] = "Tower A", ["txtArea"] = "Fort",
            ["ddlCity"] = Flow.Option(p, "ddlCity"), ["txtPinCode"] = "400001", ["ddlSquestion"] = Flow.Option(p, "ddlSquestion"), ["txtAnswer"] = "Rex", ["ddlBusinessType"] = Flow.Option(p, "ddlBusinessType") });
        Assert.EndsWith("/Default.aspx", p.Url.AbsolutePath);
    }

    /// <summary>Fills SignUpPlanChange as a partner does for a cash payment and presses Save.</summary>
    static Task<Page> ChangePlan(Browser b, Page p, string plan, DateTime renew) => b.PostBack(p, "btnAdd", new()
    {
        ["ddlPlan"] = plan, ["txtApprovedby"] = "Partner", ["txtchequeno"] = "0", ["txtChequeDate"] = "2026-12-01",
        ["txtdatoftransfer"] = "2026-12-01", ["txtamount"] = "0", ["txtRenew"] = renew.ToString("yyyy-MM-dd"),
    });

    [Fact]
    public async Task J10_ProfileOnTheSite_ThePlanPagesAreTheHostedEditions()
    {
        var b = await Flow.LoggedIn();
        var p = await b.Get("SDProfileSubscriptions.aspx"); // Login's "Show Profile"
        Assert.False(Browser.IsError(p), p.Text);
        Assert.Equal("", p.Doc.GetElementbyId("lblSubscriptionStatus").InnerText); // the subscription service refuses
        Assert.Contains("SDChangeMnEmail.aspx", (await b.PostBack(p, "btnChangeMobileNo")).Html);
        var m = await b.Get("SDChangeMnEmail.aspx");
        m = await b.PostBack(m, "btnSendOTP", new() { ["txtMobileNoEmail"] = "9876500000" });
        Assert.Contains("Subscription service refused", m.Html); // no OTP is sent
        // The plan pages are on the public master, the hosted edition's: there they follow a sign-up, which is refused.
        Assert.EndsWith("/welcome.aspx", (await b.PostBack(p, "btnSubscribeNow")).Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);

        Assert.EndsWith("/default.aspx", (await Get(new Browser(), "choosePlan.aspx")).Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
    }

    [Fact]
    public async Task J62_PartnerChangesASubscribersPasswordAndPlan()
    {
        string firm = "Acme Subscribers " + Guid.NewGuid().ToString("N")[..6];
        await Subscriber(firm);
        var b = new Browser();
        var list = await Get(b, "SignUpSubscriberManager.aspx");
        Assert.Contains(firm, list.Text);

        var p = await Click(b, list, "lnkEdit", firm);
        Assert.Contains("/SignupEditInformation.aspx", p.Url.AbsolutePath);
        p = await b.PostBack(p, "btnChangePassword");
        var wrong = await b.PostBack(p, "btnUpdate", new() { ["txtCurrentPassword"] = "Bad#123", ["txtNewPassword"] = "New#123", ["txtConfirmNewPassword"] = "New#123" });
        Assert.Contains("Please enter Correct Password !", wrong.Html);
        p = await b.PostBack(p, "btnUpdate", new() { ["txtCurrentPassword"] = "Old#123", ["txtNewPassword"] = "New#123", ["txtConfirmNewPassword"] = "New#123" });
        Assert.EndsWith("/SignUpSubscriberManager.aspx", p.Url.AbsolutePath);

        p = await Click(b, p, "lnkPlan", firm);
        Assert.Equal("XBRL Single User", p.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_txtPlanName").GetAttributeValue("value", ""));
        p = await ChangePlan(b, p, "2", DateTime.Today.AddYears(-2));
        Assert.Contains("Signup plan Changed Successfully...", p.Text);

        p = await Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkView", firm);
        Assert.Contains("Suspended", p.Text); // renewed more than a year ago
    }

    /// <summary>The plan the partner picks is the one recorded (it was the old plan), and View shows the latest change
    /// (it failed once a subscriber had two).</summary>
    [Fact]
    public async Task J62_PlanChangeRecordsTheChosenPlanAndViewShowsTheLatest()
    {
        string firm = "Beta Subscribers " + Guid.NewGuid().ToString("N")[..6];
        await Subscriber(firm);
        var b = new Browser();
        var p = await Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkPlan", firm);
        await ChangePlan(b, p, "2", DateTime.Today.AddYears(-2));
        p = await Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkPlan", firm);
        Assert.Equal("XBRL Multi User", p.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_txtPlanName").GetAttributeValue("value", ""));
        await ChangePlan(b, p, "2", DateTime.Today);

        p = await Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkView", firm);
        Assert.False(Browser.IsError(p), p.Text);
        Assert.Contains("XBRL Multi User", p.Text);
        Assert.Contains("InForce", p.Text);
    }

    [Fact]
    public async Task J62_AddSubscriber_TwoAreListedAndEachOpensOnEveryPage()
    {
        string[] firms = { "Gamma Subscribers " + Guid.NewGuid().ToString("N")[..6], "Delta Subscribers " + Guid.NewGuid().ToString("N")[..6] };
        await Subscriber(firms[0]);
        await Subscriber(firms[1], freeTrial: true);
        var b = new Browser();
        var list = await Get(b, "SignUpSubscriberManager.aspx");
        foreach (string firm in firms)
        {
            Assert.Contains("XBRL Single User", list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(firm)).InnerText);
            var edit = await Flow.Ok(Click(b, list, "lnkEdit", firm));
            Assert.EndsWith("/SignupChangePassword.aspx", (await Flow.Ok(b.PostBack(edit, "btnChangePassword"))).Url.AbsolutePath);
            Assert.Equal("Ravi Kumar", (await Flow.Ok(Click(b, list, "lnkPlan", firm))).Doc.GetElementbyId("ctl00_ContentPlaceHolder1_txtpersonname").GetAttributeValue("value", ""));
            Assert.Contains("InForce", (await Flow.Ok(Click(b, list, "lnkView", firm))).Text);
        }
    }

    /// <summary>SignUpNew refuses an empty mobile (it failed with a FormatException) and a differing confirm password.</summary>
    [Fact]
    public async Task J62_AddSubscriber_AnEmptyMobileOrADifferingConfirmPasswordIsRefused()
    {
        var b = new Browser();
        var p = await b.PostBack(await Get(b, "SignUpSubscriberManager.aspx"), "btnAdd");
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = Flow.Option(p, "ddlState") });
        var full = SignUp(p, "Zeta Subscribers");
        Assert.Empty(p.Refused("btnSignUp", full));
        Assert.Equal(new[] { "Please enter Mobile" }, p.Refused("btnSignUp", new(full) { ["txtMobile"] = "" }));
        Assert.Equal(new[] { "Password and Confirm Password do not match" }, p.Refused("btnSignUp", new(full) { ["txtConfirmPassword"] = "Old#124" }));
    }

    /// <summary>The phone, and the state and city chosen on SignupAdditionalInfo (they were dropped there), read back on Edit;
    /// Edit saves with the optional STD code and phone left empty, on a record whose id is past 32767 (which View and Plan open too).</summary>
    [Fact]
    public async Task J62_EditInformation_ThePhoneReadsBackAsEnteredTwiceOver()
    {
        string firm = "Epsilon Subscribers " + Guid.NewGuid().ToString("N")[..6];
        await Subscriber(firm, state: "21");
        var b = new Browser();
        for (int i = 0; i < 3; i++)
        {
            var p = await Flow.Ok(Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkEdit", firm));
            Assert.Equal(("2212", "345670"), (p.Fields()[p.Name("txtStdCode")], p.Fields()[p.Name("txtPhone")]));
            Assert.Equal(("21", Flow.Option(p, "ddlCity")), (p.Fields()[p.Name("ddlState")], p.Fields()[p.Name("ddlCity")]));
            if (i < 2) await Flow.Ok(b.PostBack(p, "btnAdd")); // Update, as entered
        }
        await Flow.Scalar($"UPDATE dbo.tblNewSignup SET nId = nId + 40000 WHERE CompanyName = '{firm}'");
        var e = await Flow.Ok(Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkEdit", firm));
        await Flow.Ok(b.PostBack(e, "btnAdd", new() { ["txtStdCode"] = "", ["txtPhone"] = "", ["txtArea"] = "Colaba" }));
        Assert.Equal("Colaba|", await Flow.Scalar($"SELECT Area || '|' || coalesce(STDCode::text, '') || coalesce(PhoneNumber::text, '') FROM dbo.tblNewSignup WHERE CompanyName = '{firm}'"));
        Assert.Contains(firm, (await Flow.Ok(Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkView", firm))).Text);
        await Flow.Ok(Click(b, await Get(b, "SignUpSubscriberManager.aspx"), "lnkPlan", firm));
    }
}
