/*
 * Builds a PDF report of one client's form data for one financial year with iTextSharp and saves
 * it in the attachments folder. CreatePDFCA reads the client master row and writes the heading. It
 * then asks spCACustomReportlist for the forms to print and sends each form to one of the two
 * SheetWrite overloads. Single-record forms come back as one result table, which CreateTable
 * prints with current-year and previous-year columns. Repeating-record forms are pivoted so each
 * record becomes a numbered column, and the outer CreateTableTupple then splits them into tables
 * of up to three records. The record map, footnotes, counters and text-block queue are instance
 * fields shared between these steps, so SheetWrite must load them before CreateTableTupple runs;
 * stored rich text goes out through WriteHTML, HtmlText and HtmlTable.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.Linq;

public class clsCAPDFExport
{
    /// <summary>
    /// Running numbers for the "[Textual information (n)]" and "[F-n]" marks in the
    /// repeating-record layout. The outer CreateTableTupple sets both to 0, and the inner overload
    /// increments them across every table of that call, so numbering continues from one
    /// three-record table to the next.
    /// </summary>
    int TextBlockIDTupple, TuppleFootNoteID;
    /// <summary>
    /// ParentChildList is sent, trimmed, to spCADocExport for every single-record form. CINNo is
    /// filled from the client master row in CreatePDFCA and used in both the heading and the
    /// download name.
    /// </summary>
    string ParentChildList = "", CINNo = "";
    /// <summary>
    /// Inserted into every "Amount values are in ... of INR" line, for both layouts.
    /// </summary>
    string LR = "";

    /// <summary>
    /// objMain runs every query and procedure call in this class; genInfo only supplies the
    /// previous-year string for comparative tables.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    clsGeneralInfo genInfo = new clsGeneralInfo();


    /// <summary>
    /// Queue of text blocks found while the inner CreateTableTupple draws cells. Each row holds the
    /// running number, the stored rich text and the row label, and the outer overload prints them
    /// after the last table.
    /// </summary>
    DataTable TuppleTextBlocktbl = new DataTable();
    /// <summary>
    /// Footnote rows for the current form and year. The repeating-record SheetWrite loads it, and
    /// the inner CreateTableTupple filters it by TagId for each form row.
    /// </summary>
    DataTable tblTuppleFootnote = new DataTable();
    /// <summary>
    /// Maps a record's 1-based column position to its nId. Row k-1 describes column "k", so the
    /// inner CreateTableTupple reads row j - 1 + StratCol for table column j.
    /// </summary>
    DataTable tblTuppleID = new DataTable();
    /// <summary>
    /// Footnotes actually shown in cells, in the order their [F-n] numbers were given. The outer
    /// CreateTableTupple lists them under "Footnotes".
    /// </summary>
    DataTable tblFootNoteTuppleData = new DataTable();

    /// <summary>
    /// Copy of RepType kept for CreateTable, which decides from it between two and three table
    /// columns.
    /// </summary>
    String myReptType = "";
    public clsCAPDFExport()
    {
    }


    /// <summary>
    /// Builds the whole report. It returns the saved file name and a suggested download name,
    /// joined by '*', or an empty string when the client has no master row. The download name uses
    /// the year after the first four digits of FinYear. For example, "2016-2017" gives 2017.
    /// </summary>
    public string CreatePDFCA(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        // Holds the suggested download name, not the path of the saved file.
        string FilePath = "";

        // Must be set before any SheetWrite call, because CreateTable reads the field rather than
        // a parameter.
        myReptType = RepType;

        DataSet ds = new DataSet();
        // FinYear goes in as the @FinYear parameter. Client and company ids are embedded as quoted
        // literals through SqlText.
        Hashtable htYear = new Hashtable();
        htYear.Add("FinYear", FinYear);

        // FinYear must start with four digits, or the conversion throws.
        if (FinYear == "2014-2015" || FinYear == "20142015" || FinYear == "2015-2016" || Convert.ToInt64(FinYear.Substring(0, 4)) > 2015)
        {
            // Years from "2014-2015" on read tblCAnew100100; older years read tblCA100100. For
            // example, "2013-2014" takes the else branch, "2017-2018" passes the 2017 > 2015 test,
            // and "20152016" also takes the else branch, because 2015 is not greater than 2015 and
            // that spelling is not listed. Because the WHERE clause tests GM.sFinYear, a client
            // without a row for that year returns no rows despite the LEFT join.
            ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCAnew100100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + SqlText(ClientId) + "' AND CM.uCompID='" + SqlText(CompID) + "' AND GM.sFinYear=@FinYear ORDER BY sFinYear desc ", CommandType.Text, htYear);
        }
        else
        {
            ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblCA100100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + SqlText(ClientId) + "' AND CM.uCompID='" + SqlText(CompID) + "' AND GM.sFinYear=@FinYear ORDER BY sFinYear desc ", CommandType.Text, htYear);
        }

        // Returning here happens before any file is opened, so an empty result leaves nothing on
        // disk.
        if (ds.Tables[0].Rows.Count == 0)
        {
            return "";
        }

        // Only the first row is used. The start and end dates go through XlsDate, which throws if
        // either column holds text that is not a date.
        string cComName = ds.Tables[0].Rows[0]["sCompanyName"].ToString();
        string cStratDate = XlsDate(ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string cEndDate = XlsDate(ds.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        CINNo = ds.Tables[0].Rows[0]["sCIN"].ToString();

        // For example, RepType "COM", FinYear "2015-2016", IsConsolidated "1" and a CIN of X give
        // "COM_2016_CON_X.pdf". Any IsConsolidated value other than "0" gives CON.
        FilePath = RepType + "_" + (Convert.ToInt64(FinYear.Substring(0, 4)) + 1) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";

        Hashtable Bookmrk = new Hashtable();

        // MapPath needs a live HTTP request, since it is reached through HttpContext.Current.
        string OutputFolder = HttpContext.Current.Server.MapPath("~/attachments");
        // The timestamp keeps the file name unique per request. Colons and slashes are replaced
        // because they are not valid in Windows file names.
        string cFile = OutputFolder + "\\PD_" + FinYear + CompID + ClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".pdf";

        // FileMode.Create replaces any file of the same name. PdfWriter writes through this stream
        // as content is added to the document.
        FileStream fs = new FileStream(cFile, FileMode.Create);
        // The margins are left 50, right 30, top 50 and bottom 50 points, in the order the
        // iTextSharp Document constructor takes them.
        Document document = new Document(PageSize.A4, 50, 30, 50, 50);
        // The writer must be attached before document.Open, or nothing is written to the stream.
        PdfWriter writer = PdfWriter.GetInstance(document, fs);
        // Creator is added to the meta dataset
        document.AddTitle("Sample Reporting Co.");
        document.AddSubject("dalsaNex");
        document.AddCreator("Sample Reporting Co.");
        document.AddAuthor("Jane Doe");
        document.AddKeywords("dalsaNex");
        document.AddProducer();
        // Open the PDF
        document.Open();

        // Alignment 1 centres the text. The company name is bold at 10 points, with no extra space
        // after it.
        document.Add(FormatParagraph(cComName, true, 1, 10, 0));
        document.Add(FormatParagraph(CINNo, false, 1, 9, 0));


        // Only RepType "COST" gives the cost-audit wording; every other value gives the compliance
        // wording.
        string myType = (RepType == "COST" ? " Cost-Audit" : " compliance");
        // A spacing-after of -1 keeps the paragraph's default, and a spacing-before of 0 removes
        // any gap above it.
        document.Add(FormatParagraph(myType + " for period " + cStratDate + " to " + cEndDate, false, 1, 8, -1, 0));

        Bookmrk.Clear();
        Bookmrk.Add("Action", "GetCAFormListCustom");
        Bookmrk.Add("ReportType", RepType);
        // new Guid throws FormatException when CompID is not a GUID string. At that point the file
        // is already created and opened.
        Bookmrk.Add("CompId", new Guid(CompID));
        Bookmrk.Add("ClientId", ClientId);
        Bookmrk.Add("FinYear", FinYear);
        Bookmrk.Add("IsConsolidated", IsConsolidated);

        // Each row of table 0 gives the TableName, FormID and IsTupple flag that are read below.
        DataSet dsFormList = objMain.GetDataSet("spCACustomReportlist", System.Data.CommandType.StoredProcedure, Bookmrk);
        if (dsFormList.Tables[0].Rows.Count > 0)
        {
            // Forms are printed in the order the stored procedure returns them. Forms flagged
            // IsTupple go through the repeating-record layout.
            for (int i = 0; i <= dsFormList.Tables[0].Rows.Count - 1; i++)
            {
                // The flag is compared as the string "1", so an empty or other value sends the
                // form down the single-record path.
                if (dsFormList.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                {
                    // The repeating-record overload turns BeforePageBreak off when IsTupple is
                    // true, so these forms continue on the current page.
                    SheetWrite(dsFormList.Tables[0].Rows[i]["TableName"].ToString(), dsFormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true, true);
                }
                else
                {
                    // Starts a new page unless the form is 100100 or 200100, or it has no data
                    // rows.
                    SheetWrite(dsFormList.Tables[0].Rows[i]["TableName"].ToString(), dsFormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                }
            }
        }

        // Closing the document finishes the PDF; the stream is then closed.
        document.Close();
        // The saved name comes before '*' and the download name after it, so the two parts can be
        // split on that character.
        fs.Close();

        return Path.GetFileName(cFile) + "*" + FilePath;
    }



    #region Exprot To PDF Function

    /// <summary>
    /// Prints a single-record form as one table. Form 100100 always uses the standalone flag and
    /// never starts a new page. Form 200100 also stays on the current page.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        // These keys are the inputs sent to spCADocExport for a single-record form.
        Hashtable clsParam = new Hashtable();

        clsParam.Clear();
        clsParam.Add("uCompID", CompID);
        clsParam.Add("nClientId", ClientId);
        clsParam.Add("sCYear", FinYear);
        // Uses the instance field, so any value left there by this object is sent with every form.
        clsParam.Add("ParentChildList", ParentChildList.Trim());
        // Form 100100 sends the integer 0, while other forms pass the IsConsolidated string
        // through unchanged.
        if (FormName == "100100")
        {
            clsParam.Add("nIsConsolidate", 0);
            BeforePageBreak = false;
        }
        else
        {
            clsParam.Add("nIsConsolidate", IsConsolidated);
        }

        clsParam.Add("FormName", FormName);
        clsParam.Add("Tablename", TableName);
        DataSet dsFormTable = new DataSet();

        // Both branches call the same procedure with the same parameters. For any FinYear not
        // matched by either test, no query runs and dsFormTable stays a DataSet with no tables.
        if (FinYear == "2011-2012" || FinYear == "2012-2013" || FinYear == "20122013" || FinYear == "2013-2014" || FinYear == "2014-2015" || FinYear == "20142015" || FinYear == "2015-2016" || Convert.ToInt64(FinYear.Substring(0, 4)) > 2015)
        {
            dsFormTable = objMain.GetDataSet("spCADocExport", System.Data.CommandType.StoredProcedure, clsParam);

        }
        else if (FinYear == "2010-2011")
        {
            dsFormTable = objMain.GetDataSet("spCADocExport", System.Data.CommandType.StoredProcedure, clsParam);

        }

        // Row 0 of the result holds the form title, so a form with no data rows after it is
        // skipped entirely.
        if (dsFormTable.Tables[0].Rows.Count <= 1)
        {
            return;
        }

        if (FormName == "200100")
        {
            BeforePageBreak = false;
        }


        if (BeforePageBreak)
        {
            document.NewPage();
        }

        // Row 0, column 0 of the result is printed as the form title, bold and centred, with the
        // default spacing after it.
        document.Add(FormatParagraph(dsFormTable.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        // An empty paragraph with 2 points after it adds a small gap between the title and the
        // units line.
        document.Add(FormatParagraph("", false, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        // CreateTable expects this column layout: 0 label, 1 current value, 2 previous value, 3
        // and 4 their footnotes, 5 and 6 their text blocks, the second-last column the data type,
        // and the last column the calculated flag. Skipping row 0 keeps the title out of the
        // table.
        CreateTable(document, dsFormTable.Tables[0], false, true);
    }


    /// <summary>
    /// Prints a form whose records repeat: first the current year, then the previous year. The
    /// previous year is skipped for some forms and when it has no records. Each form row becomes a
    /// table row, and each record gets a numbered column starting at Clcount.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        // Holds the current-year filter at first. It is replaced with the previous-year filter
        // before the comparative query.
        String sFilter = " sFinYear='" + SqlText(FinYear) + "' ";

        Hashtable clsParam = new Hashtable();

        DataSet dsRecords = new DataSet();


        // Rebuilt for each form, so positions from an earlier form cannot match footnotes here.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // The footnotes are loaded into a field here, because CreateTableTupple reads them through
        // tblTuppleFootnote rather than through a parameter.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + sFilter + " ");

        // These forms are read through the stored procedure. All other forms are read straight
        // from their own table, filtered by year.
        if (FormName == "100301" || FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "1003411" || FormName == "1003421" || FormName == "1003431" || FormName == "100351" || FormName == "100411" || FormName == "100421")
        {
            // These six keys are the inputs for spCATuppleExport. The previous-year call below
            // repeats them with sCYear changed.
            clsParam.Clear();
            clsParam.Add("uCompID", CompID);
            clsParam.Add("nClientId", ClientId);
            clsParam.Add("sCYear", FinYear);
            clsParam.Add("nIsConsolidate", IsConsolidated);
            clsParam.Add("FormName", FormName);
            clsParam.Add("Tablename", TableName);
            dsRecords = objMain.GetDataSet("spCATuppleExport", System.Data.CommandType.StoredProcedure, clsParam);
        }
        else
        {
            // Reads every column of the form's own table. The year filter leaves one year, so
            // records come in nID order, and that order sets their column numbers.
            dsRecords = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + sFilter + " order by sFinYear desc,nID");
        }
        // With no current-year records, nothing is printed for the form and the previous year is
        // not tried either.
        if (dsRecords.Tables[0].Rows.Count == 0)
        {
            return;
        }

        DataSet dsFormData = new DataSet();


        // The computed Level is the position of the first non-space character divided by 2. For
        // example, a label with four leading spaces gives 5/2 = 2. The form detail query runs
        // before record columns are added, so Clcount is the index of the first record column.
        dsFormData = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblCAformdetail fd inner join  tblCAFormMaster fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + SqlText(FormName) + "' and fm.inserttablename='" + SqlText(TableName) + "' and fd.Datatype NOT IN ('Member') order by fd.controlID");




        // The detail query selects nine columns (Label to nId), so Clcount is 9 and the first
        // record column has index 9.
        int Clcount = dsFormData.Tables[0].Columns.Count;

        // CreatePDFCA passes IsTupple true, so with that caller no page break is taken here or
        // before the previous-year table.
        if (IsTupple)
        {
            BeforePageBreak = false;
        }

        if (BeforePageBreak)
        {
            document.NewPage();
        }

        // The first form-detail label serves as the title, so the form definition must have at
        // least one detail row.
        document.Add(FormatParagraph(dsFormData.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Current Year", true, 1, 8, 2));

        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        // Record column i is named after its 1-based position. This is the name CreateTableTupple
        // looks up with (j + StratCol).ToString(). tblTuppleID row i-1 keeps the matching nId.
        for (int i = 1; i <= dsRecords.Tables[0].Rows.Count; i++)
        {
            // For example, with four records the columns "1" to "4" are added at indexes 9 to 12.
            // tblTuppleID gets four rows, pairing each column number with its record's nId.
            dsFormData.Tables[0].Columns.Add(i.ToString());

            DataRow dr = tblTuppleID.NewRow();
            // Requires the record result to have an nId column; both the procedure path and the
            // direct table query must return one.
            dr["TuppleRecordnID"] = dsRecords.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        // Fills one cell for each detail row and record. Cells that stay unfilled keep DBNull,
        // which ToString turns into an empty string when the cell is drawn.
        for (int i = 0; i < dsFormData.Tables[0].Rows.Count; i++)
        {
            for (int j = 0; j < dsRecords.Tables[0].Rows.Count; j++)
            {

                // Plain abstract headings hold no value of their own, so filling for that row
                // stops. Calculated abstracts and axis rows are still filled.
                if (dsFormData.Tables[0].Rows[i]["Abstract"].ToString() == "1" && dsFormData.Tables[0].Rows[i]["CalculatedField"].ToString() != "1" && dsFormData.Tables[0].Rows[i]["ElementType"].ToString() != "Axis")
                {
                    break;
                }
                string ftnote = "";
                // This test ignores case, while the inner CreateTableTupple draws the text-block
                // layout only for the exact value "TextBlock".
                if (dsFormData.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                {
                    clsParam.Clear();
                    clsParam.Add("Action", "GetCATextBlockDetail");
                    clsParam.Add("uCompID", CompID);
                    clsParam.Add("nClientId", ClientId);
                    clsParam.Add("sFinYear", FinYear);
                    clsParam.Add("FormId", FormName);
                    // Text blocks are looked up under the report's IsConsolidated, as the text-block page saved them.
                    clsParam.Add("nIsConsolidate", IsConsolidated);
                    // A text block is found by the form-detail nID (TagId) together with the
                    // record's nId (nPID), so each record has its own text per field.
                    clsParam.Add("TagId", dsFormData.Tables[0].Rows[i]["nID"].ToString());
                    clsParam.Add("nPID", dsRecords.Tables[0].Rows[j]["nId"].ToString());
                    DataSet dstxtBlk = objMain.GetDataSet("spCATextBlock", System.Data.CommandType.StoredProcedure, clsParam);

                    // When no text block is stored, the cell is left unfilled rather than taken
                    // from the record column.
                    if (dstxtBlk.Tables[0].Rows.Count > 0)
                    {
                        ftnote = dstxtBlk.Tables[0].Rows[0]["TagValue"].ToString();
                        dsFormData.Tables[0].Rows[i][j + Clcount] = ftnote;
                    }
                }
                else
                {
                    // Column 1 of the form detail is FieldName. It names the record column that
                    // holds this row's value.
                    dsFormData.Tables[0].Rows[i][j + Clcount] = dsRecords.Tables[0].Rows[j][dsFormData.Tables[0].Rows[i][1].ToString()].ToString();
                }
                // Visibility depends on the record's own column named by FieldName, even for
                // text-block rows. A FieldName that is not a column of the record result throws
                // here.
                if (dsRecords.Tables[0].Rows[j][dsFormData.Tables[0].Rows[i][1].ToString()].ToString() != "")
                {
                    // A row with a value is shown, and so are the abstract headings above it. The
                    // walk upward stops at the first row already marked, so a parent is not
                    // visited twice.
                    dsFormData.Tables[0].Rows[i]["DisplayinReport"] = "1";

                    // For example, with abstract rows 0 and 1 above value row 2, filling row 2
                    // marks rows 1 and 0. A later value in row 3 stops at once at row 2.
                    // Non-abstract rows passed on the way up stay unmarked.
                    for (int k = i - 1; k >= 0; k--)
                    {
                        if (dsFormData.Tables[0].Rows[k]["DisplayinReport"].ToString() == "1")
                            break;
                        if (dsFormData.Tables[0].Rows[k]["Abstract"].ToString() == "1")
                            dsFormData.Tables[0].Rows[k]["DisplayinReport"] = "1";
                    }
                }
            }
        }

        // The record count decides how many three-column tables are drawn and what numbers their
        // headers show.
        CreateTableTupple(document, dsFormData.Tables[0], false, true, dsRecords.Tables[0].Rows.Count, LR);

        if ((FormName != "100301") && (FormName != "100321") && (FormName != "100411") && (FormName != "100421")) // No comparative for Property, Plant and Equipment and ANX-I, ANX-II
        {
            //*** Previous Year Data
            sFilter = "sFinYear ='" + SqlText(genInfo.getPreviousYear(FinYear)) + "'";
            // Forms 100301, 100321, 100411 and 100421 are already excluded by the outer test, so
            // only the other six listed forms use the procedure here.
            if (FormName == "100301" || FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "1003411" || FormName == "1003421" || FormName == "1003431" || FormName == "100351" || FormName == "100411" || FormName == "100421")
            {
                clsParam.Clear();
                clsParam.Add("uCompID", CompID);
                clsParam.Add("nClientId", ClientId);
                // The previous-year string comes from genInfo and is used both as the procedure
                // year and in the SQL filter.
                clsParam.Add("sCYear", genInfo.getPreviousYear(FinYear));
                clsParam.Add("nIsConsolidate", IsConsolidated);
                clsParam.Add("FormName", FormName);
                clsParam.Add("Tablename", TableName);
                dsRecords = objMain.GetDataSet("spCATuppleExport", System.Data.CommandType.StoredProcedure, clsParam);
            }
            else
            {
                dsRecords = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + sFilter + " order by sFinYear desc,nID");
            }

            // The record map and footnotes are rebuilt for the previous year so that footnote
            // matching uses that year's record ids.
            tblTuppleID = new DataTable();
            tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
            tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
            // Footnotes are reloaded with the previous-year filter, because CreateTableTupple
            // reads them from this field.
            tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + sFilter + " ");

            // Returning here after the current-year table leaves a form with no previous-year
            // records showing only the current year.
            if (dsRecords.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // The form detail is queried again so that the table has no current-year record
            // columns and no DisplayinReport flags left over from the first pass.
            dsFormData = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level',fd.Datatype,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblCAFormDetail FD inner join dbo.tblCAFormMaster FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + SqlText(FormName) + "' and fm.InsertTableName='" + SqlText(TableName) + "'and fd.DataType Not In('Member') order by fd.controlID ");
            // Again nine selected columns, so the previous-year record columns also start at index
            // 9.
            Clcount = dsFormData.Tables[0].Columns.Count;

            if (BeforePageBreak)
            {
                document.NewPage();
            }

            // Same title as the current-year part, followed by a "Previous Year" heading.
            document.Add(FormatParagraph(dsFormData.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
            document.Add(FormatParagraph("Previous Year", true, 1, 8, 2));
            document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

            // The previous-year records get columns numbered from "1" again, and tblTuppleID now
            // holds their nIds.
            for (int i = 1; i <= dsRecords.Tables[0].Rows.Count; i++)
            {
                dsFormData.Tables[0].Columns.Add(i.ToString());

                DataRow dr = tblTuppleID.NewRow();
                dr["TuppleRecordnID"] = dsRecords.Tables[0].Rows[i - 1]["nId"].ToString();
                dr["TuppleColumnId"] = Convert.ToString(i);
                tblTuppleID.Rows.Add(dr);
            }

            for (int i = 0; i < dsFormData.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < dsRecords.Tables[0].Rows.Count; j++)
                {
                    if (dsFormData.Tables[0].Rows[i]["Abstract"].ToString() == "1" && dsFormData.Tables[0].Rows[i]["CalculatedField"].ToString() != "1" && dsFormData.Tables[0].Rows[i]["ElementType"].ToString() != "Axis")
                    {
                        break;
                    }
                    String ftnote = "";
                    if (dsFormData.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                    {
                        clsParam.Clear();
                        clsParam.Add("Action", "GetCATextBlockDetail");
                        clsParam.Add("uCompID", CompID);
                        clsParam.Add("nClientId", ClientId);
                        // Text blocks are looked up under the previous year. The other keys match
                        // the current-year lookup.
                        clsParam.Add("sFinYear", genInfo.getPreviousYear(FinYear));
                        clsParam.Add("FormId", FormName);
                        clsParam.Add("nIsConsolidate", IsConsolidated);
                        clsParam.Add("TagId", dsFormData.Tables[0].Rows[i]["nID"].ToString());
                        clsParam.Add("nPID", dsRecords.Tables[0].Rows[j]["nId"].ToString());
                        DataSet dstxtBlk = objMain.GetDataSet("spCATextBlock", System.Data.CommandType.StoredProcedure, clsParam);

                        if (dstxtBlk.Tables[0].Rows.Count > 0)
                        {
                            ftnote = dstxtBlk.Tables[0].Rows[0]["TagValue"].ToString();
                            dsFormData.Tables[0].Rows[i][j + Clcount] = ftnote;
                        }
                    }
                    else
                    {
                        dsFormData.Tables[0].Rows[i][j + Clcount] = dsRecords.Tables[0].Rows[j][dsFormData.Tables[0].Rows[i][1].ToString()].ToString();
                    }
                    // The same visibility rule as the current-year pass, applied to the freshly
                    // loaded form detail.
                    if (dsRecords.Tables[0].Rows[j][dsFormData.Tables[0].Rows[i][1].ToString()].ToString() != "")
                    {
                        dsFormData.Tables[0].Rows[i]["DisplayinReport"] = "1";

                        for (int k = i - 1; k >= 0; k--)
                        {
                            if (dsFormData.Tables[0].Rows[k]["DisplayinReport"].ToString() == "1")
                                break;
                            if (dsFormData.Tables[0].Rows[k]["Abstract"].ToString() == "1")
                                dsFormData.Tables[0].Rows[k]["DisplayinReport"] = "1";
                        }
                    }
                }
            }

            // The footnote and textual-information numbers restart at 1 here, because the outer
            // CreateTableTupple resets its counters on each call.
            CreateTableTupple(document, dsFormData.Tables[0], false, true, dsRecords.Tables[0].Rows.Count, LR);
        }

    }




    /// <summary>
    /// Export Single Format
    /// </summary>
    /// <param name="document"></param>
    /// <param name="table"></param>
    /// <param name="HeaderFirstRow"></param>
    protected void CreateTable(Document document, DataTable table, bool HeaderFirstRow, bool SkipFirstRowinTable)
    {
        // clperiod is the index of the last value column: 1 for "COM", which shows only the
        // current year, and 2 for every other report type.
        int clperiod = 0;
        if (myReptType == "COM")
        {
            clperiod = 1;
        }
        else
        {
            clperiod = 2;
        }


        PdfPTable pdftable;
        if (clperiod == 1)
        {
            // A 3:1 ratio gives the label 75% of the width and the current-year value 25%.
            pdftable = new PdfPTable(2);
            float[] widthcol = { 3f, 1f };
            pdftable.SetWidths(widthcol);
        }
        else
        {
            // A 3:1:1 ratio gives 60% to the label and 20% to each year.
            pdftable = new PdfPTable(3);
            float[] widthcol = { 3f, 1f, 1f };
            pdftable.SetWidths(widthcol);
        }


        pdftable.DefaultCell.Padding = 3;
        pdftable.WidthPercentage = 100;

        pdftable.DefaultCell.BorderWidth = 0.5f;


        bool IsColBold = true;
        if (IsColBold)
        {
            // Builds the header row: a blank label cell, "Current Year", and "Previous Year" only
            // when clperiod is 2. Alignment 1 centres each cell.
            for (int i = 0; i <= clperiod; i++)
            {
                bool isBold = true;
                PdfPCell cell;
                if (i == 0)
                {
                    cell = new PdfPCell(FormatPhrase("", isBold)); cell.HorizontalAlignment = 1;
                }
                else if (i == 1)
                {
                    cell = new PdfPCell(FormatPhrase("Current Year", isBold)); cell.HorizontalAlignment = 1;
                }
                else
                {
                    cell = new PdfPCell(FormatPhrase("Previous Year", isBold)); cell.HorizontalAlignment = 1;
                }
                pdftable.AddCell(cell);
            }
        }

        // These count the footnote and text marks as cells are drawn. The same counters are reset
        // and reused below for the note lists.
        int FootNote = 0;
        int textl = 0;
        // SheetWrite passes SkipFirstRowinTable true, so row 0, which holds the title, never
        // becomes a table row.
        for (int i = SkipFirstRowinTable ? 1 : 0; i < table.Rows.Count; i++)
        {
            for (int j = 0; j <= clperiod; j++)
            {
                bool isRowBold = false;
                // SheetWrite passes HeaderFirstRow false, so no data row is bold in this layout.
                if (HeaderFirstRow && i == 0) { isRowBold = true; }
                PdfPCell cel;
                if (j == 0)
                {
                    cel = new PdfPCell(FormatPhrase(table.Rows[i][j].ToString(), isRowBold));
                    cel.HorizontalAlignment = 0;
                }
                else
                {
                    // The data type is read from the second-last column, whatever the result
                    // table's width.
                    string isDatatype = table.Rows[i][table.Columns.Count - 2].ToString();

                    // A text-block value takes priority over the value. The cell shows a reference
                    // (after its footnote mark, if any), and the text is printed after the table.
                    if (table.Rows[i][j + 4].ToString() != "")
                    {
                        // For j = 1 this reads text column 5 and footnote column 3. For j = 2 it
                        // reads columns 6 and 4.
                        textl = textl + 1;
                        if (table.Rows[i][j + 2].ToString() != "") FootNote = FootNote + 1;
                        // For example, the first text-block cell that also has the second footnote
                        // of the table shows "[F-2] [Textual information (1) [See below]".
                        cel = new PdfPCell(FormatPhrase((table.Rows[i][j + 2].ToString() != "" ? "[F-" + FootNote + "] " : "") + "[Textual information (" + textl + ") [See below]", isRowBold));
                        cel.HorizontalAlignment = 0;
                    }
                    else if (table.Rows[i][j + 2].ToString() != "")
                    {
                        FootNote = FootNote + 1;

                        // Dates go through XlsDate, so a value that is not a date throws here.
                        // Alignment 2 right-aligns the cell.
                        if (isDatatype == "Date")
                        {
                            cel = new PdfPCell(FormatPhrase("[F-" + FootNote + "] " + XlsDate(table.Rows[i][j].ToString()), isRowBold));
                            cel.HorizontalAlignment = 2;
                        }
                        else if ((isDatatype == "Decimal") || (isDatatype == "Monetary"))
                        {
                            cel = new PdfPCell(FormatPhrase("[F-" + FootNote + "] " + table.Rows[i][j].ToString(), isRowBold));
                            cel.HorizontalAlignment = 2;
                        }
                        else if (isDatatype == "Pure")
                        {
                            if (table.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)"
                                )
                            {
                                // These five month-based ratios get a "[Pure]" prefix. Every other
                                // Pure value gets a '%' suffix instead.
                                cel = new PdfPCell(FormatPhrase("[Pure]" + "[F-" + FootNote + "] " + (table.Rows[i][j].ToString().Trim() == "" ? "" : table.Rows[i][j].ToString()), isRowBold));
                                cel.HorizontalAlignment = 2;
                            }
                            else
                            {
                                cel = new PdfPCell(FormatPhrase("[F-" + FootNote + "] " + (table.Rows[i][j].ToString().Trim() == "" ? "" : table.Rows[i][j].ToString()) + '%', isRowBold));
                                cel.HorizontalAlignment = 2;
                            }
                        }
                        else if (isDatatype == "perShare")
                        {
                            // The "[INR/shares] " unit is added only when the value is not blank,
                            // so an empty cell shows just its footnote mark.
                            cel = new PdfPCell(FormatPhrase("[F-" + FootNote + "] " + (table.Rows[i][j].ToString().Trim() == "" ? "" : "[INR/shares] " + table.Rows[i][j].ToString()), isRowBold));
                            cel.HorizontalAlignment = 2;
                        }
                        else if (isDatatype == "Shares")
                        {
                            // The "[shares] " unit follows the same rule: only non-blank values
                            // get it.
                            cel = new PdfPCell(FormatPhrase("[F-" + FootNote + "] " + (table.Rows[i][j].ToString().Trim() == "" ? "" : "[shares] " + table.Rows[i][j].ToString()), isRowBold));
                            cel.HorizontalAlignment = 2;
                        }
                        else
                        {
                            // Types not listed above are left-aligned as text, with the footnote
                            // mark in front.
                            cel = new PdfPCell(FormatPhrase("[F-" + FootNote + "] " + table.Rows[i][j].ToString(), isRowBold));
                            cel.HorizontalAlignment = 0;
                        }
                    }
                    else if (isDatatype == "Date")
                    {
                        // The cases without footnotes mirror the footnote cases above, minus the
                        // [F-n] prefix.
                        cel = new PdfPCell(FormatPhrase(XlsDate(table.Rows[i][j].ToString()), isRowBold));
                        cel.HorizontalAlignment = 2;
                    }
                    else if ((isDatatype == "Decimal") || (isDatatype == "Monetary"))
                    {
                        cel = new PdfPCell(FormatPhrase(table.Rows[i][j].ToString(), isRowBold));
                        cel.HorizontalAlignment = 2;
                    }
                    else if (isDatatype == "Pure")
                    {
                        if (table.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" ||
                                table.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)"
                                )
                        {
                            cel = new PdfPCell(FormatPhrase((table.Rows[i][j].ToString().Trim() == "" ? "" : "[Pure]" + table.Rows[i][j].ToString()), isRowBold));
                            cel.HorizontalAlignment = 2;
                        }
                        else
                        {
                            // A blank Pure value stays blank here. A value such as 12.5 is shown
                            // as "12.5%".
                            cel = new PdfPCell(FormatPhrase((table.Rows[i][j].ToString().Trim() == "" ? "" : table.Rows[i][j].ToString() + '%'), isRowBold));
                            cel.HorizontalAlignment = 2;
                        }
                    }
                    else if (isDatatype == "perShare")
                    {
                        cel = new PdfPCell(FormatPhrase((table.Rows[i][j].ToString().Trim() == "" ? "" : "[INR/shares] " + table.Rows[i][j].ToString()), isRowBold));
                        cel.HorizontalAlignment = 2;
                    }
                    else if (isDatatype == "Shares")
                    {
                        cel = new PdfPCell(FormatPhrase((table.Rows[i][j].ToString().Trim() == "" ? "" : "[shares] " + table.Rows[i][j].ToString()), isRowBold));
                        cel.HorizontalAlignment = 2;
                    }
                    else
                    {
                        cel = new PdfPCell(FormatPhrase(table.Rows[i][j].ToString(), isRowBold));
                        cel.HorizontalAlignment = 0;
                    }
                }
                // The last column is the calculated flag. "1" shades the value cells grey and
                // leaves the label cell plain.
                if (table.Rows[i][table.Columns.Count - 1].ToString() == "1" && j != 0)
                {
                    cel.BackgroundColor = new iTextSharp.text.BaseColor(217, 217, 217); // #D9D9D9
                }
                pdftable.AddCell(cel);
            }
        }
        // The table is added before the footnote and text lists, so those notes follow it on the
        // page.
        document.Add(pdftable);

        // The footnote and text numbering is reset and then recounted in the same row order and
        // column order as the table. This keeps the note numbers below aligned with the [F-n]
        // marks in the cells.
        if (FootNote > 0)
        {
            FootNote = 0;
            document.Add(FormatParagraph("Footnotes", true, 3, 8, 2));
            for (int i = SkipFirstRowinTable ? 1 : 0; i < table.Rows.Count; i++)
            {
                // For example, if the current-year footnotes are in rows 2 and 4 and a
                // previous-year footnote is in row 2, the list reads 1 (row 2 current), 2 (row 2
                // previous), 3 (row 4), the same order the cells were marked in.
                if (table.Rows[i][3].ToString() != "")
                {
                    FootNote = FootNote + 1;

                    document.Add(FormatParagraph(FootNote + ". " + table.Rows[i][3].ToString(), false, 3, 8, 2));
                }
                // Column 4 is listed only for the two-year layout, matching the table, which shows
                // no previous-year cell for "COM".
                if (clperiod == 2 && table.Rows[i][4].ToString() != "")
                {
                    FootNote = FootNote + 1;

                    document.Add(FormatParagraph(FootNote + ". " + table.Rows[i][4].ToString(), false, 3, 8, 2));
                }

            }
        }

        if (textl > 0)
        {
            textl = 0;

            for (int i = SkipFirstRowinTable ? 1 : 0; i < table.Rows.Count; i++)
            {
                // Each text block gets a bold numbered heading and the row label, then its rich
                // text through WriteHTML.
                if (table.Rows[i][5].ToString() != "")
                {
                    textl = textl + 1;

                    document.Add(FormatParagraph("Textual information (" + textl + ")", true, 1, 8, 2));
                    document.Add(FormatParagraph(table.Rows[i][0].ToString(), true, 1, 8, 2));
                    WriteHTML(document, table.Rows[i][5].ToString());
                }
                // The previous-year text is checked only in the two-year layout, which keeps the
                // numbers in step with the cell marks.
                if (clperiod == 2 && table.Rows[i][6].ToString() != "")
                {
                    textl = textl + 1;

                    document.Add(FormatParagraph("Textual information (" + textl + ")", true, 1, 8, 2));
                    document.Add(FormatParagraph(table.Rows[i][0].ToString(), true, 1, 8, 2));
                    WriteHTML(document, table.Rows[i][6].ToString());
                }


            }
        }
    }


   
    /// <summary>
    /// Prints one repeating-record form, three records per table. Footnote and textual-information
    /// numbering starts at 1 for each call and runs across all the tables of that call. The notes
    /// are printed after the last table.
    /// </summary>
    protected void CreateTableTupple(Document document, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, string LR)
    {
        // Resetting here makes numbering start at 1 for each form part. The current-year and
        // previous-year tables of one form are therefore numbered separately.
        TextBlockIDTupple = 0;
        TuppleFootNoteID = 0;
        TuppleTextBlocktbl = new DataTable();
        TuppleTextBlocktbl.Columns.Add("TextBlockID", typeof(int));
        TuppleTextBlocktbl.Columns.Add("TextBlockValue", typeof(string));
        TuppleTextBlocktbl.Columns.Add("TextBlockFieldName", typeof(string));

        tblFootNoteTuppleData = new DataTable();
        tblFootNoteTuppleData.Columns.Add("FootNoteID", typeof(int));
        tblFootNoteTuppleData.Columns.Add("FootNoteValue", typeof(string));
        // Splits the records into tables of at most three columns each. For example, with 7
        // records, 7 / 3 = 2 and the remainder of 1 makes 3 tables. They hold records 1-3, 4-6 and
        // 7, with StratCol 0, 3 and 6.
        if (Recount > 3)
        {
            // For example, 4 records give 4 / 3 = 1, and the remainder of 1 makes 2 tables,
            // holding records 1-3 and record 4.
            int TableCount = Recount / 3;
            if (Recount % 3 != 0)
                TableCount = TableCount + 1;

            for (int i = 0; i < TableCount; i++)
            {
                // The title and units line are repeated only before the last table. This sits
                // between the earlier tables and the final part.
                if (i == TableCount - 1)
                {
                    document.Add(FormatParagraph(dt.Rows[0][0].ToString(), true, 1, 8, 2));
                    document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));
                    // A count that is an exact multiple of 3 still gets 3 columns in the final
                    // table. Using the remainder here would give a zero-column table.
                    if ((Recount % 3) == 0)
                    {
                        CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                    }
                    else
                    {
                        CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, (Recount % 3), i * 3);
                    }

                }
                else
                {
                    // Every table before the last shows exactly three records, starting at
                    // StratCol i * 3.
                    CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                }
            }
        }
        else
        {
            // Three or fewer records fit in one table starting at column "1". The shown callers
            // return before this point with zero records.
            CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, Recount, 0);
        }

        // Text blocks are printed in queue order, which is also their number order, since each
        // number was given as its row was queued.
        if (TextBlockIDTupple > 0)
        {
            TextBlockIDTupple = 0;
            if (TuppleTextBlocktbl.Rows.Count > 0)
            {
                for (int i = 0; i < TuppleTextBlocktbl.Rows.Count; i++)
                {
                    document.Add(FormatParagraph("Textual information (" + TuppleTextBlocktbl.Rows[i]["TextBlockID"].ToString() + ")", true, 1, 8, 2));
                    document.Add(FormatParagraph(TuppleTextBlocktbl.Rows[i]["TextBlockFieldName"].ToString(), true, 1, 8, 2));
                    WriteHTML(document, TuppleTextBlocktbl.Rows[i]["TextBlockValue"].ToString());
                }
            }
        }

        // Footnotes come after the text blocks. The counter can only be above 0 once a footnote
        // row has been queued.
        if (TuppleFootNoteID > 0)
        {
            TuppleFootNoteID = 0;

            document.Add(FormatParagraph("Footnotes", true, 3, 8, 2));

            if (tblFootNoteTuppleData.Rows.Count > 0)
            {
                for (int i = 0; i < tblFootNoteTuppleData.Rows.Count; i++)
                {
                    document.Add(FormatParagraph(tblFootNoteTuppleData.Rows[i]["FootNoteID"].ToString() + ". " + tblFootNoteTuppleData.Rows[i]["FootNoteValue"].ToString(), false, 3, 8, 2));
                }
            }
        }


    }
   

    /// <summary>
    /// Draws one table for records StratCol+1 to StratCol+Recount. Data for those records sits in
    /// dt columns named "1", "2" and so on. tblTuppleID maps each record's position to its nId,
    /// which is used to match footnotes.
    /// </summary>
    protected void CreateTableTupple(Document document, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, int StratCol)
    {

        // One label column plus one column for each record in this slice.
        PdfPTable pdftable = new PdfPTable(Recount + 1);
        float[] widthcol = { 3f };
        // The array is resized to Recount + 1 entries; the starting 3f is overwritten in the loop
        // below.
        Array.Resize(ref widthcol, Recount + 1);
        for (int i = 0; i <= Recount; i++)
        {
            // The label column is 45 and the rest share 50 using integer division. For example,
            // with Recount 3 each gets 16, giving widths 45,16,16,16. Only the ratios matter to
            // SetWidths.
            widthcol[i] = i == 0 ? 45 : 50 / Recount;
        }
        // SetWidths needs exactly as many widths as the table has columns, which the Recount + 1
        // sizing ensures.
        pdftable.SetWidths(widthcol);

        pdftable.DefaultCell.Padding = 3;
        pdftable.WidthPercentage = 100;

        pdftable.DefaultCell.BorderWidth = 0.5f;


        bool IsColBold = true;
        if (IsColBold)
        {
            for (int i = 0; i <= Recount; i++)
            {
                bool isBold = true;
                PdfPCell cell;
                if (i == 0)
                {
                    // Alignment 1 centres the header cells.
                    cell = new PdfPCell(FormatPhrase("", isBold));
                    cell.HorizontalAlignment = 1;
                }
                else
                {
                    // The header shows each record's position across the whole form, not within
                    // this table. For example, the second table shows 4, 5 and 6.
                    cell = new PdfPCell(FormatPhrase((i + StratCol).ToString(), isBold));
                    cell.HorizontalAlignment = 1;
                }
                pdftable.AddCell(cell);
            }
        }

        // SkipFirstRowinTable is true from the outer overload's callers, so the title row is left
        // out.
        for (int i = SkipFirstRowinTable ? 1 : 0; i < dt.Rows.Count; i++)
        {

            // Starts empty, so rows with no footnote for their tag skip the nId matching below.
            var dtDetailTuppleFootnote = new DataTable();
            if (tblTuppleFootnote.Rows.Count > 0)
            {
                DataRow[] Rows;
                // Footnotes for this form row are picked by tag id. The record is then matched
                // against npid below. Only the first match for a record is used.
                Rows = tblTuppleFootnote.Select("TagId = " + dt.Rows[i]["nID"]);
                if (Rows.Length > 0)
                {
                    // CopyToDataTable throws when given no rows, which is why the length is
                    // checked first.
                    dtDetailTuppleFootnote = Rows.CopyToDataTable();
                }
            }


            // Only rows marked for display are printed. That flag is set when a value exists or a
            // child row holds a value.
            if (dt.Rows[i]["DisplayinReport"].ToString() == "1")
            {
                // Column 0 is the label, and columns 1 to Recount show records StratCol + 1 to
                // StratCol + Recount.
                for (int j = 0; j <= Recount; j++)
                {
                    bool isRowBold = false;
                    if (HeaderFirstRow && i == 0) { isRowBold = true; }
                    // This blank cell is what is drawn when a TextBlock value is empty.
                    PdfPCell cel = new PdfPCell();
                    if (j == 0)
                    {
                        // The label is printed as stored. Its leading spaces, which set Level,
                        // give the visible indent.
                        cel = new PdfPCell(FormatPhrase(dt.Rows[i]["Label"].ToString(), isRowBold));
                        cel.HorizontalAlignment = 0;//left
                    }
                    else
                    {
                        string ftnote = "";
                        // A new row is created for each cell but is only added when a footnote is
                        // shown.
                        var Rows = tblFootNoteTuppleData.NewRow();

                        if (dtDetailTuppleFootnote.Rows.Count > 0)
                        {
                            // The footnote's npid must equal the nId of the record shown in this
                            // column, so the same tag gets different notes per record.
                            var RecordnID = tblTuppleID.Rows[j - 1 + StratCol]["TuppleRecordnID"].ToString();
                            // Only the first footnote whose npid equals this column's record nId
                            // is used. Any further match for the same record is ignored.
                            for (int i2 = 0; i2 < dtDetailTuppleFootnote.Rows.Count; i2++)
                            {
                                if (RecordnID == dtDetailTuppleFootnote.Rows[i2]["npid"].ToString())
                                {
                                    ftnote = dtDetailTuppleFootnote.Rows[i2]["TagValue"].ToString();
                                    break;
                                }
                            }
                        }

                        // The branches below choose unit text and alignment from this value. The
                        // comparisons are exact, including case.
                        string isDatatype = dt.Rows[i]["Datatype"].ToString();

                        if (isDatatype == "Date")
                        {
                            // Date cells show no footnote mark, so no footnote is numbered or
                            // queued for them.
                            cel = new PdfPCell(FormatPhrase(XlsDate(dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                            cel.HorizontalAlignment = 2;
                        }
                        else if (isDatatype == "Monetary")
                        {
                            if (ftnote != "")
                            {
                                // The number is taken only when a footnote exists, so [F-n] marks
                                // stay consecutive across all tables of the call.
                                TuppleFootNoteID++;
                                cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                                Rows["FootNoteID"] = TuppleFootNoteID;
                                Rows["FootNoteValue"] = ftnote;
                                tblFootNoteTuppleData.Rows.Add(Rows);
                            }
                            else
                            {
                                cel = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                            }

                            cel.HorizontalAlignment = 2;

                        }
                        else if (isDatatype == "Decimal")
                        {
                            // Decimal rows take their unit from the trimmed label in column 0.
                            // Unmatched labels show the bare value.
                            string myExcaptionValue = dt.Rows[i][0].ToString().Trim();

                            // These are matched by exact label text. Any change in label wording
                            // in the form definition drops the unit prefix.
                            if (myExcaptionValue == "Nominal value per debenture" || myExcaptionValue == "Book value of debentures held by nominee or trustee of company" || myExcaptionValue == "Nominal amount of debentures held by nominee or trustee of company" || myExcaptionValue == "Face value units purchased")
                            {
                                if (ftnote != "")
                                {
                                    TuppleFootNoteID++;
                                    // For example, a value of 100 with the second footnote shows
                                    // "[F-2] [INR] 100". A blank value shows only "[F-2] ".
                                    cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                                    Rows["FootNoteID"] = TuppleFootNoteID;
                                    Rows["FootNoteValue"] = ftnote;
                                    tblFootNoteTuppleData.Rows.Add(Rows);
                                }
                                else
                                {
                                    cel = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                                }
                                cel.HorizontalAlignment = 2;
                            }
                            else if (myExcaptionValue == "Number of debentures" || myExcaptionValue == "Number units purchased" || myExcaptionValue == "Number units sold" || myExcaptionValue == "Useful life of internally generated intangible assets" || myExcaptionValue == "Useful life of other intangible assets")
                            {
                                if (ftnote != "")
                                {
                                    TuppleFootNoteID++;
                                    // The "[No.] " unit marks counts such as the number of
                                    // debentures. It is added only to non-blank values.
                                    cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                                    Rows["FootNoteID"] = TuppleFootNoteID;
                                    Rows["FootNoteValue"] = ftnote;
                                    tblFootNoteTuppleData.Rows.Add(Rows);
                                }
                                else
                                {
                                    cel = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                                }
                                cel.HorizontalAlignment = 2;
                            }
                            else if (myExcaptionValue == "Quantity of principal product or services (in UoM)" || myExcaptionValue == "Quantity of goods purchased or produced" || myExcaptionValue == "Quantity of goods sold" || myExcaptionValue == "Quantity of raw materials consumed" || myExcaptionValue == "Quantity of stock of goods")
                            {
                                if (ftnote != "")
                                {
                                    TuppleFootNoteID++;
                                    // The "[Qty] " unit marks quantities. It too is skipped for
                                    // blank values.
                                    cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                                    Rows["FootNoteID"] = TuppleFootNoteID;
                                    Rows["FootNoteValue"] = ftnote;
                                    tblFootNoteTuppleData.Rows.Add(Rows);
                                }
                                else
                                {
                                    cel = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                                }
                                cel.HorizontalAlignment = 2;
                            }
                            else
                            {
                                if (ftnote != "")
                                {
                                    TuppleFootNoteID++;
                                    // Other Decimal rows are right-aligned with no unit text.
                                    cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                                    Rows["FootNoteID"] = TuppleFootNoteID;
                                    Rows["FootNoteValue"] = ftnote;
                                    tblFootNoteTuppleData.Rows.Add(Rows);
                                }
                                else
                                {
                                    cel = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                                }
                                cel.HorizontalAlignment = 2;
                            }
                        }
                        else if (isDatatype == "Pure")
                        {
                            // The footnote number is taken before the label check, so both forms
                            // of the Pure cell share one numbering.
                            if (ftnote != "")
                            {
                                TuppleFootNoteID++;

                                if (dt.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                {
                                    cel = new PdfPCell(FormatPhrase("[Pure]" + "[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));

                                }
                                else
                                {
                                    cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString() + '%'), isRowBold));
                                }
                                Rows["FootNoteID"] = TuppleFootNoteID;
                                Rows["FootNoteValue"] = ftnote;
                                tblFootNoteTuppleData.Rows.Add(Rows);
                            }
                            else
                            {
                                if (dt.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" ||
                                    dt.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                {
                                    cel = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Pure]" + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                                }
                                else
                                {
                                    cel = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString() + '%'), isRowBold));
                                }
                            }
                            // Right-aligns every Pure cell, whichever of the four forms was built.
                            cel.HorizontalAlignment = 2;
                        }
                        else if (isDatatype == "perShare")
                        {
                            if (ftnote != "")
                            {
                                TuppleFootNoteID++;
                                cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                                Rows["FootNoteID"] = TuppleFootNoteID;
                                Rows["FootNoteValue"] = ftnote;
                                tblFootNoteTuppleData.Rows.Add(Rows);
                            }
                            else
                            {
                                cel = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                            }
                            cel.HorizontalAlignment = 2;
                        }
                        else if (isDatatype == "Shares")
                        {
                            if (ftnote != "")
                            {
                                TuppleFootNoteID++;
                                cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                                Rows["FootNoteID"] = TuppleFootNoteID;
                                Rows["FootNoteValue"] = ftnote;
                                tblFootNoteTuppleData.Rows.Add(Rows);
                            }
                            else
                            {
                                cel = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isRowBold));
                            }
                            cel.HorizontalAlignment = 2;
                        }
                        else if (isDatatype == "TextBlock")
                        {
                            // Rich text is not printed in the cell. It is queued under a running
                            // number and printed after all tables of this form. An empty value
                            // leaves the blank cell made at the start of this iteration.
                            if (dt.Rows[i][(j + StratCol).ToString()].ToString() != "")
                            {
                                // Text-block numbers run across all the tables of this call, so a
                                // second table can start at (4) or later.
                                TextBlockIDTupple++;

                                cel = new PdfPCell(FormatPhrase("[Textual information (" + TextBlockIDTupple + ") [See below]", isRowBold));
                                cel.HorizontalAlignment = 0;


                                // The queued row keeps the label, so the text printed later can be
                                // tied back to the row it came from.
                                var myRowsTxtBlk = TuppleTextBlocktbl.NewRow();
                                myRowsTxtBlk["TextBlockID"] = TextBlockIDTupple;
                                myRowsTxtBlk["TextBlockValue"] = dt.Rows[i][(j + StratCol).ToString()].ToString();
                                myRowsTxtBlk["TextBlockFieldName"] = dt.Rows[i]["Label"].ToString();

                                TuppleTextBlocktbl.Rows.Add(myRowsTxtBlk);
                            }
                        }
                        else
                        {
                            // Any other data type is shown as plain left-aligned text, with a
                            // footnote mark when one matched.
                            if (ftnote != "")
                            {
                                TuppleFootNoteID++;
                                cel = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                                Rows["FootNoteID"] = TuppleFootNoteID;
                                Rows["FootNoteValue"] = ftnote;
                                tblFootNoteTuppleData.Rows.Add(Rows);
                            }
                            else
                            {
                                cel = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString(), isRowBold));
                            }
                            cel.HorizontalAlignment = 0;
                        }
                    }
                    // Calculated fields are shaded grey, except for the label column.
                    if (dt.Rows[i]["CalculatedField"].ToString() == "1" && j != 0)
                    {
                        cel.BackgroundColor = new iTextSharp.text.BaseColor(217, 217, 217); // #D9D9D9
                    }
                    // Every displayed row adds Recount + 1 cells, which fills exactly one table
                    // row.
                    pdftable.AddCell(cel);
                }
            }
        }
        // Each slice goes into the document as it is drawn. The notes are added later by the outer
        // overload.
        document.Add(pdftable);
    }
   
    #endregion




    /// <summary>
    /// Formats any parseable date as dd/MM/yyyy. Empty input gives an empty string, while
    /// unparseable text throws.
    /// </summary>
    protected string XlsDate(string cDate)
    {
        // Convert.ToDateTime parses with the current culture, and the '/' in the format is
        // replaced by that culture's date separator. For example, "2016-04-01" gives "01/04/2016"
        // under a culture that uses '/'.
        if (cDate != "")
            return Convert.ToDateTime(cDate).ToString("dd/MM/yyyy");
        else
            return "";
    }

    #region Helper methods
    /// <summary>
    /// Doubles single quotes so that values can be placed inside quoted SQL literals. A null value
    /// becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        // For example, a'b becomes a''b, which stays one literal inside single quotes.
        return value == null ? "" : value.Replace("'", "''");
    }

    protected Phrase FormatPhrase(string value)
    {
        // The table cell text uses Helvetica at 8 points. The bold overload below uses the same
        // size.
        return new Phrase(value, FontFactory.GetFont("Helvetica", 8));
    }

    protected Phrase FormatPhrase(string value, bool isBold)
    {
        if (isBold)
            return new Phrase(value, FontFactory.GetFont("Helvetica", 8, iTextSharp.text.Font.BOLD));
        else
            return new Phrase(value, FontFactory.GetFont("Helvetica", 8));
    }

    /// <summary>
    /// Header phrases use Helvetica at 10 points, with optional bold and colour in the overloads
    /// below.
    /// </summary>
    protected Phrase FormatHeaderPhrase(string value)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 10));
    }

    protected Phrase FormatHeaderPhrase(string value, bool isBold)
    {
        if (isBold)
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, iTextSharp.text.Font.BOLD));
        else
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10));
    }

    protected Phrase FormatHeaderPhrase(string value, BaseColor ColorCode)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 10, ColorCode));
    }

    protected Phrase FormatHeaderPhrase(string value, bool isBold, BaseColor ColorCode)
    {
        if (isBold)
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, iTextSharp.text.Font.BOLD, ColorCode));
        else
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, ColorCode));
    }

    /// <summary>
    /// A negative spacing value means the paragraph's default spacing is left unchanged.
    /// </summary>
    protected Paragraph FormatParagraph(string value, bool isBold, int Align, float FontSize, float SpecingAfter)
    {
        // Passes -1 for spacing before, which leaves that spacing at its default.
        return FormatParagraph(value, isBold, Align, FontSize, SpecingAfter, -1);
    }

    protected Paragraph FormatParagraph(string value, bool isBold, int Align, float FontSize, float SpecingAfter, float SpecingBefore)
    {
        Paragraph para;
        if (isBold)
            para = new Paragraph(value, FontFactory.GetFont("Helvetica", FontSize, iTextSharp.text.Font.BOLD));
        else
            para = new Paragraph(value, FontFactory.GetFont("Helvetica", FontSize));
        // Align takes the iTextSharp element values: 0 left, 1 centre, 2 right, 3 justified. The
        // footnote lists use 3.
        para.Alignment = Align;
        if (SpecingAfter >= 0) { para.SpacingAfter = SpecingAfter; }
        if (SpecingBefore >= 0) { para.SpacingBefore = SpecingBefore; }
        return para;
    }

    public string HtmlText(string contents)
    {
        // ExportUse false makes HtmlTable emit plain "bordered" tables with no outer wrapper.
        return HtmlText(contents, false);
    }

    /// <summary>
    /// Turns stored rich text into a flat HTML string of text and tables. CR/LF pairs are swapped
    /// for the marker 'ÿ' before parsing so line breaks survive as chunk content; any marker left
    /// at the end is stripped. Anchor tags are renamed to an unknown PA tag before parsing.
    /// </summary>
    public string HtmlText(string contents, bool ExportUse)
    {
        string myValue = "";
        // Must run before parsing, because the HTML parser folds raw line breaks into spaces.
        contents = contents.Replace("\r\n", "ÿ");
        contents = contents.Replace("<A ", "<PA");
        contents = contents.Replace("<a ", "<PA");
        contents = contents.Replace("</A>", "</PA>");
        contents = contents.Replace("</a>", "</PA>");

        // HTMLWorker turns the markup into a flat list of elements. Tables come back as PdfPTable,
        // and everything else exposes text chunks.
        List<IElement> list = iTextSharp.text.html.simpleparser.HTMLWorker.ParseToList(new StringReader(contents), null);
        foreach (IElement element in list)
        {
            // Tables are rebuilt as HTML text by HtmlTable. Every other element is flattened to
            // its chunk text.
            var table = element as PdfPTable;
            if (table != null)
            {
                myValue = myValue + HtmlTable(table, ExportUse);
            }
            else
            {
                for (int i = 0; i < element.Chunks.Count; i++)
                {
                    // A chunk holding the marker is split into lines and each non-blank line is
                    // emitted with a break. If every line is blank, one break is still emitted so
                    // the gap is kept.
                    if (element.Chunks[i].Content.IndexOf("ÿ") >= 0)
                    {
                        myValue = myValue + "</br>";
                        // For example, the content "aÿÿb" splits into "a", "" and "b". With the
                        // break added above it, that gives "</br>a</br>b</br>"; the blank piece
                        // adds nothing.
                        string[] strLines = element.Chunks[i].Content.Trim().Split('ÿ');
                        bool hasValue = false;
                        for (int k = 0; k < strLines.Length; k++)
                        {
                            if (strLines[k].Trim() != "") { hasValue = true; myValue = myValue + strLines[k] + "</br>"; }
                        }
                        if (hasValue == false)
                        { myValue = myValue + "</br>"; }
                    }
                    else
                    {
                        // Each chunk ends with a break, so bold or italic runs inside one
                        // paragraph come out on separate lines.
                        myValue = myValue + element.Chunks[i].Content + "</br>";
                    }

                }
            }
        }
        // Strips any marker still in the text, such as one inside a table cell that HtmlTable
        // copied as it was.
        return myValue.Replace("ÿ", "");
    }

    /// <summary>
    /// Rebuilds a parsed PdfPTable as HTML text. When ExportUse is true it is wrapped in an outer
    /// bordered table; otherwise only the "bordered" class is used. Nested tables recurse with
    /// ExportUse false, so only the outermost table gets the wrapper.
    /// </summary>
    protected string HtmlTable(PdfPTable table, bool ExportUse)
    {
        string tabletext = "";
        // Only the outermost table, built with ExportUse true, gets the double-bordered wrapper.
        if (ExportUse)
        {
            tabletext = @"<table border='0'><tr><td><table width='100%' cellpadding='0' cellspacing='0' style='border: thin double #000000; padding: 1px; margin: 1px; font-size: small;'>";
        }
        else
        { tabletext = "<table class='bordered'>"; }

        for (int h = 0; h < table.Rows.Count; h++)
        {
            tabletext += "<tr>";
            // GetCells can hold null entries where a neighbouring cell spans columns, so each
            // entry is checked before use.
            PdfPCell[] cells = table.GetRow(h).GetCells();
            // Loops over the declared column count, so each row emits that many cells even where a
            // spanning cell left an entry empty.
            for (int j = 0; j < table.NumberOfColumns; j++)
            {
                tabletext += "<td>";
                if (cells[j] != null)
                {
                    // This continue skips the closing </td> for this cell.
                    if (cells[j].CompositeElements == null) continue;
                    for (int i = 0; i < cells[j].CompositeElements.Count; i++)
                    {
                        var innerTable = cells[j].CompositeElements[i] as PdfPTable;
                        // A break goes between the composite elements of one cell, but not before
                        // the first.
                        if (i > 0)
                        {
                            tabletext = tabletext + "</br>";
                        }
                        if (innerTable != null)
                        {
                            // A nested table becomes an inner HTML table inside this cell.
                            tabletext = tabletext + HtmlTable(innerTable, false);
                        }
                        else
                        {
                            for (int k = 0; k < cells[j].CompositeElements[i].Chunks.Count; k++)
                            {
                                // Chunk texts are joined with no separator, so a paragraph's
                                // formatting runs merge into one string.
                                tabletext = tabletext + cells[j].CompositeElements[i].Chunks[k].Content;
                            }
                        }
                    }
                }
                tabletext += "</td>";
            }
            tabletext += "</tr>";
        }
        if (ExportUse)
        {
            tabletext += @"</table></td></tr></table>";
        }
        else
        {
            tabletext += "</table>";
        }
        return tabletext;
    }

    /// <summary>
    /// Renders stored rich text into the document. It first goes through HtmlText, then the result
    /// is parsed again into PDF elements.
    /// </summary>
    protected void WriteHTML(Document document, string htmltext)
    {

        // ExportUse true wraps each outer table so that it keeps a border after the second parse.
        htmltext = HtmlText(htmltext, true);

        // The flattened HTML is parsed again. Tables come back as PdfPTable and the rest as text
        // elements.
        List<IElement> list = iTextSharp.text.html.simpleparser.HTMLWorker.ParseToList(new StringReader(htmltext), null);
        foreach (IElement element in list)
        {
            var table = element as PdfPTable;
            if (table != null)
            {
                // Every column gets an equal share of the full page width, ignoring margins. For
                // example, on A4 (595 points) a 5-column table gets 119 points per column.
                float[] tablecolwidths = new float[0];
                Array.Resize(ref tablecolwidths, table.NumberOfColumns);
                for (int i = 0; i < table.NumberOfColumns; i++)
                {
                    tablecolwidths[i] = document.PageSize.Width / table.NumberOfColumns;
                }
                table.SetWidths(tablecolwidths);
                // The parsed table is added as it is, once its column widths are set.
                document.Add(element);
            }
            else
            {
                for (int i = 0; i < element.Chunks.Count; i++)
                {

                    // Each chunk becomes its own left-aligned 8-point paragraph, so inline bold or
                    // italic runs each start a new line.
                    document.Add(FormatParagraph(element.Chunks[i].Content, false, 0, 8, 0));
                }
            }
        }
    }
    #endregion
}
