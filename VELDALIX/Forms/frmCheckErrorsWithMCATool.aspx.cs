/*
 * Reads an uploaded plain-text error report and turns each recognised line into a row scoped to
 * the current company, client, financial year and consolidation flag. Those rows are stored in
 * tblSYtxtErrorFile and shown in a paged grid, from which the user can jump to the form that holds
 * the named element. Page_Load copies that scope from session into fields that every query filters
 * on, so it must run before any handler. btnsave_Click replaces the stored rows for the scope and
 * calls BindGrid, and the paging buttons move currentPage in view state and call Databind. The
 * edit, error and delete buttons look rows up by name or id, then redirect, open a popup or hide a
 * row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Text.RegularExpressions;


public partial class Forms_frmCheckErrorsWithMCATool : System.Web.UI.Page
{
    /// <summary>
    /// Database helper behind every query in this page, including the bulk insert of parsed rows.
    /// </summary>
    clsDBOperation obj = new clsDBOperation();
    /// <summary>
    /// Shared by btnsave_Click, which fills it with parsed rows, and by BindGrid, Databind and
    /// imgDelete_Click, which overwrite it with query results. ASP.NET builds a new page object for
    /// each request, so it starts with no columns when btnsave_Click adds its fourteen.
    /// </summary>
    DataTable dt = new DataTable();
    /// <summary>
    /// Filled from DateTime.Now.ToString() in Page_Load, so its text follows the server's current
    /// culture. Every row saved by one upload shares this one value.
    /// </summary>
    string dInsertDate = "";
    /// <summary>
    /// Paging wrapper that is rebuilt on each bind and keeps nothing between requests. The page
    /// position lives in the currentPage and pageCount view-state properties.
    /// </summary>
    PagedDataSource pds = new PagedDataSource();
    /// <summary>
    /// Runs on every request before the click handlers and fills the scope fields that all their
    /// WHERE clauses use.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
       

        // The user is sent Home when any of the four session values is missing.
        if (Session["CompID"] == null || Session["IsConsolidated"] == null || Session["UserId"] == null || Session["FinYear"] == null)
        {   
            Response.Redirect("Home.aspx");
            return;
        }
        else if (Session["ClientId"] == null)
        {
            // Reached only when the four values above are present but no client has been chosen
            // yet.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        else
        {
            // CompID must hold GUID text. ClientId and IsConsolidated go through Convert.ToInt16,
            // so they must fit in -32768..32767 or the conversion throws.
            uCompId = new Guid(Session["CompID"].ToString());
            nClientId = Convert.ToInt16(Session["ClientId"]);
            nIsConsolidate = Convert.ToInt16(Session["IsConsolidated"]);
            sFinYear = Session["FinYear"].ToString();
            // A fresh timestamp on each request, so an upload stamps its rows with the time of
            // that postback.
            dInsertDate = DateTime.Now.ToString();
        }
        // Only the first load queries the grid. On postbacks the grid comes back from view state,
        // and each handler that changes data calls BindGrid or Databind itself.
        if (!IsPostBack)
        {
           

            BindGrid();
        }
    }
    /// <summary>
    /// Scope of the current user, set in Page_Load on every request and not kept between requests.
    /// </summary>
    int nClientId;
    int nIsConsolidate;
    string sFinYear;
    Guid uCompId;

    /// <summary>
    /// These are kept in view state, so the values belong to the page as one user sees it. They
    /// carry over from one postback to the next.
    /// </summary>
    int currentPage
    {
        // Used as a 1-based page number, since Databind subtracts one for the PagedDataSource
        // index. It reads 0 until BindGrid first stores 1.
        get { return ViewState["currentPage"] == null ? 0 : (int)ViewState["currentPage"]; }
        set { ViewState["currentPage"] = value; }
    }
    int pageCount
    {
        // Written only by BindGrid from pds.PageCount. Databind reads it for the "x of y" text,
        // and btnLast_Click jumps to it.
        get { return ViewState["pageCount"] == null ? 0 : (int)ViewState["pageCount"]; }
        set { ViewState["pageCount"] = value; }
    }

    /// <summary>
    /// Control fields that ASP.NET fills from the markup controls whose IDs match these names.
    /// </summary>
    protected FileUpload fvu1;
    protected Button btnsave;
    protected HtmlTable trMessage;
    protected ImageButton btnFirst;
    protected ImageButton btnPrev;
    protected TextBox txtPageNo;
    protected ImageButton btnNext;
    protected ImageButton btnLast;
    protected HtmlTableRow trHeader;
    /// <summary>
    /// rptOscarNominees is the main grid of stored error rows. Grdtupple lists the candidate form
    /// rows inside the popup that mpdaddSlab shows and hides.
    /// </summary>
    protected GridView rptOscarNominees;
    protected GridView Grdtupple;
    protected HiddenField hfTagName;
    protected Button btnClose;
    protected UpdatePanel updinsert;
    protected UpdateProgress UpdateProgress1;
    protected LinkButton lnkaddslab;
    protected AjaxControlToolkit.ModalPopupExtender mpdaddSlab;

    /// <summary>
    /// Saves the upload to disk, clears the stored rows for this scope, and parses the file line by
    /// line into dt. It then bulk-inserts dt, rebinds the grid and removes the saved file. Without
    /// a file, or with a file that does not end in .txt, it only shows an alert.
    /// </summary>
    protected void btnsave_Click(object sender, EventArgs e)
    {

        if (fvu1.HasFile)
        {
            // The extension is lower-cased and also compared ignoring case, so ".TXT" and ".txt"
            // are both accepted.
            if (System.IO.Path.GetExtension(fvu1.PostedFile.FileName).ToLower().Equals(".txt", StringComparison.OrdinalIgnoreCase))
            {
                string sLabel;
                string sTagName;
                string sFormNameId = "";
                DataTable dt4 = new DataTable();
                // The name is built from day, month, four-digit year, 12-hour hour, minutes,
                // seconds and milliseconds. Two uploads in the same millisecond of the same
                // 12-hour position would get the same name.
                string sPath = "../attachments/" + "txterror" + DateTime.Now.ToString("ddMMyyyyhhmmssfff") + Path.GetExtension(fvu1.PostedFile.FileName);
                fvu1.PostedFile.SaveAs(Server.MapPath(sPath));
                // Removes every earlier row for this scope, including rows hidden by
                // imgDelete_Click, before any parsing. If the parsing below throws, the scope is
                // left with no rows, because the insert only happens after the loop.
                obj.ExecuteScalar("DELETE FROM tblSYtxtErrorFile WHERE uCompId='" + uCompId + "' AND nClientId='" + nClientId + "' AND sFinYear='" + sFinYear + "' AND  nIsConsolidate='" + nIsConsolidate + "' ");
                // The order of these columns must match the positional values in every dt.Rows.Add
                // call below. Those values are the nId text, scope fields, "1", dInsertDate, the
                // name, Label, sFinYear again as YearError, sError, an empty MemberName,
                // FormNameId as OtherDetails, and "1" as IsVisible. The nId value is the text
                // before the first ')', so it must convert to int for this column.
                dt.Columns.Add("nId", typeof(int));
                dt.Columns.Add("uCompId", typeof(Guid));
                dt.Columns.Add("nClientId", typeof(int));
                dt.Columns.Add("sFinYear", typeof(string));
                dt.Columns.Add("nIsConsolidate", typeof(int));
                dt.Columns.Add("uInsertBy", typeof(int));
                dt.Columns.Add("dInsertDate", typeof(string));
                dt.Columns.Add("TagName", typeof(string));
                dt.Columns.Add("Label", typeof(string));
                dt.Columns.Add("YearError", typeof(string));
                dt.Columns.Add("ErrorDescription", typeof(string));
                dt.Columns.Add("MemberName", typeof(string));
                dt.Columns.Add("OtherDetails", typeof(string));
                dt.Columns.Add("IsVisible", typeof(string));

                string[] sText = new string[0];
                // The lines are read back from the copy just saved, not from the upload stream.
                sText = System.IO.File.ReadAllLines(Server.MapPath(sPath));

                // Each line goes through a chain of prefix tests. The first branch that matches
                // ends with continue, so a line yields at most one row. A line that matches no
                // prefix, or whose name matches no form row, adds nothing.
                for (int i = 0; i < sText.Length; i++)
                {
                   
                    // Lines with no ')' are skipped, so empty lines never reach the index [1] used
                    // below. For "12) Element 'abc' is missing", Split(')') gives "12" as the id
                    // and " Element 'abc' is missing" as segment [1], which is where the prefixes
                    // are tested.
                    if (sText[i].Split(')').Count() > 1)
                    {

                        // The error text is everything after the first ')', later ')' included,
                        // trimmed and with a space on each side of every comma. For example, "3)
                        // x,y" gives "x , y".
                        string sError = sText[i].Substring(sText[i].IndexOf(")") + 1).Trim().Replace(",", " , ");

                        if (sText[i] != "")
                        {
                            // The branches share one pattern. Each pulls a name, looks it up in
                            // tblSYFormdetail among visible rows with no CalculationValue, and
                            // skips the row when nothing matches. Otherwise it takes Label from
                            // the first match, takes FormNameId only when exactly one row matches
                            // (leaving it empty otherwise), and adds the row.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("element"))
                            {
                                string sSegment = "";
                                sFormNameId = "";
                                // The position of the first apostrophe decides how the element
                                // name is found: by the quoted form when one exists, or by the
                                // word before the colon when none does.
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                string sElement = "";
                                sSegment = sText[i].Split(')')[1].ToString();
                                if (nMarkPos >= 0)
                                {
                                    // The lazy pattern finds the first quoted run. Groups[0]
                                    // includes the quotes, which the Replace then strips, so
                                    // "Element 'abc' and 'def'" yields abc.
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sElement = quotedNames[0].Groups[0].Value;
                                    sElement = sElement.Replace("'", "");
                                }
                                else
                                {
                                    // With no quotes, the name is the second word of the text
                                    // before the first ':'. " Element abc: required" becomes
                                    // "Element abc", which gives abc. At least two words are
                                    // needed here.
                                    sSegment = sSegment.Split(':')[0].ToString().Trim();
                                    sSegment = sSegment.Split(' ')[1].ToString();
                                    sElement = sSegment.Replace("'", "");

                                }

                                dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sElement + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                if (dt4.Rows.Count > 0)
                                {
                                    sLabel = dt4.Rows[0]["Label"].ToString();

                                    // When several visible rows share the name, OtherDetails stays
                                    // empty, and imgEdit_Click later lets the user pick one in the
                                    // popup.
                                    if (dt4.Rows.Count == 1)
                                    {
                                        sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                    }
                                    dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sElement, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                }
                                // The line stops here whether or not a row was added, so it never
                                // falls through to the later prefixes.
                                continue;
                            }

                        }

                        if (sText[i] != "")
                        {
                            // Unlike the "element" branch, there is no fallback when the segment
                            // holds no quote, so such a line adds nothing.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("duplicate"))
                            {

                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                string sElement = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sElement = quotedNames[0].Groups[0].Value;
                                    sElement = sElement.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sElement + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sElement, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }

                                }

                                continue;
                            }
                        }
                        if (sText[i] != "")
                        {
                            // Lines starting "all mandatory elements for table" do not start with
                            // "for table" and are left to their own branch further down.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("for table"))
                            {
                                // Same extraction as the branches below: the first quoted name in
                                // segment [1], and nothing is added when the segment has no
                                // apostrophe.
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();


                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }

                                continue;


                            }
                        }
                        if (sText[i] != "")
                        {
                            // Same extraction and lookup as "for table", only a different leading
                            // phrase.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("since"))
                            {

                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }
                                continue;
                            }
                        }

                        if (sText[i] != "")
                        {
                            // Matches segments starting "values for item". The name is still the
                            // first quoted run in segment [1].
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("values for item"))
                            {


                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "'  AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();
                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }
                                continue;
                            }
                        }

                        if (sText[i] != "")
                        {
                            // Same first-quoted-name extraction for segments starting "the parent
                            // member".
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("the parent member"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();
                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }
                                continue;
                            }
                        }
                        if (sText[i] != "")
                        {
                            // Both arms below run the same lookup and add the same row. The count
                            // of ')' only decides which arm runs, and the name always comes from
                            // segment [1].
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("summation of"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                }



                                // More than two parts means the line holds a second ')'. Even
                                // then, the name was already taken from segment [1] above.
                                if (sText[i].Split(')').Count() > 2)
                                {

                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }

                                 
                                    continue;
                                }
                                else
                                {
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }

                                       
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");
                                    }
                                    continue;
                                }

                            }
                        }

                        if (sText[i] != "")
                        {
                            // The apostrophe test uses segment [1], but the name is read from the
                            // text after the first '}' in the whole line. "4) Atleast one child
                            // member out of {a,b} 'm' missing" gives m, and a line here is
                            // expected to hold a '}'.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("atleast one child member out of"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split('}')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }



                                continue;

                            }
                        }



                        if (sText[i] != "")
                        {
                            // Plain first-quoted-name extraction from segment [1], as in the "for
                            // table" branch.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("atleast one element of"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }

                                continue;
                            }
                        }

                        //all mandatory elements
                        if (sText[i] != "")
                        {
                            // This phrase is tested after "for table" but never collides with it,
                            // because it starts with "all".
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("all mandatory elements for table"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }



                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");


                                    }
                                }



                                continue;

                            }
                        }



                        if (sText[i] != "")
                        {
                            // Segments starting "break up value for" use the same quoted-name
                            // lookup.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("break up value for"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();
                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");


                                    }
                                }

                                continue;
                            }
                        }
                        if (sText[i] != "")
                        {
                            // The ')' that closes "(s" is itself a split point, so segment [1] is
                            // just " Item(s" and the rest of the line starts at [2]. For example,
                            // "9) Item(s) 'abc' missing" splits into "9", " Item(s" and " 'abc'
                            // missing".
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("item(s"))
                            {
                                string sTag = "";
                                sFormNameId = "";
                              
                                // With a fourth part, the name is word [1] of the untrimmed
                                // segment [3]. Its leading space makes [1] the first real word:
                                // "9) Item(s) (x) abc missing" gives " abc missing", and so abc.
                                if (sText[i].Split(')').Count() > 3)
                                {
                                    int nMarkPos = sText[i].Split(')')[3].ToString().IndexOf(" ");
                                    String sSegment = sText[i].Split(')')[3].ToString();
                                    if (nMarkPos >= 0)
                                    {
                                        string sTagname = sSegment.Split(' ')[1];
                                        sTag = sTagname;
                                        sTag = sTag.Replace("'", "");
                                        if (sTag != "")
                                        {
                                            dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTag + "' AND IsVisible ='Y' AND CalculationValue IS NULL");

                                            if (dt4.Rows.Count > 0)
                                            {
                                                sLabel = dt4.Rows[0]["Label"].ToString();

                                                if (dt4.Rows.Count == 1)
                                                {
                                                    sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                                }

                                                dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTag, sLabel, sFinYear, sError, "", sFormNameId, "1");


                                            }
                                        }

                                    }
                                }
                                // First fallback: the test looks for an apostrophe in segment [1],
                                // but the name is the first quoted run of segment [2].
                                if (sTag == "")
                                {
                                    int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                    String sTagname = "";
                                    if (nMarkPos >= 0)
                                    {
                                        string sSegment = sText[i].Split(')')[2].ToString();
                                        if (sSegment != "")
                                        {
                                            MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                            if (quotedNames.Count > 0)
                                                sTagname = quotedNames[0].Groups[0].Value;
                                        }

                                        sTag = sTagname;
                                        sTag = sTag.Replace("'", "");
                                        dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTag + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                        if (dt4.Rows.Count > 0)
                                        {
                                            sLabel = dt4.Rows[0]["Label"].ToString();

                                            if (dt4.Rows.Count == 1)
                                            {
                                                sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                            }
                                            dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTag, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                        }
                                    }

                                }
                                // Second fallback: the apostrophe is now looked for in segment [2]
                                // itself, and the first quoted run there is used.
                                if (sTag == "")
                                {
                                    int nMarkPos = sText[i].Split(')')[2].ToString().IndexOf("'");
                                    String sTagname = "";
                                    if (nMarkPos >= 0)
                                    {
                                        string sSegment = sText[i].Split(')')[2].ToString();
                                        if (sSegment != "")
                                        {
                                            MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                            if (quotedNames.Count > 0)
                                                sTagname = quotedNames[0].Groups[0].Value;
                                        }

                                        sTag = sTagname;
                                        sTag = sTag.Replace("'", "");
                                        dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTag + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                        if (dt4.Rows.Count > 0)
                                        {
                                            sLabel = dt4.Rows[0]["Label"].ToString();

                                            if (dt4.Rows.Count == 1)
                                            {
                                                sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                            }
                                            dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTag, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                        }
                                    }

                                }
                                // Once any name has been found, the line ends here, whether or not
                                // a form row matched it.
                                if (sTag != "")
                                {
                                    continue;
                                }
                                // Last resort: the second word of the trimmed segment [2]. Because
                                // of the trim, "9) Item(s) abc def" gives def, not abc. When
                                // segment [2] has no space at all, the line is skipped.
                                int nSpacePos = sText[i].Split(')')[2].ToString().IndexOf(" ");
                                string sTagname1  = "";
                                if (nSpacePos >= 0)
                                {
                                    string sSegment = sText[i].Split(')')[2].ToString().Trim();
                                    if (sSegment.Split(' ').Count() > 1)
                                    {
                                        sTagname1 = sSegment.Split(' ')[1];
                                        sTag = sTagname1; 
                                        sTag = sTag.Replace("'", "");

                                    }
                                }
                                else
                                {
                                    continue;
                                }



                                // Lookup for the name found by the last-resort path. It adds a row
                                // only when a visible, non-calculated form row matches.
                                dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTag + "' AND IsVisible ='Y' AND CalculationValue IS NULL");

                                if (dt4.Rows.Count > 0)
                                {
                                    sLabel = dt4.Rows[0]["Label"].ToString();

                                    if (dt4.Rows.Count == 1)
                                    {
                                        sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                    }


                                                dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTag, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                }

                                continue;
                            }
                        }



                        if (sText[i] != "")
                        {
                            // Handles segments whose text itself opens with a quoted name. That
                            // name is taken the same way as in the other quoted branches.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("'"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }

                                continue;
                            }
                        }

                        if (sText[i] != "")
                        {
                            // The test looks for '[' in segment [1], but the name is taken from
                            // the whole line, from after the first '[' up to the next ','. "6) In
                            // context id c1 [abc, x]" gives abc.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("in context id"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("[");
                                sTagName = "";
                                sFormNameId = "";

                                if (nMarkPos >= 0)
                                {
                                    string sAfterBracket = sText[i].Split('[')[1].ToString();
                                    if (sAfterBracket.Split(',').Count() > 0)
                                    {
                                        sTagName = sAfterBracket.Split(',')[0];
                                        sTagName = sTagName.Replace("'", "");
                                        dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                        if (dt4.Rows.Count > 0)
                                        {
                                            sLabel = dt4.Rows[0]["Label"].ToString();

                                            if (dt4.Rows.Count == 1)
                                            {
                                                sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                            }
                                            dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                        }

                                    }


                                }





                                continue;
                            }
                        }

                        if (sText[i] != "")
                        {
                            // The name is the third space-separated token of the whole line. "5)
                            // Table abc has no rows" gives abc, which relies on single spaces
                            // after ')' and after "Table".
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("table"))
                            {
                                sTagName = "";
                                sFormNameId = "";

                                if (sText[i].Split(' ').Count() > 2)
                                {
                                    sTagName = sText[i].Split(' ')[2];
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                    }
                                }

                                continue;
                            }
                        }


                        //value[

                        if (sText[i] != "")
                        {
                            // Segments starting "value[" use the first-quoted-name extraction.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("value["))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("'");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    MatchCollection quotedNames = Regex.Matches(sSegment, @"'(.*?)'");
                                    if (quotedNames.Count > 0)
                                        sTagName = quotedNames[0].Groups[0].Value;
                                    sTagName = sTagName.Replace("'", "");
                                    dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                    if (dt4.Rows.Count > 0)
                                    {
                                        sLabel = dt4.Rows[0]["Label"].ToString();

                                        if (dt4.Rows.Count == 1)
                                        {
                                            sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                        }
                                        dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");


                                    }
                                }

                                continue;
                            }
                        }



                        if (sText[i] != "")
                        {
                            // The name is the text after the first '(' in segment [1]. The
                            // matching ')' was a split point, so "8) Explicit members on axis
                            // (abc) x" gives abc. This is the last test, so it needs no continue.
                            if (sText[i].Split(')')[1].Trim().ToLower().StartsWith("explicit members on axis"))
                            {
                                int nMarkPos = sText[i].Split(')')[1].ToString().IndexOf("(");
                                sTagName = "";
                                sFormNameId = "";
                                string sSegment = sText[i].Split(')')[1].ToString();

                                if (nMarkPos >= 0)
                                {
                                    if (sSegment.Split('(').Count() > 1)
                                    {
                                        sTagName = sSegment.Split('(')[1].Trim();
                                        sTagName = sTagName.Replace("'", "");
                                        dt4 = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName + "' AND IsVisible ='Y' AND CalculationValue IS NULL");
                                        if (dt4.Rows.Count > 0)
                                        {
                                            sLabel = dt4.Rows[0]["Label"].ToString();

                                            if (dt4.Rows.Count == 1)
                                            {
                                                sFormNameId = dt4.Rows[0]["FormNameId"].ToString();
                                            }
                                            dt.Rows.Add(sText[i].Split(')')[0].ToString(), uCompId, nClientId, sFinYear, nIsConsolidate, "1", dInsertDate, sTagName, sLabel, sFinYear, sError, "", sFormNameId, "1");

                                        }

                                    }
                                }
                            }
                        }

                    }

                }

                // Every row gathered from the file is written in one call after the loop, so a
                // line that throws during parsing means nothing from this upload is stored.
                obj.BulkEnterData(dt, "tblSYtxtErrorFile");
                // Reloads from the database, so the grid shows the newly stored visible rows
                // starting at page 1.
                BindGrid();
                GC.Collect();
                // The saved copy is removed only after the insert and rebind complete.
                System.IO.File.Delete(Server.MapPath(sPath));



            }
            else
            {

                // Registered through ScriptManager with the UpdatePanel type, so the alert also
                // shows after a partial postback.
                ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please Select .txt Error File ');", true);
                return;
            }

        }

        else
        {
            ScriptManager.RegisterStartupScript(this, typeof(UpdatePanel), "Stop", "alert('Please Select Error File');", true);
            return;
        }




    }

    /// <summary>
    /// Reloads the visible rows for this scope, resets paging to page 1, and stores pageCount for
    /// the navigation buttons. It binds the grid twice, and the second bind, to the full dt, is the
    /// one the grid keeps.
    /// </summary>
    private void BindGrid()
    {

        dt = new DataTable();
        dt = obj.GetDataTable("SELECT * FROM tblSYtxtErrorFile WHERE uCompId='" + uCompId + "' AND nClientId='" + nClientId + "' AND sFinYear='" + sFinYear + "' AND  nIsConsolidate='" + nIsConsolidate + "' AND  IsVisible='1'");
        // This record count is replaced by the "x of y" text further down in the same method.
        txtPageNo.Text = dt.Rows.Count + " Records";

      

       


        pds.DataSource = dt.DefaultView;
        pds.AllowPaging = true;
        // Ten rows per page, so 25 stored rows give a PageCount of 3 and 10 rows give 1.
        pds.PageSize = 10;
        // Every call starts again at the first page, whatever page the user was on.
        currentPage = 1;
        pageCount = pds.PageCount;
        pds.CurrentPageIndex = 0;
        btnLast.Enabled = true;




        // The index was just set to 0, so the first-page button ends up disabled by the test that
        // follows.
        btnFirst.Enabled = !pds.IsFirstPage;

        if (pds.CurrentPageIndex == 0)
        {
            btnFirst.Enabled = false;
        }
        else
        {
            btnFirst.Enabled = true;
        }




        if (pds.CurrentPageIndex == pds.PageCount)
        {
            btnLast.Enabled = true;
        }



        // Binds only the first ten rows through the paging wrapper.
        rptOscarNominees.DataSource = pds;
        rptOscarNominees.DataBind();


        txtPageNo.Text = currentPage.ToString() + " of " + pageCount;
        // With a single page of rows, currentPage 1 equals PageCount, so Next is disabled.
        if (currentPage == pds.PageCount)
        {
            btnNext.Enabled = false;
        }
        else
            btnNext.Enabled = true;

        // Index 0 always disables Prev here, as the grid is back on its first page.
        if (pds.CurrentPageIndex == 0)
        {
            btnPrev.Enabled = false;
        }
        else
        {
            btnPrev.Enabled = true;
        }
        
        // Rebinds to the whole result table, replacing the paged source bound just above.
        rptOscarNominees.DataSource = dt;
        rptOscarNominees.DataBind();
    }

    /// <summary>
    /// Used by the four navigation buttons. It re-queries the same rows and shows page currentPage
    /// without changing pageCount.
    /// </summary>
    private void Databind()
    {
        dt = new DataTable();
        dt = obj.GetDataTable("SELECT * FROM tblSYtxtErrorFile WHERE uCompId='" + uCompId + "' AND nClientId='" + nClientId + "' AND sFinYear='" + sFinYear + "' AND  nIsConsolidate='" + nIsConsolidate + "' AND  IsVisible='1'");
       

        pds.DataSource = dt.DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 10;

        // currentPage is 1-based. For example, currentPage 3 selects index 2, which holds rows 21
        // to 30.
        pds.CurrentPageIndex = currentPage - 1;
        // IsLastPage and IsFirstPage come from the index just set, so the Last and First buttons
        // turn off at the ends.
        btnLast.Enabled = !pds.IsLastPage;

        btnFirst.Enabled = !pds.IsFirstPage;

        rptOscarNominees.DataSource = pds;
        rptOscarNominees.DataBind();
        // For example, with 25 rows and currentPage 2, this reads "2 of 3".
        txtPageNo.Text = currentPage.ToString() + " of " + pageCount;

        // Disabling Next on the last page and Prev on page 1 is what keeps currentPage inside
        // 1..pageCount. The click handlers do no range check of their own.
        if (currentPage == pds.PageCount)
        {
            btnNext.Enabled = false;
        }
        else
            btnNext.Enabled = true;


        if (currentPage == 1)
        {
            btnPrev.Enabled = false;
        }
        else
            btnPrev.Enabled = true;
    }
    protected void rptOscarNominees_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lblRowNumber = (Label)e.Row.FindControl("lblRowNumber");
            // The visible number is the page offset plus the row index. With currentPage 2, a grid
            // PageSize of 10 and RowIndex 3, it shows 14. It uses the grid's PageSize, not the
            // wrapper's.
            lblRowNumber.Text = ((currentPage - 1) * rptOscarNominees.PageSize + e.Row.RowIndex + 1).ToString();
        }

    }
    protected void btnFirst_Click(object sender, ImageClickEventArgs e)
    {
        currentPage = 1;
        Databind();
    }
    protected void btnPrev_Click(object sender, ImageClickEventArgs e)
    {
        // No lower bound here. Databind disables Prev on page 1, which is what stops currentPage
        // from reaching 0.
        currentPage -= 1;
        Databind();

    }
    protected void btnNext_Click(object sender, ImageClickEventArgs e)
    {
        currentPage += 1;
        Databind();
    }
    protected void btnLast_Click(object sender, ImageClickEventArgs e)
    {
        // Relies on pageCount having been stored by an earlier BindGrid in view state.
        currentPage = pageCount;
        Databind();
    }

    /// <summary>
    /// The button's CommandArgument holds an element name. One visible, non-calculated match
    /// redirects straight to its form, and any other count opens the popup listing the matches.
    /// </summary>
    protected void imgEdit_Click(object sender, ImageClickEventArgs e)
    {

        DataTable dt = new DataTable();
        string sTagName = ((ImageButton)sender).CommandArgument.ToString();
        // Doubling each apostrophe lets names that contain one still match in the SQL literal.
        dt = obj.GetDataTable("SELECT * FROM tblSYFormdetail where Name = '" + sTagName.Replace("'", "''") + "' AND IsVisible='Y' AND CalculationValue IS NULL");
        if (dt.Rows.Count == 1)
        {

            string sFrmId = dt.Rows[0]["FormNameId"].ToString();
            string sTagId = dt.Rows[0]["nID"].ToString();


            // Only the sixth character of FormNameId is checked, so the id needs at least six
            // characters. When that character is not "0", PfrmId is the first five characters plus
            // "0": an id "ABCDE1" sends PfrmId "ABCDE0".
            if (sFrmId.Substring(5, 1) == "0")
            {
                Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + sFrmId + "&TagId=" + sTagId + "&errorcmd=errorlink");
            }
            else
            {
                Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + sFrmId + "&PfrmId=" + sFrmId.Substring(0, 5) + "0&TagId=" + sTagId + "&errorcmd=errorlink");
            }
        }
        else
        {
           
            // Reached with zero or with several matches. Zero matches opens the popup with an
            // empty grid.
            Grdtupple.DataSource = dt;
            Grdtupple.DataBind();
            mpdaddSlab.Show();
        }
    }

    /// <summary>
    /// Handles a pick from the popup grid, where CommandArgument is a tblSYFormdetail nID, and
    /// redirects with the same frmId and PfrmId rule as imgEdit_Click. If the id does not match
    /// exactly one row, the popup stays closed and nothing else happens.
    /// </summary>
    protected void imgError_Click(object sender, ImageClickEventArgs e)
    {
        // The popup is hidden first, so it stays closed even when the lookup below finds no single
        // row.
        mpdaddSlab.Hide();

        DataTable dt = new DataTable();
        string sTagId = ((ImageButton)sender).CommandArgument.ToString();
        dt = obj.GetDataTable("SELECT * FROM tblSYFormdetail where nID = '" + sTagId.Replace("'", "''") + "'");
        if (dt.Rows.Count == 1)
        {

            string sFrmId = dt.Rows[0]["FormNameId"].ToString();
            if (sFrmId.Substring(5, 1) == "0")
            {
                Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + sFrmId + "&TagId=" + sTagId + "&errorcmd=errorlink");
            }
            else
            {
                Response.Redirect("frmSYeGalveViaNew.aspx?frmId=" + sFrmId + "&PfrmId=" + sFrmId.Substring(0, 5) + "0&TagId=" + sTagId + "&errorcmd=errorlink");
            }
        }
    }

    /// <summary>
    /// Stores the grid's requested page and then rebinds. BindGrid sets currentPage back to 1 while
    /// the grid keeps the new PageIndex.
    /// </summary>
    protected void rptOscarNominees_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        rptOscarNominees.PageIndex = e.NewPageIndex;
        BindGrid();
    }
    protected void btnClose_Click(object sender, EventArgs e)
    {
        mpdaddSlab.Hide();
    }
    /// <summary>
    /// Hides one stored error row for this scope. The row stays in the table until the next
    /// upload's delete removes it for good.
    /// </summary>
    protected void imgDelete_Click(object sender, ImageClickEventArgs e)
    {


        string sTagId = ((ImageButton)sender).CommandArgument.ToString();




        // The UPDATE runs through GetDataTable, and dt is then rebuilt by BindGrid. The scope
        // filters limit the change to a row with this nid belonging to the current company,
        // client, year and consolidation flag.
        dt = obj.GetDataTable("UPDATE tblSYtxtErrorFile SET IsVisible='0' where uCompId='" + uCompId + "' AND nClientId='" + nClientId + "' AND sFinYear='" + sFinYear + "' AND  nIsConsolidate='" + nIsConsolidate + "' AND nid = '" + sTagId.Replace("'", "''") + "'");
        
        // Rebinding returns the grid to page 1 without the hidden row.
        BindGrid();
    }
}
