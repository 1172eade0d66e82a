using System.Text.RegularExpressions;
using Npgsql;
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

    /// <summary>A subscriber a partner signed up: its sign-up row, the plan it was given and its registration.</summary>
    static async Task<string> Subscriber(string company)
    {
        await using var c = new NpgsqlConnection($"Host=127.0.0.1;Port={Environment.GetEnvironmentVariable("PGPORT") ?? "5433"};Username=postgres;Database=dalsanex;Pooling=false");
        await c.OpenAsync();
        var cmd = new NpgsqlCommand(@"WITH s AS (INSERT INTO dbo.tblNewSignup (uCompId, CompanyName, emailId, FirstName, LastName, MobileNumber,
              PhoneNumber, OfficeNumber, BuildingNumber, BuildingName, Area, sCountry, sState, sCity, PinCode, SecurityQuestion, Answer,
              BusinessType, PlanName, sPassword, ConfirmPassword) VALUES (gen_random_uuid(), @c, 'ravi@acme.test', 'Ravi', 'Kumar',
              9876543210, 2212345678, '12', '4', 'Tower A', 'Fort', '1', '1', '1', 400001, '1', 'Rex', '1', 'XBRL Single User', 'Old#123', 'Old#123')
              RETURNING nId, uCompId),
            h AS (INSERT INTO dbo.tblPlanHistory SELECT gen_random_uuid(), uCompId, gen_random_uuid(), gen_random_uuid(), 'insert', now(),
              now() + interval '1 year', 10, 2, 1, 1 FROM s),
            r AS (INSERT INTO dbo.tblRegistrationOnlineNEW (uCompId, PersonName, CompanyName, ProductId, NoOfReturn, NoOfSubUsers)
              SELECT uCompId, 'Ravi Kumar', @c, 1, 10, 2 FROM s)
            SELECT nId FROM s", c);
        cmd.Parameters.AddWithValue("c", company);
        return (await cmd.ExecuteScalarAsync()).ToString();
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
}
