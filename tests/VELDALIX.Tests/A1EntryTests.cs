using Xunit;

namespace VELDALIX.Tests;

/// <summary>J3 (register the firm on first run) and J2 (log in), through the pages as a user goes.</summary>
public class A1EntryTests
{
    /// <summary>A registration the database refuses part way (at the mobile number, after two contact rows) is reported
    /// and leaves no row behind (runs while the installation has no firm).</summary>
    [Fact]
    public async Task ARegistrationTheDatabaseRefusesIsReportedAndUndone()
    {
        var b = new Browser();
        await b.Get("Welcome.aspx");
        var p = await b.Get("Login.aspx");
        if (!p.Url.AbsolutePath.EndsWith("/UserInfo.aspx")) return; // the firm is registered already
        const string rows = "SELECT (SELECT count(*) FROM dbo.tblCompany) || ',' || (SELECT count(*) FROM dbo.tblCompanyAddress) || ',' || (SELECT count(*) FROM dbo.tblUsers) || ',' || (SELECT count(*) FROM dbo.tblContactDetail)";
        object before = await Flow.Scalar(rows);
        await Flow.Scalar("ALTER TABLE dbo.tblContactDetail ADD CONSTRAINT refused CHECK (sItemValue <> '9876543210')");
        try { p = await Flow.Register(b, p); }
        finally { await Flow.Scalar("ALTER TABLE dbo.tblContactDetail DROP CONSTRAINT refused"); }
        Assert.EndsWith("/UserInfo.aspx", p.Url.AbsolutePath);
        Assert.Contains("alert('", p.Html); // the failure is shown
        Assert.Equal(before, await Flow.Scalar(rows));
    }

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
