using System.Net;

namespace VELDALIX.Tests;

/// <summary>The entry flow as a user goes through it: Welcome, Login (registering the firm on a new installation), log in.</summary>
public static class Flow
{
    public const string User = "Administrator", Password = "Secret#123", Firm = "Asha Traders";

    /// <summary>Registers the firm if Login sends to UserInfo, logs in as its administrator through Login's callback
    /// and returns the Browser holding the session.</summary>
    public static async Task<Browser> LoggedIn()
    {
        var b = new Browser();
        var login = await OpenLogin(b);
        string r = await Callback(b, login, "login", User, Password);
        if (r == "already") r = await Callback(b, login, "already", User, Password); // the user confirms ending the other session
        if (r != "true") throw new Exception("Login answered: " + r);
        return b;
    }

    /// <summary>Welcome, then Login; registers the firm first when Login sends to UserInfo. Returns the Login page.</summary>
    public static async Task<Page> OpenLogin(Browser b)
    {
        await b.Get("Welcome.aspx");
        var p = await b.Get("Login.aspx");
        if (p.Url.AbsolutePath.EndsWith("/UserInfo.aspx", StringComparison.OrdinalIgnoreCase)) p = await Register(b, p);
        if (Browser.IsError(p) || !p.Url.AbsolutePath.EndsWith("/Login.aspx", StringComparison.OrdinalIgnoreCase))
            throw new Exception("expected Login.aspx, got " + p.Url + "\n" + p.Text);
        return p;
    }

    /// <summary>Fills UserInfo.aspx as a new firm does (state first, which fills its cities) and presses Next.</summary>
    public static async Task<Page> Register(Browser b, Page p)
    {
        p = await b.PostBack(p, set: new() { ["ddlState"] = Option(p, "ddlState") }, eventTarget: "ddlState");
        return await b.PostBack(p, "btnNext", new()
        {
            ["txtcname"] = Firm, ["txtMSN"] = "123456", ["txtuname"] = "Asha Rao", ["txtcnumber"] = "9876543210",
            ["txtEmail"] = "asha@example.com", ["txtLine1"] = "12 MG Road", ["txtArea"] = "Fort",
            ["ddlCity"] = Option(p, "ddlCity"), ["txtPassword"] = Password, ["txtConfirmPass"] = Password,
        });
    }

    /// <summary>The first real option (not "Select One") of a drop-down.</summary>
    public static string Option(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("select").First(n => n.GetAttributeValue("name", "").EndsWith("$" + id))
            .Descendants("option").Select(o => o.GetAttributeValue("value", "")).First(v => v != "0" && v != "");

    /// <summary>A client callback as WebForm_DoCallback sends it (the page's fields, __CALLBACKID, __CALLBACKPARAM);
    /// returns the text the page's GetCallbackResult gave. The arguments are joined by U+251C as the page scripts do.</summary>
    public static async Task<string> Callback(Browser b, Page p, params string[] args)
    {
        var f = p.Fields();
        f["__CALLBACKID"] = "__Page";
        f["__CALLBACKPARAM"] = string.Join("\u251c", args);
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        var r = await http.PostAsync(p.Url, new FormUrlEncodedContent(f));
        string body = await r.Content.ReadAsStringAsync();
        if (Browser.IsError(new Page(p.Url, r.StatusCode, body))) throw new Exception("callback failed: " + body);
        int bar = body.IndexOf('|'); // "<length>|<event validation><result>"
        return body[(bar + 1 + int.Parse(body[..bar]))..];
    }
}
