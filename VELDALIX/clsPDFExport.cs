/*
 * Builds a PDF financial report with iTextSharp, writes it under ~/attachments and returns the
 * stored file name and a download name joined by '*'. Each of the three public entry points reads
 * one general-info row and writes three cover lines. It then walks a form list returned by a
 * stored procedure and hands each form to a SheetWrite or SheetWrite1415 overload. Fixed forms
 * become a label, current-year and previous-year table in CreateTable. Tuple forms are turned
 * sideways into one column per stored record and drawn by the two CreateTableTupple methods, which
 * cut wide grids into slices of three record columns. State passes through instance fields: the
 * entry point sets LR and CINNo, CreatePDF sets ParentChildList, and each tuple SheetWrite refills
 * the record-ID and footnote tables just before CreateTableTupple reads them, so calls on one
 * instance must run one after another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Data;
using System.Text;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;

public class clsPDFExport
{
    /// <summary>
    /// Running number for the [Textual information (n)] markers of one tuple grid. The grid-level
    /// CreateTableTupple sets it to 0, and each slice raises it once for every non-empty text-block
    /// cell. Afterwards the grid-level method reads it only to learn whether any text block was
    /// met.
    /// </summary>
    int TextBlockIDTupple;
    /// <summary>
    /// Running number for the [F-n] markers of one tuple grid. Slices raise it once for each cell
    /// with a footnote, so the numbers run on from one slice to the next. After the last slice the
    /// grid-level method tests it, resets it and counts again while listing the notes.
    /// </summary>
    int TuppleFootNoteID;
    /// <summary>
    /// Comma-separated IDs that the 2010-2011 structure queries exclude through 'nID not in(...)'.
    /// The value is also sent, trimmed, to the fixed-form export procedures. It starts empty, only
    /// CreatePDF assigns it, and it keeps its value across later calls on the same instance.
    /// </summary>
    string ParentChildList="";
    /// <summary>
    /// Set from the general row's sCIN column by each entry point. It is printed as the second
    /// cover line and is the last part of the download name, just before '.pdf'.
    /// </summary>
    string CINNo = "";
    /// <summary>
    /// Set from LevelOfRoundingUsedInFinancialStatements by the entry points and inserted into each
    /// 'Unless otherwise specified' line, so an entry point must assign it before any SheetWrite
    /// runs. The tuple overloads also pass it on to CreateTableTupple for the headings it repeats.
    /// </summary>
    string LR = "";
    /// <summary>
    /// Every query and stored-procedure call in this class goes through this object, either as SQL
    /// text or as a procedure name with a Hashtable of parameters.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Used here only for getPreviousYear, whose result selects the records, footnotes and text
    /// blocks of each tuple form's second grid.
    /// </summary>
    clsGeneralInfo genInfo = new clsGeneralInfo();

    /// <summary>
    /// Text blocks collected while the slices of one tuple grid are drawn, each with its marker
    /// number, HTML value and row label. The grid-level CreateTableTupple recreates the table
    /// before the slices and lists its rows, in insertion order, after them.
    /// </summary>
    DataTable TuppleTextBlocktbl = new DataTable();

    /// <summary>
    /// Footnote rows for the form and year being drawn, loaded by each tuple SheetWrite before its
    /// grid. The slice renderer filters them by TagId for each structure row and then by npid for
    /// each value column, and reads TagValue as the note text.
    /// </summary>
    DataTable tblTuppleFootnote = new DataTable();
    /// <summary>
    /// Maps value columns to records for the grid being drawn: row n-1 has TuppleColumnId n and the
    /// nId of the record shown in column n. Each tuple SheetWrite rebuilds it before a grid so that
    /// the slice renderer can match footnotes to cells.
    /// </summary>
    DataTable tblTuppleID = new DataTable();
    /// <summary>
    /// Footnote texts collected across the slices of one tuple grid, one row per [F-n] marker in
    /// the order the markers were written. The grid-level CreateTableTupple recreates it and lists
    /// it after the last slice.
    /// </summary>
    DataTable tblFootNoteTuppleData = new DataTable();
    #region"Telengana Start"
    /// <summary>
    /// The body is empty and all state lives in the inline field initialisers above. A new instance
    /// therefore starts with empty tables, counters at 0 and an empty ParentChildList.
    /// </summary>
    public clsPDFExport()
    {
    }

    /// <summary>
    /// Builds the report PDF under ~/attachments and returns "storedFileName*downloadName". It
    /// returns an empty string when no general-info row exists for that year. Inputs are normalised
    /// first: CompID must parse as a Guid and ClientId as a long, or the method throws; the other
    /// strings have their quotes doubled.
    /// </summary>
    public string CreatePDFSY(string CompID, string ClientId,  string FinYear, string IsConsolidated, string RepType)
    {
        // The reformatted values, not the raw arguments, are what every later query, procedure
        // parameter and stored file name uses. For example a ClientId of '007' becomes '7', and a
        // Guid written with braces comes back in the plain hyphenated form.
        CompID = new Guid(CompID).ToString();
        ClientId = long.Parse(ClientId).ToString();
        // Quotes in FinYear and IsConsolidated are doubled before use. The '2010-2011'
        // comparisons, the '0' tests and the substring for the download name all see this doubled
        // text.
        FinYear = EscapeSqlLiteral(FinYear);
        IsConsolidated = EscapeSqlLiteral(IsConsolidated);
        string PDFName = "";

        // WHERE filters on GM.sFinYear, so a client row with no matching general-info row is
        // dropped despite the LEFT join, and a missing year leads to the empty return below. Only
        // row 0 is read after this, and ORDER BY sFinYear desc decides which row that is when
        // several match.
        DataSet dsGeneralInfo = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSY400100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='"+ CompID + "' AND GM.sFinYear='" + FinYear + "' ORDER BY sFinYear desc ");
        if (dsGeneralInfo.Tables[0].Rows.Count == 0)
        {
            return "";
        }
        // Read from row 0. TypeofCashFlowStatement picks the cash flow form the loop prints, the
        // company name and dates build the cover lines, and LR and CINNo are kept on the instance
        // for the headings and the download name.
        string TypeofCashFlowStatement = dsGeneralInfo.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
        string CompanyName = dsGeneralInfo.Tables[0].Rows[0]["sCompanyName"].ToString();
        // XlsDate turns the stored period dates into dd/MM/yyyy for the cover line. A blank date
        // stays blank, so the line then reads 'for period  to ' with nothing between the words.
        string DateOfStartOfReportingPeriod = XlsDate(dsGeneralInfo.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string DateOfEndOfReportingPeriod = XlsDate(dsGeneralInfo.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        LR = dsGeneralInfo.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        CINNo = dsGeneralInfo.Tables[0].Rows[0]["sCIN"].ToString();

        // The download name uses four characters of FinYear at offset 4, or offset 5 when it
        // contains '-'. For "2013-2014" that gives "2014", so the name is
        // RepType_2014_STD_CIN.pdf. FinYear must be at least 8 or 9 characters long, or Substring
        // throws.
        if (!FinYear.Contains('-'))
            PDFName = RepType + "_" + FinYear.Substring(4, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";
        else
            PDFName = RepType + "_" + FinYear.Substring(5, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";

        // NNNNN holds the full disk path of the PDF. Only its file-name part is returned, as the
        // first half of the result.
        string NNNNN;
        // Parameter table that is reused: each stored-procedure call clears it and adds the
        // name/value pairs that objMain passes to the procedure.
        Hashtable obj = new Hashtable();

     
            // The stored name adds the current time with ':' and '/' replaced, so that it is a
            // valid file name and repeated exports do not collide. Spaces from the local date
            // format remain in the name.
            NNNNN = HttpContext.Current.Server.MapPath("~/attachments") + "\\PD_" + FinYear + CompID + ClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".pdf";
      

        // FileMode.Create replaces an existing file at the same path instead of failing.
        FileStream msPDF = new FileStream(NNNNN, FileMode.Create);

        // A4 page with margins of 50 left, 30 right, 50 top and 50 bottom points, given in the
        // library's left, right, top, bottom order.
        iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 30, 50, 50);
        // GetInstance binds the writer to this document, so each element added after Open is laid
        // out and written into msPDF.
        iTextSharp.text.pdf.PdfWriter PDFWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(document, msPDF);
        // The document-info entries (title, subject, creator, author, keywords) are set before
        // Open. AddProducer stores the library's own producer text.
        document.AddTitle("Example Reporting Software Ltd.");
        document.AddSubject("dalsaNex");
        document.AddCreator("Example Reporting Software Ltd.");
        document.AddAuthor("Report Generator");
        document.AddKeywords("dalsaNex");
        document.AddProducer();
        // Open must come before the first content Add, because iTextSharp rejects content added to
        // a document that is not open. The cover paragraphs and every SheetWrite call rely on
        // this.
        document.Open();

        // Cover block on page 1: the company name bold at 10pt and the CIN at 9pt, both centred
        // with no spacing after, then the report line at 8pt.
        document.Add(FormatParagraph(CompanyName, true, 1, 10, 0));
        document.Add(FormatParagraph(CINNo, false, 1, 9, 0));
        // Any IsConsolidated other than '0' prints 'Consolidate', and any RepType other than 'BS'
        // prints the profit and loss title. For example '0' and 'BS' give a line that starts
        // 'Standalone Balance Sheet for period ' and is followed by the two dates. SpacingBefore 0
        // keeps the line close under the CIN.
        document.Add(FormatParagraph((IsConsolidated == "0" ? "Standalone" : "Consolidate") + (RepType == "BS" ? " Balance Sheet" : " Profit and Loss Statement") + " for period " + DateOfStartOfReportingPeriod + " to " + DateOfEndOfReportingPeriod, false, 1, 8, -1, 0));

        // CompId is added as a Guid value, while ClientId, FinYear and IsConsolidated go in as the
        // normalised strings.
        obj.Clear();
        obj.Add("Action", "GetSYFormListCustom");
        obj.Add("ReportType", RepType);
        obj.Add("CompId", new Guid(CompID));
        obj.Add("ClientId", ClientId);
        obj.Add("FinYear", FinYear);
        obj.Add("IsConsolidated", IsConsolidated);

        // Each row of the first result table is read for TableName, FormID and IsTupple. The row
        // order sets the order in which the forms appear in the PDF.
        DataSet FormList = objMain.GetDataSet("spCustomReportlist", System.Data.CommandType.StoredProcedure, obj);

        // With an empty form list not even the general sheet is written, so the PDF holds only the
        // three cover lines.
        if (FormList.Tables[0].Rows.Count > 0)
        {
            // The general info sheet is written first, without a page break, so that it follows
            // the cover lines on page 1. The loop then skips it so it is not printed twice.
            SheetWrite("tblSY400100", "400100", document, CompID, ClientId, FinYear, IsConsolidated, false);


            // Rows are handled in list order. For each row the form itself is written first, then
            // any GridTable forms nested in it.
            for (int i = 0; i <= FormList.Tables[0].Rows.Count - 1; i++)
            {
                // Names are compared after ToLower, so the two general-info table names are
                // skipped in any casing.
                if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy400101" || FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy400100")
                {
                }
                else
                {
                    // IsTupple '1' selects the nine-argument overload, which prints a current-year
                    // grid and a previous-year grid with one column per stored record. Any other
                    // value, including an empty one, uses the fixed three-column layout.
                    if (FormList.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                    {
                        SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                    else
                    {
                        if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100300" || FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100400")
                        {
                            // Only one cash flow form is printed: 100300 for the direct method,
                            // and 100400 for any other value.
                            if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100300" && TypeofCashFlowStatement.ToLower() == "direct method")
                            {
                                SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                            }
                            else if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100400" && TypeofCashFlowStatement.ToLower() != "direct method")
                            {
                                SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                            }
                        }
                        else
                        {
                            // Every other non-tuple form is written in the fixed layout, each one
                            // starting on a new page.
                            SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                        }
                    }
                }
                // Each form's nested GridTable forms are printed right after their parent. When a
                // nested form has no display table name, it is printed as a plain tuple table.
                DataSet dsGridTables = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail] where formnameid='" + FormList.Tables[0].Rows[i]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblSYFormMaster FM on FD.FieldName=FM.FormNumber");
                for (int j = 0; j <= dsGridTables.Tables[0].Rows.Count - 1; j++)
                {
                    // A NULL display table name, which an unmatched join gives, also reads as ''
                    // through ToString and takes this branch.
                    if (dsGridTables.Tables[0].Rows[j][2].ToString() == "")
                    {

                        // Without a display table, the nested form is written through the
                        // nine-argument tuple overload, which reads the insert table directly.
                        SheetWrite(dsGridTables.Tables[0].Rows[j][0].ToString(),
                                    dsGridTables.Tables[0].Rows[j][1].ToString(),
                                    document,
                                    CompID,
                                    ClientId,
                                    FinYear,
                                    IsConsolidated,
                                    true,
                                    true);
                    }
                    else
                    {
                        // Columns 0, 2 and 1 are passed as TableName, ViewName and FormName, so in
                        // this call the display table sits between the insert table and the form
                        // number.
                        SheetWrite(dsGridTables.Tables[0].Rows[j][0].ToString(),
                                    dsGridTables.Tables[0].Rows[j][2].ToString(),
                                    dsGridTables.Tables[0].Rows[j][1].ToString(),
                                    document, CompID,
                                    ClientId,
                                    FinYear,
                                    IsConsolidated,
                                    true,
                                    true);
                    }
                    
                }
            }
        }
        // Closing the document finishes the PDF and closes the file stream that PdfWriter owns.
        // The stream is not closed if an exception occurs earlier.
        document.Close();
        msPDF.Close();
        // The caller can split the result at '*': the first part names the file under
        // ~/attachments and the second is the suggested download name.
        return  Path.GetFileName(NNNNN) + "*" + PDFName;
    }
    /// <summary>
    /// Does the same as CreatePDFSY for the 1415 schema. The general-info sheet 400101 is always
    /// written right after 400100, as a tuple table.
    /// </summary>
    public string CreatePDFSY1415(string CompID, string ClientId,  string FinYear, string IsConsolidated, string RepType)
    {
        CompID = new Guid(CompID).ToString();
        ClientId = long.Parse(ClientId).ToString();
        FinYear = EscapeSqlLiteral(FinYear);
        IsConsolidated = EscapeSqlLiteral(IsConsolidated);
        string PDFName = "";


        // Unlike CreatePDFSY, the general row is read from tblSYnew400100, with the same WHERE
        // filter and ordering.
        DataSet dsGeneralInfo = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblSYnew400100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='"+ CompID + "' AND GM.sFinYear='" + FinYear + "' ORDER BY sFinYear desc ");
        if (dsGeneralInfo.Tables[0].Rows.Count == 0)
        {
            return "";
        }
        // The same fields as in CreatePDFSY are taken from row 0, and TypeofCashFlowStatement
        // again decides between the two cash flow forms.
        string TypeofCashFlowStatement = dsGeneralInfo.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
        string CompanyName = dsGeneralInfo.Tables[0].Rows[0]["sCompanyName"].ToString();
        string DateOfStartOfReportingPeriod = XlsDate(dsGeneralInfo.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string DateOfEndOfReportingPeriod = XlsDate(dsGeneralInfo.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        LR = dsGeneralInfo.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        CINNo = dsGeneralInfo.Tables[0].Rows[0]["sCIN"].ToString();

        if (!FinYear.Contains('-'))
            PDFName = RepType + "_" + FinYear.Substring(4, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";
        else
            PDFName = RepType + "_" + FinYear.Substring(5, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";

        

        string NNNNN;
        Hashtable obj = new Hashtable();

       
            NNNNN = HttpContext.Current.Server.MapPath("~/attachments") + "\\PD_" + FinYear + CompID + ClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".pdf";
   
        FileStream msPDF = new FileStream(NNNNN, FileMode.Create);

        iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 30, 50, 50);
        iTextSharp.text.pdf.PdfWriter PDFWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(document, msPDF);
        document.AddTitle("Example Reporting Software Ltd.");
        document.AddSubject("dalsaNex");
        document.AddCreator("Example Reporting Software Ltd.");
        document.AddAuthor("Report Generator");
        document.AddKeywords("dalsaNex");
        document.AddProducer();
        document.Open();

        document.Add(FormatParagraph(CompanyName, true, 1, 10, 0));
        document.Add(FormatParagraph(CINNo, false, 1, 9, 0));
        document.Add(FormatParagraph((IsConsolidated == "0" ? "Standalone" : "Consolidate") + (RepType == "BS" ? " Balance Sheet" : " Profit and Loss Statement") + " for period " + DateOfStartOfReportingPeriod + " to " + DateOfEndOfReportingPeriod, false, 1, 8, -1, 0));

        obj.Clear();
        obj.Add("Action", "GetSYFormListCustom");
        obj.Add("ReportType", RepType);
        obj.Add("CompId", new Guid(CompID));
        obj.Add("ClientId", ClientId);
        obj.Add("FinYear", FinYear);
        obj.Add("IsConsolidated", IsConsolidated);

        // spCustomReportlist1415 supplies the form list for this schema, with the same TableName,
        // FormID and IsTupple columns read below.
        DataSet FormList = objMain.GetDataSet("spCustomReportlist1415", System.Data.CommandType.StoredProcedure, obj);

        if (FormList.Tables[0].Rows.Count > 0)
        {
            // 400100 is written as a fixed form without a page break, so it follows the cover
            // lines. SheetWrite1415 also replaces its report-nature value with 'Standalone' or
            // 'Consolidate' to match IsConsolidated.
            SheetWrite1415("tblsynew400100", "400100", document, CompID, ClientId, FinYear, IsConsolidated, false);
            // IsTupple true selects the nine-argument SheetWrite1415, so 400101 prints as a
            // current-year grid and a previous-year grid, each on a new page.
            SheetWrite1415("tblsynew400101", "400101", document, CompID, ClientId, FinYear, IsConsolidated, true, true);

            for (int i = 0; i <= FormList.Tables[0].Rows.Count - 1; i++)
            {
                // Both general-info tables were written above, so they are skipped here by their
                // lower-cased names.
                if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew400101" || FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew400100")
                {
                }
                else
                {
                    if (FormList.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                    {
                        SheetWrite1415(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                    else
                    {
                        // Same cash flow rule as in CreatePDFSY: tblsynew100300 for the direct
                        // method and tblsynew100400 for any other value.
                        if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" || FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400")
                        {
                            if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" && TypeofCashFlowStatement.ToLower() == "direct method")
                            {
                                SheetWrite1415(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                            }
                            else if (FormList.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400" && TypeofCashFlowStatement.ToLower() != "direct method")
                            {
                                SheetWrite1415(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                            }
                        }
                        else
                        {
                            SheetWrite1415(FormList.Tables[0].Rows[i]["TableName"].ToString(), FormList.Tables[0].Rows[i]["FormID"].ToString(), document, CompID, ClientId, FinYear, IsConsolidated, true);
                        }
                    }
                }

                // Unlike CreatePDFSY, GridTable rows with status 'O' are left out, so the forms
                // nested through them are not printed. The columns are read by position as before:
                // 0 insert table, 1 form number, 2 display table.
                DataSet dsGridTables = objMain.GetDataSet("select  FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail1415] where formnameid='" + FormList.Tables[0].Rows[i]["FormID"].ToString() + "' and status!='O' and elementtype='GridTable')FD left join tblSYFormMaster1415 FM on FD.FieldName=FM.FormNumber");
                for (int j = 0; j <= dsGridTables.Tables[0].Rows.Count - 1; j++)
                {
                    if (dsGridTables.Tables[0].Rows[j][2].ToString() == "")
                    {

                        // With no display table, the nested form prints through the nine-argument
                        // SheetWrite1415.
                        SheetWrite1415(dsGridTables.Tables[0].Rows[j][0].ToString(),
                                    dsGridTables.Tables[0].Rows[j][1].ToString(),
                                    document,
                                    CompID,
                                    ClientId,
                                    FinYear,
                                    IsConsolidated,
                                    true,
                                    true);
                    }
                    else
                    {
                        SheetWrite1415(dsGridTables.Tables[0].Rows[j][0].ToString(),
                                    dsGridTables.Tables[0].Rows[j][2].ToString(),
                                    dsGridTables.Tables[0].Rows[j][1].ToString(),
                                    document, CompID,
                                    ClientId,
                                    FinYear,
                                    IsConsolidated,
                                    true,
                                    true);
                    }
                }
            }
        }
        document.Close();
        msPDF.Close();
        return Path.GetFileName(NNNNN) + "*" + PDFName;
    }
    #endregion
    /// <summary>
    /// Builds the report for the older schema. The general row is picked by client and by
    /// FinYear. ParentChildList is loaded here and is
    /// later excluded from the 2010-2011 structures.
    /// </summary>
    public string CreatePDF(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        CompID = new Guid(CompID).ToString();
        ClientId = long.Parse(ClientId).ToString();
        FinYear = EscapeSqlLiteral(FinYear);
        IsConsolidated = EscapeSqlLiteral(IsConsolidated);
        string PDFName = "";
        // The older schema keeps its general row in tblMCA610000. Besides the shared fields it
        // supplies the balance sheet and income statement types that pick layouts in the loop
        // below.
        DataSet dsGeneralInfo = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompID + "' AND GM.sFinYear='" + FinYear + "' ORDER BY sFinYear desc ");
        if (dsGeneralInfo.Tables[0].Rows.Count == 0)
        {
            return "";
        }
        string TypeofCashFlowStatement = dsGeneralInfo.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
        // TypeofBalancesheet and TypeOfIncomeStatement each pick one of two forms in the loop.
        string TypeofBalancesheet = dsGeneralInfo.Tables[0].Rows[0]["TypeofBalancesheet"].ToString();
        string TypeOfIncomeStatement = dsGeneralInfo.Tables[0].Rows[0]["TypeOfIncomeStatement"].ToString();
        string CompanyName = dsGeneralInfo.Tables[0].Rows[0]["sCompanyName"].ToString();
        string DateOfStartOfReportingPeriod = XlsDate(dsGeneralInfo.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string DateOfEndOfReportingPeriod = XlsDate(dsGeneralInfo.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        LR = dsGeneralInfo.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        CINNo = dsGeneralInfo.Tables[0].Rows[0]["sCIN"].ToString();

        if (!FinYear.Contains('-'))
            PDFName = RepType + "_" + FinYear.Substring(4, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";
        else
            PDFName = RepType + "_" + FinYear.Substring(5, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".pdf";


        Hashtable obj = new Hashtable();

        // spMCAPreChildExe is given nIsConsolidate as the key for the report mode, where the
        // form-list call below uses IsConsolidated.
        obj.Clear();
        obj.Add("Action", "Report");

        obj.Add("CompID", new Guid(CompID));
        obj.Add("ClientId", ClientId);
        obj.Add("FinYear", FinYear);
        obj.Add("nIsConsolidate", IsConsolidated);
        // Only row 0, column 0 of the result is read, and any further rows are ignored.
        DataTable dtPreChild = objMain.GetDataTable("spMCAPreChildExe", System.Data.CommandType.StoredProcedure, obj);
        if (dtPreChild.Rows.Count > 0)
        {
            // ParentChildList is spliced raw into "nID not in(...)" and is assumed to be a
            // comma-separated list of IDs. It persists on the instance and is also read by the
            // other SheetWrite calls.
            ParentChildList = dtPreChild.Rows[0][0].ToString();
        }
        else
        {
            // Resetting the field matters because it persists on the instance: without this, a
            // list from an earlier CreatePDF call would still exclude rows.
            ParentChildList = "";
        }


        // Stored file path in the same PD_ pattern as the other entry points, under ~/attachments.
        string SourceFileName = System.Web.HttpContext.Current.Server.MapPath("~/attachments") + "\\PD_" + FinYear + CompID + ClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".pdf";
        FileStream msPDF = new FileStream(SourceFileName, FileMode.Create);

        iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 30, 50, 50);
        iTextSharp.text.pdf.PdfWriter PDFWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(document, msPDF);
        document.AddTitle("Example Reporting Software Ltd.");
        document.AddSubject("dalsaNex");
        document.AddCreator("Example Reporting Software Ltd.");
        document.AddAuthor("Report Generator");
        document.AddKeywords("dalsaNex");
        document.AddProducer();
        document.Open();

        document.Add(FormatParagraph(CompanyName, true, 1, 10, 0));
        document.Add(FormatParagraph(CINNo, false, 1, 9, 0));
        document.Add(FormatParagraph((IsConsolidated == "0" ? "Standalone" : "Consolidate") + (RepType == "BS" ? " Balance Sheet" : " Profit and Loss Statement") + " for period " + DateOfStartOfReportingPeriod + " to " + DateOfEndOfReportingPeriod, false, 1, 8, -1, 0));

        obj.Clear();
        obj.Add("Action", "GetFormListCustom");
        obj.Add("ReportType", RepType);
        obj.Add("CompId", new Guid(CompID));
        obj.Add("ClientId", ClientId);
        obj.Add("FinYear", FinYear);
        obj.Add("IsConsolidated", IsConsolidated);
        DataSet FormList = objMain.GetDataSet("spCustomReportlist", System.Data.CommandType.StoredProcedure, obj);
        if (FormList.Tables[0].Rows.Count > 0)
        {
            // Written without a page break, so the general sheet follows the cover lines on page
            // 1.
            SheetWrite("tblMCA610000", "610000", document, CompID, ClientId, FinYear, IsConsolidated, false);

            // The principal products table is printed only for profit and loss reports,
            // immediately after the general sheet.
            if (RepType == "PL")
                SheetWrite("tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract", "610000", document, CompID, ClientId, FinYear, IsConsolidated, true, true);

            // Forms are routed by exact, case-sensitive table names, unlike the SY entry points,
            // which lower-case the names first.
            for (int i = 0; i <= FormList.Tables[0].Rows.Count - 1; i++)
            {
                // The general table and the principal products table were written above, so both
                // are skipped here.
                if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract" || FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA610000")
                {
                }
                else
                {
                    // These tables and views hold repeating records and are printed through the
                    // nine-argument tuple overload. In this method this name list decides which
                    // forms are tuples, and the form list's IsTupple column is not read.
                    if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100100_DetailsOfEveryClassOfShareCapital" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA101600_DetailsOfEveryClassOfDebenture" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200300_DetailsOfGoods" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200300_DetailsOfRawMaterialsConsumed" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA400700_DetailsOfAmalgamation" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA400900_DetailsOfPrimarySegments" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA400900_DetailsOfSecondarySegments" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401000_DetailsOfRelatedPartyTransactions" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "vwDetailsofamountandnatureofrelatedpartytransactions" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401300_DetailsOfSubsidiaries" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401500_DetailsOfInvestmentsInAssociates" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401600_DetailsOfInvestmentsInJointVentures" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA402100_DetailsOfBalancesWithForeignBanks" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA402200_DetailsOfAmountsDueToMicroSmallMediumEnterprises" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA402500_AcquisitionAndDisposalOfCurrentInvestments" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "vwAuditor" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector630000" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector640000" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA640000_DetailsOfManagerSigningBalanceSheet" ||
                        FormList.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector402300")
                    {
                        SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                                    FormList.Tables[0].Rows[i]["FormID"].ToString(),
                                    document,
                                    CompID,
                                    ClientId,
                                    FinYear,
                                    IsConsolidated,
                                    true,
                                    true);
                    }
                    else if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200000" || FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200010")
                    {
                        // Income statement: tblMCA200000 when the type is 'main' in any casing,
                        // and tblMCA200010 for every other type, so exactly one of the two prints
                        // when both are listed.
                        if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200000" && TypeOfIncomeStatement.ToLower() == "main")
                        {
                            SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                                        FormList.Tables[0].Rows[i]["FormID"].ToString(),
                                        document,
                                        CompID,
                                        ClientId,
                                        FinYear,
                                        IsConsolidated,
                                        true);
                        }
                        else if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200010" && TypeOfIncomeStatement.ToLower() != "main")
                        {
                            SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                                        FormList.Tables[0].Rows[i]["FormID"].ToString(),
                                        document,
                                        CompID,
                                        ClientId,
                                        FinYear,
                                        IsConsolidated,
                                        true);
                        }
                    }
                    else if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100000" || FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100010")
                    {
                        // Prints only the balance sheet layout whose exact lower-cased format text
                        // matches. Any other value prints neither layout.
                        if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100000" && TypeofBalancesheet.ToLower() == "sources and application of funds [vertical format]")
                        {
                            SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                                        FormList.Tables[0].Rows[i]["FormID"].ToString(),
                                        document,
                                        CompID,
                                        ClientId,
                                        FinYear,
                                        IsConsolidated,
                                        true);
                        }
                        else if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100010" && TypeofBalancesheet.ToLower() == "total assets and liabilities [horizontal format]")
                        {
                            SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                                        FormList.Tables[0].Rows[i]["FormID"].ToString(),
                                        document,
                                        CompID,
                                        ClientId,
                                        FinYear,
                                        IsConsolidated,
                                        true);
                        }
                    }
                    else if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" || FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010")
                    {
                        // Unlike the other branches, this compares the cash flow type
                        // case-sensitively.
                        if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010" && TypeofCashFlowStatement == "Direct Method")
                        {
                            SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                                        FormList.Tables[0].Rows[i]["FormID"].ToString(),
                                        document,
                                        CompID,
                                        ClientId,
                                        FinYear,
                                        IsConsolidated,
                                        true);
                        }
                        else if (FormList.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" && TypeofCashFlowStatement != "Direct Method")
                        {
                            SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                                        FormList.Tables[0].Rows[i]["FormID"].ToString(),
                                        document,
                                        CompID,
                                        ClientId,
                                        FinYear,
                                        IsConsolidated,
                                        true);
                        }
                    }

                    else
                    {
                        // Any form not matched above is a fixed form and is written on a new page.
                        SheetWrite(FormList.Tables[0].Rows[i]["TableName"].ToString(),
                            FormList.Tables[0].Rows[i]["FormID"].ToString(),
                            document, CompID,
                            ClientId,
                            FinYear,
                            IsConsolidated,
                            true);
                    }
                }
            }
        }

        document.Close();
        msPDF.Close();

        return Path.GetFileName(SourceFileName) + "*" + PDFName;
    }
    /// <summary>
    /// Writes a fixed two-year form from spDocExport, or from spSYDocExport for years other than
    /// 2010-2011. The general info forms 400100 and 610000 are always fetched with nIsConsolidate
    /// 0. Nothing is written unless there is more than the title row.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, iTextSharp.text.Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        // These name/value pairs are passed through objMain to spDocExport or spSYDocExport.
        // ParentChildList is sent trimmed and is empty unless CreatePDF filled it.
        Hashtable obj = new Hashtable();

        obj.Clear();
        obj.Add("uCompID", CompID);
        obj.Add("nClientId", ClientId);
        obj.Add("sCYear", FinYear);
        obj.Add("ParentChildList", ParentChildList.Trim());
        // The general-info forms pass the integer 0, while every other form passes IsConsolidated
        // as its string.
        if (FormName == "400100" || FormName == "610000")
            obj.Add("nIsConsolidate", 0);
        else
            obj.Add("nIsConsolidate", IsConsolidated);
        obj.Add("FormName", FormName);
        obj.Add("Tablename", TableName);

        DataSet TableData = new DataSet();
        // Only the exact text '2010-2011' selects spDocExport, and every other FinYear uses
        // spSYDocExport.
        if (FinYear == "2010-2011")
        {
            TableData = objMain.GetDataSet("spDocExport", System.Data.CommandType.StoredProcedure, obj);
        }
        else
        {
            TableData = objMain.GetDataSet("spSYDocExport", System.Data.CommandType.StoredProcedure, obj);
        }

        // The page break sits inside this test, so an empty form leaves no blank page and prints
        // no heading.
        if (TableData.Tables[0].Rows.Count > 1)
        {
            if (BeforePageBreak)
                document.NewPage();
            // Row 0, column 0 is the form title. The empty paragraph after it adds a 2pt gap, and
            // the rounding note is right-aligned (align 2).
            document.Add(FormatParagraph(TableData.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
            document.Add(FormatParagraph("", false, 1, 8, 2));
            document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));
            // HeaderFirstRow false and SkipFirstRowinTable true: the title row printed above is
            // left out of the table body.
            CreateTable(document, TableData.Tables[0], false, true);
        }
    }
    /// <summary>
    /// Fixed-form writer for the 1415 schema. It builds the same parameters as SheetWrite and reads
    /// the rows from spSYDocExport1415. For tblsynew400100 it rewrites the report-nature value
    /// before printing, and it prints only when there are rows beyond the title.
    /// </summary>
    protected void SheetWrite1415(string TableName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        Hashtable obj = new Hashtable();

        obj.Clear();
        obj.Add("uCompID", CompID);
        obj.Add("nClientId", ClientId);
        obj.Add("sCYear", FinYear);
        // As in SheetWrite, ParentChildList goes to the procedure trimmed. It is empty unless
        // CreatePDF ran earlier on this instance.
        obj.Add("ParentChildList", ParentChildList.Trim());
        if (FormName == "400100" || FormName == "610000")
            obj.Add("nIsConsolidate", 0);
        else
            obj.Add("nIsConsolidate", IsConsolidated);
        obj.Add("FormName", FormName);
        obj.Add("Tablename", TableName);

        DataSet TableData = new DataSet();
        if (FinYear == "2010-2011")
        {
            TableData = objMain.GetDataSet("spSYDocExport1415", System.Data.CommandType.StoredProcedure, obj);
        }
        else
        {
            TableData = objMain.GetDataSet("spSYDocExport1415", System.Data.CommandType.StoredProcedure, obj);
        }

        // Overwrites the report-nature value with the text for the chosen mode, so the
        // general-info sheet matches the report being built. When no row has that label, nothing
        // changes.
        if (TableName == "tblsynew400100")
        {
            DataRow[] foundRow;
            foundRow = TableData.Tables[0].Select("Label='Nature of report standalone consolidated'");
            // IndexOf turns the matched row into a position in Rows. Column 1 of that row is the
            // cell CreateTable prints under 'Current Year'.
            int Position = foundRow.Length > 0 ? TableData.Tables[0].Rows.IndexOf(foundRow[0]) : -1;
            if (Position != -1)
            {
                // IsConsolidated values other than '1' and '0' leave the stored text unchanged.
                if (IsConsolidated == "1")
                    TableData.Tables[0].Rows[Position][1] = "Consolidate";
                else if (IsConsolidated == "0")
                    TableData.Tables[0].Rows[Position][1] = "Standalone";

                TableData.AcceptChanges();
            }
        }

        // Same print rule as in SheetWrite: nothing is printed, not even a heading, unless there
        // are rows beyond the title.
        if (TableData.Tables[0].Rows.Count > 1)
        {
            if (BeforePageBreak)
                document.NewPage();
            document.Add(FormatParagraph(TableData.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
            document.Add(FormatParagraph("", false, 1, 8, 2));
            document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));
            CreateTable(document, TableData.Tables[0], false, true);
        }
    }
    /// <summary>
    /// Writes a tuple form as two grids, the current year first and then the previous year, with
    /// one column per stored record. It returns early when the current year has no records, so the
    /// previous year is then never printed. A missing previous year stops output after the
    /// current-year grid.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        #region"get Current Year Data"
        // The year filter is kept as a clause so that the previous-year half can put its own year
        // into the same queries.
        string WhereClasue = " sFinYear='" + FinYear + "' ";
        string ExcludeChildClause = "";
        // An empty list adds no clause. The clause is used only by the 2010-2011 structure
        // queries, because the later schema's query does not filter by it.
        if (ParentChildList != "")
        {
            ExcludeChildClause = " and  nID not in(" + ParentChildList + ") ";
        }

        Hashtable obj = new Hashtable();
        DataSet dtCurrent = new DataSet();

        // dt will hold the form's structure: one row per line item with Label, FieldName, flags
        // and nID, plus one column per record added below.
        DataSet dt = new DataSet();

        // tblTuppleID, tblTuppleFootnote and the other tuple tables are instance fields that
        // CreateTableTupple reads. They must be reset and filled here, before each grid is
        // rendered, or the grid would pick up the previous form's data.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        // Current-year footnotes for this form, company, client and mode. CreateTableTupple later
        // matches them to cells by TagId and npid.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        // These form IDs load their records through the spSYTuppleExport procedure. All other
        // forms read the table named TableName directly.
        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503")
        {
            obj.Clear();
            obj.Add("nClientId", ClientId);
            obj.Add("uCompID", CompID);
            obj.Add("sCYear", FinYear);
            obj.Add("nIsConsolidate", IsConsolidated);
            obj.Add("FormName", FormName);
            obj.Add("Tablename", TableName);

          
            // The procedure's first result table must have the same shape as a direct select, an
            // nId column and one column per FieldName, because both are read by name below.
            dtCurrent = objMain.GetDataSet("spSYTuppleExport", System.Data.CommandType.StoredProcedure, obj);
        }
        else
            dtCurrent = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        // The heading is added only after this test, so with no current-year records the form
        // prints nothing at all.
        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }
        if (FinYear == "2010-2011")
        {
            // The 2010-2011 structure query returns nID too, for the TextBlock lookup and the
            // footnote TagId filter.
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType,nID from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + ExcludeChildClause + " order by nID");
        }
        else
        {
            // The later schema orders structure rows by controlID and leaves out the Member data
            // type. Level is the 1-based position of the label's first non-blank character, halved
            // with integer division: 'Revenue' gives 1/2 = 0, '  Revenue' gives 3/2 = 1 and '
            // Revenue' gives 5/2 = 2. Both structure queries in this method return nine columns,
            // with FieldName at index 1, where the fill loop reads it.
            dt = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,fd.nID from dbo.tblsyformdetail fd inner join  tblSYFormMaster fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "' and fm.inserttablename='" + TableName + "' and fd.Datatype not in('Member') order by fd.controlID");
        }
        // ControlsCount is taken before the record columns are added. Record k therefore lands at
        // column index ControlsCount + k, which is the same column named (k+1) by the loop below.
        int ControlsCount = dt.Tables[0].Columns.Count;
        // The break comes before any heading, so when BeforePageBreak is set each year's grid
        // starts on its own page.
        if (BeforePageBreak)
            document.NewPage();
        // Row 0 of the structure supplies the form title. CreateTableTupple skips that row when
        // SkipFirstRowinTable is true.
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        // 'Current Year' is a bold, centred subheading; align 1 is centre in the library's
        // constants.
        document.Add(FormatParagraph("Current Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        // With the nine structure columns, record 1 goes to the column named '1' at index 9,
        // record 2 to column '2' at index 10, and so on.
        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            // tblTuppleID gets one row per record in the same order, so the slice renderer can
            // find which stored nId a value column shows.
            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        // The outer loop walks structure rows from the top down and the inner loop walks records,
        // so the upward marking below meets only rows that were already filled.
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {

                // Abstract headings that are neither calculated nor an AXIS element hold no
                // values. Breaking leaves the value cells of the row empty; the row can still be
                // shown through the upward flagging below.
                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }

                // Text blocks are fetched per cell from spSYTextBlock, keyed by the structure
                // row's nID as TagId and the record's nId as nPID. When nothing comes back the
                // cell stays empty.
                if (dt.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    obj.Clear();
                    obj.Add("Action", "GetSYTextBlockDetail");
                    obj.Add("uCompID", CompID);
                    obj.Add("nClientId", ClientId);
                    obj.Add("sFinYear", FinYear);
                    obj.Add("nIsConsolidate", IsConsolidated);
                    obj.Add("FormId", FormName);
                    obj.Add("TagId", dt.Tables[0].Rows[j]["nID"].ToString());
                    obj.Add("nPID", dtCurrent.Tables[0].Rows[k]["nId"].ToString());

                    DataSet dtTxt = objMain.GetDataSet("spSYTextBlock", System.Data.CommandType.StoredProcedure, obj);
                    if (dtTxt.Tables[0].Rows.Count > 0)
                    {
                        string txt = dtTxt.Tables[0].Rows[0]["TagValue"].ToString();
                        // Only the first returned TagValue is used.
                        dt.Tables[0].Rows[j][k + ControlsCount] = txt;
                    }
                }
                else
                {
                    // Other data types copy the record's value from the column named by the row's
                    // FieldName (index 1). A FieldName that is absent from the record table
                    // throws.
                    dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                }
                // The emptiness test reads the raw record value even for text blocks, so a
                // text-block row is shown only when its FieldName column in the record is
                // non-empty.
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    // Walks upward and marks the abstract headings above a filled row, stopping at
                    // the first row already marked. For example, a value at row 9 marks headings
                    // at rows 7 and 4 unless row 8 is already marked.
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }

        // Recount is the number of records, which fixes how many three-column slices are drawn.
        // This grid's notes follow it directly.
        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);

        #endregion

        #region"get Current Year Data End"


        string PrevYear = "";
        PrevYear = genInfo.getPreviousYear(FinYear);
        // The previous year's footnotes and records are selected by this clause, while the
        // text-block lookup uses PrevYear directly. Both come from getPreviousYear.
        WhereClasue = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";

        // The previous-year source follows the same form list as the current year, so both grids
        // of a form are read the same way.
        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503")
        {
            obj.Clear();
            obj.Add("nClientId", ClientId);
            obj.Add("uCompID", CompID);
            obj.Add("sCYear", PrevYear);
            obj.Add("nIsConsolidate", IsConsolidated);
            obj.Add("FormName", FormName);
            obj.Add("Tablename", TableName);

          
            dtCurrent = objMain.GetDataSet("spSYTuppleExport", System.Data.CommandType.StoredProcedure, obj);
        }
        else
            dtCurrent = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }

        // The ID map and footnotes are rebuilt only once previous-year records exist, so
        // CreateTableTupple reads the previous year's record IDs and notes.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        if (FinYear == "2010-2011")
        {
            // The structure is read again instead of being reused, because dt already carries the
            // current year's record columns and DisplayinReport flags.
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType,nID from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + ExcludeChildClause + " order by nID");
        }
        else
        {
            dt = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField, fd.nID from dbo.tblSYFormDetail FD inner join dbo.tblSYFormMaster FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + FormName + "' and fm.InsertTableName='" + TableName + "' and fd.Datatype not in ('Member') order by fd.controlID ");
        }

        // These are the same nine structure columns, so previous-year records again start at index
        // 9.
        ControlsCount = dt.Tables[0].Columns.Count;

        if (BeforePageBreak)
            document.NewPage();
        // The title is printed again, this time with a 'Previous Year' subheading.
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Previous Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {

                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }
                if (dt.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    obj.Clear();
                    obj.Add("Action", "GetSYTextBlockDetail");
                    obj.Add("uCompID", CompID);
                    obj.Add("nClientId", ClientId);
                    // This grid's text blocks are looked up by PrevYear, and the rest of the key
                    // is the same as for the current year.
                    obj.Add("sFinYear", PrevYear);
                    obj.Add("nIsConsolidate", IsConsolidated);
                    obj.Add("FormId", FormName);
                    obj.Add("TagId", dt.Tables[0].Rows[j]["nID"].ToString());
                    obj.Add("nPID", dtCurrent.Tables[0].Rows[k]["nId"].ToString());

                    DataSet dtTxt = objMain.GetDataSet("spSYTextBlock", System.Data.CommandType.StoredProcedure, obj);
                    if (dtTxt.Tables[0].Rows.Count > 0)
                    {
                        string txt = dtTxt.Tables[0].Rows[0]["TagValue"].ToString();
                        dt.Tables[0].Rows[j][k + ControlsCount] = txt;
                    }
                }
                else
                {
                    dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                }
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }


        // Recount now counts previous-year records, so this grid may split into a different number
        // of slices than the current one.
        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);
        #endregion
    }
    /// <summary>
    /// Does the same as the four-argument tuple SheetWrite, but against the 1415 tables and
    /// procedures. It also excludes form detail rows whose status is 'O'.
    /// </summary>
    protected void SheetWrite1415(string TableName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        #region"get Current Year Data"
        string WhereClasue = " sFinYear='" + FinYear + "' ";
        string ExcludeChildClause = "";
        if (ParentChildList != "")
        {
            ExcludeChildClause = " and  nID not in(" + ParentChildList + ") ";
        }

        Hashtable obj = new Hashtable();
        DataSet dtCurrent = new DataSet();

        DataSet dt = new DataSet();

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        // Footnotes for the 1415 schema come from tblSYnewFootNote rather than tblSYFootNote.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        // Extends the tuple-procedure list with four further form IDs. The same list is repeated
        // for the previous year below and must be kept in step with this one.
        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503" ||
            FormName == "400201" || FormName == "400407" || FormName == "400408" || FormName == "400409" )
        {
            obj.Clear();
            obj.Add("nClientId", ClientId);
            obj.Add("uCompID", CompID);
            obj.Add("sCYear", FinYear);
            obj.Add("nIsConsolidate", IsConsolidated);
            obj.Add("FormName", FormName);
            obj.Add("Tablename", TableName);

            // For the listed forms, spSYTuppleExport1415 takes the place of spSYTuppleExport and
            // gets the same parameters.
            dtCurrent = objMain.GetDataSet("spSYTuppleExport1415", System.Data.CommandType.StoredProcedure, obj);
        }
        else
            dtCurrent = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }
        if (FinYear == "2010-2011")
        {
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + ExcludeChildClause + " order by nID");
        }
        else
        {
            dt = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,fd.nID from dbo.tblsyformdetail1415 fd inner join  tblSYFormMaster1415 fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "' and status!='O' and fm.inserttablename='" + TableName + "' and fd.Datatype not in('Member') order by fd.controlID");
        }
        int ControlsCount = dt.Tables[0].Columns.Count;
        if (BeforePageBreak)
            document.NewPage();
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Current Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {

                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }

                if (dt.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    obj.Clear();
                    obj.Add("Action", "GetSYTextBlockDetail");
                    obj.Add("uCompID", CompID);
                    obj.Add("nClientId", ClientId);
                    obj.Add("sFinYear", FinYear);
                    obj.Add("nIsConsolidate", IsConsolidated);
                    obj.Add("FormId", FormName);
                    obj.Add("TagId", dt.Tables[0].Rows[j]["nID"].ToString());
                    obj.Add("nPID", dtCurrent.Tables[0].Rows[k]["nId"].ToString());

                    // Text blocks come from spSYTextBlock1415, with the same key names as in
                    // SheetWrite.
                    DataSet dtTxt = objMain.GetDataSet("spSYTextBlock1415", System.Data.CommandType.StoredProcedure, obj);
                    if (dtTxt.Tables[0].Rows.Count > 0)
                    {
                        string txt = dtTxt.Tables[0].Rows[0]["TagValue"].ToString();
                        dt.Tables[0].Rows[j][k + ControlsCount] = txt;
                    }
                }
                else
                {
                    dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                }
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }

        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);

        #endregion

        #region"get Current Year Data End"


        string PrevYear = "";
        PrevYear = genInfo.getPreviousYear(FinYear);


        // For these two forms the previous-year query matches only rows whose sFinYear is empty,
        // not the prior year.
        if (FormName == "301001" || FormName == "301002")
            WhereClasue = "sFinYear=''";
        else
            WhereClasue = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";

        // The four further form IDs appear here in a different order than in the current-year
        // test, but the set of IDs is the same.
        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503" 
            || FormName == "400407" || FormName == "400408"  || FormName == "400409" || FormName == "400201")
        {
            obj.Clear();
            obj.Add("nClientId", ClientId);
            obj.Add("uCompID", CompID);
            obj.Add("sCYear", PrevYear);
            obj.Add("nIsConsolidate", IsConsolidated);
            obj.Add("FormName", FormName);
            obj.Add("Tablename", TableName);


            dtCurrent = objMain.GetDataSet("spSYTuppleExport1415", System.Data.CommandType.StoredProcedure, obj);
        }
        else
            dtCurrent = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        // The previous-year footnotes here come from tblSYnewFootNote, as for the current year.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        if (FinYear == "2010-2011")
        {
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + ExcludeChildClause + " order by nID");
        }
        else
        {
            dt = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField, fd.nID from dbo.tblSYFormDetail1415 FD inner join dbo.tblSYFormMaster1415 FM on FD.FormNameID=FM.FormNumber where  fm.FormNumber='" + FormName + "' and status!='O' and fm.InsertTableName='" + TableName + "' and fd.Datatype not in ('Member') order by fd.controlID ");
        }

        ControlsCount = dt.Tables[0].Columns.Count;

        if (BeforePageBreak)
            document.NewPage();
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Previous Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {

                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }
                if (dt.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    obj.Clear();
                    obj.Add("Action", "GetSYTextBlockDetail");
                    obj.Add("uCompID", CompID);
                    obj.Add("nClientId", ClientId);
                    // Previous-year text blocks are keyed by PrevYear. This is also true for forms
                    // 301001 and 301002, whose records were chosen by an empty sFinYear.
                    obj.Add("sFinYear", PrevYear);
                    obj.Add("nIsConsolidate", IsConsolidated);
                    obj.Add("FormId", FormName);
                    obj.Add("TagId", dt.Tables[0].Rows[j]["nID"].ToString());
                    obj.Add("nPID", dtCurrent.Tables[0].Rows[k]["nId"].ToString());

                    DataSet dtTxt = objMain.GetDataSet("spSYTextBlock1415", System.Data.CommandType.StoredProcedure, obj);
                    if (dtTxt.Tables[0].Rows.Count > 0)
                    {
                        string txt = dtTxt.Tables[0].Rows[0]["TagValue"].ToString();
                        dt.Tables[0].Rows[j][k + ControlsCount] = txt;
                    }
                }
                else
                {
                    dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                }
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }


        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);
        #endregion
    }
    /// <summary>
    /// Overload for grid tables that have a display view. The current year reads from ViewName when
    /// it is non-empty, and structure rows are matched by displayTableName. Text blocks are not
    /// looked up, so text-block rows show their raw value.
    /// </summary>
    protected void SheetWrite(string TableName, string ViewName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        #region"get Current Year Data"
        string WhereClasue = " sFinYear='" + FinYear + "' ";
        string ExcludeChildClause = "";
        if (ParentChildList != "")
        {
            ExcludeChildClause = " and  nID not in(" + ParentChildList + ") ";
        }

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        // FormName here is the nested form's number, which the entry points take from the form
        // master, so footnotes are keyed by that number.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        // Whatever table or view is read must have nId, nIsConsolidate, nClientId, uCompID and
        // sFinYear columns, because the filter, the ordering and the ID map use them.
        DataSet dtCurrent = objMain.GetDataSet("select * from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }
        DataSet dt = new DataSet();
        if (FinYear == "2010-2011")
        {
            // In the 2010-2011 branch the structure is still matched by TableName; only the later
            // schema matches by display table name.
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + ExcludeChildClause + " order by nID");
        }
        else
        {

            dt = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField, fd.nID from dbo.tblsyformdetail fd inner join  tblSYFormMaster fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "' and fm.displayTableName='" + ViewName + "' and fd.Datatype not in ('Member') order by fd.controlID");
        }
        int ControlsCount = dt.Tables[0].Columns.Count;
        if (BeforePageBreak)
            document.NewPage();
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Current Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {
                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }
                dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }

        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);

        #endregion
        #region"get Current Year Data"


        // Unlike the nine-argument overload, there is no procedure path here: both years are read
        // by a direct select.
        WhereClasue = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";

        // Here the ID map and footnotes are rebuilt before the previous-year check, unlike in the
        // nine-argument overload. With no records the method returns before they are read.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        // The previous year always reads TableName, never ViewName, so the columns named by the
        // view's structure rows must also exist in the base table.
        dtCurrent = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }

        if (FinYear == "2010-2011")
        {
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + ExcludeChildClause + " order by nID");
        }
        else
        {
            // The structure is matched by ViewName again, even though the records now come from
            // TableName.
            dt = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField, fd.nID from dbo.tblSYFormDetail FD inner join dbo.tblSYFormMaster FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + FormName + "' and fm.displayTableName='" + ViewName + "' and fd.Datatype not in ('Member') order by fd.controlId");
        }

        ControlsCount = dt.Tables[0].Columns.Count;

        if (BeforePageBreak)
            document.NewPage();
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Previous Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {

                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }
                dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }


        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);
        #endregion
    }
    /// <summary>
    /// Does the same as the ViewName SheetWrite overload, using the 1415 tables and excluding
    /// detail rows whose status is 'O'.
    /// </summary>
    protected void SheetWrite1415(string TableName, string ViewName, string FormName, Document document, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        #region"get Current Year Data"
        string WhereClasue = " sFinYear='" + FinYear + "' ";
        string ExcludeChildClause = "";
        if (ParentChildList != "")
        {
            ExcludeChildClause = " and  nID not in(" + ParentChildList + ") ";
        }

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        // Footnotes for the 1415 schema come from tblSYnewFootNote.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        DataSet dtCurrent = objMain.GetDataSet("select * from dbo." + (ViewName == "" ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }
        DataSet dt = new DataSet();
        if (FinYear == "2010-2011")
        {
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + ExcludeChildClause + " order by nID");
        }
        else
        {

            // Detail rows with status 'O' are left out, here and in the previous-year query.
            dt = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField, fd.nID from dbo.tblsyformdetail1415 fd inner join  tblSYFormMaster1415 fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "' and status!='O' and fm.displayTableName='" + ViewName + "' and fd.Datatype not in ('Member') order by fd.controlID");
        }
        int ControlsCount = dt.Tables[0].Columns.Count;
        if (BeforePageBreak)
            document.NewPage();
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Current Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {
                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }
                dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }

        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);

        #endregion
        #region"get Current Year Data"


        // There is no special rule for forms 301001 and 301002 here: the previous year is selected
        // through getPreviousYear for every form.
        WhereClasue = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + WhereClasue + " ");

        dtCurrent = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + WhereClasue + " order by sFinYear desc,nID");

        if (dtCurrent.Tables[0].Rows.Count == 0)
        {
            return;
        }

        if (FinYear == "2010-2011")
        {
            dt = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + ExcludeChildClause + " order by nID");
        }
        else
        {
            dt = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField, fd.nID from dbo.tblSYFormDetail1415 FD inner join dbo.tblSYFormMaster1415 FM on FD.FormNameID=FM.FormNumber where  fm.FormNumber='" + FormName + "' and status!='O'  and fm.displayTableName='" + ViewName + "' and fd.Datatype not in ('Member') order by fd.controlId");
        }

        ControlsCount = dt.Tables[0].Columns.Count;

        if (BeforePageBreak)
            document.NewPage();
        document.Add(FormatParagraph(dt.Tables[0].Rows[0][0].ToString(), true, 1, 8, -1));
        document.Add(FormatParagraph("Previous Year", true, 1, 8, 2));
        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));

        for (int i = 1; i <= dtCurrent.Tables[0].Rows.Count; i++)
        {
            dt.Tables[0].Columns.Add(i.ToString());

            DataRow drTupple = tblTuppleID.NewRow();

            drTupple["TuppleRecordnID"] = dtCurrent.Tables[0].Rows[i - 1]["nId"].ToString();
            drTupple["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(drTupple);
        }
        for (int j = 0; j < dt.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtCurrent.Tables[0].Rows.Count; k++)
            {

                if (dt.Tables[0].Rows[j]["Abstract"].ToString() == "1")
                {
                    if (dt.Tables[0].Rows[j]["CalculatedField"].ToString() != "1")
                    {
                        if (dt.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                            break;
                    }
                }
                dt.Tables[0].Rows[j][k + ControlsCount] = dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString();
                if (dtCurrent.Tables[0].Rows[k][dt.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dt.Tables[0].Rows[j]["DisplayinReport"] = "1";
                    for (int p = j - 1; p >= 0; p--)
                    {
                        if (dt.Tables[0].Rows[p]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dt.Tables[0].Rows[p]["Abstract"].ToString() == "1")
                            dt.Tables[0].Rows[p]["DisplayinReport"] = "1";
                    }
                }
            }
        }


        CreateTableTupple(document, dt.Tables[0], false, true, dtCurrent.Tables[0].Rows.Count, LR);
        #endregion
    }
    /// <summary>
    /// Writes a fixed three-column table: label, current year and previous year. Column offsets
    /// inside rows are positional: j+2 holds the footnotes (3, 4), j+4 holds the text blocks (5,
    /// 6), the last column is the calculated flag and the one before it is the data type. This
    /// layout relies on the column order that spSYDocExport returns.
    /// </summary>
    protected void CreateTable(Document document, DataTable table, bool HeaderFirstRow, bool SkipFirstRowinTable)
    {
        // Widths 3:1:1 give the label 60% of the row and each year column 20%.
        PdfPTable pdfTable = new PdfPTable(3);
        float[] widths = new float[] { 3.0f, 1.0f, 1.0f };
        pdfTable.SetWidths(widths);
        pdfTable.DefaultCell.Padding = 3;
        pdfTable.WidthPercentage = 100;

        pdfTable.DefaultCell.BorderWidth = 0.5f;

        bool Mannual = true;

        if (Mannual)
        {
            // Header row: an empty corner cell over the labels, then 'Current Year' and 'Previous
            // Year', bold and centred.
            for (int i = 0; i <= 2; i++)
            {
                bool isBold = true;
                PdfPCell cell;
                if (i == 0)
                {
                    cell = new PdfPCell(FormatPhrase("", isBold));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                }

                else if (i == 1)
                {
                    cell = new PdfPCell(FormatPhrase("Current Year", isBold));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                }
                else
                {
                    cell = new PdfPCell(FormatPhrase("Previous Year", isBold));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                }
                pdfTable.AddCell(cell);
            }

        }

        // Marker counters for this one table. They restart with every CreateTable call, so the
        // notes of different forms are numbered separately.
        int footnoteID = 0;
        int TextblockID = 0;
        // Starts at row 1 when SkipFirstRowinTable is set, because row 0 holds the form title.
        for (int i = SkipFirstRowinTable ? 1 : 0; i < table.Rows.Count; i++)
        {
            for (int j = 0; j <= 2; j++)
            {
                bool isBold = false;
                if (HeaderFirstRow && i == 0)
                    isBold = true;
                PdfPCell cell;
                if (j == 0)
                {
                    // Column 0 is the label, left-aligned and not formatted by data type.
                    cell = new PdfPCell(FormatPhrase(table.Rows[i][j].ToString(), isBold));
                    cell.HorizontalAlignment = Element.ALIGN_LEFT;
                }
                else
                {
                    // The second-to-last column carries the data type. 'Date', 'Decimal',
                    // 'Monetary', 'Pure', 'perShare' and 'Shares' are formatted, and anything else
                    // falls through to a left-aligned plain value. The names are compared exactly,
                    // including case.
                    string Datatype = table.Rows[i][table.Columns.Count - 2].ToString();

                    // A text block takes priority over a footnote and over the value for the same
                    // year, so the value itself is replaced by a reference.
                    if (table.Rows[i][j + 4].ToString() != "")
                    {
                        TextblockID++;
                        cell = new PdfPCell(FormatPhrase("[Textual information (" + TextblockID + ") [See below]", isBold));
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    }
                    else if (table.Rows[i][j + 2].ToString() != "")
                    {
                        footnoteID++;
                        if (Datatype == "Date")
                        {
                            // A cell with a footnote keeps its marker in front of the formatted
                            // value, e.g. '[F-2] ' followed by the dd/MM/yyyy date.
                            cell = new PdfPCell(FormatPhrase("[F-" + footnoteID + "] " + XlsDate(table.Rows[i][j].ToString()), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "Decimal"|| Datatype == "Monetary")
                        {
                            cell = new PdfPCell(FormatPhrase("[F-" + footnoteID + "] " + table.Rows[i][j].ToString(), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "Pure")
                        {
                            // A blank Pure value stays blank rather than showing a bare '%'. If it
                            // has a footnote it prints as the marker alone, e.g. '[F-1] '.
                            cell = new PdfPCell(FormatPhrase("[F-" + footnoteID + "] " + (table.Rows[i][j].ToString().Trim() == "" ? "" : table.Rows[i][j].ToString() + "%"), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "perShare")
                        {
                            // perShare and Shares add a unit prefix only when the value is not
                            // blank, e.g. '[INR/shares] 10'.
                            cell = new PdfPCell(FormatPhrase("[F-" + footnoteID + "] " + (table.Rows[i][j].ToString().Trim() == "" ? "" : "[INR/shares] " + table.Rows[i][j].ToString()), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "Shares")
                        {
                            cell = new PdfPCell(FormatPhrase("[F-" + footnoteID + "] " + (table.Rows[i][j].ToString().Trim() == "" ? "" : "[shares] " + table.Rows[i][j].ToString()), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else
                        {
                            cell = new PdfPCell(FormatPhrase("[F-" + footnoteID + "] " + table.Rows[i][j].ToString(), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }
                    }
                    else if (Datatype == "Date")
                    {
                        cell = new PdfPCell(FormatPhrase(XlsDate(table.Rows[i][j].ToString()), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    }
                    else if (Datatype == "Decimal" || Datatype == "Monetary")
                    {
                        cell = new PdfPCell(FormatPhrase(table.Rows[i][j].ToString(), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    }
                    else if (Datatype == "Pure")
                    {
                        cell = new PdfPCell(FormatPhrase((table.Rows[i][j].ToString().Trim() == "" ? "" : table.Rows[i][j].ToString() + "%"), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    }
                    else if (Datatype == "perShare")
                    {
                        cell = new PdfPCell(FormatPhrase((table.Rows[i][j].ToString().Trim()  == "" ? "" : "[INR/shares] " + table.Rows[i][j].ToString()), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    }
                    else if (Datatype == "Shares")
                    {
                        cell = new PdfPCell(FormatPhrase((table.Rows[i][j].ToString().Trim() == "" ? "" : "[shares] " + table.Rows[i][j].ToString()), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    }
                    else
                    {
                        cell = new PdfPCell(FormatPhrase(table.Rows[i][j].ToString(), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    }
                }

                // The last column flags calculated rows. Their year cells get a light grey fill
                // (217, 217, 217), while the label cell stays unshaded.
                if (table.Rows[i][table.Columns.Count - 1].ToString() == "1")
                {
                    if (j != 0)
                    {
                        cell.BackgroundColor = new iTextSharp.text.BaseColor(217, 217, 217);
                    }
                }
                pdfTable.AddCell(cell);
            }
        }

        // The body is added in one piece after all rows, and the footnotes and text blocks follow
        // it.
        document.Add(pdfTable);



        // This second pass renumbers footnotes in row order, current year before previous year
        // within each row. It must visit cells in the same order as the first pass for the [F-n]
        // marks to agree.
        if (footnoteID > 0)
        {
            footnoteID = 0;
            // The Footnotes heading is bold and justified (align 3), with 2pt spacing after.
            document.Add(FormatParagraph("Footnotes", true, 3, 8, 2));
            for (int i = SkipFirstRowinTable ? 1 : 0; i < table.Rows.Count; i++)
            {
                // A year's footnote is listed only when that year has no text block. This matches
                // the first pass, where a text block takes the place of the footnote marker.
                if (table.Rows[i][3].ToString() != "" && table.Rows[i][5].ToString() == "")
                {
                    footnoteID++;
                    // The marker line comes before the note body, which WriteHTML renders from the
                    // stored HTML.
                    document.Add(FormatParagraph("[F-" + footnoteID + "]", true, 1, 8, 2));
                    WriteHTML(document, table.Rows[i][3].ToString());
                }
                if (table.Rows[i][4].ToString() != "" && table.Rows[i][6].ToString() == "")
                {
                    footnoteID++;
                    document.Add(FormatParagraph("[F-" + footnoteID + "]", true, 1, 8, 2));
                    document.Add(FormatParagraph(table.Rows[i][0].ToString(), true, 1, 8, 2));
                    WriteHTML(document, table.Rows[i][4].ToString());
                }
            }
        }

        // Text blocks are renumbered the same way, with the current year before the previous year
        // in each row, to match the "See below" markers in the table.
        if (TextblockID > 0)
        {
            TextblockID = 0;
            for (int i = SkipFirstRowinTable ? 1 : 0; i < table.Rows.Count; i++)
            {
                // Each text block is listed with its row label as a bold line above the HTML body.
                if (table.Rows[i][5].ToString() != "")
                {
                    TextblockID++;
                    document.Add(FormatParagraph("Textual information (" + TextblockID + ")", true, 1, 8, 2));
                    document.Add(FormatParagraph(table.Rows[i][0].ToString(), true, 1, 8, 2));
                    WriteHTML(document, table.Rows[i][5].ToString());
                }
                if (table.Rows[i][6].ToString() != "")
                {
                    TextblockID++;
                    document.Add(FormatParagraph("Textual information (" + TextblockID + ")", true, 1, 8, 2));
                    document.Add(FormatParagraph(table.Rows[i][0].ToString(), true, 1, 8, 2));
                    WriteHTML(document, table.Rows[i][6].ToString());
                }
            }
        }
    }
    /// <summary>
    /// Draws one year's tuple grid. It resets the note counters and the collecting tables, draws
    /// one or more slices through the six-argument overload, and then lists the collected text
    /// blocks and footnotes under the last slice.
    /// </summary>
    protected void CreateTableTupple(Document document, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, string LR)
    {
        // Footnote and text-block numbering restarts for each grid, i.e. once per year, and is
        // shared by all slices of that grid. The notes are therefore written once, after the last
        // slice, and their numbers run on across the slices.
        TextBlockIDTupple = 0;
        TuppleFootNoteID = 0;

        // The tables are made fresh for each grid, so the previous-year grid does not list the
        // current year's notes again.
        TuppleTextBlocktbl = new DataTable();
        TuppleTextBlocktbl.Columns.Add("TextBlockID", typeof(int));
        TuppleTextBlocktbl.Columns.Add("TextBlockValue", typeof(string));
        TuppleTextBlocktbl.Columns.Add("TextBlockFieldName", typeof(string));
        tblFootNoteTuppleData = new DataTable();
        tblFootNoteTuppleData.Columns.Add("FootNoteID", typeof(int));
        tblFootNoteTuppleData.Columns.Add("FootNoteValue", typeof(string));

        // Wide tuple grids are split into slices of at most three record columns. For example 7
        // records give TableCount 3: slices of 3, 3 and 1, starting at columns 0, 3 and 6, with
        // the last slice holding Recount % 3 columns.
        if (Recount > 3)
        {
            int TableCount = Recount / 3;
            if (Recount % 3 != 0)
                TableCount++;

            for (int i = 0; i < TableCount; i++)
            {
                // Every slice after the first repeats the form title and rounding note. The first
                // slice has no repeat because SheetWrite already wrote that heading just before
                // this call.
                if (i == TableCount - 1)
                {
                    document.Add(FormatParagraph(dt.Rows[0][0].ToString(), true, 1, 8, 2));
                    document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));
                    // For 6 records TableCount is 2 and Recount % 3 is 0, so the last slice still
                    // takes 3 columns, starting at column 3.
                    if (Recount % 3 == 0)
                        CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                    else
                        CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, Recount % 3, i * 3);
                }
                else
                {
                    if (i != 0)
                    {
                        document.Add(FormatParagraph(dt.Rows[0][0].ToString(), true, 1, 8, 2));
                        document.Add(FormatParagraph("Unless otherwise specified, all Amount values are in " + LR + " of INR", false, 2, 8, 2));
                    }
                    CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                }
            }
        }
        else
            CreateTableTupple(document, dt, HeaderFirstRow, SkipFirstRowinTable, Recount, 0);

        // Text blocks are listed in the order they were met across the slices, each with the
        // number its marker showed.
        if (TextBlockIDTupple > 0)
        {
            TextBlockIDTupple = 0;
            if (TuppleTextBlocktbl.Rows.Count > 0)
            {
                for (int i = 0; i < TuppleTextBlocktbl.Rows.Count; i++)
                {
                    // Each listed block shows its number, then its row label, then the HTML body.
                    document.Add(FormatParagraph("Textual information (" + TuppleTextBlocktbl.Rows[i]["TextBlockID"].ToString() + ")", true, 1, 8, 2));
                    document.Add(FormatParagraph(TuppleTextBlocktbl.Rows[i]["TextBlockFieldName"].ToString(), true, 1, 8, 2));
                    WriteHTML(document, TuppleTextBlocktbl.Rows[i]["TextBlockValue"].ToString());
                }
            }
        }
        // The footnote list is numbered again from 1 in row order. This matches the [F-n] marks in
        // the cells because both count up in the same order over the same rows.
        if (TuppleFootNoteID > 0)
        {
            TuppleFootNoteID = 0;
            // The heading is written once, before the whole list.
            document.Add(FormatParagraph("Footnotes", true, 3, 8, 2));
            if (tblFootNoteTuppleData.Rows.Count > 0)
            {
                for (int i = 0; i < tblFootNoteTuppleData.Rows.Count; i++)
                {
                    TuppleFootNoteID++;
                    document.Add(FormatParagraph("[F-" + TuppleFootNoteID + "]", true, 1, 8, 2));
                    WriteHTML(document, tblFootNoteTuppleData.Rows[i]["FootNoteValue"].ToString());
                }
            }
        }
    }
    /// <summary>
    /// Renders one page-width slice of a tuple grid: a label column plus Recount value columns
    /// whose names are the 1-based strings StratCol+1 to StratCol+Recount, added by SheetWrite. The
    /// header row numbers the columns with the same absolute index, so the slice starting at
    /// StratCol 3 shows headers 4, 5, 6 and not 1, 2, 3.
    /// </summary>
    protected void CreateTableTupple(Document document, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, int StratCol)
    {
        // One label column plus Recount value columns.
        PdfPTable pdfTable = new PdfPTable(Recount + 1);
        float[] widths = new float[] { 3.0f };
        // Resize keeps the first element and pads the rest with 0. The loop below then sets every
        // entry, including the first.
        Array.Resize(ref widths, Recount + 1);
        for (int i = 0; i <= Recount; i++)
        {
            // The label column gets 45 and the value columns share 50 through integer division, so
            // relative widths come out uneven: Recount 3 gives 16 each (total 93), Recount 2 gives
            // 25 each (total 95). SetWidths treats these as proportions, so the table still fills
            // the row.
            widths[i] = (i == 0 ? 45f : (50 / Recount));
        }

        pdfTable.SetWidths(widths);
        pdfTable.DefaultCell.Padding = 3;
        pdfTable.WidthPercentage = 100;

        pdfTable.DefaultCell.BorderWidth = 0.5f;

        bool Mannual = true;

        if (Mannual)
        {
            // Header row: an empty corner cell, then each column's absolute record number, bold
            // and centred.
            for (int i = 0; i <= Recount; i++)
            {
                bool isBold = true;
                PdfPCell cell;
                if (i == 0)
                {
                    cell = new PdfPCell(FormatPhrase("", isBold));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                }

                else
                {
                    cell = new PdfPCell(FormatPhrase((i + StratCol).ToString(), isBold));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                }
                pdfTable.AddCell(cell);
            }

        }
        // Row 0 is the form title and is skipped when SkipFirstRowinTable is set, as the callers
        // do.
        for (int i = SkipFirstRowinTable ? 1 : 0; i < dt.Rows.Count; i++)
        {
            // Holds only this row's footnotes. When nothing matches it stays an empty table, which
            // the Rows.Count test below relies on.
            DataTable FootNotesCol = new DataTable();

            if (tblTuppleFootnote.Rows.Count > 0)
            {
                // Footnotes are keyed by the form-detail nID of the row (TagId). The TagId filter
                // needs the "nID" column in dt, which the 2010-2011 structure query returns too.
                DataRow[] FootNoteRows = tblTuppleFootnote.Select("TagId = '" + dt.Rows[i]["nID"] + "'");
                if (FootNoteRows.Length > 0)
                    FootNotesCol = FootNoteRows.CopyToDataTable();
            }

            // Only rows that SheetWrite flagged with DisplayinReport "1" are printed. A flagged
            // row is one that has a value in any record, or an abstract heading above such a row.
            if (dt.Rows[i]["DisplayinReport"].ToString() == "1")
            {
               
                // j=0 is the label, and j=1 to Recount read the columns named StratCol+1 to
                // StratCol+Recount. In the second slice of 7 records (StratCol 3), j=2 reads
                // column '5'.
                for (int j = 0; j <= Recount; j++)
                {
                    bool isBold = false;
                    if (HeaderFirstRow && i == 0)
                        isBold = true;
                    PdfPCell cell = new PdfPCell();
                    if (j == 0)
                    {
                        // The label cell reads the 'Label' column by name rather than by position.
                        cell = new PdfPCell(FormatPhrase(dt.Rows[i]["Label"].ToString(), isBold));
                        cell.HorizontalAlignment = Element.ALIGN_LEFT;
                    }
                    else
                    {
                        #region"Footnote & Textblock"

                        string String = "";
                        // A new row is created for every cell but added to the footnote table only
                        // when the cell carries a footnote. Rows that are never added are simply
                        // discarded.
                        DataRow dtrNew = tblFootNoteTuppleData.NewRow();
                        // Footnote matching runs before the type branches, so each typed branch
                        // below can use String.
                        if (FootNotesCol.Rows.Count > 0)
                        {
                            // tblTuppleID row n-1 holds the record nID for value column n. A
                            // footnote is matched to a cell only when its npid equals that
                            // record's nID, and the first match wins when duplicates exist.
                            string RecordID = tblTuppleID.Rows[j - 1 + StratCol]["TuppleRecordnID"].ToString();
                            for (int k = 0; k < FootNotesCol.Rows.Count; k++)
                            {
                                if (RecordID == FootNotesCol.Rows[k]["npid"].ToString())
                                {
                                    String = FootNotesCol.Rows[k]["TagValue"].ToString();
                                    break;
                                }
                            }
                        }
                     
                        #endregion
                        // This is read by name. DataTable finds 'Datatype' although the structure
                        // queries name the column DataType, because a column lookup by name falls
                        // back to a case-insensitive match.
                        string Datatype = dt.Rows[i]["Datatype"].ToString();

                        if (Datatype == "Date")
                        {
                            cell = new PdfPCell(FormatPhrase(XlsDate(dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "Monetary" || Datatype.ToUpper() == "MONETARYNOTNEGATIVE" || Datatype.ToUpper() == "SHARESNOTNEGATIVE")
                        {
                            if (String != "")
                            {
                                // The counter rises only when a footnote is shown, and the note
                                // text is saved under the same number, so the markers stay
                                // contiguous across all slices.
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isBold));
                                dtrNew["FootNoteID"] = TuppleFootNoteID;
                                dtrNew["FootNoteValue"] = String;

                                tblFootNoteTuppleData.Rows.Add(dtrNew);
                            }
                            else
                                cell = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString(), isBold));

                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "Decimal")
                        {
                            // Decimal rows choose their unit prefix by matching the exact trimmed
                            // label text. Renaming a label in the form detail silently drops the
                            // [INR], [No.] or [Qty] prefix.
                            string FiledName = dt.Rows[i][0].ToString().Trim();
                            if (FiledName == "Nominal value per debenture" ||
                                       FiledName == "Book value of debentures held by nominee or trustee of company" ||
                                       FiledName == "Nominal amount of debentures held by nominee or trustee of company" ||
                                       FiledName == "Face value units purchased")
                            {
                                if (String != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                    dtrNew["FootNoteID"] = TuppleFootNoteID;
                                    dtrNew["FootNoteValue"] = String;
                                    tblFootNoteTuppleData.Rows.Add(dtrNew);
                                }
                                else
                                    cell = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else if (FiledName == "Number of debentures" ||
                                      FiledName == "Number units purchased" ||
                                      FiledName == "Number units sold" ||
                                      FiledName == "Useful life of internally generated intangible assets" ||
                                      FiledName == "Useful life of other intangible assets")
                            {
                                if (String != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                    dtrNew["FootNoteID"] = TuppleFootNoteID;
                                    dtrNew["FootNoteValue"] = String;
                                    tblFootNoteTuppleData.Rows.Add(dtrNew);
                                }
                                else
                                    cell = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else if (FiledName == "Quantity of principal product or services (in UoM)" ||
                                     FiledName == "Quantity of goods purchased or produced" ||
                                     FiledName == "Quantity of goods sold" ||
                                     FiledName == "Quantity of raw materials consumed" ||
                                     FiledName == "Quantity of stock of goods")
                            {
                                if (String != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                    dtrNew["FootNoteID"] = TuppleFootNoteID;
                                    dtrNew["FootNoteValue"] = String;
                                    tblFootNoteTuppleData.Rows.Add(dtrNew);
                                }
                                else
                                    cell = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                            else
                            {
                                if (String != "")
                                {
                                    TuppleFootNoteID++;
                                    cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isBold));
                                    dtrNew["FootNoteID"] = TuppleFootNoteID;
                                    dtrNew["FootNoteValue"] = String;
                                    tblFootNoteTuppleData.Rows.Add(dtrNew);
                                }
                                else
                                    cell = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString(), isBold));

                                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                            }
                        }
                        else if (Datatype == "Pure")
                        {

                            // Pure values get a trailing % unless blank, as in CreateTable.
                            if (String != "")
                            {
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString() + "%"), isBold));
                                dtrNew["FootNoteID"] = TuppleFootNoteID;
                                dtrNew["FootNoteValue"] = String;
                                tblFootNoteTuppleData.Rows.Add(dtrNew);
                            }
                            else
                                cell = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString() + "%"), isBold));

                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "perShare")
                        {
                            if (String != "")
                            {
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                dtrNew["FootNoteID"] = TuppleFootNoteID;
                                dtrNew["FootNoteValue"] = String;
                                tblFootNoteTuppleData.Rows.Add(dtrNew);
                            }
                            else
                                cell = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));

                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "Shares")
                        {
                            if (String != "")
                            {
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));
                                dtrNew["FootNoteID"] = TuppleFootNoteID;
                                dtrNew["FootNoteValue"] = String;
                                tblFootNoteTuppleData.Rows.Add(dtrNew);
                            }
                            else
                                cell = new PdfPCell(FormatPhrase((dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), isBold));

                            cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                        }
                        else if (Datatype == "TextBlock")
                        {
                            // An empty text block leaves the cell as the blank PdfPCell made
                            // above, so the grid still gets one cell per column and stays aligned.
                            if (dt.Rows[i][(j + StratCol).ToString()].ToString() != "")
                            {
                                // drNew stores the number the cell shows, plus the HTML value and
                                // the row label, for the list written after the last slice.
                                TextBlockIDTupple++;
                                cell = new PdfPCell(FormatPhrase("[Textual information (" + TextBlockIDTupple + ") [See below]", isBold));
                                cell.HorizontalAlignment = Element.ALIGN_LEFT;

                                DataRow drNew = TuppleTextBlocktbl.NewRow();
                                drNew["TextBlockID"] = TextBlockIDTupple;
                                drNew["TextBlockValue"] = dt.Rows[i][(j + StratCol).ToString()].ToString(); ;
                                drNew["TextBlockFieldName"] = dt.Rows[i]["Label"].ToString();
                                TuppleTextBlocktbl.Rows.Add(drNew);
                            }

                        }
                        else
                        {
                            // Other data types print the raw value left-aligned, with a footnote
                            // marker when one matched.
                            if (String != "")
                            {
                                TuppleFootNoteID++;
                                cell = new PdfPCell(FormatPhrase("[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), isBold));
                                dtrNew["FootNoteID"] = TuppleFootNoteID;
                                dtrNew["FootNoteValue"] = String;
                                tblFootNoteTuppleData.Rows.Add(dtrNew);
                            }
                            else
                                cell = new PdfPCell(FormatPhrase(dt.Rows[i][(j + StratCol).ToString()].ToString(), isBold));

                            cell.HorizontalAlignment = Element.ALIGN_LEFT;
                        }
                    }

                    // Calculated rows have their value cells shaded grey. The label cell in column
                    // 0 is never shaded.
                    if (dt.Rows[i]["CalculatedField"].ToString() == "1")
                    {
                        if (j != 0)
                        {
                            cell.BackgroundColor = new iTextSharp.text.BaseColor(217, 217, 217);
                        }
                    }
                    pdfTable.AddCell(cell);
                }
            }
        }

        // The slice is added even if no row was flagged for display; it then shows only its header
        // row.
        document.Add(pdfTable);
    }
    #region"Other Method"
    /// <summary>
    /// Doubles each single quote so the value can stand between quotes in the SQL text built above,
    /// e.g. it's becomes it''s. Null is returned as null.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
    /// <summary>
    /// Reformats a stored date as dd/MM/yyyy and passes empty input through unchanged. Parsing uses
    /// the current culture and throws on text it cannot read as a date.
    /// </summary>
    protected string XlsDate(string cDate)
    {
        // Only the exact empty string is passed through, so whitespace-only text still goes to
        // Convert.ToDateTime.
        if (cDate != "")
            return Convert.ToDateTime(cDate).ToString("dd/MM/yyyy");
        else
            return "";
    }
    /// <summary>
    /// 8pt Helvetica, the size used for table cells.
    /// </summary>
    protected Phrase FormatPhrase(string value)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 8));
    }
    /// <summary>
    /// isBold picks the bold 8pt face for header cells. The tables call this overload for each cell
    /// that has text.
    /// </summary>
    protected Phrase FormatPhrase(string value, bool isBold)
    {
        if (isBold)
            return new Phrase(value, FontFactory.GetFont("Helvetica", 8, Font.BOLD));
        else
            return new Phrase(value, FontFactory.GetFont("Helvetica", 8));
    }
    /// <summary>
    /// 10pt counterparts of FormatPhrase, optionally bold or coloured.
    /// </summary>
    protected Phrase FormatHeaderPhrase(string value)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 10));
    }
    protected Phrase FormatHeaderPhrase(string value, bool isBold)
    {
        if (isBold)
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, Font.BOLD));
        else
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10));
    }
    protected Phrase FormatHeaderPhrase(string value, iTextSharp.text.BaseColor ColorCode)
    {
        return new Phrase(value, FontFactory.GetFont("Helvetica", 10, ColorCode));
    }
    protected Phrase FormatHeaderPhrase(string value, bool isBold, iTextSharp.text.BaseColor ColorCode)
    {
        if (isBold)
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, Font.BOLD, ColorCode));
        else
            return new Phrase(value, FontFactory.GetFont("Helvetica", 10, ColorCode));
    }
    /// <summary>
    /// Passes -1 as the spacing before, so only SpacingAfter can differ from the default.
    /// </summary>
    protected Paragraph FormatParagraph(string value, bool isBold, int Align, float FontSize, float SpecingAfter)
    {
        return FormatParagraph(value, isBold, Align, FontSize, SpecingAfter, -1);
    }
    /// <summary>
    /// A negative spacing leaves iTextSharp's default in place. This is why several callers pass
    /// -1.
    /// </summary>
    protected Paragraph FormatParagraph(string value, bool isBold, int Align, float FontSize, float SpecingAfter, float SpecingBefore)
    {
        Paragraph para;
        if (isBold)
            para = new Paragraph(value, FontFactory.GetFont("Helvetica", FontSize, Font.BOLD));
        else
            para = new Paragraph(value, FontFactory.GetFont("Helvetica", FontSize));
        // Align takes the library's Element values: 0 left, 1 centre, 2 right and 3 justified. The
        // callers use all four.
        para.Alignment = Align;
        if (SpecingAfter >= 0)
            para.SpacingAfter = SpecingAfter;
        if (SpecingBefore >= 0)
            para.SpacingBefore = SpecingBefore;

        return para;
    }
    #endregion
    #region"Html to PDF"

    /// <summary>
    /// Calls HtmlText with ExportUse false, which gives flattened tables the plain 'bordered'
    /// class.
    /// </summary>
    public string HtmlText(String contents)
    {
        return HtmlText(contents, false);
    }
    /// <summary>
    /// Flattens HTML into a simple markup of breaks and tables. CRLF is replaced by the placeholder
    /// 'ÿ' before parsing so that line breaks survive as chunk content, and the placeholder is
    /// stripped at the end. Anchors are renamed to an unknown tag, so the parser drops the link but
    /// keeps its text.
    /// </summary>
    public string HtmlText(String contents, Boolean ExportUse)
    {
        StringBuilder text = new StringBuilder();

        contents = contents.Replace("\r\n", "ÿ");
        // '<A ' and '<a ', space included, are replaced by '<PA', and closing tags in either case
        // become '</PA>'.
        contents = contents.Replace("<A ", "<PA");
        contents = contents.Replace("<a ", "<PA");
        contents = contents.Replace("</A>", "</PA>");
        contents = contents.Replace("</a>", "</PA>");

        // ParseToList returns one element per block. Tables come back as PdfPTable and are rebuilt
        // as HTML, and everything else is read through its chunks.
        List<IElement> ParseList = HTMLWorker.ParseToList(new StringReader(contents), null);
        foreach (IElement myElement in ParseList)
        {
            PdfPTable table = myElement as PdfPTable;
            if (table != null)
            {
                text.Append(HtmlTable(table, ExportUse));
            }
            else
            {
                for (int j = 0; j < myElement.Chunks.Count; j++)
                {
                    // A chunk holding the placeholder came from multi-line text. One break opens
                    // it, each non-blank line ends in a break, and a chunk with only blank lines
                    // still adds a second break. For 'AÿÿB' the output is '</br>A</br>B</br>'.
                    if ((myElement.Chunks[j]).Content.IndexOf("ÿ") >= 0)
                    {
                        text.Append("</br>");
                        String[] lines = (myElement.Chunks[j]).Content.Trim().Split(new Char[] { 'ÿ' });
                        Boolean isWritten = false;
                        for (int k = 0; k < lines.Length; k++)
                        {
                            if (lines[k].Trim() != "")
                            {
                                isWritten = true;
                                text.Append(lines[k] + "</br>");
                            }
                        }
                        if (isWritten == false)
                            text.Append("</br>");
                    }
                    else
                    {
                        // Chunks without the placeholder each end in a break, so consecutive
                        // chunks land on separate lines.
                        text.Append((myElement.Chunks[j]).Content + "</br>");
                    }
                }
            }
        }
        return text.ToString().Replace("ÿ", "");
    }
    /// <summary>
    /// Rebuilds a parsed table as HTML rows and cells. Tables nested in a cell are rebuilt
    /// recursively with ExportUse false, so they get the plain class.
    /// </summary>
    protected string HtmlTable(PdfPTable table, Boolean ExportUse)
    {
        StringBuilder text = new StringBuilder();
        // ExportUse wraps the table in a one-cell outer table with inline border and font styling;
        // otherwise only the 'bordered' class is set.
        if (ExportUse)
            text.Append("<table border='0'><tr><td><table width='100%' cellpadding='0' cellspacing='0' style='border: thin double #000000; padding: 1px; margin: 1px; font-size: small;'>");
        else
            text.Append("<table class='bordered'>");
        for (int k = 0; k < table.Rows.Count; ++k)
        {
            text.Append("<tr>");
            PdfPCell[] cells = table.GetRow(k).GetCells();
            // Walks every column position of the row. A null entry, which the library leaves for
            // positions covered by a spanning cell, becomes an empty td.
            for (int j = 0; j < table.NumberOfColumns; j++)
            {
                text.Append("<td>");
                PdfPCell cell = cells[j];
                if (cell != null)
                {
                    // A cell with no composite content is skipped with continue. This also skips
                    // the closing td for that cell.
                    if (cell.CompositeElements == null)
                        continue;
                    for (int l = 0; l < cell.CompositeElements.Count; l++)
                    {
                        // Several elements in one cell are separated by breaks.
                        if (l > 0)
                            text.Append("</br>");
                        if (((cell.CompositeElements[l])) is PdfPTable)
                            text.Append(HtmlTable((PdfPTable)cell.CompositeElements[l], false));
                        else
                        {
                            for (int i = 0; i < (cell.CompositeElements[l]).Chunks.Count; i++)
                            {
                                text.Append((cell.CompositeElements[l]).Chunks[i].Content);
                            }
                        }
                    }
                }
                text.Append("</td>");
            }
            text.Append("</tr>");
        }
        if (ExportUse)
            text.Append("</table></td></tr></table>");
        else
            text.Append("</table>");
        return text.ToString();
    }
    /// <summary>
    /// Renders a note by first flattening it with HtmlText and then parsing it again. Tables are
    /// given equal columns across the full page width, and each text chunk becomes its own 8pt
    /// paragraph.
    /// </summary>
    protected void WriteHTML(Document document, string htmltext)
    {
        // Flattening with ExportUse true gives tables the styled wrapper. The second parse then
        // turns the flattened markup into elements that can be added to the PDF.
        htmltext = HtmlText(htmltext, true);
        List<IElement> htmlarraylist = HTMLWorker.ParseToList(new StringReader(htmltext), null);
        foreach (IElement myElement in htmlarraylist)
        {
            PdfPTable table = myElement as PdfPTable;
            if (table != null)
            {
                float[] widths = new float[] { };
                Array.Resize(ref widths, table.NumberOfColumns);
                for (int k = 0; k < table.NumberOfColumns; k++)
                {
                    // On A4, which is 595 points wide, a 4-column table gets 148.75 per column.
                    // SetWidths treats the numbers as relative, so only their equality matters.
                    widths[k] = document.PageSize.Width / table.NumberOfColumns;
                }
                table.SetWidths(widths);
                document.Add(myElement);
            }
            else
            {
                for (int i = 0; i < myElement.Chunks.Count; i++)
                {
                    // Align 0 is left, and SpacingAfter 0 keeps the lines of one note close
                    // together.
                    document.Add(FormatParagraph(myElement.Chunks[i].Content, false, 0, 8, 0));
                }
            }
        }
    }
    #endregion
}
