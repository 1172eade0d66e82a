/*
 * Walks the home area as a logged-in user: choosing taxonomy and year, the header and menus that
 * follow, favourites, the rights message page and signing out. PickYear repeats the user's
 * postbacks on frmSelectYear, because each dropdown change reloads the page before Ok is pressed.
 * Menu reads the captions of the rendered menu links. MessageId builds the signed query value
 * Mesage.aspx checks, so that page can be opened directly.
 */
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J13 pick the year and taxonomy, J14 the home page and its menu, J51 the rights message, J11 sign-out.</summary>
public class C1HomeTests
{
    /// <summary>On frmSelectYear: choose the taxonomy, then the year (each posts back), the type when it is free, then Ok.</summary>
    static async Task PickYear(Browser b, string taxonomy, string year, string type = null)
    {
        var p = await b.Get("Forms/frmSelectYear.aspx");
        // Each change posts back on its own as the dropdown does in a browser, so the year is
        // chosen on the page the taxonomy change returned.
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = taxonomy });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        var set = new Dictionary<string, string>();
        // The type field is sent only when the caller gives one; otherwise it goes as the page
        // rendered it.
        if (type != null) set["ddltypeoftax"] = type;
        p = await b.PostBack(p, "btnSave", set);
        Assert.False(Browser.IsError(p), p.Html);
        // Success is a script that opens main.htm in the parent frame.
        Assert.Contains("window.open('main.htm?','_parent')", p.Html);
    }

    /// <summary>
    /// Only links whose class contains level count as menu entries, read in document order; an
    /// empty list means no menu was rendered, which the sign-out test relies on.
    /// </summary>
    static List<string> Menu(Page p) =>
        p.Doc.DocumentNode.Descendants("a").Where(a => a.GetAttributeValue("class", "").Contains("level"))
            .Select(a => WebUtility.HtmlDecode(a.InnerText).Trim()).ToList();

    [Fact]
    public async Task J13_PickYearAndTaxonomy_HeaderShowsThem()
    {
        var b = await Flow.LoggedIn();
        await PickYear(b, "CI", "2013-2014");
        var h = await b.Get("Forms/Header.aspx");
        Assert.False(Browser.IsError(h), h.Html);
        Assert.Contains("2013-2014 [ Standalone ]", h.Text);
        Assert.Contains("Taxonomy: C&I  (Old)", h.Text);
    }

    [Fact]
    public async Task J14_HomeShowsWhatIsNewOnceThenTheMenuOfTheTaxonomyAndYear()
    {
        var b = await Flow.LoggedIn();
        await PickYear(b, "CI", "2013-2014"); // C&I before 2014: spMenu
        var first = await b.Get("Forms/Home.aspx");
        Assert.False(Browser.IsError(first), first.Html);
        // What's New is shown only on the first Home load, so the first answer may land there; the
        // second load must stay on Home.
        if (first.Url.AbsolutePath.EndsWith("WhatIsNew.aspx")) Assert.Contains("What's New", first.Text);
        var home = await b.Get("Forms/Home.aspx");
        Assert.EndsWith("/Forms/Home.aspx", home.Url.AbsolutePath);
        // Take(4) compares only the first four captions; the rest depend on the taxonomy and year.
        Assert.Equal(new[] { "Home", "Company", "Select Company", "Select Year" }, Menu(home).Take(4));
        Assert.Equal("Sign Out", Menu(home).Last());

        await PickYear(b, "CI", "20142015", "2"); // C&I New from 2014: spMenu1415
        home = await b.Get("Forms/Home.aspx");
        Assert.False(Browser.IsError(home), home.Html);
        Assert.Contains("Select Company", Menu(home));
        await PickYear(b, "CA", "2013-2014"); // Cost Audit: the CA rows
        home = await b.Get("Forms/Home.aspx");
        Assert.False(Browser.IsError(home), home.Html);
        Assert.Contains("Select Year", Menu(home));
    }

    [Fact]
    public async Task J14_FavoritesShowInTheMasterAndOpen_OneEdited_AnEmptyChoiceRefused()
    {
        var b = await Flow.LoggedIn();
        await PickYear(b, "CI", "20142015", "2");
        // Add, then module (a menu group), link (a page of it) and schedule (its menu row), then Save or, editing, Update
        async Task<Page> Pick(Page p, string module, string link, string schedule, string button = "btnsave")
        {
            // A null module leaves the module as the page shows it; link and schedule then follow,
            // each posted from the page the previous step returned.
            if (module != null) p = await b.PostBack(p, eventTarget: "rdbModule", set: new() { ["rdbModule"] = module });
            p = await b.PostBack(p, eventTarget: "ddllink", set: new() { ["ddllink"] = link });
            // A null schedule leaves ddchedule as rendered.
            return await Flow.Ok(b.PostBack(p, button, schedule == null ? null : new() { ["ddchedule"] = schedule }));
        }
        var p = await Pick(await b.PostBack(await b.Get("Forms/frmFavorites.aspx"), "imgAdd"), "120", "~/Forms/DirectorMaster.aspx", "121");
        p = await Pick(await b.PostBack(p, "imgAdd"), "140", "~/Forms/frmSyDalsanexNew1415.aspx", "1402");
        p = await Pick(await b.PostBack(p, "imgAdd"), "300", "~/Forms/frmRepairData.aspx", null); // schedule left unchosen
        // The edit link is found as the first __doPostBack target after the Director Master
        // caption, with &#39; quoting as the grid renders it.
        var edit = Regex.Match(p.Html, "Director Master</span>.*?__doPostBack\\(&#39;([^&]*lnkedit)&#39;", RegexOptions.Singleline).Groups[1].Value;
        Assert.Contains("Record updated successfully", (await Pick(await b.PostBack(p, set: new() { ["__EVENTTARGET"] = edit }), null, "~/Forms/AuditorMaster.aspx", "122", "btnedit")).Text);

        await b.Get("Forms/Home.aspx"); // past What's New
        var links = (await b.Get("Forms/Home.aspx")).Doc.DocumentNode.Descendants("a").Where(a => a.Id.Contains("lnkFavorite")).ToList();
        // Three favourites were saved and one was edited to Auditor Master, yet only these two
        // links are expected.
        Assert.Equal(new[] { "Auditor Master", "Balance Sheet" }, links.Select(a => a.InnerText));
        // Each favourite's href is relative to Forms/, and the page it opens must contain the
        // link's caption.
        foreach (var a in links) Assert.Contains(a.InnerText, (await Flow.Ok(b.Get("Forms/" + WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))))).Text);
    }

    /// <summary>The MessageId pages put in the link to Mesage.aspx (Decode.QueryStringEncode: value and its MAC).</summary>
    internal static string MessageId(string value)
    {
        // The 3DES key is the first 24 bytes of the key string's SHA-256 hash.
        byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("REPLACE_WITH_TAMPER_PROOF_KEY"))[..24];
        using var des = TripleDES.Create();
        des.Key = key;
        // CBC with a zero IV and zero padding; the last 8 bytes, the final cipher block, serve as
        // the MAC. NoRights is exactly 8 bytes, one block, so no padding is added and the MAC is
        // that single encrypted block.
        byte[] mac = des.EncryptCbc(Encoding.UTF8.GetBytes(value), new byte[8], PaddingMode.Zeros)[^8..];
        // Base64 of the value, a dash, then Base64 of the MAC, URL-encoded because Base64 may hold
        // +, / and =.
        return WebUtility.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)) + "-" + Convert.ToBase64String(mac));
    }

    [Fact]
    public async Task J51_MesageTellsOfTheMissingRight()
    {
        var b = await Flow.LoggedIn();
        var p = await b.Get("Forms/Mesage.aspx?MessageId=" + MessageId("NoRights"));
        Assert.False(Browser.IsError(p), p.Html);
        Assert.Contains("You do not have access rights for this page !", p.Text);
    }

    [Fact]
    public async Task J11_SignOutFromTheHeaderEndsTheSession()
    {
        var b = await Flow.LoggedIn();
        var h = await b.Get("Forms/Header.aspx");
        var r = await b.PostBack(h, set: new() { ["__EVENTTARGET"] = "lblSignout" }); // the link's __doPostBack
        // The answer sends the parent frame to the site root.
        Assert.Contains("window.open('../','_parent')", r.Html);
        var p = await b.Get("Forms/frmSelectYear.aspx");
        Assert.False(Browser.IsError(p), p.Html);
        // After sign-out frmSelectYear renders no menu and again sends the parent to the root, so
        // the session no longer holds a logged-in user.
        Assert.Empty(Menu(p));
        Assert.Contains("window.open('../','_parent')", p.Html);
    }
}
