/*
 * Drives the cost audit 2014-15 taxonomy screens for one company, P3CA, through a scripted browser
 * session, entering data and reading it back from the returned HTML. Every test starts from
 * Company, which logs in and selects the company, the CA taxonomy, a year and the entry type.
 * FromMenu, AddRecord, Value and Grid then open pages, save tuple records and read boxes and grid
 * rows. The static companyMade flag is shared by all tests of the class, so only the first Company
 * call creates the company. Several tests assert on records that
 * J21_EnterCostElementsAndCostStatement saves, such as the two Steel sheets rows and the 1200/1100
 * employee cost, so they rely on that data already being stored.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace VELDALIX.Tests;

/// <summary>J21 enter a form of the cost audit (CA) 2014-15 and later taxonomy on frmCAeGalveViaNew1415, J24 see the
/// entered data on frmCADataViewer1415.</summary>
public class P3Ca1415EntryTests
{
    const string Code = "P3CA", Name = "Ca Cost Entry Private Limited", Cin = "U74999MH2016PTC600003";
    /// <summary>
    /// Set by the first Company call after it creates the company, so later calls select the
    /// existing company from the client list instead; being static, it lasts for the whole test
    /// process rather than one test.
    /// </summary>
    static bool companyMade;

    /// <summary>Logs in and works on this class's company (made the first time) in the CA taxonomy, the year given, type New.</summary>
    static async Task<Browser> Company(string year = "2015-2016")
    {
        var b = await Flow.LoggedIn();
        // On the first call CompanyAndYear is given the taxonomy and the year, and the method
        // returns straight after it, skipping the selection postbacks below.
        if (!companyMade) { await Flow.CompanyAndYear(b, Code, Name, Cin, "CA", year); companyMade = true; return b; }
        var list = await b.Get("Forms/frmSelectClientMaster.aspx");
        // Descendants yields rows in document order, so an enclosing row whose text also contains
        // the name comes before the list's own row; Last picks the later, innermost match and
        // throws if no row has the name.
        string row = list.Doc.DocumentNode.Descendants("tr").Last(r => r.InnerText.Contains(Name)).OuterHtml;
        // The regex lifts the control name ending in $lnkSelect from the row's __doPostBack call,
        // whose quotes are HTML-escaped as &#39;, and posts it as __EVENTTARGET, which is how
        // WebForms learns that the link was clicked.
        await b.PostBack(list, set: new() { ["__EVENTTARGET"] = Regex.Match(row, "__doPostBack\\(&#39;([^&]*\\$lnkSelect)&#39;").Groups[1].Value });
        // Each choice is a separate postback, so the year is picked on the page the server returns
        // after the taxonomy change.
        var p = await b.PostBack(await b.Get("Forms/frmSelectYear.aspx"), eventTarget: "ddlTaxonomy", set: new() { ["ddlTaxonomy"] = "CA" });
        p = await b.PostBack(p, eventTarget: "ddlYear", set: new() { ["ddlYear"] = year });
        // ddltypeoftax 2 is posted as the entry type, and a response containing main.htm is taken
        // to mean the selection was accepted.
        p = await b.PostBack(p, "btnSave", new() { ["ddltypeoftax"] = "2" });
        Assert.Contains("main.htm", p.Html);
        return b;
    }

    /// <summary>The menu item's page, as the user opens it from the menu of the home page.</summary>
    static async Task<Page> FromMenu(Browser b, string item)
    {
        var home = await b.Get("Forms/Home.aspx");
        // The link text is compared exactly after entities are decoded and the text is trimmed;
        // First throws if the menu has no such item.
        var a = home.Doc.DocumentNode.Descendants("a").First(x => WebUtility.HtmlDecode(x.InnerText).Trim() == item);
        // The href is decoded, so &amp; becomes &, and resolved against the home page address, as
        // a browser would.
        var p = await b.Get(new Uri(home.Url, WebUtility.HtmlDecode(a.GetAttributeValue("href", ""))).ToString());
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    /// <summary>The value of a tag's text box (GALNELIO_ current year, GALNELIO_P_ previous year).</summary>
    static string Value(Page p, string box) => p.Fields()[p.Name(box + "$GALNELIOText")];

    /// <summary>
    /// Reads the first table whose id ends with id and skips its header row. Each row's decoded
    /// cell texts are joined with spaces and whitespace runs are collapsed, so empty cells vanish.
    /// A cost elements row reads "Modify 2015-2016 MaterialCostMember Steel sheets 4500", and a
    /// statement row with no previous-year value reads "Other direct expenses 300".
    /// </summary>
    static List<string> Grid(Page p, string id) =>
        p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith(id)).Descendants("tr").Skip(1)
            .Select(r => Regex.Replace(string.Join(" ", r.Elements("td").Select(c => WebUtility.HtmlDecode(c.InnerText))), "\\s+", " ").Trim()).ToList();

    /// <summary>Opens the tuple form from the parent's "Add Record" link, saves a record (of the year picked, the
    /// current year by default) and returns the page it goes back to.</summary>
    static async Task<Page> AddRecord(Browser b, Page parent, Dictionary<string, string> set, bool previousYear = false)
    {
        // Takes the first link whose text is exactly Add Record; its href is entity-decoded before
        // being resolved against the parent's address.
        var add = parent.Doc.DocumentNode.Descendants("a").First(x => x.InnerText == "Add Record").GetAttributeValue("href", "");
        var form = await b.Get(new Uri(parent.Url, WebUtility.HtmlDecode(add)).ToString());
        Assert.False(Browser.IsError(form), form.Html);
        // The year dropdown is posted back before btnOK so the record is saved for 2014-2015;
        // without this step it is saved for the form's default year.
        if (previousYear) form = await b.PostBack(form, eventTarget: "ddlYear", set: new() { ["ddlYear"] = "2014-2015" });
        // The page returned is the server's answer to btnOK: the parent form after an accepted
        // save, or the tuple form again when the save is refused.
        var p = await b.PostBack(form, "btnOK", set);
        Assert.False(Browser.IsError(p), p.Html);
        return p;
    }

    /// <summary>
    /// Saves the cost element records and statement values that the other tests of the class read
    /// back.
    /// </summary>
    [Fact]
    public async Task J21_EnterCostElementsAndCostStatement_ValuesAndTheCalculatedMaterialCostShownAgain()
    {
        var b = await Company();
        // the cost elements: a record for each year on the cost elements axis
        var elements = await FromMenu(b, "Cost of Production by Cost Elements");
        elements = await AddRecord(b, elements, new() { ["axis_CostElementsAxis"] = "MaterialCostMember",
            ["GALNELIO_DescriptionOfCostElement$GALNELIOText"] = "Steel sheets", ["GALNELIO_AmountOfCostElement$GALNELIOText"] = "4500" });
        elements = await AddRecord(b, elements, new() { ["axis_CostElementsAxis"] = "MaterialCostMember",
            ["GALNELIO_DescriptionOfCostElement$GALNELIOText"] = "Steel sheets", ["GALNELIO_AmountOfCostElement$GALNELIOText"] = "3900" }, previousYear: true);
        // Rows appear in the order the records were added, current year first, each led by its
        // Modify link text.
        Assert.Equal(new[] { "Modify 2015-2016 MaterialCostMember Steel sheets 4500", "Modify 2014-2015 MaterialCostMember Steel sheets 3900" },
            Grid(elements, "grv_1003611"));

        // the cost statement takes the material cost of both years from them; the other costs are entered, saved and shown again
        var statement = await FromMenu(b, "Abridged Cost Statement");
        // Before anything is saved on the statement, its material cost boxes already hold the
        // element amounts: 4500 for 2015-2016 and 3900 for 2014-2015.
        Assert.Equal(new[] { "4500", "3900" }, new[] { Value(statement, "GALNELIO_CostOfMaterialsConsumed"), Value(statement, "GALNELIO_P_CostOfMaterialsConsumed") });
        // Only the posted boxes are set; GALNELIO_P_OtherDirectExpenses is left out, so after the
        // form is reopened it reads as an empty string.
        statement = await b.PostBack(statement, "btnOK", new() { ["GALNELIO_EmployeeCost$GALNELIOText"] = "1200", ["GALNELIO_P_EmployeeCost$GALNELIOText"] = "1100",
            ["GALNELIO_OtherDirectExpenses$GALNELIOText"] = "300" });
        Assert.False(Browser.IsError(statement), statement.Html);
        Assert.Contains("Record saved successfully", statement.Html);
        statement = await FromMenu(b, "Abridged Cost Statement");
        Assert.Equal(new[] { "4500", "3900", "1200", "1100", "300", "" }, new[] { Value(statement, "GALNELIO_CostOfMaterialsConsumed"),
            Value(statement, "GALNELIO_P_CostOfMaterialsConsumed"), Value(statement, "GALNELIO_EmployeeCost"), Value(statement, "GALNELIO_P_EmployeeCost"),
            Value(statement, "GALNELIO_OtherDirectExpenses"), Value(statement, "GALNELIO_P_OtherDirectExpenses") });
    }

    /// <summary>
    /// The first post leaves out the end date and must be refused: the answer is not an error page,
    /// it has no success message, and the start date is not stored.
    /// </summary>
    [Fact]
    public async Task J21_GeneralInformation_NameAndCinFromTheCompany_RequiredDateLeftEmptyRefused()
    {
        var b = await Company();
        var info = await FromMenu(b, "General Information");
        Assert.Equal(new[] { Name, Cin }, new[] { Value(info, "GALNELIO_NameOfCompany"), Value(info, "GALNELIO_CorporateIdentityNumber") });
        var p = await b.PostBack(info, "btnOK", new() { ["GALNELIO_DateOfStartOfReportingPeriod$GALNELIOText"] = "01/Apr/2015",
            ["ddl_LevelOfRoundingUsedInCostStatements"] = "Lakhs" });
        Assert.False(Browser.IsError(p), p.Html);
        Assert.DoesNotContain("successfully", p.Html);
        Assert.Equal("", Value(await FromMenu(b, "General Information"), "GALNELIO_DateOfStartOfReportingPeriod"));

        // Posts again from info, the form as first opened, not from the refused page p.
        p = await b.PostBack(info, "btnOK", new() { ["GALNELIO_DateOfStartOfReportingPeriod$GALNELIOText"] = "01/Apr/2015",
            ["GALNELIO_DateOfEndOfReportingPeriod$GALNELIOText"] = "31/Mar/2016", ["ddl_LevelOfRoundingUsedInCostStatements"] = "Lakhs" });
        Assert.False(Browser.IsError(p), p.Html);
        info = await FromMenu(b, "General Information"); // dates shown as the page writes them (dd/MMM/yyyy in en-IN)
        // The rounding level is a dropdown with no $GALNELIOText box, so it is read from Fields by
        // its own name.
        Assert.Equal(new[] { "01-Apr-2015", "31-Mar-2016", "Lakhs" }, new[] { Value(info, "GALNELIO_DateOfStartOfReportingPeriod"),
            Value(info, "GALNELIO_DateOfEndOfReportingPeriod"), info.Fields()[info.Name("ddl_LevelOfRoundingUsedInCostStatements")] });
    }

    [Fact]
    public async Task J21_TupleRecordWithoutItsMember_NotSaved()
    {
        var b = await Company();
        var elements = await FromMenu(b, "Cost of Production by Cost Elements");
        // The record has a description and an amount but no axis_CostElementsAxis member.
        var p = await AddRecord(b, elements, new() { ["GALNELIO_DescriptionOfCostElement$GALNELIOText"] = "Power", ["GALNELIO_AmountOfCostElement$GALNELIOText"] = "700" });
        // A refused save leaves the browser on the tuple form, whose address still carries
        // frmId=1003611, instead of returning it to the parent.
        Assert.Contains("frmId=1003611", p.Url.Query);
        // The grid still holds only the two rows saved by J21_EnterCostElementsAndCostStatement.
        Assert.Equal(2, Grid(await FromMenu(b, "Cost of Production by Cost Elements"), "grv_1003611").Count);
    }

    /// <summary>The page's duplicate-member check, as the tuple form's script calls it (a page method, JSON, from the form's address).</summary>
    [Fact]
    public async Task J21_MemberAlreadyRecordedForTheYear_Refused()
    {
        var b = await Company();
        // The tuple form's HTML must mention the page method, which confirms that the address
        // called below is the one the form's script uses.
        Assert.Contains("frmCAeGalveViaNew1415.aspx/CheckDuplicateAxis", (await b.Get("Forms/frmCAeGalveViaNew1415.aspx?frmId=1003611&PfrmId=100361")).Html);
        // The separate HttpClient shares the browser's cookie container, so the call runs in the
        // same logged-in session with the same company and year.
        using var http = new HttpClient(new HttpClientHandler { CookieContainer = b.Cookies });
        async Task<string> Check(string member, string year)
        {
            // The JSON body gives the year, the axis, the member, an empty nID and NIdArray; an
            // ASP.NET page method answers with its result wrapped in a d property.
            var m = new HttpRequestMessage(HttpMethod.Post, new Uri(Browser.Base, "Forms/frmCAeGalveViaNew1415.aspx/CheckDuplicateAxis"))
            {
                Content = new StringContent($"{{\"year\":\"{year}\",\"tagname\":\"CostElementsAxis\",\"tagvalue\":\"{member}\",\"nID\":\"\",\"NIdArray\":\"1313\"}}",
                    System.Text.Encoding.UTF8, "application/json")
            };
            // The referrer is the tuple form's address, as a call from the form's script would
            // send.
            m.Headers.Referrer = new Uri(Browser.Base, "Forms/frmCAeGalveViaNew1415.aspx?frmId=1003611&PfrmId=100361");
            var r = await http.SendAsync(m);
            return await r.Content.ReadAsStringAsync();
        }
        // MaterialCostMember already has a 2015-2016 record, so it is refused, while
        // UtilitiesCostMember has none and gets true; an empty member gets error.
        Assert.Equal("{\"d\":\"Axis Combination Already Exists\"}", await Check("MaterialCostMember", "2015-2016"));
        Assert.Equal("{\"d\":\"true\"}", await Check("UtilitiesCostMember", "2015-2016"));
        Assert.Equal("{\"d\":\"error\"}", await Check("", "2015-2016"));
    }

    [Fact]
    public async Task J21_FormIdNotANumber_NoFormBuilt()
    {
        var b = await Company();
        // The trailing x makes frmId unreadable as a number; the page must still render without an
        // error page and build no GALNELIO_ boxes.
        var p = await b.Get("Forms/frmCAeGalveViaNew1415.aspx?frmId=100400x");
        Assert.False(Browser.IsError(p), p.Html);
        Assert.DoesNotContain("GALNELIO_", p.Html);
    }

    [Fact]
    public async Task J23_SearchALabelInTheCaTaxonomy_TheHitOpensItsFormAtTheTag()
    {
        var b = await Company();
        var p = await FromMenu(b, "Tag Search");
        p = await b.PostBack(p, "BtnSearch", new() { ["DDLtag"] = "Label", ["txtSearch"] = "materials consumed", ["DDLSearchwith"] = "0" });
        Assert.False(Browser.IsError(p), p.Html);
        // The single hit's row gives the form's number and name, the label and the tag name.
        Assert.Equal(new[] { "1 Cost statement Cost of materials consumed CostOfMaterialsConsumed" }, Grid(p, "GrdFormSelection"));
        // ctl02 is the naming container of a GridView's first data row, ctl01 being the header, so
        // this posts the edit image of the only hit.
        var form = await b.PostBack(p, "GrdFormSelection$ctl02$imgEdit");
        Assert.False(Browser.IsError(form), form.Html);
        // The form opens at TagId 1402, and the matching label is rendered bold inside a
        // _lableError span.
        Assert.Contains("frmId=100400&TagId=1402", form.Url.Query);
        Assert.Contains("<b><span class='_lableError'>Cost of materials consumed</span></b>", form.Html);
    }

    [Fact]
    public async Task J24_DataViewer_ShowsTheCostStatementAndTheCostElementRecords()
    {
        var b = await Company();
        var viewer = await FromMenu(b, "Data Viewer");
        // Collects the decoded option texts of the form dropdown; besides Select One, exactly
        // three forms are expected.
        var forms = viewer.Doc.DocumentNode.Descendants("select").First(s => s.Id.EndsWith("ddlForm")).Descendants("option")
            .Select(o => WebUtility.HtmlDecode(o.InnerText)).ToList();
        Assert.Equal(new[] { "Select One", "100100 :: General information about company", "1003611 :: Details of cost elements", "100400 :: Cost statement" }, forms);

        // The option values are table names, tblCAnew followed by the form id; choosing one posts
        // back and fills the grdeGalvevia grid.
        var p = await b.PostBack(viewer, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblCAnew100400" });
        Assert.False(Browser.IsError(p), p.Html);
        // Each statement row is its label followed by the current-year and previous-year amounts;
        // Other direct expenses shows only 300 because no previous-year value was entered and Grid
        // drops the empty cell.
        Assert.Equal(new[] { "Cost of materials consumed 4500 3900", "Employee cost 1200 1100", "Other direct expenses 300",
            "Notes on cost statement [text block] Detail Detail" }, Grid(p, "grdeGalvevia"));

        p = await b.PostBack(p, eventTarget: "ddlForm", set: new() { ["ddlForm"] = "tblCAnew1003611" });
        Assert.False(Browser.IsError(p), p.Html);
        // Tuple form data appears in a different grid, whose id ends with _gv; its header names
        // the year, the axis and the two boxes, and its rows carry no Modify link.
        Assert.Equal(new[] { "Year", "Cost elements [Axis]", "Description of cost element", "Amount of cost element" },
            p.Doc.DocumentNode.Descendants("table").First(t => t.Id.EndsWith("_gv")).Descendants("th").Select(h => WebUtility.HtmlDecode(h.InnerText).Trim()));
        Assert.Equal(new[] { "2015-2016 MaterialCostMember Steel sheets 4500", "2014-2015 MaterialCostMember Steel sheets 3900" }, Grid(p, "_gv"));
    }

    [Fact]
    public async Task J29_ImportFromPreviousYear_LastYearsCostStatementBecomesThePreviousYearColumn()
    {
        // Selects the earlier year so that the statement saved next belongs to it.
        var b = await Company("20142015"); // 2014-2015
        var statement = await FromMenu(b, "Abridged Cost Statement");
        statement = await b.PostBack(statement, "btnOK", new() { ["GALNELIO_EmployeeCost$GALNELIOText"] = "1000", ["GALNELIO_P_EmployeeCost$GALNELIOText"] = "900",
            ["GALNELIO_OtherDirectExpenses$GALNELIOText"] = "250" });
        Assert.Contains("Record saved successfully", statement.Html);

        // Back in 2015-2016, whose previous-year employee cost of 1100 was saved by
        // J21_EnterCostElementsAndCostStatement.
        b = await Company();
        statement = await FromMenu(b, "Abridged Cost Statement");
        Assert.Equal("1100", Value(statement, "GALNELIO_P_EmployeeCost"));
        // The import refills the previous-year column from the 2014-2015 current values:
        // P_EmployeeCost changes from 1100 to 1000, P_OtherDirectExpenses gets 250, and the
        // current EmployeeCost stays 1200.
        statement = await b.PostBack(statement, "btnImportpYear22");
        Assert.False(Browser.IsError(statement), statement.Html);
        Assert.Equal(new[] { "1000", "250", "1200" }, new[] { Value(statement, "GALNELIO_P_EmployeeCost"), Value(statement, "GALNELIO_P_OtherDirectExpenses"),
            Value(statement, "GALNELIO_EmployeeCost") });
    }
}
