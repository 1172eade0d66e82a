using Xunit;

namespace VELDALIX.Tests;

/// <summary>J3 (register the firm on first run) and J2 (log in), through the pages as a user goes.</summary>
public class A1EntryTests
{
    [Fact]
    public async Task FirmRegistersThenUserInfoSendsToLogin()
    {
        var b = new Browser();
        var login = await Flow.OpenLogin(b); // registers the firm on UserInfo.aspx if this installation has none
        Assert.Contains("Product Registration", login.Text); // the licence stand-ins refuse: the product runs unregistered
        var again = await b.Get("UserInfo.aspx");
        Assert.EndsWith("/Login.aspx", again.Url.AbsolutePath);
    }

    [Fact]
    public async Task AdministratorLogsInAndMainOpens()
    {
        var b = await Flow.LoggedIn();
        var main = await b.Get("Forms/main.htm");
        Assert.Contains("Header.aspx", main.Html);
        var header = await b.Get("Forms/Header.aspx");
        Assert.False(Browser.IsError(header), header.Html);
    }

    [Fact]
    public async Task WrongPasswordIsRefused()
    {
        var b = new Browser();
        var login = await Flow.OpenLogin(b);
        Assert.Equal("invalid", await Flow.Callback(b, login, "login", Flow.User, "wrong" + Flow.Password));
        Assert.Contains("result == 'invalid' ? 'Invalid User Id or Password'", (await b.Get("Script/Login.js")).Html);
    }

    [Fact]
    public async Task IndexLocksOutAfterFiveFailedLogins()
    {
        var b = new Browser();
        await Flow.OpenLogin(b);
        var index = await b.Get("Index.aspx");
        for (int i = 0; i < 5; i++)
            Assert.Equal("invalid", await Flow.Callback(b, index, "login", "GALNELIO", Flow.User, "wrong" + i));
        Assert.Equal("Failed", await Flow.Callback(b, index, "login", "GALNELIO", Flow.User, "wrong"));
    }

    [Fact]
    public async Task CDKeyRegistrationIsRefused()
    {
        var b = new Browser();
        await Flow.OpenLogin(b);
        var p = await b.Get("RegistrationCDKey.aspx");
        Assert.Equal(Flow.Firm, p.Fields()[p.Name("txtcname")]); // the registered firm's details are filled in
        p = await b.PostBack(p, "btnNext", new() { ["txtCDKey"] = "ABCD-1234-EFGH-5678", ["txtStdCode"] = "22", ["txtcnumber"] = "22334455", ["txtPinCode"] = "400001" });
        Assert.Contains("Registration refused", p.Text);
    }
}
