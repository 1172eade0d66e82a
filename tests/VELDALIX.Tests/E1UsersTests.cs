using System.Net;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J6 change own password, J16 edit the firm profile, J49 users, J50 groups.</summary>
public class E1UsersTests
{
    /// <summary>Opens a page from the Administration menu of the home page, as the user does.</summary>
    static async Task<Page> FromMenu(Browser b, string item)
    {
        var home = await b.Get("Forms/Home.aspx");
        if (home.Url.AbsolutePath.EndsWith("WhatIsNew.aspx")) home = await b.Get("Forms/Home.aspx");
        var a = home.Doc.DocumentNode.Descendants("a").FirstOrDefault(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        Assert.True(a != null, item + " is not in the menu\n" + home.Text);
        return await b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString());
    }

    /// <summary>frmChangePassword: old, new and confirm password, then Change; returns the message shown.</summary>
    static async Task<string> ChangePassword(Browser b, string oldPass, string newPass)
    {
        var p = await FromMenu(b, "Change Password");
        Assert.False(Browser.IsError(p), p.Html);
        p = await b.PostBack(p, "btnSubmit", new() { ["txtOldPass"] = oldPass, ["txtNewPass"] = newPass, ["txtConfirmPass"] = newPass });
        Assert.False(Browser.IsError(p), p.Html);
        return p.Doc.GetElementbyId("ctl00_ContentPlaceHolder1_lblMessage")?.InnerText ?? "";
    }

    /// <summary>Logs in as the administrator with this password (ending the other session); returns Login's answer.</summary>
    static async Task<string> LogIn(string password, Browser b = null)
    {
        b ??= new Browser();
        var login = await Flow.OpenLogin(b);
        string r = await Flow.Callback(b, login, "login", Flow.User, password);
        return r == "already" ? await Flow.Callback(b, login, "already", Flow.User, password) : r;
    }

    [Fact]
    public async Task J6_ChangePassword_TheNewPasswordLogsIn()
    {
        var b = await Flow.LoggedIn();
        Assert.Contains("Your Password updated successfully !!", await ChangePassword(b, Flow.Password, "N3w#Secret9"));
        Assert.Equal("true", await LogIn("N3w#Secret9"));
        Assert.NotEqual("true", await LogIn(Flow.Password));
        await LogIn("N3w#Secret9", b = new Browser());
        Assert.Contains("successfully", await ChangePassword(b, "N3w#Secret9", Flow.Password)); // back, for the other tests
    }

    [Fact]
    public async Task J6_ChangePassword_AWrongOldPasswordOrAWeakNewOneChangesNothing()
    {
        var b = await Flow.LoggedIn();
        Assert.Contains("does not match", await ChangePassword(b, "Wrong#Pass1", "N3w#Secret9"));
        Assert.Equal("", await ChangePassword(b, Flow.Password, "password")); // no digit or sign: the page's rule refuses it
        Assert.Equal("true", await LogIn(Flow.Password));
    }

    [Fact]
    public async Task J16_EditProfile_TheFirmsDetailsAreShownAndSaved()
    {
        var b = await Flow.LoggedIn();
        var p = await FromMenu(b, "Manage Administrator"); // frmEditAdmint: the on-premise edition edits the firm on frmEditAdmintI
        Assert.False(Browser.IsError(p), p.Html);
        Assert.EndsWith("/Forms/frmEditAdmintI.aspx", p.Url.AbsolutePath);
        Assert.Equal(Flow.Firm, p.Fields()[p.Name("txtCompanyName")]);
        p = await b.PostBack(p, "btnsave", new() { ["txtArea"] = "Colaba", ["txtMobile"] = "9123456780" });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("window.open('main.htm?','_parent')", p.Html);
        p = await b.Get("Forms/frmEditAdmintI.aspx");
        Assert.Equal("Colaba", p.Fields()[p.Name("txtArea")]);
        Assert.Equal("9123456780", p.Fields()[p.Name("txtMobile")]);
        Assert.Equal("true", await LogIn(Flow.Password)); // the firm still logs in after its profile is saved
    }

    [Fact]
    public async Task J49_ManageUsers_UnregisteredProductIsSentToRegistration()
    {
        var b = await Flow.LoggedIn();
        var p = await FromMenu(b, "Manage Users");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.EndsWith("/Mesage.aspx", p.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
        Assert.Contains("Please Click Here to Migrate/Register your version.", p.Text);
    }

    [Fact]
    public async Task J50_ManageGroups_UnregisteredProductIsSentToRegistration()
    {
        var b = await Flow.LoggedIn();
        foreach (var p in new[] { await FromMenu(b, "Manage Groups"), await b.Get("Forms/frnAddNewGroup.aspx") })
        {
            Assert.False(Browser.IsError(p), p.Html);
            Assert.EndsWith("/Mesage.aspx", p.Url.AbsolutePath, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("Please Click Here to Migrate/Register your version.", p.Text);
        }
    }
}
