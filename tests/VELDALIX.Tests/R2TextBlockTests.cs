/*
 * Tests for the popups that data-entry forms open from tag controls: text blocks, footnotes, and
 * the read-only text-block display reached from the data viewer. Open selects or creates a company
 * with a given taxonomy, year and type. Popup finds a control, parses the JavaScript call in its
 * onclick, checks that the form defines that function and opens the expected page, and then
 * requests the popup with the same query string. Tests save, reopen, display and delete entries,
 * telling a new entry from a stored one by the field text and the Save/Update and Delete buttons.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static VELDALIX.Tests.Flow;

namespace VELDALIX.Tests;

/// <summary>J34 text blocks and J35 footnotes of a tag: the popups the data-entry forms' tag controls open (the "Add Detail"
/// link of a text block, the footnote icon of a value's box), and the read-only text block the data viewer shows.</summary>
public class R2TextBlockTests
{
    /// <summary>Logs in, picks the company (made on the first call), the year and the taxonomy type (2 New, 1 Old).</summary>
    static async Task<Browser> Open(string code, string cin, string taxonomy, string year, string type = "2")
    {
        // Company names are built from the code, so each code keeps its own company between tests.
        var b = await Flow.LoggedIn();
        string name = code + " Notes Private Limited";
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        if (!list.Text.Contains(name))
        {
            // A newly created company returns right after CompanyAndYear, without the selection
            // steps below.
            await Flow.CompanyAndYear(b, code, name, cin, taxonomy, year, type);
            return b;
        }
        // Selects the existing company the same way as the tuple tests, through the last matching
        // row's $lnkSelect postback.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(name)).OuterHtml;
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        var p = await b.Get("Forms/frmSelectYear.aspx");
        p = await b.PostBack(p, eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = taxonomy });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // Ok only checks for an error page here; the response content is not asserted.
        await Ok(b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = type }));
        return b;
    }

    /// <summary>Clicks a tag control of the form (the element whose id ends with id): its onclick calls the page's
    /// opentextblock / openfootnote (tag, year, title, record), which open the popup with this query string.</summary>
    static async Task<Page> Popup(Browser b, Page form, string id, string popup)
    {
        // Matches any element type whose id ends with the given id, since text blocks use links
        // and footnotes use images.
        var n = form.Doc.DocumentNode.Descendants().First(x => x.Id.EndsWith(id));
        // Captures the function name and four arguments (tag, year, title, record); the last may
        // be unquoted, as with a bare number.
        var m = Regex.Match(WebUtility.HtmlDecode(n.GetAttributeValue("onclick", "")), @"return (\w+)\('([^']*)', *'([^']*)', *'([^']*)', *'?([^',)]*)'?\)");
        Assert.True(m.Success, n.OuterHtml);
        Assert.Contains($"function {m.Groups[1]}(", form.Html);
        Assert.Contains($"window.open('{popup}?frmId=", form.Html);
        // The form id comes from the form page's own query string, matched without regard to case.
        string frmId = Regex.Match(form.Url.Query, "frmId=(\\d+)", RegexOptions.IgnoreCase).Groups[1].Value;
        // Text-block popups take the record as PTempID and footnote popups take it as tempID.
        string last = m.Groups[1].Value == "opentextblock" ? "PTempID" : "tempID";
        // The title is escaped because it can contain spaces and punctuation.
        return await Ok(b.Get($"Forms/{popup}?frmId={frmId}&tagid={m.Groups[2]}&year={m.Groups[3]}&title={Uri.EscapeDataString(m.Groups[4].Value)}&{last}={m.Groups[5]}"));
    }

    /// <summary>A text box's text (a textarea's without the line break its markup begins with).</summary>
    static string Value(Page p, string id) => p.Fields()[p.Name(id)].TrimStart();

    /// <summary>
    /// Returns null when the page has no such input, so a missing Delete button can be asserted.
    /// </summary>
    static string Button(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("input").FirstOrDefault(n => n.Id.EndsWith(id))?.GetAttributeValue("value", "");

    /// <summary>
    /// A share-capital text block on the 2015-16 company is saved, reopened, shown on its display
    /// page and deleted.
    /// </summary>
    [Fact]
    public async Task J34_TextBlock_SavedShownAgainAndOnItsDisplayPage_Deleted()
    {
        var b = await Open("R2NEW", "U74999MH2016PTC600032", "CI", "2015-2016");
        var form = await FromMenu(b, "Share Capital");
        var tb = await Popup(b, form, "lnkTb_DisclosureOfNotesOnShareCapitalExplanatory", "frmSYTextBlock1415.aspx");
        // A new text block has empty text, a Save button and no Delete button.
        Assert.Equal(("", "Save", null), (Value(tb, "txtBody"), Button(tb, "btnSave"), Button(tb, "btnDelete")));
        // Save stores the text and closes the popup
        Assert.Contains("SendBack(this);", (await Ok(b.PostBack(tb, "btnSave", new() { ["txtBody"] = "Each equity share carries one vote." }))).Html);
        tb = await Popup(b, form, "lnkTb_DisclosureOfNotesOnShareCapitalExplanatory", "frmSYTextBlock1415.aspx");
        Assert.Equal(("Each equity share carries one vote.", "Update", "Delete"), (Value(tb, "txtBody"), Button(tb, "btnSave"), Button(tb, "btnDelete")));

        // the read-only page a data viewer's "Detail" link opens (tag, record 0: the form's, year)
        var shown = await Ok(b.Get("Forms/frmSYTextBlockDisplay1415.aspx?Tagid=3003&nPID=0&finYear=2015-2016"));
        Assert.Equal("Each equity share carries one vote.", Value(shown, "txtBody"));
        Assert.Contains("Disclosure of notes on share capital explanatory", shown.Doc.DocumentNode.Descendants("title").First().InnerText);

        // Delete is posted from the earlier popup page; the check that follows confirms the text
        // is gone.
        await Ok(b.PostBack(tb, "btnDelete"));
        tb = await Popup(b, form, "lnkTb_DisclosureOfNotesOnShareCapitalExplanatory", "frmSYTextBlock1415.aspx");
        Assert.Equal(("", "Save"), (Value(tb, "txtBody"), Button(tb, "btnSave")));
        Assert.Equal("", Value(await Ok(b.Get("Forms/frmSYTextBlockDisplay1415.aspx?Tagid=3003&nPID=0&finYear=2015-2016")), "txtBody"));
    }

    /// <summary>
    /// Saving a footnote on the reserves box changes the box's icon, and deleting it changes the
    /// icon back.
    /// </summary>
    [Fact]
    public async Task J35_Footnote_SavedShownAgainAndItsIconMarked_Deleted()
    {
        var b = await Open("R2NEW", "U74999MH2016PTC600032", "CI", "2015-2016");
        var form = await FromMenu(b, "Balance Sheet");
        // The icon's src tells whether the box has a footnote: tooltip.png without one,
        // tooltip1.png with one.
        string Icon(Page f) => f.Doc.DocumentNode.Descendants("img").First(x => x.Id.EndsWith("GALNELIO_ReservesAndSurplus_imgFootnote")).GetAttributeValue("src", "");
        Assert.EndsWith("/tooltip.png", Icon(form));
        var fn = await Popup(b, form, "GALNELIO_ReservesAndSurplus_imgFootnote", "frmSYFootnote1415.aspx");
        Assert.Equal(("", "Save"), (Value(fn, "txtFootNote"), Button(fn, "btnSave")));
        await Ok(b.PostBack(fn, "btnSave", new() { ["txtFootNote"] = "Includes the general reserve." }));
        fn = await Popup(b, form, "GALNELIO_ReservesAndSurplus_imgFootnote", "frmSYFootnote1415.aspx");
        Assert.Equal(("Includes the general reserve.", "Update"), (Value(fn, "txtFootNote"), Button(fn, "btnSave")));
        // the form marks a box that has a footnote
        Assert.EndsWith("/tooltip1.png", Icon(await FromMenu(b, "Balance Sheet")));

        await Ok(b.PostBack(fn, "btnDelete"));
        Assert.EndsWith("/tooltip.png", Icon(await FromMenu(b, "Balance Sheet")));
        // Opening the popup again from the old form page shows Save, so nothing stored remains.
        Assert.Equal("Save", Button(await Popup(b, form, "GALNELIO_ReservesAndSurplus_imgFootnote", "frmSYFootnote1415.aspx"), "btnSave"));
    }

    /// <summary>
    /// An empty footnote is not stored, and a table record that has not been saved cannot take a
    /// footnote.
    /// </summary>
    [Fact]
    public async Task J35_Footnote_AnEmptyOneIsNotSaved_NorOneOnATableRecordNotSavedYet()
    {
        var b = await Open("R2NEW", "U74999MH2016PTC600032", "CI", "2015-2016");
        var form = await FromMenu(b, "Balance Sheet");
        var fn = await Popup(b, form, "GALNELIO_TradePayables_imgFootnote", "frmSYFootnote1415.aspx");
        // The empty save still closes the popup.
        Assert.Contains("SendBack(this);", (await Ok(b.PostBack(fn, "btnSave", new() { ["txtFootNote"] = "" }))).Html);
        fn = await Popup(b, form, "GALNELIO_TradePayables_imgFootnote", "frmSYFootnote1415.aspx");
        // Reopened, the hidden id is still "0" and the button still reads Save, so no footnote row
        // was created.
        Assert.Equal(("0", "Save"), (Value(fn, "hfId"), Button(fn, "btnSave")));

        // a new record of the share capital note's table has no id yet: its footnote icon says so and the popup closes
        var note = await FromMenu(b, "Share Capital");
        var add = note.Doc.DocumentNode.Descendants("a").First(x => x.InnerText == "Add Record").GetAttributeValue("href", "");
        // The record page is requested directly from the Add Record href, so the record has no id
        // yet.
        var record = await Ok(b.Get(new Uri(note.Url, WebUtility.HtmlDecode(add)).ToString()));
        fn = await Popup(b, record, "GALNELIO_NumberOfSharesAuthorised_imgFootnote", "frmSYFootnote1415.aspx");
        // The popup answers at once with the alert and the closing script instead of a form.
        Assert.Contains("alert('Footnote cannot be saved without saving table !');", fn.Html);
        Assert.Contains("SendBack(this);", fn.Html);
    }

    /// <summary>
    /// A text block saved on the 2015-16 cost-audit form is found in the data viewer and shown on
    /// the display page.
    /// </summary>
    [Fact]
    public async Task J34_CostAudit1415_TextBlockSaved_ShownFromTheDataViewer()
    {
        var b = await Open("R2CA", "U74999MH2016PTC600033", "CA", "2015-2016");
        var form = await FromMenu(b, "Abridged Cost Statement");
        // the viewer lists the forms the company has entered
        Assert.Contains("Record saved successfully", (await Ok(b.PostBack(form, "btnOK", new() { ["GALNELIO_EmployeeCost$GALNELIOText"] = "800",
            ["GALNELIO_P_EmployeeCost$GALNELIOText"] = "700" }))).Html);
        // The form's values are saved before the text block is added.
        var tb = await Popup(b, form, "lnkTb_NotesOnCostStatementExplanatory", "frmCATextBlock1415.aspx");
        await Ok(b.PostBack(tb, "btnSave", new() { ["txtBody"] = "Costs are shown at standard rates." }));

        var v = await FromMenu(b, "Data Viewer");
        v = await Ok(b.PostBack(v, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblCAnew100400" }));
        // The last row marked "[text block]" carries the Detail link for the saved text block.
        var row = v.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains("[text block]"));
        // getValue takes tag, record, year and form id, and those four values are reused as the
        // display page's query.
        var call = Regex.Match(WebUtility.HtmlDecode(row.Descendants("a").First().GetAttributeValue("onclick", "")), @"getValue\('(\d+)','(\d+)','([^']*)','(\d+)'\)");
        Assert.Contains("window.open('frmSYTextBlockDisplay1415.aspx?Tagid='", v.Html);
        var shown = await Ok(b.Get($"Forms/frmSYTextBlockDisplay1415.aspx?Tagid={call.Groups[1]}&nPID={call.Groups[2]}&finYear={call.Groups[3]}&frmId={call.Groups[4]}"));
        Assert.Equal("Costs are shown at standard rates.", Value(shown, "txtBody"));
        Assert.Contains("Notes on cost statement", shown.Doc.DocumentNode.Descendants("title").First().InnerText);
    }

    /// <summary>
    /// On the pre-2014-15 company, a text block is saved from the older popup page and shown
    /// through the older data viewer link.
    /// </summary>
    [Fact]
    public async Task J34_SyBefore1415_TextBlockSaved_ShownInTheDataViewer()
    {
        var b = await Open("R2SY", "U74999MH2012PTC600031", "CI", "2013-2014");
        var form = await FromMenu(b, "Share Capital");
        var tb = await Popup(b, form, "lnkTb_DisclosureOfNotesOnShareCapitalExplanatory", "frmSYTextBlock.aspx");
        Assert.Contains("SendBack", (await Ok(b.PostBack(tb, "btnSave", new() { ["txtBody"] = "Equity shares of Rs 10 each." }))).Html);
        tb = await Popup(b, form, "lnkTb_DisclosureOfNotesOnShareCapitalExplanatory", "frmSYTextBlock.aspx");
        Assert.Equal(("Equity shares of Rs 10 each.", "Update"), (Value(tb, "txtBody"), Button(tb, "btnSave")));

        // the data viewer's "Detail" link of the text block shows it
        var v = await FromMenu(b, "Data Viewer");
        v = await Ok(b.PostBack(v, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblSY200100" }));
        // The older viewer labels the row "[Text Block]" with capitals.
        var row = v.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains("[Text Block]"));
        // The older getValue call has three arguments, no form id, so the display URL below has no
        // frmId.
        var call = Regex.Match(WebUtility.HtmlDecode(row.Descendants("a").First().GetAttributeValue("onclick", "")), @"getValue\('(\d+)','(\d+)','([^']*)'\)");
        Assert.Contains("window.open('frmSYTextBlockDisplay.aspx?Tagid='", v.Html);
        var shown = await Ok(b.Get($"Forms/frmSYTextBlockDisplay.aspx?Tagid={call.Groups[1]}&nPID={call.Groups[2]}&finYear={call.Groups[3]}"));
        Assert.Equal("Equity shares of Rs 10 each.", Value(shown, "txtBody"));
        Assert.Contains("Disclosure of notes on share capital explanatory", shown.Doc.DocumentNode.Descendants("title").First().InnerText);
    }
}
