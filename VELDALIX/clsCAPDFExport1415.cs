/*
 * Builds one PDF report file with iTextSharp from database rows for a single company, client and
 * financial year, and returns the stored file name and a download name joined by '*'. CreatePDFCA
 * writes a title block, asks a stored procedure for the list of forms, and passes each form to one
 * of two SheetWrite overloads. Plain forms become a label / current year / previous year table
 * through CreateTable. Tuple forms turn each stored record into its own numbered column through
 * CreateTableTupple, for the current year and, for most forms, the previous year. Footnotes and
 * HTML text blocks are gathered while cells are written and printed after the table, through
 * HtmlText and WriteHTML. Instance fields carry state between these calls, so one instance should
 * build one document at a time, with calls in this order.
 */
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Collections;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Collections.Generic;


using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;


/// <summary>
/// Generates the CA report as a PDF document.
/// </summary>
public class clsCAPDFExport1415
{
    /// <summary>
    /// Running number of the "Textual information (n)" placeholders in one tuple table. The outer
    /// CreateTableTupple resets it, and the inner one increments it across every three-column
    /// chunk, so numbering continues from one chunk to the next.
    /// </summary>
    int TextBlockIDTupple = 0;
    /// <summary>
    /// Running footnote number for one tuple table, shared across its chunks in the same way. It
    /// matches the FootNoteID stored in tblFootNoteTuppleData for each "[F-n]" marker.
    /// </summary>
    int TuppleFootNoteID = 0;
    /// <summary>
    /// Sent trimmed as the ParentChildList parameter of the plain-form export procedure in
    /// SheetWrite.
    /// </summary>
    string ParentChildList = "";
    /// <summary>
    /// Set from the client row in CreatePDFCA, then used in the heading and in the download file
    /// name.
    /// </summary>
    string CINNo = "";
    /// <summary>
    /// Text placed into the "Unless otherwise specified, all Amount values are in ... of INR" note
    /// under each form heading. It is also passed to CreateTableTupple, which repeats the note
    /// before the last chunk.
    /// </summary>
    string LR = "";
    /// <summary>
    /// Database helper that every query and stored procedure call in this class goes through.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Used here only for getPreviousYear, which gives the year string for the previous-year
    /// section of tuple forms.
    /// </summary>
    clsGeneralInfo genInfo = new clsGeneralInfo();

    /// <summary>
    /// Text blocks found while tuple cells are written, as number, HTML value and row label. The
    /// outer CreateTableTupple recreates it and prints it after all chunks.
    /// </summary>
    DataTable TuppleTextBlocktbl = new DataTable();
    /// <summary>
    /// Footnote rows for one form and year, loaded by the tuple SheetWrite. The inner
    /// CreateTableTupple filters them by TagId (layout row nID) and matches npid against the record
    /// nId of each column.
    /// </summary>
    DataTable tblTuppleFootnote = new DataTable();
    /// <summary>
    /// Maps each tuple column number ("1", "2", ...) to the nId of the record shown there. Its row
    /// index is column number minus one, which the inner CreateTableTupple reads as i - 1 +
    /// StratCol.
    /// </summary>
    DataTable tblTuppleID = new DataTable();
    /// <summary>
    /// Numbered footnote texts gathered while tuple cells are written, printed under "Footnotes"
    /// once the whole table is done.
    /// </summary>
    DataTable tblFootNoteTuppleData = new DataTable();
    /// <summary>
    /// Report type copied from CreatePDFCA. CreateTable reads it: "COM" gives one value column, and
    /// any other value gives current and previous year columns.
    /// </summary>
    string myReptType = "";
    /// <summary>
    /// Nothing to set up here, because every field is given its value where it is declared.
    /// </summary>
    public clsCAPDFExport1415()
    {
    }

    /// <summary>
    /// Creates the PDF under ~/attachments and returns "storedName*downloadName", or "" when no
    /// client row matches. CompID must parse as a Guid, because it is wrapped in new Guid for the
    /// form list. The first four characters of FinYear must be digits. Example: RepType "COST",
    /// FinYear "2014-2015", IsConsolidated "0" and CIN "X" give the download name
    /// "COST_2015_STD_X.pdf".
    /// </summary>
    public string CreatePDFCA(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        string repName = "";
        // Stored in a field because CreateTable, reached several calls deeper, needs it to choose
        // between one and two value columns.
        myReptType = RepType;

        // Joins the client master with its header table. The year filter takes the session's
        // "FinYear" value, not the FinYear argument, so the session must hold that key. The newest
        // year sorts first, and only row 0 is read below.
        DataSet dsClient = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblcanew100100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + SqlText(ClientId) + "' AND CM.uCompID='" + SqlText(CompID) + "' AND GM.sFinYear ='" + SqlText(HttpContext.Current.Session["FinYear"].ToString()) + "' ORDER BY sFinYear desc ");
        // With no client row, the method returns before any file is created or any document is
        // opened.
        if (dsClient.Tables[0].Rows.Count == 0)
        {
            return "";
        }

        string CompName = dsClient.Tables[0].Rows[0]["sCompanyName"].ToString();
        // XlsDate turns the stored period dates into dd/MM/yyyy, and an empty value stays empty.
        string sFinYearStartDate = XlsDate(dsClient.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string sFinYearEndDate = XlsDate(dsClient.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        CINNo = dsClient.Tables[0].Rows[0]["sCIN"].ToString();

        // The year in the name is the start year plus one: "2014-2015" parses 2014 and gives 2015.
        // IsConsolidated "0" gives STD, and any other value gives CON.
        repName = RepType + "_" + (Convert.ToInt64(FinYear.Substring(0, 4)) + 1) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";
        Hashtable param = new Hashtable();
        // The current time has ':' and '/' replaced with '-' so it can appear in a file name; its
        // exact form follows the server culture. FileMode.Create below overwrites a file that
        // already has the same name.
        string filepath = HttpContext.Current.Server.MapPath("~/attachments") + @"\PD_" + FinYear + CompID + ClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".pdf";
        FileStream fs = new FileStream(filepath,FileMode.Create);
        // A4 page with left 50, right 30, top 50 and bottom 50 points of margin.
        Document document = new Document(PageSize.A4,50,30,50,50);
        // The writer has to be attached to the document before Open, so that the added content is
        // written to fs.
        PdfWriter writer = PdfWriter.GetInstance(document, fs);

        // Metadata calls must come before document.Open, or they are not written into the PDF info
        // dictionary.
        document.AddTitle("GALNELIO Softwares (I) Pvt. Ltd.");
        document.AddSubject("dalsaNex");
        document.AddCreator("GALNELIO Softwares (I) Pvt. Ltd.");
        document.AddAuthor("Alex Example");
        document.AddKeywords("dalsaNex");
        document.AddProducer();

        // Content can only be added after Open.
        document.Open();

        // Title block: company name in bold at 10 pt, CIN at 9 pt, then the report period line at
        // 8 pt.
        document.Add(FormatParagraph(CompName, true, Element.ALIGN_CENTER, 10, 0));
        document.Add(FormatParagraph(CINNo, false, Element.ALIGN_CENTER, 9, 0));
        // The six-argument overload with SpecingAfter -1 leaves the default spacing after this
        // line and sets the spacing before it to 0.
        document.Add(FormatParagraph((RepType == "COST" ? " Cost-Audit" : " compliance") + " for period " + sFinYearStartDate + " to " + sFinYearEndDate, false, Element.ALIGN_CENTER, 8, -1, 0));

        // Parameters for the form-list procedure. CompId goes as a Guid, and the other values go
        // as the strings received.
        param.Clear();
        param.Add("Action", "GetCAFormListCustomForExcel");
        param.Add("ReportType", RepType);
        param.Add("CompId", new Guid(CompID));
        param.Add("ClientId", ClientId);
        param.Add("FinYear", FinYear);
        param.Add("IsConsolidated", IsConsolidated);

        DataSet dsFormList = new DataSet();
        // Each returned row gives the form's TableName, its FormID and an IsTupple flag, and they
        // are written in the order returned.
        dsFormList = objMain.GetDataSet("spCACustomReportlist1415", CommandType.StoredProcedure, param);
        if (dsFormList.Tables[0].Rows.Count > 0)
        {
            for (int i = 0; i <= dsFormList.Tables[0].Rows.Count - 1; i++)
            {
                // IsTupple "1" selects the nine-argument overload, which lays out repeated records
                // as columns. Anything else goes to the plain label/value layout.
                if (dsFormList.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                {
                    // BeforePageBreak is passed as true, but the tuple overload turns it off, so
                    // tuple forms follow on the same page.
                    SheetWrite(dsFormList.Tables[0].Rows[i]["TableName"].ToString(), dsFormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true,true);
                }
                else
                {
                    // Plain forms start on a new page unless SheetWrite clears the flag for forms
                    // 100100 and 200100.
                    SheetWrite(dsFormList.Tables[0].Rows[i]["TableName"].ToString(), dsFormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                }
            }
        }
        // Close writes out the remaining PDF content, so it has to come before the file stream is
        // closed.
        document.Close();
        fs.Close();
        // Only the file name is returned, not the server path. The caller splits it at '*' to get
        // the download name.
        return Path.GetFileName(filepath) + "*" + repName;

    }

    /// <summary>
    /// Writes one plain form. spCADocExport1415 returns row 0 as the form title and rows 1 onward
    /// as data, laid out as CreateTable expects: label, current, previous, two footnote columns,
    /// two text-block columns, a data type, and a calculated flag as the last column. Form 100100
    /// is always fetched as standalone and never forces a page break.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, Boolean BeforePageBreak)
    {
        Hashtable param = new Hashtable();
        param.Clear();
        param.Add("uCompID", CompID);
        param.Add("nClientId", ClientId);
        param.Add("sCYear", FinYear);
        // ParentChildList holds whatever the field contains when this runs; Trim drops any spaces
        // at either end.
        param.Add("ParentChildList", ParentChildList.Trim());
        // Form 100100 always asks for nIsConsolidate 0, whatever the caller asked for, and stays
        // on the current page under the title block.
        if (FormName == "100100")
        {
            param.Add("nIsConsolidate", 0);
            BeforePageBreak = false;
        }
        else
        {
            param.Add("nIsConsolidate", IsConsolidated);
        }
        param.Add("FormName", FormName);
        param.Add("Tablename", TableName);
        DataSet ds = new DataSet();
        // Both branches call the same procedure. The || chain stops at the first listed string
        // that matches, so Convert.ToInt64 is reached only for unlisted years. Example:
        // "2016-2017" fails every literal, but its prefix 2016 is above 2015, so the first branch
        // runs. "2010-2011" reaches the second branch.
        if (FinYear == "2011-2012" || FinYear == "2012-2013" || FinYear == "20122013" || FinYear == "2013-2014" || FinYear == "2014-2015" || FinYear == "20142015" || FinYear == "2015-2016" || Convert.ToInt64(FinYear.Substring(0, 4)) >2015)
        {
            ds = objMain.GetDataSet("spCADocExport1415", CommandType.StoredProcedure, param);
        }
        else if (FinYear == "2010-2011")
        {
            ds = objMain.GetDataSet("spCADocExport1415", CommandType.StoredProcedure, param);
        }
        // A result that holds only the title row, or nothing, means there is no data, so nothing
        // is written, not even a heading.
        if (ds.Tables[0].Rows.Count <= 1)
        {
            return;
        }

        // Form 200100 also continues on the current page, even though the caller asked for a
        // break.
        if (FormName == "200100")
        {
            BeforePageBreak = false;
        }

        if (BeforePageBreak)
        { document.NewPage(); }


        // The title comes from row 0, column 0. An empty 8 pt paragraph adds a gap before the unit
        // note.
        document.Add(FormatParagraph(ds.Tables[0].Rows[0][0].ToString(), true, Element.ALIGN_CENTER, 8, -1));
        document.Add(FormatParagraph("", false, Element.ALIGN_CENTER, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, Element.ALIGN_RIGHT, 8, 2));
        // SkipFirstRowinTable is true, so the title row is not repeated inside the table.
        // HeaderFirstRow false keeps every data row in normal weight.
        CreateTable(document, ds.Tables[0], false, true);
    }

    /// <summary>
    /// Writes one tuple form. It loads that form's footnotes and the records for the year, pivots
    /// the form layout so that each record fills its own column, and renders it. For all forms
    /// except five, it then repeats the same steps for the previous year. With no current-year
    /// records it writes nothing and returns.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, Boolean BeforePageBreak, Boolean IsTupple)
    {
        // The year condition is kept in a variable because the previous-year section replaces it,
        // and both the footnote query and the record query reuse it.
        string strCondition = " sFinYear='" + SqlText(FinYear) + "' ";

        Hashtable param = new Hashtable();
        DataSet dsRecord = new DataSet();

        // Rebuilt on every call so the column-to-record map belongs only to this form's
        // current-year records.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        // ////// For FootNote
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote1415 WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + strCondition + " ");

        // These sixteen form numbers get their records from the export procedure. Every other
        // tuple form reads its table directly, filtered on consolidation, client, company and
        // year.
        if (FormName == "100301" || FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "1003411" ||
            FormName == "1003421" || FormName == "1003431" || FormName == "100351" || FormName == "100411" || FormName == "100421" || FormName == "100300111" || FormName == "10034101" || FormName == "10034201" || FormName == "1003420111" || FormName == "1003420121" || FormName == "1003420131")
        {
            param.Clear();
            param.Add("uCompID", CompID);
            param.Add("nClientId", ClientId);
            param.Add("sCYear", FinYear);
            param.Add("nIsConsolidate", IsConsolidated);
            param.Add("FormName", FormName);
            param.Add("Tablename", TableName);
            dsRecord = objMain.GetDataSet("spCATuppleExport1415", CommandType.StoredProcedure, param);
        }
        else
        {
            // TableName goes straight into the FROM clause as a dbo table name, while the values
            // are quoted through SqlText. Ordering by nID fixes the column order, so column 1 is
            // the lowest nID.
            dsRecord = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + strCondition + " order by sFinYear desc,nID");
        }
        // No records means no heading, no table and no previous-year section.
        if (dsRecord.Tables[0].Rows.Count == 0)
        {
            return;
        }

        DataSet ds = new DataSet();
        // Form layout, one row per field, in column order: Label, FieldName, ElementType, an empty
        // DisplayinReport, Abstract, Level, DataType, CalculatedField and nId. Level is the
        // position of the first non-space character divided by 2: four leading spaces put it at
        // position 5, which gives 2. Member fields are left out.
        ds = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblCAformdetail1415 fd inner join  tblCAFormMaster1415 fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + SqlText(FormName) + "' and fm.inserttablename='" + SqlText(TableName) + "' and fd.Datatype NOT IN ('Member') order by fd.controlID");
        // Captured before any record columns are added, so record i (0-based) lands at column
        // index i + columns. With 9 layout columns, the first record's column has index 9 and the
        // name "1".
        Int32 columns = ds.Tables[0].Columns.Count;

        // Tuple forms never start a new page, and because the flag is reused, neither does their
        // previous-year section.
        if (IsTupple)
        {
            BeforePageBreak = false;
        }
        if (BeforePageBreak)
        { document.NewPage(); }

        // Row 0's label serves as the heading. CreateTableTupple later skips row 0 as a data row.
        document.Add(FormatParagraph(ds.Tables[0].Rows[0][0].ToString(), true, Element.ALIGN_CENTER, 8, -1));
        document.Add(FormatParagraph("Current Year", true, Element.ALIGN_CENTER, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, Element.ALIGN_RIGHT, 8, 2));

        //############## add  columns
        for (int i = 1; i <= dsRecord.Tables[0].Rows.Count; i++)
        {
            // One column per record, named by its 1-based position. CreateTableTupple finds values
            // by these names, and the matching tblTuppleID row links that position to the record's
            // nId.
            ds.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dsRecord.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }
        // Fills every layout row j with the value from each record i and marks which rows have
        // content to show.
        for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
        {
            for (int i = 0; i < dsRecord.Tables[0].Rows.Count; i++)
            {
                // Abstract rows that are neither calculated nor axis elements are headings with no
                // value, so their inner loop stops at once. Such rows become visible only through
                // the upward walk below.
                if (ds.Tables[0].Rows[j]["Abstract"].ToString() == "1" && ds.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && ds.Tables[0].Rows[j]["ElementType"].ToString() != "Axis")
                { break; }
                string tpValue = "";
                // Text-block fields are fetched per field (TagId = layout nID) and per record
                // (nPID = record nId). If nothing is found, the cell stays DBNull, which later
                // prints as empty.
                if (ds.Tables[0].Rows[j]["Datatype"].ToString().ToLower() == "textblock")
                {
                    param.Clear();
                    param.Add("Action", "GetCATextBlockDetail");
                    param.Add("uCompID", CompID);
                    param.Add("nClientId", ClientId);
                    param.Add("sFinYear", FinYear);
                    param.Add("FormId", FormName);
                    param.Add("nIsConsolidate", IsConsolidated);
                    param.Add("TagId", ds.Tables[0].Rows[j]["nID"].ToString());
                    param.Add("nPID", dsRecord.Tables[0].Rows[i]["nId"].ToString());
                    DataSet FCStatus = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, param);
                    if (FCStatus.Tables[0].Rows.Count > 0)
                    {
                        tpValue = FCStatus.Tables[0].Rows[0]["TagValue"].ToString();
                        ds.Tables[0].Rows[j][i + columns] = tpValue;
                    }
                }
                else
                {
                    // Other fields are copied from the record column named by the layout's
                    // FieldName, which is column 1.
                    ds.Tables[0].Rows[j][i + columns] = dsRecord.Tables[0].Rows[i][ds.Tables[0].Rows[j][1].ToString()].ToString();
                }
                // Visibility depends on the record's own FieldName column, even for text blocks,
                // so that column must exist in the record table. A non-empty value marks the row
                // as shown.
                if (dsRecord.Tables[0].Rows[i][ds.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    ds.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    // Walks upward and marks every abstract row until it reaches a row already
                    // shown; rows that are not abstract are passed over, not marked. Example: rows
                    // 1 and 2 are abstract and row 3 has a value. Row 3 is marked, then rows 2 and
                    // 1, and the walk stops at the first row already marked or at row 0.
                    for (int x = j - 1; x >= 0; x--)
                    {
                        if (ds.Tables[0].Rows[x]["DisplayinReport"].ToString() == "1")
                        { break; }
                        if (ds.Tables[0].Rows[x]["Abstract"].ToString() == "1")
                        {
                            ds.Tables[0].Rows[x]["DisplayinReport"] = "1";
                        }
                    }
                }
            }
        }
        // Renders the current year. The record count decides how many three-column chunks are
        // drawn.
        CreateTableTupple(document, ds.Tables[0], false, true, dsRecord.Tables[0].Rows.Count, LR);

        // Forms 100301, 100321, 100411, 100421 and 100300111 have no previous-year section. The
        // other eleven forms of the procedure list can still reach the procedure branch inside.
        if (FormName != "100301" && FormName != "100321" && FormName != "100411" && FormName != "100421" && FormName != "100300111")
        {

            #region  ////////////////// Privious year

            // The condition now holds the year string that genInfo.getPreviousYear returns, and
            // both the record query and the footnote query below reuse it.
            strCondition = "sFinYear ='" + SqlText(genInfo.getPreviousYear(FinYear)) + "'";
            if (FormName == "100301" || FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "1003411" ||
          FormName == "1003421" || FormName == "1003431" || FormName == "100351" || FormName == "100411" || FormName == "100421" || FormName == "100300111" || FormName == "10034101" || FormName == "10034201" || FormName == "1003420111" || FormName == "1003420121" || FormName == "1003420131")
            {
                param.Clear();
                param.Add("uCompID", CompID);
                param.Add("nClientId", ClientId);
                param.Add("sCYear", genInfo.getPreviousYear(FinYear));
                param.Add("nIsConsolidate", IsConsolidated);
                param.Add("FormName", FormName);
                param.Add("Tablename", TableName);
                dsRecord = objMain.GetDataSet("spCATuppleExport1415", CommandType.StoredProcedure, param);
            }
            else
            {
                dsRecord = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + strCondition + " order by sFinYear desc,nID");
            }

            // The column map is rebuilt before the previous-year records are mapped. Otherwise
            // column numbers would still point at current-year record ids when footnotes are
            // matched.
            tblTuppleID = new DataTable();
            tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
            tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

            // ////// For FootNote
            tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote1415 WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + strCondition + " ");

            // With no previous-year records the method ends after the current-year table. The map
            // and the footnote table have already been replaced, which is harmless because nothing
            // else reads them in this call.
            if (dsRecord.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Looping Lebel
            ds = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level',fd.Datatype,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblCAFormDetail1415 FD inner join dbo.tblCAFormMaster1415 FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + SqlText(FormName) + "' and fm.InsertTableName='" + SqlText(TableName) + "'and fd.DataType Not In('Member') order by fd.controlID ");
            // The layout is queried again so that DisplayinReport flags and record columns from
            // the current year do not carry over. columns is recaptured before new columns are
            // added.
            columns = ds.Tables[0].Columns.Count;

            // Always false for tuple forms, because of the IsTupple override above, so this
            // section follows the current-year table on the same page.
            if (BeforePageBreak)
            { document.NewPage(); }

            document.Add(FormatParagraph(ds.Tables[0].Rows[0][0].ToString(), true, Element.ALIGN_CENTER, 8, -1));
            // The "Previous Year" subheading sets this table apart from the "Current Year" one
            // above it.
            document.Add(FormatParagraph("Previous Year", true, Element.ALIGN_CENTER, 8, 2));
            document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, Element.ALIGN_RIGHT, 8, 2));

            //############## add  columns
            for (int i = 1; i <= dsRecord.Tables[0].Rows.Count; i++)
            {
                // Same pivot as for the current year: one column per previous-year record, with
                // the map to its nId.
                ds.Tables[0].Columns.Add(i.ToString());
                DataRow dr = tblTuppleID.NewRow();
                dr["TuppleRecordnID"] = dsRecord.Tables[0].Rows[i - 1]["nId"].ToString();
                dr["TuppleColumnId"] = Convert.ToString(i);
                tblTuppleID.Rows.Add(dr);
            }

            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                for (int i = 0; i < dsRecord.Tables[0].Rows.Count; i++)
                {
                    // Heading-only abstract rows are skipped exactly as in the current-year pass.
                    if (ds.Tables[0].Rows[j]["Abstract"].ToString() == "1" && ds.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && ds.Tables[0].Rows[j]["ElementType"].ToString() != "Axis")
                    { break; }
                    string tpValue = "";
                    if (ds.Tables[0].Rows[j]["Datatype"].ToString().ToLower() == "textblock")
                    {
                        param.Clear();
                        param.Add("Action", "GetCATextBlockDetail");
                        param.Add("uCompID", CompID);
                        param.Add("nClientId", ClientId);
                        // Text blocks for this section are looked up under the previous year.
                        param.Add("sFinYear", genInfo.getPreviousYear(FinYear));
                        param.Add("FormId", FormName);
                        param.Add("nIsConsolidate", IsConsolidated);
                        param.Add("TagId", ds.Tables[0].Rows[j]["nID"].ToString());
                        param.Add("nPID", dsRecord.Tables[0].Rows[i]["nId"].ToString());
                        DataSet FCStatus = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, param);
                        if (FCStatus.Tables[0].Rows.Count > 0)
                        {
                            tpValue = FCStatus.Tables[0].Rows[0]["TagValue"].ToString();
                            ds.Tables[0].Rows[j][i + columns] = tpValue;
                        }
                    }
                    else
                    {
                        ds.Tables[0].Rows[j][i + columns] = dsRecord.Tables[0].Rows[i][ds.Tables[0].Rows[j][1].ToString()].ToString();
                    }
                    // Same visibility marking as the current-year pass, based on the record's
                    // FieldName column.
                    if (dsRecord.Tables[0].Rows[i][ds.Tables[0].Rows[j][1].ToString()].ToString() != "")
                    {
                        ds.Tables[0].Rows[j]["DisplayinReport"] = "1";
                        for (int x = j - 1; x >= 0; x--)
                        {
                            if (ds.Tables[0].Rows[x]["DisplayinReport"].ToString() == "1")
                            { break; }
                            if (ds.Tables[0].Rows[x]["Abstract"].ToString() == "1")
                            {
                                ds.Tables[0].Rows[x]["DisplayinReport"] = "1";
                            }
                        }
                    }
                }
            }
            // Renders the previous year. Its footnote and text-block numbers start again at 1,
            // because the outer CreateTableTupple resets them.
            CreateTableTupple(document, ds.Tables[0], false, true, dsRecord.Tables[0].Rows.Count, LR);

            #endregion
        }

    }

    //For Normal
    protected void CreateTable(Document document, DataTable table, Boolean HeaderFirstRow, Boolean SkipFirstRowinTable)
    {
        // Cols is the highest cell index in a row: 1 gives label plus current year, and 2 adds the
        // previous year.
        int Cols = 0;

        if (myReptType == "COM")
        {
            Cols = 1;
        }
        else
        {
            Cols = 2;
        }

        PdfPTable pTable;
        float[] myWidths;

        if (Cols == 1)
        {
            pTable = new PdfPTable(2);
            // Relative widths: the label column is three times as wide as each value column, and
            // together they fill the page width set below.
            myWidths = new float[] { 3, 1 };
        }
        else
        {
            pTable = new PdfPTable(3);
            myWidths = new float[] {3, 1, 1 };
        }

        pTable.SetWidths(myWidths);
        pTable.DefaultCell.Padding = 3;
        pTable.WidthPercentage = 100;
        pTable.DefaultCell.BorderWidth = 0.5f;

        // Always true, so every plain table starts with a header row of a blank cell, "Current
        // Year" and, with two value columns, "Previous Year".
        Boolean writeHeaderRow = true;
        if (writeHeaderRow)
        {
            for (int i = 0; i <= Cols; i++)
            {
                Boolean isHeaderBold = true;
                PdfPCell headerCell;
                if (i == 0)
                {
                    headerCell = new PdfPCell(FormatPhrase("", isHeaderBold));
                    headerCell.HorizontalAlignment = 1;
                }
                else if (i == 1)
                {
                    headerCell = new PdfPCell(FormatPhrase("Current Year", isHeaderBold));
                    headerCell.HorizontalAlignment = 1;
                }
                else
                {
                    headerCell = new PdfPCell(FormatPhrase("Previous Year", isHeaderBold));
                    headerCell.HorizontalAlignment = 1;
                }
                pTable.AddCell(headerCell);
            }
        }
        int FootNoteNo = 0;
        int TBNo = 0;

        // Row 0 is skipped when SkipFirstRowinTable is set because it carries the form title,
        // already written as a heading.
        for (int j = SkipFirstRowinTable ? 1 : 0; j < table.Rows.Count; j++)
        {

            for (int i = 0; i <= Cols; i++)
            {
                Boolean isBold = false;
                // Bold only when HeaderFirstRow is set and this is row 0. SheetWrite passes false,
                // so data rows are normal weight there.
                if ((HeaderFirstRow && j == 0) || false)
                {
                    isBold = true;
                }

                PdfPCell cell;

                if (i == 0)
                {
                    cell = new PdfPCell(FormatPhrase(table.Rows[j][i].ToString(), isBold));
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                }
                else
                {
                    // The data type sits in the second-to-last column of the export result.
                    string dataType = table.Rows[j][table.Columns.Count - 2].ToString();

                    // For value column i (1 or 2), i + 4 is its text-block column (5 or 6) and i +
                    // 2 is its footnote column (3 or 4). A text block takes priority: the cell
                    // shows only the placeholder and ignores the data-type formatting.
                    if (table.Rows[j][i + 4].ToString() != "")
                    {
                        TBNo = TBNo + 1;
                        // Footnote and text-block numbers rise in cell order, row by row and left
                        // to right. The lists after the table walk columns 3/4 and 5/6 in the same
                        // order, so the numbers match.
                        if (table.Rows[j][i + 2].ToString() != "") FootNoteNo = FootNoteNo + 1;
                        cell = new PdfPCell(FormatPhrase((table.Rows[j][i + 2].ToString() != "" ? "[F-" + FootNoteNo + "] " : "") + "[Textual information (" + TBNo + ") [See below]", isBold));
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    }
                    else if (table.Rows[j][i + 2].ToString() != "")
                    {
                        // A footnote puts "[F-n] " before the value. The prefix is added even when
                        // the value itself is blank.
                        FootNoteNo = FootNoteNo + 1;
                        if (dataType == "Date")
                        {
                            cell = new PdfPCell(FormatPhrase("[F-" + FootNoteNo + "] " + XlsDate(table.Rows[j][i].ToString()), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Decimal" || dataType == "Monetary" )
                        {
                            cell = new PdfPCell(FormatPhrase("[F-" + FootNoteNo + "] " + table.Rows[j][i].ToString(), isBold));                            
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Pure")
                        {
                            // These five month-based ratios get a "[Pure]" tag before the footnote
                            // marker and no percent sign.
                            if (table.Rows[j]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || table.Rows[j]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || table.Rows[j]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || table.Rows[j]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || table.Rows[j]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                            {
                                cell = new PdfPCell(FormatPhrase("[Pure][F-" + FootNoteNo + "] " + (
                                  table.Rows[j][i].ToString().Trim() == "" ? "" :
                                    table.Rows[j][i].ToString()
                                  ), isBold));
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else
                            {
                                // Other Pure values are shown as percentages: "12.5" becomes
                                // "12.5%". A blank value stays blank after the marker.
                                cell = new PdfPCell(FormatPhrase("[F-" + FootNoteNo + "] " + (
                                  table.Rows[j][i].ToString().Trim() == "" ? "" :
                                  table.Rows[j][i].ToString() + "%"
                                  ), isBold));
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                        }
                        else if (dataType == "perShare")
                        {
                            // Per-share values get an "[INR/shares] " tag, and share counts below
                            // get "[shares] ". A blank value gets no tag.
                            cell = new PdfPCell(FormatPhrase("[F-" + FootNoteNo + "] " + (
                              table.Rows[j][i].ToString().Trim() == "" ? "" :
                                "[INR/shares] " + table.Rows[j][i].ToString()
                             ), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Shares")
                        {
                            cell = new PdfPCell(FormatPhrase("[F-" + FootNoteNo + "] " + (
                              table.Rows[j][i].ToString().Trim() == "" ? "" :
                                "[shares] " + table.Rows[j][i].ToString()
                             ), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else
                        {
                            // Types not listed above are shown as they are and aligned left, like
                            // text.
                            cell = new PdfPCell(FormatPhrase("[F-" + FootNoteNo + "] " + table.Rows[j][i].ToString(), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }
                    }
                    else
                    {

                        if (dataType == "Date")
                        {
                            // Without a footnote the same type rules apply, minus the marker. The
                            // dates are reformatted to dd/MM/yyyy, and numbers are right-aligned.
                            cell = new PdfPCell(FormatPhrase(XlsDate(table.Rows[j][i].ToString()), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Decimal" || dataType == "Monetary")
                        {
                            cell = new PdfPCell(FormatPhrase(table.Rows[j][i].ToString(), isBold));                            
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Pure")
                        {
                            if (table.Rows[j]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || table.Rows[j]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || table.Rows[j]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || table.Rows[j]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || table.Rows[j]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                            {
                                // Without a footnote the tag is written with no space: "3.2"
                                // becomes "[Pure]3.2".
                                cell = new PdfPCell(FormatPhrase((
                                  table.Rows[j][i].ToString().Trim() == "" ? "" :
                                    "[Pure]" + table.Rows[j][i].ToString()
                                  ), isBold));
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else
                            {
                                cell = new PdfPCell(FormatPhrase((
                                  table.Rows[j][i].ToString().Trim() == "" ? "" :
                                  table.Rows[j][i].ToString() + "%"
                                  ), isBold));
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                        }
                        else if (dataType == "perShare")
                        {
                            cell = new PdfPCell(FormatPhrase((
                              table.Rows[j][i].ToString().Trim() == "" ? "" :
                                "[INR/shares] " + table.Rows[j][i].ToString()
                             ), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Shares")
                        {
                            cell = new PdfPCell(FormatPhrase((
                              table.Rows[j][i].ToString().Trim() == "" ? "" :
                                "[shares] " + table.Rows[j][i].ToString()
                             ), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else
                        {
                            cell = new PdfPCell(FormatPhrase(table.Rows[j][i].ToString(), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }  
                    }
                }
                // A last column equal to "1" marks a calculated field. Only value cells are shaded
                // light grey, never the label.
                if (table.Rows[j][table.Columns.Count - 1].ToString() == "1" && i != 0)   // calculate field
                {cell.BackgroundColor = new BaseColor(217, 217, 217);  }    // calculated field Hex color code "D9D9D9"

                pTable.AddCell(cell);
            }
        }
        document.Add(pTable);

        // Footnote texts are listed only if at least one marker was written. The counter starts
        // again so the list numbers repeat the order of the markers.
        if (FootNoteNo > 0)
        {
            FootNoteNo = 0;
            document.Add(FormatParagraph("Footnotes", true, Element.ALIGN_JUSTIFIED, 8, 2));
            for (int j = SkipFirstRowinTable ? 1 : 0; j < table.Rows.Count; j++)
            {
                // Column 3 holds the current-year footnote and column 4 the previous-year one,
                // numbered in that order within each row.
                if (table.Rows[j][3].ToString() != "")
                {
                    FootNoteNo = FootNoteNo + 1;
                    document.Add(FormatParagraph(FootNoteNo + ". " + table.Rows[j][3].ToString(), false, Element.ALIGN_JUSTIFIED, 8, 2));
                }
                if (table.Rows[j][4].ToString() != "")
                {
                    FootNoteNo = FootNoteNo + 1;
                    document.Add(FormatParagraph(FootNoteNo + ". " + table.Rows[j][4].ToString(), false, Element.ALIGN_JUSTIFIED, 8, 2));
                }

            }
        }
        // Each text block gets a centred "Textual information (n)" heading and its row label, then
        // its HTML content through WriteHTML.
        if (TBNo > 0)
        {
            TBNo = 0;
            for (int j = SkipFirstRowinTable ? 1 : 0; j < table.Rows.Count; j++)
            {
                // Columns 5 and 6 are read in the same order as the cell pass, so each heading
                // number matches its "[See below]" placeholder.
                if (table.Rows[j][5].ToString() != "")
                {
                    TBNo = TBNo + 1;
                    document.Add(FormatParagraph("Textual information (" + TBNo + ")", true, Element.ALIGN_CENTER, 8, 2));
                    document.Add(FormatParagraph(table.Rows[j][0].ToString(), true, Element.ALIGN_CENTER, 8, 2));
                    WriteHTML(document, table.Rows[j][5].ToString());
                }
                if (table.Rows[j][6].ToString() != "")
                {
                    TBNo = TBNo + 1;
                    document.Add(FormatParagraph("Textual information (" + TBNo + ")", true, Element.ALIGN_CENTER, 8, 2));
                    document.Add(FormatParagraph(table.Rows[j][0].ToString(), true, Element.ALIGN_CENTER, 8, 2));
                    WriteHTML(document, table.Rows[j][6].ToString());
                }
            }
        }
    }

    //For Tupple
    protected void CreateTableTupple(Document document, DataTable dt, Boolean HeaderFirstRow, Boolean SkipFirstRowinTable, int Recount, string LR)
    {
        // Counters and collection tables are reset once per tuple table. The inner overload,
        // called once per chunk, only adds to them, so numbering runs on across chunks.
        TextBlockIDTupple = 0;
        TuppleFootNoteID = 0;

        TuppleTextBlocktbl = new DataTable();
        TuppleTextBlocktbl.Columns.Add("TextBlockID", typeof(int));
        TuppleTextBlocktbl.Columns.Add("TextBlockValue", typeof(string));
        TuppleTextBlocktbl.Columns.Add("TextBlockFieldName", typeof(string));

        tblFootNoteTuppleData = new DataTable();
        tblFootNoteTuppleData.Columns.Add("FootNoteID", typeof(int));
        tblFootNoteTuppleData.Columns.Add("FootNoteValue", typeof(string));


        // More than three records are split into chunks of three columns. Check is the number of
        // chunks, rounded up: 7 records give 3 chunks starting at columns 0, 3 and 6, the last one
        // holding 7 % 3 = 1 column.
        if (Recount > 3)
        {
            Int32 Check = Recount % 3 == 0 ? Recount / 3 : (Recount / 3) + 1;
            for (int i = 0; i < Check; i++)
            {
                // The heading and unit note are repeated only before the last chunk, and that
                // chunk takes the remainder of the records, or a full three when the count divides
                // evenly.
                if (i == Check - 1)
                {
                    document.Add(FormatParagraph(dt.Rows[0][0].ToString(), true, Element.ALIGN_CENTER, 8, 2));
                    document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, Element.ALIGN_RIGHT, 8, 2));
                    if (Recount % 3 == 0)
                    {
                        CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                    }
                    else
                    {
                        CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, Recount % 3, i * 3);
                    }
                }
                else
                {
                    CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                }
            }
        }
        else
        {
            // Three records or fewer fit one table starting at column 0. The callers never pass
            // zero records, since SheetWrite returns first.
            CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, Recount, 0);
        }

        // Text blocks are listed after all chunks, in the order they were numbered, with their
        // labels and HTML content.
        if (TextBlockIDTupple > 0)
        {
            TextBlockIDTupple = 0;
            if (TuppleTextBlocktbl.Rows.Count > 0)
            {
                for (int i = 0; i < TuppleTextBlocktbl.Rows.Count; i++)
                {
                    document.Add(FormatParagraph("Textual information (" + TuppleTextBlocktbl.Rows[i]["TextBlockID"].ToString() + ")", true, Element.ALIGN_CENTER, 8, 2));
                    document.Add(FormatParagraph(TuppleTextBlocktbl.Rows[i]["TextBlockFieldName"].ToString(), true, Element.ALIGN_CENTER, 8, 2));
                    WriteHTML(document, TuppleTextBlocktbl.Rows[i]["TextBlockValue"].ToString());
                }
            }
        }

        // Footnotes follow the text blocks here, the reverse of the plain-table order, and each
        // keeps the number written in its cell.
        if (TuppleFootNoteID > 0)
        {
            TuppleFootNoteID = 0;
            document.Add(FormatParagraph("Footnotes", true, Element.ALIGN_JUSTIFIED, 8, 2));

            if (tblFootNoteTuppleData.Rows.Count > 0)
            {
                for (int i = 0; i < tblFootNoteTuppleData.Rows.Count; i++)
                {
                    document.Add(FormatParagraph(tblFootNoteTuppleData.Rows[i]["FootNoteID"].ToString() + ". " + tblFootNoteTuppleData.Rows[i]["FootNoteValue"].ToString(), false, Element.ALIGN_JUSTIFIED, 8, 2));
                }
            }
        }
    }
    /// <summary>
    /// Draws one chunk: a label column plus Recount value columns, which show the record columns
    /// named StratCol + 1 through StratCol + Recount. It also adds to the shared footnote and
    /// text-block collections and their counters.
    /// </summary>
    protected void CreateTableTupple(Document document, DataTable dt, Boolean HeaderFirstRow, Boolean SkipFirstRowinTable, int Recount, int StratCol)
    {
        PdfPTable pTable = new PdfPTable(Recount + 1);
        float[] myWidths = new float[] { 3 };
        Array.Resize(ref myWidths, Recount + 1);
        for (int i = 0; i <= Recount; i++)
        {
            // The label gets weight 45, and each value column gets 50 / Recount in integer
            // division: 3 columns get 16 each. The weights are relative, so the table still spans
            // the full width.
            myWidths[i] = i == 0 ? 45 : 50 / Recount;
        }

        pTable.SetWidths(myWidths);
        pTable.DefaultCell.Padding = 3;
        pTable.WidthPercentage = 100;
        pTable.DefaultCell.BorderWidth = 0.5f;

        Boolean writeHeaderRow = true;
        if (writeHeaderRow)
        {
            for (int i = 0; i <= Recount; i++)
            {
                Boolean isHeaderBold = true;
                PdfPCell headerCell;
                if (i == 0)
                {
                    headerCell = new PdfPCell(FormatPhrase("", isHeaderBold));
                    headerCell.HorizontalAlignment = 1;
                }
                else
                {
                    // Headers show the record's position in the whole list, so the second chunk is
                    // headed 4, 5, 6.
                    headerCell = new PdfPCell(FormatPhrase((i + StratCol).ToString(), isHeaderBold));
                    headerCell.HorizontalAlignment = 1;
                }
                pTable.AddCell(headerCell);
            }
        }

        for (int j = SkipFirstRowinTable ? 1 : 0; j < dt.Rows.Count; j++)
        {
            // Footnotes are narrowed once per row to this field's TagId, then matched per column
            // by record nId.
            DataTable dtTagFootnotes = new DataTable();
            if (tblTuppleFootnote.Rows.Count > 0)
            {
                DataRow[] drFormat = tblTuppleFootnote.Select("TagId = '" + dt.Rows[j]["nID"].ToString().Trim() + "'");
                if (drFormat.Length > 0)
                {
                    dtTagFootnotes = drFormat.CopyToDataTable();
                }
            }
            // Rows that were not marked during the pivot are left out completely, label included.
            if (dt.Rows[j]["DisplayinReport"].ToString() == "1")
            {
                for (int i = 0; i <= Recount; i++)
                {
                    Boolean isBold = false;
                    if ((HeaderFirstRow && j == 0) || false)
                    {
                        isBold = true;
                    }

                    // A blank cell is the starting value. An empty text-block value leaves it as
                    // it is, so the row still has the right number of cells.
                    PdfPCell cell = new PdfPCell();

                    if (i == 0)
                    {
                        cell = new PdfPCell(FormatPhrase(dt.Rows[j]["Label"].ToString(), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    }
                    else
                    {
                        string tpTuppleFootnote = "";
                        DataRow tpTuppleFootnotedr = tblFootNoteTuppleData.NewRow();
                        if (dtTagFootnotes.Rows.Count > 0)
                        {

                            // The tuple's record nId comes from the column map. The first footnote
                            // whose npid matches is used.
                            string tpTuppleID = tblTuppleID.Rows[i - 1 + StratCol]["TuppleRecordnID"].ToString();
                            for (int k = 0; k < dtTagFootnotes.Rows.Count; k++)
                            {
                                if (tpTuppleID == dtTagFootnotes.Rows[k]["npid"].ToString())
                                {
                                    tpTuppleFootnote = dtTagFootnotes.Rows[k]["TagValue"].ToString();
                                    break;
                                }
                            }
                        }
                        string dataType = dt.Rows[j]["Datatype"].ToString();

                        // Date cells show no footnote marker, even when one matches.
                        if (dataType == "Date")
                        {
                            cell = new PdfPCell(FormatPhrase(XlsDate(dt.Rows[j][(i + StratCol).ToString()].ToString()), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Monetary")
                        {
                            if (tpTuppleFootnote != "")
                            {
                                // The shared counter is increased before the marker is written,
                                // and the same number is stored with the footnote text, so the
                                // list printed later matches the marker.
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + dt.Rows[j][(i + StratCol).ToString()].ToString(), isBold));
                                tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                            }
                            else
                            {
                                cell = new PdfPCell(FormatPhrase(dt.Rows[j][(i + StratCol).ToString()].ToString(), isBold));
                            }
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Decimal")
                        {
                            // For Decimal fields, the label text in column 0 picks the unit tag:
                            // "[INR] " for the listed debenture and face-value amounts, "[No.] "
                            // for counts and useful lives, "[Qty] " for quantities, and no tag
                            // otherwise.
                            string DebentureText = dt.Rows[j][0].ToString().Trim();

                            if (DebentureText == "Nominal value per debenture" || DebentureText == "Book value of debentures held by nominee or trustee of company" || DebentureText == "Nominal amount of debentures held by nominee or trustee of company" || DebentureText == "Face value units purchased")
                            {

                                if (tpTuppleFootnote != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                   dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                      "[INR] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                   ), isBold));

                                    tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                    tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                    tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                                }
                                else
                                {
                                    cell = new PdfPCell(FormatPhrase((
                                   dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                      "[INR] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                   ), isBold));
                                }
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else if (DebentureText == "Number of debentures" || DebentureText == "Number units purchased" || DebentureText == "Number units sold" || DebentureText == "Useful life of internally generated intangible assets" || DebentureText == "Useful life of other intangible assets")
                            {
                                if (tpTuppleFootnote != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                    dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                    "[No.] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                ), isBold));

                                    tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                    tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                    tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                                }
                                else
                                {
                                    cell = new PdfPCell(FormatPhrase((
                                    dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                    "[No.] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                ), isBold));
                                }
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else if (DebentureText == "Quantity of principal product or services (in UoM)" || DebentureText == "Quantity of goods purchased or produced" || DebentureText == "Quantity of goods sold" || DebentureText == "Quantity of raw materials consumed" || DebentureText == "Quantity of stock of goods")
                            {
                                if (tpTuppleFootnote != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                "[Qty] " + dt.Rows[j][(i + StratCol).ToString()].ToString()), isBold));

                                    tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                    tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                    tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                                }
                                else
                                {
                                    cell = new PdfPCell(FormatPhrase((
                                dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                "[Qty] " + dt.Rows[j][(i + StratCol).ToString()].ToString()), isBold));
                                }
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else
                            {
                                if (tpTuppleFootnote != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                        dt.Rows[j][(i + StratCol).ToString()].ToString()), isBold));
                                    tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                    tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                    tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                                }
                                else
                                {
                                    cell = new PdfPCell(FormatPhrase((
                                            dt.Rows[j][(i + StratCol).ToString()].ToString()), isBold));
                                }

                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                        }
                        else if (dataType == "Pure")
                        {
                            // Pure values follow the plain-table rule: the five month ratios get
                            // "[Pure]", and all other values get "%". A matching footnote adds
                            // "[F-n] ", written after "[Pure]" when both appear.
                            if (tpTuppleFootnote != "")
                            {
                                TuppleFootNoteID++;
                                if (dt.Rows[j]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[j]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[j]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[j]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[j]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                {
                                    cell = new PdfPCell(FormatPhrase("[Pure][F-" + TuppleFootNoteID + "] " + (
                                       dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                       dt.Rows[j][(i + StratCol).ToString()].ToString()
                                    ), isBold));
                                }
                                else
                                {
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                       dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                       dt.Rows[j][(i + StratCol).ToString()].ToString() + "%"
                                    ), isBold));
                                }
                                tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                            }
                            else if (dt.Rows[j]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[j]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[j]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[j]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[j]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                            {
                                cell = new PdfPCell(FormatPhrase((
                                   dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                      "[Pure]" + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                   ), isBold));
                            }
                            else
                            {
                                cell = new PdfPCell(FormatPhrase((
                                      dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                      dt.Rows[j][(i + StratCol).ToString()].ToString() + "%"
                                      ), isBold));
                            }

                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "perShare")
                        {
                            if (tpTuppleFootnote != "")
                            {
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                    "[INR/shares] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                ), isBold));
                                tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                            }
                            else
                            {
                                cell = new PdfPCell(FormatPhrase((
                                dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                    "[INR/shares] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                ), isBold));
                            }
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "Shares")
                        {
                            if (tpTuppleFootnote != "")
                            {
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                    "[shares] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                ), isBold));
                                tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                            }
                            else
                            {
                                cell = new PdfPCell(FormatPhrase((
                                dt.Rows[j][(i + StratCol).ToString()].ToString().Trim() == "" ? "" :
                                    "[shares] " + dt.Rows[j][(i + StratCol).ToString()].ToString()
                                ), isBold));
                            }
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (dataType == "TextBlock")
                        {
                            // The comparison is case sensitive, to "TextBlock". A non-empty value
                            // is replaced by a numbered placeholder and queued with its label, to
                            // be written in full after the table.
                            if (dt.Rows[j][(i + StratCol).ToString()].ToString() != "")
                            {
                                TextBlockIDTupple++;
                                cell = new PdfPCell(FormatPhrase("[Textual information (" + TextBlockIDTupple + ") [See below]", isBold));
                                cell.HorizontalAlignment = Element.ALIGN_LEFT;

                                DataRow tptr = TuppleTextBlocktbl.NewRow();
                                tptr["TextBlockID"] = TextBlockIDTupple;
                                tptr["TextBlockValue"] = dt.Rows[j][(i + StratCol).ToString()].ToString();
                                tptr["TextBlockFieldName"] = dt.Rows[j]["Label"].ToString();
                                TuppleTextBlocktbl.Rows.Add(tptr);
                            }
                        }
                        else
                        {
                            // Any other type is shown left-aligned as text, with a footnote marker
                            // when one matches.
                            if (tpTuppleFootnote != "")
                            {
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (
                                   dt.Rows[j][(i + StratCol).ToString()].ToString()), isBold));
                                tpTuppleFootnotedr["FootNoteID"] = TuppleFootNoteID;
                                tpTuppleFootnotedr["FootNoteValue"] = tpTuppleFootnote;
                                tblFootNoteTuppleData.Rows.Add(tpTuppleFootnotedr);
                            }
                            else
                            {
                                cell = new PdfPCell(FormatPhrase(
                                   dt.Rows[j][(i + StratCol).ToString()].ToString(), isBold));
                            }
                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }
                    }
                    // Calculated rows have their value cells shaded, as in the plain table.
                    if (dt.Rows[j]["CalculatedField"].ToString() == "1" && i != 0)   // calculate field
                    {
                        cell.BackgroundColor = new BaseColor(217, 217, 217);  // calculated field Hex color code "D9D9D9"
                    }
                    pTable.AddCell(cell);
                }
            }
        }
        document.Add(pTable);

    }

    /// <summary>
    /// Reformats a date string as dd/MM/yyyy, for example "2015-03-31" becomes "31/03/2015". An
    /// empty string gives "". Convert.ToDateTime reads the text using the current culture, and text
    /// it cannot read throws FormatException.
    /// </summary>
    protected string XlsDate(string cDate)
    {
        if (cDate != "")
        {
            return Convert.ToDateTime(cDate).ToString("dd/MM/yyyy");
        }
        return "";
    }

    /// <summary>
    /// Doubles single quotes so that a value fits inside a quoted SQL string literal: "a'b" becomes
    /// "a''b". A null value gives "".
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// 8 pt Helvetica is the body text size used in every table cell.
    /// </summary>
    protected Phrase FormatPhrase(string value)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 8));
    }

    /// <summary>
    /// Bold or normal 8 pt Helvetica. Every table cell in this class is built with this overload.
    /// </summary>
    protected Phrase FormatPhrase(string value, Boolean isBold)
    {
        if (isBold)
        {
            return new Phrase(value, FontFactory.GetFont("Helvetica", 8, Font.BOLD));
        }
        else
        {
            return new Phrase(value, FontFactory.GetFont("Helvetica", 8));
        }
    }

    /// <summary>
    /// 10 pt Helvetica variants, plain or with bold and a colour, for header phrases.
    /// </summary>
    protected Phrase FormatHeaderPhrase(string value)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 10));
    }

    protected Phrase FormatHeaderPhrase(string value, Boolean isBold)
    {
        if (isBold)
        {
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, Font.BOLD));
        }
        else
        {
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10));
        }
    }

    protected Phrase FormatHeaderPhrase(string value, BaseColor ColorCode)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 10, ColorCode));
    }

    protected Phrase FormatHeaderPhrase(string value, Boolean isBold, BaseColor ColorCode)
    {
        if (isBold)
        {
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, Font.BOLD, ColorCode));
        }
        else
        {
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, ColorCode));
        }
    }

    /// <summary>
    /// Passes -1 for SpecingBefore, which leaves the paragraph's default spacing before it.
    /// </summary>
    protected Paragraph FormatParagraph(string value, Boolean isBold, int Align, float FontSize, float SpecingAfter)
    {
        return FormatParagraph(value, isBold, Align, FontSize, SpecingAfter, -1);
    }

    /// <summary>
    /// Builds a Helvetica paragraph of the given size and alignment. A negative spacing value means
    /// that spacing keeps iText's default.
    /// </summary>
    protected Paragraph FormatParagraph(string value, Boolean isBold, int Align, float FontSize, float SpecingAfter, float SpecingBefore)
    {
        Paragraph para;

        if (isBold)
        {
            para = new Paragraph(value, FontFactory.GetFont("Helvetica", FontSize, Font.BOLD));
        }
        else
        {
            para = new Paragraph(value, FontFactory.GetFont("Helvetica", FontSize));
        }
        para.Alignment = Align;
        if (SpecingAfter >= 0)
        {
            para.SpacingAfter = SpecingAfter;
        }
        if (SpecingBefore >= 0)
        {
            para.SpacingBefore = SpecingBefore;
        }
        return para;
    }
    
    #region  Textblock
    /// <summary>
    /// Turns stored HTML into a simplified HTML string for screen use, with plain table markup.
    /// </summary>
    public string HtmlText(string contents)
    {
        return HtmlText(contents, false);
    }


    /// <summary>
    /// Reduces stored HTML to lines joined with &lt;/br&gt; plus rebuilt tables. ExportUse decides
    /// the table markup that HtmlTable writes. WriteHTML calls it with true before putting the
    /// result into the PDF.
    /// </summary>
    public string HtmlText(string contents, Boolean ExportUse)
    {
        string ToReturn = "";
        // Line breaks become the marker 'ÿ' so they survive HTMLWorker's parsing, which would
        // otherwise fold them into whitespace. Trim() leaves the marker in place, since it is not
        // whitespace.
        contents = contents.Replace("\r\n", "ÿ");
        // Anchor tags are renamed to PA, so HTMLWorker no longer sees them as a tags. Only their
        // text chunks are kept.
        contents = contents.Replace("<A ", "<PA");
        contents = contents.Replace("<a ", "<PA");
        contents = contents.Replace("</A>", "</PA>");
        contents = contents.Replace("</a>", "</PA>");

        // HTMLWorker returns top-level elements. Tables come back as PdfPTable, and everything
        // else is read through its text chunks.
        List<IElement> htmlarraylist = HTMLWorker.ParseToList(new StringReader(contents), null);
        for (int k = 0; k < htmlarraylist.Count; k++)
        {
            PdfPTable table = htmlarraylist[k] as PdfPTable;
            if (table != null)
            {
                ToReturn = ToReturn + HtmlTable(table, ExportUse);
            }
            else
            {
                for (int i = 0; i < htmlarraylist[k].Chunks.Count; i++)
                {
                    // A chunk that holds the marker is split into its non-empty lines, each
                    // followed by </br>, with one </br> before them. Example: "Line1ÿLine2" gives
                    // "</br>Line1</br>Line2</br>". A chunk of only markers or spaces gives
                    // "</br></br>".
                    if (htmlarraylist[k].Chunks[i].Content.IndexOf("ÿ") >= 0)
                    {
                        ToReturn = ToReturn + "</br>";
                        string tpstr = "";
                        string[] tpcontent = htmlarraylist[k].Chunks[i].Content.Trim().Split('ÿ');
                        Boolean CheckBreak = false;
                        for (int j = 0; j < tpcontent.Length; j++)
                        {
                            if (tpcontent[j].Trim() != "")
                            {
                                CheckBreak = true;
                                tpstr = tpcontent[j];
                                ToReturn = ToReturn + tpstr + "</br>";
                            }
                        }
                        if (CheckBreak == false)
                        {
                            ToReturn = ToReturn + "</br>";
                        }
                    }
                    else
                    { ToReturn = ToReturn + htmlarraylist[k].Chunks[i].Content + "</br>"; }
                }
            }
        }
        // Any markers left, for example inside table cells, are removed from the final string.
        return ToReturn.Replace("ÿ", "");
    }

    /// <summary>
    /// Rebuilds a parsed PdfPTable as HTML rows and cells. ExportUse true wraps it in an outer
    /// table with an inline border style, and false uses a single table with class 'bordered'.
    /// </summary>
    protected string HtmlTable(PdfPTable table, Boolean ExportUse)
    {
        string ToReturn = "";
        if (ExportUse)
        {
            ToReturn = "<table border='0'><tr><td><table width='100%' cellpadding='0' cellspacing='0' style='border: thin double #000000; padding: 1px; margin: 1px; font-size: small;'>";
        }
        else
        {
            ToReturn = "<table class='bordered'>";
        }
        for (int k = 0; k < table.Rows.Count; k++)
        {
            ToReturn = ToReturn + "<tr>";
            PdfPCell[] cells = table.GetRow(k).GetCells();
            // Loops over the declared column count, so a position with no cell object in GetCells
            // still gets an empty <td>.
            for (int i = 0; i < table.NumberOfColumns; i++)
            {
                ToReturn = ToReturn + "<td>";
                if (cells[i] != null)
                {
                    if (cells[i].CompositeElements != null)
                    {
                        for (int j = 0; j < cells[i].CompositeElements.Count; j++)
                        {
                            PdfPTable nstedTable = cells[i].CompositeElements[j] as PdfPTable;
                            // Several elements in one cell are separated by </br>. Nested tables
                            // are converted recursively, always with the plain class markup.
                            if (j > 0)
                            {
                                ToReturn = ToReturn + "</br>";
                            }
                            if (nstedTable != null)
                            { ToReturn = ToReturn + HtmlTable(nstedTable, false); }

                            else
                            {
                                for (int l = 0; l < cells[i].CompositeElements[j].Chunks.Count; l++)
                                {
                                    ToReturn = ToReturn + cells[i].CompositeElements[j].Chunks[l].Content;
                                }
                            }
                        }
                    }
                }
                ToReturn = ToReturn + "</td>";
            }
            ToReturn = ToReturn + "</tr>";
        }

        if (ExportUse)
        {
            ToReturn = ToReturn + "</table></td></tr></table>";
        }
        else
        {
            ToReturn = ToReturn + "</table>";
        }

        return ToReturn;
    }
    /// <summary>
    /// Puts a text block into the PDF. HtmlText first flattens it and rebuilds its tables, then
    /// HTMLWorker parses the result again into iText elements, which are added in order.
    /// </summary>
    protected void WriteHTML(Document document, string htmltext)
    {
        htmltext = HtmlText(htmltext, true);
        List<IElement> htmlarraylist = HTMLWorker.ParseToList(new StringReader(htmltext), null);
        for (int k = 0; k < htmlarraylist.Count; k++)
        {
            PdfPTable table = htmlarraylist[k] as PdfPTable;
            if (table != null)
            {
                float[] TbWidth = new float[] { 1 };
                Array.Resize(ref TbWidth, table.NumberOfColumns);
                for (int i=0;i<table.NumberOfColumns;i++)
                {
                    // Each column gets an equal share: page width divided by the column count.
                    // SetWidths treats these as relative weights, so a 4-column table gets four
                    // equal columns.
                    TbWidth[i] = document.PageSize.Width / table.NumberOfColumns;
                }
                table.SetWidths(TbWidth);
                document.Add(htmlarraylist[k]);
            }
            else
            {


                for (int i = 0; i < htmlarraylist[k].Chunks.Count; i++)
                {

                    // Each text chunk becomes its own 8 pt, left-aligned, normal-weight paragraph
                    // with no spacing after it.
                    document.Add(FormatParagraph(htmlarraylist[k].Chunks[i].Content, false, 0, 8, 0));
                }
            }
        }
    }
    #endregion

}
