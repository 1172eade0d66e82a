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

    /// <summary>Creates a company on frmSelectClientMaster (code, name and CIN as given), selects it, and picks the year,
    /// taxonomy ("CI" or "CA"), taxonomy type ("1" Old, "2" New) and standalone report on frmSelectYear, as a user does after logging in.</summary>
    public static async Task CompanyAndYear(Browser b, string code, string name, string cin, string taxonomy, string year, string type = "2")
    {
        var p = await b.PostBack(await b.Get("Forms/frmSelectClientMaster.aspx"), "btnAddNew");
        p = await b.PostBack(p, eventTarget: "ddlState", set: new() { ["ddlState"] = "21" });
        await b.PostBack(p, "btnSave", new()
        {
            ["txtClientCode"] = code, ["txtCinNummber"] = cin, ["txtClientCompanyName"] = name,
            ["txtAddress1"] = "7 Hill Road", ["ddlDistrict"] = "44", ["txtCity"] = "Pune", ["txtPinCode"] = "411001",
            ["txtEmailId"] = "accounts@example.com", ["txtAccountNumber"] = "AABCD1234E", ["ddlTypeofCompany"] = "1",
            ["ddlHavingShareCapital"] = "1", ["rbClassofCompany"] = "2", ["ddlCompanyType"] = "3",
        });
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(name)).OuterHtml;
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = System.Text.RegularExpressions.Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = taxonomy });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        p = await b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = type, ["ddlReportType"] = "0" }); // standalone
        if (Browser.IsError(p)) throw new Exception("year not taken: " + p.Url + "\n" + p.Text);
    }
    /// <summary>The page, once the test has checked it is no server error.</summary>
    public static async Task<Page> Ok(Task<Page> t)
    {
        var p = await t;
        Xunit.Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    /// <summary>Opens a menu item of the home page (past the once-per-user What's New), as the user does.</summary>
    public static async Task<Page> FromMenu(Browser b, string item)
    {
        var home = await b.Get("Forms/Home.aspx");
        if (home.Url.AbsolutePath.EndsWith("WhatIsNew.aspx")) home = await b.Get("Forms/Home.aspx");
        var a = home.Doc.DocumentNode.Descendants("a").FirstOrDefault(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        Xunit.Assert.True(a != null, item + " is not in the menu\n" + home.Text);
        return await Ok(b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString()));
    }

    /// <summary>The first value a query gives on the site's database (PostgreSQL behind the stand-in), on a connection of
    /// its own (a restore ends the others).</summary>
    public static async Task<object> Scalar(string sql)
    {
        await using var c = new Npgsql.NpgsqlConnection($"Host=127.0.0.1;Port={Environment.GetEnvironmentVariable("PGPORT") ?? "5433"};Username=postgres;Database=dalsanex;Pooling=false");
        await c.OpenAsync();
        return await new Npgsql.NpgsqlCommand(sql, c).ExecuteScalarAsync();
    }
}
