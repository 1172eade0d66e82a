/*
 * Walks the licence screens as a user would, posting back ASP.NET forms through Browser and Flow.
 * Each test checks that its path renders without an error page and ends in the refusal or the
 * unregistered state. The registration tests start from the login page, the detail test needs a
 * logged-in session, and the version test needs neither.
 */
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J7 register the licence, J8 the licence detail, J9 version and update. The licence services refuse:
/// the user is refused as the pages show it and the product stays unregistered.</summary>
public class L1LicenceTests
{
    /// <summary>
    /// Matched inside the alert('...') script the page emits, so its wording must match the site's
    /// exactly.
    /// </summary>
    const string Refusal = "Registration refused: the licence service is not available.";

    [Fact]
    public async Task J7_OnlineRegistrationFromLoginIsRefused()
    {
        var b = new Browser();
        var login = await Flow.OpenLogin(b);
        Assert.Contains("Product Registration", login.Text);
        // Naming the link button's unique id as __EVENTTARGET makes the post read as a click on
        // the Product Registration link.
        var p = await b.PostBack(login, set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$Registration" });
        Assert.EndsWith("/SoftwareRegistrationnew2.aspx", p.Url.AbsolutePath);
        p = await b.PostBack(p, "btnnextscreen"); // "Activate online" is chosen
        Assert.False(Browser.IsError(p), p.Html);
        // A radio button that posts back on change: its value is set and it is named as the event
        // target, as the browser's script would do.
        p = await b.PostBack(p, set: new() { ["Login"] = "rdoUserIdPassword", ["__EVENTTARGET"] = "rdoUserIdPassword" });
        p = await b.PostBack(p, "btnnextOnline", new() { ["txtUserID"] = "asha@example.com", ["txtpassword"] = "secret" });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("alert('" + Refusal + "')", p.Html);
        Assert.NotNull(p.Doc.GetElementbyId("btnnextOnline")); // still on the sign-in step
        // The verification code box being absent shows that the flow never moved past the sign-in
        // step.
        Assert.Null(p.Doc.GetElementbyId("txtonlineverificationcode"));
    }

    [Fact]
    public async Task J7_OfflineKeyIsRefused()
    {
        var b = new Browser();
        var login = await Flow.OpenLogin(b);
        var p = await b.PostBack(login, set: new() { ["__EVENTTARGET"] = "ctl00$ContentPlaceHolder1$Registration" });
        // The Activate radio group is switched to the offline choice before moving on.
        p = await b.PostBack(p, "btnnextscreen", new() { ["Activate"] = "rdbActivateofline" });
        Assert.False(Browser.IsError(p), p.Html);
        p = await b.PostBack(p, "btnnextdownloadoffline");
        p = await b.PostBack(p, "btnFinishlicense", new() { ["txtLicensekey"] = "ABCD-1234-EFGH-5678" });
        Assert.False(Browser.IsError(p), p.Html);
        // The refusal shows up as this script call, with no success text.
        Assert.Contains("openwintext();", p.Html);
        Assert.DoesNotContain("Congratulations", p.Text);
    }

    [Fact]
    public async Task J7_MigrationOfTheInstalledKeyFindsNoLicence()
    {
        var b = new Browser();
        await Flow.OpenLogin(b);
        var p = await b.PostBack(await b.Get("Registrationnew1.aspx"), "btnNext"); // new registration: no licence installed
        Assert.EndsWith("/NLPRegMainScreen.aspx", p.Url.AbsolutePath);
        p = await b.PostBack(p, "btnNext");
        Assert.False(Browser.IsError(p), p.Html);
        // The script call the page emits when no installed key is found.
        Assert.Contains("KeyIDNone();", p.Html);
        Assert.EndsWith("/NLPRegMainScreen.aspx", p.Url.AbsolutePath);
    }

    [Fact]
    public async Task J8_LicenceDetailShowsTheUnregisteredProduct()
    {
        var b = await Flow.LoggedIn();
        var home = await b.Get("Forms/Home.aspx");
        Assert.Contains("License Detail", home.Text);
        var p = await b.Get("Forms/frmLicenseDetail.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Equal("Unregistered", p.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblLicenseType")?.InnerText);
        Assert.Equal("0", p.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblremainEfilling")?.InnerText);
        Assert.Equal("Not Available", p.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblURM")?.InnerText);
    }

    [Fact]
    public async Task J9_VersionAndUpdatePrompt()
    {
        var b = new Browser();
        var v = await b.Get("verIT.aspx");
        // The page's whole body is the version string, so only the surrounding whitespace is
        // trimmed.
        Assert.Equal("6.0.1", v.Html.Trim());
        var u = await b.Get("UpdateVersion.aspx");
        Assert.False(Browser.IsError(u), u.Html);
        Assert.Contains("startDownload()", u.Html);
    }
}
