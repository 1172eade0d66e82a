/*
 * Generates a cost-audit or compliance report as a WordprocessingML document.xml on disk and hands
 * it to SaveFile for packaging. CreateDocxCAW reads the client row, writes the heading paragraphs
 * and loops over the sheet list, sending each sheet to one of two SheetWrite overloads. Flat
 * sheets become a label/current/previous table through CreateTable. Tuple sheets are pivoted so
 * each record becomes a column, then split into tables of three record columns by
 * CreateTableTupple. Cells go through CreateParagraph or CreateParagraphSubSuper, and HTML text
 * blocks through WriteHTML and HtmlTable; instance fields carry counters and lookup tables between
 * these calls, so CreateDocxCAW must start each export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Xml;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser;
using System.IO;
using System.Collections;

/// <summary>
/// Instance fields hold per-export state (report type, parent list, tuple counters and lookup
/// tables), so one instance carries one export at a time; two exports running on the same instance
/// at once would overwrite each other's counters and tables.
/// </summary>
public class clsCAWordExport1415
{
    /// <summary>
    /// Running number for "Textual information (n)" markers in tuple tables. The six-argument
    /// CreateTableTupple overload whose last argument is a string resets it, and the overload whose
    /// last argument is an int increments it, so numbering continues across all three-column chunks
    /// of one sheet-year.
    /// </summary>
    int TextBlockIDTupple = 0;
    /// <summary>
    /// Running number for "[F-n]" markers in tuple tables; reset and consumed like
    /// TextBlockIDTupple, and copied into tblFootNoteTuppleData so the footnote list printed after
    /// the chunks uses the same numbers as the cells.
    /// </summary>
    int TuppleFootNoteID = 0;
    /// <summary>
    /// First cell of the spMCAPreChildExe result, or "" when it returns no rows; the flat
    /// SheetWrite passes it, trimmed, to spcaDocExport1415 for every sheet.
    /// </summary>
    string ParentChildList = "";
    /// <summary>
    /// Read from sCIN of the client row; printed under the company name and appended to the
    /// download file name.
    /// </summary>
    string CINNo = "";
    /// <summary>
    /// Inserted into each "Unless otherwise specified" line; inside the CreateTableTupple overload
    /// that takes a string LR parameter, that parameter hides this field.
    /// </summary>
    string LR = "";

    /// <summary>
    /// Every query in this class goes through this object, either as SQL text or as a stored
    /// procedure name with a Hashtable of parameters.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Used only for getPreviousYear in the previous-year half of the tuple SheetWrite.
    /// </summary>
    clsGeneralInfo genInfo = new clsGeneralInfo();

    /// <summary>
    /// Text blocks collected while tuple tables are written (ID, HTML value, field label);
    /// recreated at the start of each outer CreateTableTupple and printed after all chunks.
    /// </summary>
    DataTable TuppleTextBlocktbl = new DataTable();
    /// <summary>
    /// Footnote rows for one form and year, loaded by the tuple SheetWrite before each
    /// CreateTableTupple call; the inner overload filters them by TagId and then matches npid
    /// against record IDs.
    /// </summary>
    DataTable tblTuppleFootnote = new DataTable();
    /// <summary>
    /// One row per record in display order: row k holds the nId of the record shown in value column
    /// k+1. The inner CreateTableTupple reads row j-1+StratCol, so this must be filled in the same
    /// order as the columns.
    /// </summary>
    DataTable tblTuppleID = new DataTable();
    /// <summary>
    /// Footnotes for tuple tables in marker order (FootNoteID, FootNoteValue); a row is added only
    /// when a cell actually prints an "[F-n]" marker.
    /// </summary>
    DataTable tblFootNoteTuppleData = new DataTable();
    /// <summary>
    /// Set by CreateDocxCAW; CreateTable reads it, and the value "COM" narrows flat tables to a
    /// label column plus one value column.
    /// </summary>
    string myReptType = "";

    public clsCAWordExport1415()
    {
    }
    /// <summary>
    /// Default section: 12240 x 15840 twips (8.5 x 11 inches), one-inch margins, half-inch header
    /// and footer distance, no gutter.
    /// </summary>
    protected void CreatePageSetting(ref System.Xml.XmlTextWriter writer)
    {
        CreatePageSetting(ref writer, "12240", "15840", "1440", "1440", "1440", "1440", "720", "720", "0");
    }
    /// <summary>
    /// Overrides only the page size, in twips, keeping the default margins.
    /// </summary>
    protected void CreatePageSetting(ref System.Xml.XmlTextWriter writer, string pgWidth, string pgHeight)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, "1440", "1440", "1440", "1440", "720", "720", "0");
    }
    /// <summary>
    /// Overrides only the margins; note the parameter order is right, top, bottom, left, which
    /// differs from the order the attributes are written in.
    /// </summary>
    protected void CreatePageSetting(ref System.Xml.XmlTextWriter writer, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, "12240", "15840", PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }
    /// <summary>
    /// Overrides size and margins together, keeping default header, footer and gutter distances.
    /// </summary>
    protected void CreatePageSetting(ref System.Xml.XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }
    /// <summary>
    /// Writes the w:sectPr that closes the body. All values are twips passed as strings and written
    /// unchecked. The standard requires the body-level sectPr to be the body's last child, so
    /// CreateDocxCAW calls this only after all sheets are written.
    /// </summary>
    protected void CreatePageSetting(
        ref System.Xml.XmlTextWriter writer,
        string pgWidth,
        string pgHeight,
        string PgMarRight,
        string PgMarTop,
        string PgMarBottom,
        string PgMarLeft,
        string PgMarHeader,
        string PgMarFooter,
        string PgMarGutter)
    {
        writer.WriteStartElement("w:sectPr");
        writer.WriteAttributeString("w:rsidR", "008975A7");
        writer.WriteStartElement("w:pgSz");
        writer.WriteAttributeString("w:w", pgWidth);
        writer.WriteAttributeString("w:h", pgHeight);
        writer.WriteEndElement();
        writer.WriteStartElement("w:pgMar");
        writer.WriteAttributeString("w:top", PgMarTop);
        writer.WriteAttributeString("w:right", PgMarRight);
        writer.WriteAttributeString("w:bottom", PgMarBottom);
        writer.WriteAttributeString("w:left", PgMarLeft);
        writer.WriteAttributeString("w:header", PgMarHeader);
        writer.WriteAttributeString("w:footer", PgMarFooter);
        writer.WriteAttributeString("w:gutter", PgMarGutter);
        writer.WriteEndElement();
        // Column spacing and the document grid line pitch, both in twips, are fixed and not
        // exposed as parameters.
        writer.WriteStartElement("w:cols");
        writer.WriteAttributeString("w:space", "720");
        writer.WriteEndElement();
        writer.WriteStartElement("w:docGrid");
        writer.WriteAttributeString("w:linePitch", "360");
        writer.WriteEndElement();
        writer.WriteEndElement();
    }
    /// <summary>
    /// Shortcut for body text: justified ("both"), size 23 half-points (11.5 pt), Times New Roman,
    /// not bold, no explicit after-spacing and single line spacing.
    /// </summary>
    protected void CreateParagraph(ref System.Xml.XmlTextWriter writer, string ParagraphText)
    {
        CreateParagraph(ref writer, "both", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }
    /// <summary>
    /// Writes one w:p holding one run of plain text. FontSize is in half-points, so "23" gives 11.5
    /// pt. Align goes straight into w:jc ("both", "center", "right"). An empty FontName writes
    /// empty font attributes rather than omitting them.
    /// </summary>
    protected void CreateParagraph(
      ref System.Xml.XmlTextWriter writer,
      string Align,
      string FontSize,
      string FontName,
      string ParagraphText,
      bool FontBold,
      string PrAfterSpace,
      string PrLineSpace)
    {

        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");
        writer.WriteStartElement("w:pPr");

        writer.WriteStartElement("w:spacing");
        // The sentinel "-1" omits w:after so the paragraph keeps the inherited after-spacing; any
        // other string, including "0", is written as twips.
        if (PrAfterSpace != "-1")
        {
            writer.WriteAttributeString("w:after", PrAfterSpace);
        }

        //PrLineSpace
        if (PrLineSpace == "0" ||
            PrLineSpace == "1")
        {
            // With lineRule auto, w:line counts 240ths of a line, so "0" and "1" give single
            // spacing (240), "1.5" gives 360 and "2" gives 480. Any other string writes no w:line
            // at all, leaving only lineRule.
            writer.WriteAttributeString("w:line", "240");
        }
        else if (PrLineSpace == "1.5")
        {
            writer.WriteAttributeString("w:line", "360");
        }
        else if (PrLineSpace == "2")
        {
            writer.WriteAttributeString("w:line", "480");
        }
        writer.WriteAttributeString("w:lineRule", "auto");
        writer.WriteEndElement();

        writer.WriteStartElement("w:jc");
        writer.WriteAttributeString("w:val", Align);
        writer.WriteEndElement();

        // These run properties belong to the paragraph mark only; the text run below repeats the
        // font and size because mark properties do not format the run's text.
        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();

        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("w:r");

        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();

        // w:bCs is set with w:b so complex-script text is bold too.
        if (FontBold)
        {
            writer.WriteElementString("w:b", "");
            writer.WriteElementString("w:bCs", "");
        }

        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        writer.WriteEndElement();

        // WriteElementString escapes &, < and > in the text, so values from the database can be
        // written directly.
        writer.WriteElementString("w:t", ParagraphText);


        writer.WriteEndElement();
        writer.WriteEndElement();
    }
    /// <summary>
    /// Writes one paragraph with two runs split at the first "@": the part before it is bold
    /// superscript, the part after it is normal text using FontBold. ParagraphText must contain
    /// "@"; without one, IndexOf returns -1 and Substring(0, -1) throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    protected void CreateParagraphSubSuper(
    ref System.Xml.XmlTextWriter writer,
    string Align,
    string FontSize,
    string FontName,
    string ParagraphText,
    bool FontBold,
    string PrAfterSpace,
    string PrLineSpace)
    {

        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");
        writer.WriteStartElement("w:pPr");

        writer.WriteStartElement("w:spacing");
        if (PrAfterSpace != "-1")
        {
            writer.WriteAttributeString("w:after", PrAfterSpace);
        }

        //PrLineSpace
        if (PrLineSpace == "0" ||
            PrLineSpace == "1")
        {
            writer.WriteAttributeString("w:line", "240");
        }
        else if (PrLineSpace == "1.5")
        {
            writer.WriteAttributeString("w:line", "360");
        }
        else if (PrLineSpace == "2")
        {
            writer.WriteAttributeString("w:line", "480");
        }
        writer.WriteAttributeString("w:lineRule", "auto");
        writer.WriteEndElement();

        writer.WriteStartElement("w:jc");
        writer.WriteAttributeString("w:val", Align);
        writer.WriteEndElement();

        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();

        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        writer.WriteEndElement();
        writer.WriteEndElement();

        writer.WriteStartElement("w:r");

        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();

        // The superscript run is bold regardless of FontBold, so footnote markers stand out even
        // in non-bold cells.
        writer.WriteElementString("w:b", "");
        writer.WriteElementString("w:bCs", "");

        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        writer.WriteStartElement("w:vertAlign");
        writer.WriteAttributeString("w:val", "superscript");
        writer.WriteEndElement();

        writer.WriteEndElement();

        // For "[F-2] @ 1500" the superscript run is "[F-2] " (trailing space kept) and the second
        // run is " 1500".
        writer.WriteElementString("w:t", ParagraphText.Substring(0, ParagraphText.IndexOf("@")));

        writer.WriteEndElement();

        writer.WriteStartElement("w:r");

        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();

        if (FontBold)
        {
            writer.WriteElementString("w:b", "");
            writer.WriteElementString("w:bCs", "");
        }

        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        writer.WriteEndElement();

        // Everything after the first "@" is written as is, including any later "@" characters.
        writer.WriteElementString("w:t", ParagraphText.Substring(ParagraphText.IndexOf("@") + 1));

        writer.WriteEndElement();
        writer.WriteEndElement();
    }
    /// <summary>
    /// Writes a flat sheet's table, then its footnote list and text blocks. Row layout of dt:
    /// column 0 is the label, columns 1 and 2 are the current and previous values, 3 and 4 their
    /// footnotes, 5 and 6 their HTML text blocks, the second-to-last column is the data type and
    /// the last column is the calculated flag.
    /// </summary>
    protected void CreateTable(ref System.Xml.XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable)
    {
        // Recount is the index of the last value column: 1 gives label plus current year, 2 gives
        // label, current and previous year. Loops run 0..Recount inclusive, so the table has
        // Recount + 1 columns.
        int Recount = 0;
        if (myReptType == "COM")
        {
            Recount = 1;
        }
        else
        {
            Recount = 2;
        }
        writer.WriteStartElement("w:tbl");
        writer.WriteStartElement("w:tblPr");
        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();
        //autofit width
        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();
        //autofit, header first row
        writer.WriteStartElement("w:tblLook");
        writer.WriteAttributeString("w:val", "04A0");
        writer.WriteAttributeString("w:firstRow", "1");
        writer.WriteAttributeString("w:lastRow", "0");
        writer.WriteAttributeString("w:firstColumn", "1");
        writer.WriteAttributeString("w:lastColumn", "0");
        writer.WriteAttributeString("w:noHBand", "0");
        writer.WriteAttributeString("w:noVBand", "1");
        writer.WriteEndElement();

        writer.WriteEndElement();

        // The grid needs one w:gridCol per cell in a row; widths are twips, with the label column
        // given the most room.
        for (int i = 0; i <= Recount; i++)
        {
            writer.WriteStartElement("w:gridCol");
            if (Recount == 2)
            {
                writer.WriteAttributeString("w:w", i == 0 ? "5576" : "2000");
            }
            else
            {
                writer.WriteAttributeString("w:w", i == 0 ? "5576" : "5576");
            }
            writer.WriteEndElement();
        }

        // The header row is written unconditionally: a blank label cell, then "Current Year" and,
        // when Recount is 2, "Previous Year".
        bool FirstRowHeader = true;
        if (FirstRowHeader)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            for (int i = 0; i <= Recount; i++)
            {
                bool isbold = true;


                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                if (Recount == 2)
                {
                    writer.WriteAttributeString("w:w", i == 0 ? "5576" : "2000");
                }
                else
                {
                    writer.WriteAttributeString("w:w", i == 0 ? "5576" : "5576");
                }
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (i == 0)
                {
                    CreateParagraph(ref writer, "center", "23", "", "", isbold, "0", "1");
                }
                else if (i == 1)
                {
                    CreateParagraph(ref writer, "center", "23", "", "Current Year", isbold, "0", "1");
                }
                else if (i == 2)
                {
                    CreateParagraph(ref writer, "center", "23", "", "Previous Year", isbold, "0", "1");
                }
                writer.WriteEndElement();

            }
            writer.WriteEndElement();
        }

        int FootNoteID = 0;
        int TextBlockID = 0;

        // With SkipFirstRowinTable true, row 0 (which SheetWrite uses as the sheet title) is not
        // repeated as a data row.
        for (int i = SkipFirstRowinTable ? 1 : 0; i < dt.Rows.Count; i++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            for (int j = 0; j <= Recount; j++)
            {
                bool isbold = false;
                // Because SheetWrite passes SkipFirstRowinTable true, i never equals 0 on that
                // path, so no data cell is bolded there.
                if (HeaderFirstRow && i == 0)
                {
                    isbold = true;
                }

                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", j == 0 ? "5576" : "2000");
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();

                // A last column of "1" greys the value cells of the row; the label cell (j == 0)
                // is never shaded.
                if (dt.Rows[i][dt.Columns.Count - 1].ToString() == "1" &&
                    j != 0)
                {
                    writer.WriteStartElement("w:shd");
                    writer.WriteAttributeString("w:fill", "D9D9D9");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                // Order of checks matters: a non-empty text block wins over the data type, and a
                // non-empty footnote wins over the plain type formatting. Changing the order
                // changes which marker a cell shows.
                if (j == 0)
                {
                    CreateParagraph(ref writer, "both", "23", "", dt.Rows[i][j].ToString(), isbold, "0", "1");
                }
                else if (dt.Rows[i][j + 4].ToString() != "")
                {
                    // TextBlockID and FootNoteID count in row-major cell order; the lists written
                    // after the table walk the rows in the same order, so marker n matches list
                    // entry n.
                    TextBlockID++;
                    if (dt.Rows[i][j + 2].ToString() != "")
                    {
                        FootNoteID++;
                        // For the second footnote on the first text block this writes "[F-2] " in
                        // superscript followed by " [Textual information (1) [See below]".
                        CreateParagraphSubSuper(ref writer, "both", "23", "", "[F-" + FootNoteID + "] @ [Textual information (" + TextBlockID + ") [See below]", isbold, "0", "1");
                    }
                    else
                        CreateParagraph(ref writer, "both", "23", "", "[Textual information (" + TextBlockID + ") [See below]", isbold, "0", "1");

                }
                else if (dt.Rows[i][j + 2].ToString() != "")
                {
                    FootNoteID++;
                    // Data-type formatting below reads the second-to-last column of the row; the
                    // comparisons are case-sensitive.
                    if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Date")
                    {
                        // Dates are reformatted through XlsDate; an empty value gives an empty
                        // string after the marker.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + XlsDate(dt.Rows[i][j].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Monetary")
                    {
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + dt.Rows[i][j].ToString(), isbold, "0", "1");
                    }
                    else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Decimal")
                    {
                        // Within "Decimal", the unit prefix depends on the exact trimmed label
                        // text. A Decimal row with any other label gets no unit prefix.
                        string label = dt.Rows[i][0].ToString().Trim();
                        if (label == "Nominal value per debenture" ||
                            label == "Book value of debentures held by nominee or trustee of company" ||
                            label == "Nominal amount of debentures held by nominee or trustee of company" ||
                            label == "Face value units purchased")
                        {
                            // Blank or whitespace-only values stay empty, so a unit prefix never
                            // appears without a number.
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                        }
                        else if (label == "Number of debentures" ||
                                    label == "Number units purchased" ||
                                    label == "Number units sold" ||
                                    label == "Useful life of internally generated intangible assets" ||
                                    label == "Useful life of other intangible assets")
                        {
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                        }
                        else if (label == "Quantity of principal product or services (in UoM)" ||
                                    label == "Quantity of goods purchased or produced" ||
                                    label == "Quantity of goods sold" ||
                                    label == "Quantity of raw materials consumed" ||
                                    label == "Quantity of stock of goods")
                        {
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                        }
                        else
                        {
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + dt.Rows[i][j].ToString(), isbold, "0", "1");
                        }
                    }
                    else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Pure")
                    {
                        //percentage values
                        if (dt.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                        {
                            // The five "(in months)" ratios are tagged "[Pure]" instead of getting
                            // a "%" suffix; every other Pure value is shown as a percentage.
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[Pure][F-" + FootNoteID + "] @ " + (dt.Rows[i][j].ToString().Trim() == "" ? "" : dt.Rows[i][j].ToString()), isbold, "0", "1");
                        }
                        else
                        {
                            // Example: a Pure value "12.5" becomes "[F-3] @ 12.5%", split into the
                            // superscript "[F-3] " and " 12.5%".
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + (dt.Rows[i][j].ToString().Trim() == "" ? "" : dt.Rows[i][j].ToString() + "%"), isbold, "0", "1");
                        }
                    }
                    else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "perShare")
                    {
                        // Per-share values get "[INR/shares] " in front; blank values stay blank.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Shares")
                    {
                        // Share counts get "[shares] " in front; blank values stay blank.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNoteID + "] @ " + (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                    }

                    else
                        CreateParagraphSubSuper(ref writer, "both", "23", "", "[F-" + FootNoteID + "] @ " + dt.Rows[i][j].ToString(), isbold, "0", "1");

                }
                else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Date")
                {
                    // This and the following branches handle cells with neither text block nor
                    // footnote, so no superscript run is written.
                    CreateParagraph(ref writer, "right", "23", "", XlsDate(dt.Rows[i][j].ToString()), isbold, "0", "1");
                }
                else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Monetary")
                {
                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[i][j].ToString(), isbold, "0", "1");
                }
                else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Decimal")
                {
                    string label = dt.Rows[i][0].ToString().Trim();
                    if (label == "Nominal value per debenture" ||
                        label == "Book value of debentures held by nominee or trustee of company" ||
                        label == "Nominal amount of debentures held by nominee or trustee of company" ||
                        label == "Face value units purchased")
                    {
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                    }
                    else if (label == "Number of debentures" ||
                                label == "Number units purchased" ||
                                label == "Number units sold" ||
                                label == "Useful life of internally generated intangible assets" ||
                                label == "Useful life of other intangible assets")
                    {
                        // Example: a value "250" on the row "Number of debentures" is shown as
                        // "[No.] 250".
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                    }
                    else if (label == "Quantity of principal product or services (in UoM)" ||
                                label == "Quantity of goods purchased or produced" ||
                                label == "Quantity of goods sold" ||
                                label == "Quantity of raw materials consumed" ||
                                label == "Quantity of stock of goods")
                    {
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                    }
                    else
                    {
                        // A Decimal value whose label is not in any list is written unchanged,
                        // with no unit prefix.
                        CreateParagraph(ref writer, "right", "23", "", dt.Rows[i][j].ToString(), isbold, "0", "1");
                    }
                }
                else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Pure")
                {
                    //percentage values
                    if (dt.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[Pure]" + dt.Rows[i][j].ToString()), isbold, "0", "1");
                    else
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[i][j].ToString().Trim() == "" ? "" : dt.Rows[i][j].ToString() + "%"), isbold, "0", "1");
                }
                else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "perShare")
                {
                    CreateParagraph(ref writer, "right", "23", "", (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                }
                else if (dt.Rows[i][dt.Columns.Count - 2].ToString() == "Shares")
                {
                    CreateParagraph(ref writer, "right", "23", "", (dt.Rows[i][j].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][j].ToString()), isbold, "0", "1");
                }
                else
                {
                    // Text and any unrecognised data type are justified rather than right-aligned.
                    CreateParagraph(ref writer, "both", "23", "", dt.Rows[i][j].ToString(), isbold, "0", "1");
                }

                writer.WriteEndElement();

            }
            writer.WriteEndElement();
        }

        // Closes w:tbl; the footnote list and text blocks follow as ordinary paragraphs after the
        // table.
        writer.WriteEndElement();

        // FootNoteID is reset and recounted over columns 3 and 4 in the same row order. Example:
        // footnotes on row 1 current, row 2 current and row 2 previous give cells F-1, F-2, F-3
        // and list entries 1, 2, 3.
        if (FootNoteID > 0)
        {
            FootNoteID = 0;
            CreateParagraph(ref writer, "both", "24", "", "Footnotes", true, "2", "2");

            for (int i = SkipFirstRowinTable ? 1 : 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][3].ToString() != "")
                {
                    FootNoteID++;
                    CreateParagraph(ref writer, "both", "23", "", FootNoteID + ". " + dt.Rows[i][3].ToString(), false, "0", "1");
                }
                // The previous-year footnote column is read only when a previous-year column was
                // drawn, keeping list numbers aligned with markers.
                if (Recount == 2 && dt.Rows[i][4].ToString() != "")
                {
                    FootNoteID++;
                    CreateParagraph(ref writer, "both", "23", "", FootNoteID + ". " + dt.Rows[i][4].ToString(), false, "0", "1");
                }
            }
        }

        // Each text block gets a centred heading "Textual information (n)", the row label, and
        // then its HTML rendered by WriteHTML; numbering is recounted in the same order the cell
        // markers were issued.
        if (TextBlockID > 0)
        {
            TextBlockID = 0;
            for (int i = SkipFirstRowinTable ? 1 : 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][5].ToString() != "")
                {
                    TextBlockID++;
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + TextBlockID + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[i][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[i][5].ToString());
                }
                // As with footnotes, column 6 is read only for three-column tables.
                if (Recount == 2 && dt.Rows[i][6].ToString() != "")
                {
                    TextBlockID++;
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + TextBlockID + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[i][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[i][6].ToString());
                }
            }
        }
    }
    /// <summary>
    /// Entry point for tuple tables, chosen over the int overload when the last argument is a
    /// string. It resets the tuple counters and collection tables, splits the record columns into
    /// chunks of at most three, and after all chunks prints the collected text blocks and then the
    /// footnotes.
    /// </summary>
    protected void CreateTableTupple(ref System.Xml.XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, string LR)
    {
        TextBlockIDTupple = 0;
        TuppleFootNoteID = 0;
        TuppleTextBlocktbl = new DataTable();
        TuppleTextBlocktbl.Columns.Add("TextBlockID", typeof(int));
        TuppleTextBlocktbl.Columns.Add("TextBlockValue", typeof(string));
        TuppleTextBlocktbl.Columns.Add("TextBlockFieldName", typeof(string));

        tblFootNoteTuppleData = new DataTable();
        tblFootNoteTuppleData.Columns.Add("FootNoteID", typeof(int));
        tblFootNoteTuppleData.Columns.Add("FootNoteValue", typeof(string));

        // Chunking example: Recount 7 gives 7 / 3 = 2 plus one for the remainder, so three tables
        // starting at record offsets 0, 3 and 6 with 3, 3 and 1 columns. Recount of exactly 3 or
        // fewer takes the single-table path below.
        if (Recount > 3)
        {
            int TableCount = Recount / 3;
            if ((Recount % 3) != 0)
            {
                TableCount = TableCount + 1;
            }

            for (int i = 0; i < TableCount; i++)
            {
                // Only the last chunk gets its own title and units line; the first chunk relies on
                // the heading SheetWrite already wrote, and middle chunks follow one another
                // directly.
                if (i == TableCount - 1)
                {
                    CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Rows[0][0].ToString(), true, "0", "0");
                    CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
                    // When Recount divides evenly by 3 the last chunk is full (Recount 6 gives two
                    // tables of 3); otherwise it holds the remainder.
                    if ((Recount % 3) == 0)
                        CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                    else
                        CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, Recount % 3, i * 3);
                }
                else
                {
                    // The int literal i * 3 selects the chunk-writing overload, not this one, so
                    // there is no further recursion.
                    CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                }
            }
        }
        else
        {
            CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, Recount, 0);
        }
        // Text blocks are printed after every chunk so that numbering, which runs across chunks,
        // reads in order.
        if (TextBlockIDTupple > 0)
        {
            TextBlockIDTupple = 0;
            if (TuppleTextBlocktbl.Rows.Count > 0)
            {
                for (int i = 0; i < TuppleTextBlocktbl.Rows.Count; i++)
                {
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + TuppleTextBlocktbl.Rows[i]["TextBlockID"].ToString() + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", TuppleTextBlocktbl.Rows[i]["TextBlockFieldName"].ToString(), true, "0", "2");
                    WriteHTML(ref writer, TuppleTextBlocktbl.Rows[i]["TextBlockValue"].ToString());
                }
            }
        }


        // Footnotes follow the text blocks; numbers come from the rows stored when each marker was
        // written, not from a recount.
        if (TuppleFootNoteID > 0)
        {
            TuppleFootNoteID = 0;
            CreateParagraph(ref writer, "both", "24", "", "Footnotes", true, "2", "2");

            if (tblFootNoteTuppleData.Rows.Count > 0)
            {
                for (int i = 0; i < tblFootNoteTuppleData.Rows.Count; i++)
                {
                    CreateParagraph(ref writer, "both", "23", "", tblFootNoteTuppleData.Rows[i]["FootNoteID"].ToString() + ". " + tblFootNoteTuppleData.Rows[i]["FootNoteValue"].ToString(), false, "0", "1");
                }
            }
        }
    }
    /// <summary>
    /// Writes one tuple table for record columns StratCol + 1 to StratCol + Recount. dt must hold
    /// definition rows with Label, DisplayinReport, CalculatedField, Datatype and nID columns plus
    /// one value column per record named "1", "2", and so on. Recount must be at least 1, since
    /// widths divide by it.
    /// </summary>
    protected void CreateTableTupple(ref System.Xml.XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, int StratCol)
    {
        writer.WriteStartElement("w:tbl");
        writer.WriteStartElement("w:tblPr");
        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();
        //autofit width
        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();
        //autofit, header first row
        writer.WriteStartElement("w:tblLook");
        writer.WriteAttributeString("w:val", "04A0");
        writer.WriteAttributeString("w:firstRow", "1");
        writer.WriteAttributeString("w:lastRow", "0");
        writer.WriteAttributeString("w:firstColumn", "1");
        writer.WriteAttributeString("w:lastColumn", "0");
        writer.WriteAttributeString("w:noHBand", "0");
        writer.WriteAttributeString("w:noVBand", "1");
        writer.WriteEndElement();

        writer.WriteEndElement();

        for (int i = 0; i <= Recount; i++)
        {
            writer.WriteStartElement("w:gridCol");
            // The label column is 4576 twips; the value columns share 5000 twips evenly, with
            // integer division, so Recount 3 gives 1666 each.
            writer.WriteAttributeString("w:w", i == 0 ? "4576" : (5000 / Recount).ToString());
            writer.WriteEndElement();
        }

        bool FirstRowHeader = true;
        if (FirstRowHeader)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            for (int i = 0; i <= Recount; i++)
            {
                bool RowHeaderFirstRow = true;


                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", i == 0 ? "4576" : (5000 / Recount).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (i == 0)
                {
                    CreateParagraph(ref writer, "center", "23", "", "", RowHeaderFirstRow, "0", "1");
                }
                else
                {
                    // Value columns are headed with their record number; with StratCol 3 the
                    // headers read 4, 5, 6.
                    CreateParagraph(ref writer, "center", "23", "", (i + StratCol).ToString(), RowHeaderFirstRow, "0", "1");
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        DataRow FootNoteRow;

        for (int i = SkipFirstRowinTable ? 1 : 0; i < dt.Rows.Count; i++)
        {
            // Per row, the footnotes loaded by SheetWrite are narrowed to those whose TagId equals
            // this field's nID; if none match, the empty table leaves every cell of the row
            // without a footnote.
            DataTable tblTuppleFootNote = new System.Data.DataTable();
            if (tblTuppleFootnote.Rows.Count > 0)
            {
                DataRow[] rows = tblTuppleFootnote.Select("TagId = '" + dt.Rows[i]["nID"].ToString().Trim() + "'");

                if (rows.Length > 0)
                {
                    tblTuppleFootNote = rows.CopyToDataTable();
                }
            }
            // Rows SheetWrite did not mark as having data, or as an abstract heading above such
            // data, are left out entirely.
            if (dt.Rows[i]["DisplayinReport"].ToString() == "1")
            {
                writer.WriteStartElement("w:tr");
                writer.WriteAttributeString("w:rsidR", "009E3448");
                writer.WriteAttributeString("w:rsidTr", "009E3448");

                for (int j = 0; j <= Recount; j++)
                {
                    bool RowHeaderFirstRow = false;
                    if (HeaderFirstRow && i == 0)
                    {
                        RowHeaderFirstRow = true;
                    }

                    writer.WriteStartElement("w:tc");

                    writer.WriteStartElement("w:tcPr");
                    writer.WriteStartElement("w:tcW");
                    writer.WriteAttributeString("w:w", j == 0 ? "4576" : (5000 / Recount).ToString());
                    writer.WriteAttributeString("w:type", "dxa");
                    writer.WriteEndElement();

                    // Calculated fields get grey value cells; the label cell is not shaded.
                    if (dt.Rows[i]["CalculatedField"].ToString() == "1" &&
                        j != 0)
                    {
                        writer.WriteStartElement("w:shd");
                        writer.WriteAttributeString("w:fill", "D9D9D9");
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    if (j == 0)
                    {
                        CreateParagraph(ref writer, "both", "23", "", dt.Rows[i]["Label"].ToString(), RowHeaderFirstRow, "0", "1");
                    }
                    else
                    {
                        string TextboxFoot = "";
                        // A fresh row is prepared for every value cell but is added to
                        // tblFootNoteTuppleData only when a footnote marker is printed.
                        FootNoteRow = tblFootNoteTuppleData.NewRow();
                        if (tblTuppleFootNote.Rows.Count > 0)
                        {
                            // Maps the cell to its record: value column j of a chunk starting at
                            // StratCol shows record j - 1 + StratCol, whose nId is compared with
                            // the footnote's npid. The first matching footnote is used.
                            string RecordNid = tblTuppleID.Rows[j - 1 + StratCol]["TuppleRecordnID"].ToString();
                            for (int k = 0; k < tblTuppleFootNote.Rows.Count; k++)
                            {
                                if (RecordNid == tblTuppleFootNote.Rows[k]["npid"].ToString())
                                {
                                    TextboxFoot = tblTuppleFootNote.Rows[k]["TagValue"].ToString();
                                    break;
                                }
                            }
                        }

                        // Dates are formatted without a footnote marker, even when TextboxFoot is
                        // set.
                        if (dt.Rows[i]["Datatype"].ToString() == "Date")
                        {
                            CreateParagraph(ref writer, "right", "23", "", XlsDate(dt.Rows[i][(j + StratCol).ToString()].ToString()), RowHeaderFirstRow, "0", "1");
                        }
                        else if (dt.Rows[i]["Datatype"].ToString().ToUpper() == "MONETARY" ||
                                    dt.Rows[i]["Datatype"].ToString().ToLower() == "decimal")
                        {
                            if (TextboxFoot != "")
                            {
                                TuppleFootNoteID++;
                                // Unlike CreateTable, the marker is plain text in the same run,
                                // e.g. "[F-1] 1500", not a superscript.
                                CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), RowHeaderFirstRow, "0", "1");
                                FootNoteRow["FootNoteID"] = TuppleFootNoteID;
                                FootNoteRow["FootNoteValue"] = TextboxFoot;
                                tblFootNoteTuppleData.Rows.Add(FootNoteRow);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[i][(j + StratCol).ToString()].ToString(), RowHeaderFirstRow, "0", "1");
                            }
                        }
                        else if (dt.Rows[i]["Datatype"].ToString() == "Pure")
                        {
                            if (TextboxFoot != "")
                            {
                                // The counter is bumped before choosing the format so both Pure
                                // variants use the same new number.
                                TuppleFootNoteID++;
                                //percentage values
                                if (dt.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                    CreateParagraph(ref writer, "right", "23", "", "[Pure][F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString()), RowHeaderFirstRow, "0", "1");
                                else
                                    CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString() + "%"), RowHeaderFirstRow, "0", "1");
                                FootNoteRow["FootNoteID"] = TuppleFootNoteID;
                                FootNoteRow["FootNoteValue"] = TextboxFoot;
                                tblFootNoteTuppleData.Rows.Add(FootNoteRow);
                            }
                            else
                            {
                                //percentage values
                                if (dt.Rows[i]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[i]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[i]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[i]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Pure]" + dt.Rows[i][(j + StratCol).ToString()].ToString(), RowHeaderFirstRow, "0", "1");
                                else
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[i][(j + StratCol).ToString()].ToString() + "%", RowHeaderFirstRow, "0", "1");
                            }
                        }
                        else if (dt.Rows[i]["Datatype"].ToString() == "perShare")
                        {
                            if (TextboxFoot != "")
                            {
                                TuppleFootNoteID++;
                                CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), RowHeaderFirstRow, "0", "1");
                                FootNoteRow["FootNoteID"] = TuppleFootNoteID;
                                FootNoteRow["FootNoteValue"] = TextboxFoot;
                                tblFootNoteTuppleData.Rows.Add(FootNoteRow);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), RowHeaderFirstRow, "0", "1");
                            }
                        }
                        else if (dt.Rows[i]["Datatype"].ToString() == "Shares")
                        {
                            if (TextboxFoot != "")
                            {
                                TuppleFootNoteID++;
                                CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString()), RowHeaderFirstRow, "0", "1");
                                FootNoteRow["FootNoteID"] = TuppleFootNoteID;
                                FootNoteRow["FootNoteValue"] = TextboxFoot;
                                tblFootNoteTuppleData.Rows.Add(FootNoteRow);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[i][(j + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), RowHeaderFirstRow, "0", "1");
                            }
                        }
                        else if (dt.Rows[i]["DataType"].ToString() == "TextBlock")
                        {

                            //TuppleTextBlocktbl
                            if (dt.Rows[i][(j + StratCol).ToString()].ToString() != "")
                            {
                                TextBlockIDTupple++;
                                CreateParagraph(ref writer, "both", "23", "", "[Textual information (" + TextBlockIDTupple + ") [See below]", RowHeaderFirstRow, "0", "1");
                                DataRow dtrotewtxt;
                                dtrotewtxt = TuppleTextBlocktbl.NewRow();
                                dtrotewtxt["TextBlockID"] = TextBlockIDTupple;
                                dtrotewtxt["TextBlockValue"] = dt.Rows[i][(j + StratCol).ToString()].ToString();
                                dtrotewtxt["TextBlockFieldName"] = dt.Rows[i]["Label"].ToString();
                                TuppleTextBlocktbl.Rows.Add(dtrotewtxt);
                            }
                            else
                            {
                                // An empty text block still needs a paragraph, since a table cell
                                // cannot be empty.
                                CreateParagraph(ref writer, "both", "23", "", "", RowHeaderFirstRow, "0", "1");
                            }
                        }
                        else if (TextboxFoot != "")
                        {
                            TuppleFootNoteID++;
                            CreateParagraph(ref writer, "both", "23", "", "[F-" + TuppleFootNoteID + "] " + dt.Rows[i][(j + StratCol).ToString()].ToString(), RowHeaderFirstRow, "0", "1");
                            FootNoteRow["FootNoteID"] = TuppleFootNoteID;
                            FootNoteRow["FootNoteValue"] = TextboxFoot;
                            tblFootNoteTuppleData.Rows.Add(FootNoteRow);
                        }
                        else
                        {
                            CreateParagraph(ref writer, "both", "23", "", dt.Rows[i][(j + StratCol).ToString()].ToString(), RowHeaderFirstRow, "0", "1");
                        }
                    }


                    writer.WriteEndElement();

                }
                writer.WriteEndElement();
            }
        }

        writer.WriteEndElement();
    }
    /// <summary>
    /// Converts a stored date string with Convert.ToDateTime under the current culture, and throws
    /// FormatException if it cannot be parsed. In the custom format "/" is the culture's date
    /// separator, so the output may use another separator. Empty input returns "".
    /// </summary>
    protected string XlsDate(string cDate)
    {
        if (cDate != "")
        {
            return Convert.ToDateTime(cDate).ToString("dd/MM/yyyy");
        }
        else
        {
            return "";
        }

    }

    /// <summary>
    /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. "a'b"
    /// becomes "a''b"; null becomes "".
    /// </summary>
    protected string SqlText(string value)
    {
        if (value == null)
        {
            return "";
        }
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Builds the whole report and returns "&lt;saved .docx name&gt;*&lt;download name&gt;", or ""
    /// when the client row is missing, the XML file cannot be created or SaveFile finds no file.
    /// CompID must parse as a Guid, FinYear must start with a four-digit year, and an HTTP context
    /// with a FinYear session value is required.
    /// </summary>
    public string CreateDocxCAW(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        // Stored before any sheet is written because CreateTable reads it for every flat sheet.
        myReptType = RepType;
        
        string SaveFolder = System.Web.HttpContext.Current.Server.MapPath("~/attachments");
        string docxFile = "";
        // The year filter uses the FinYear held in the web session, not the FinYear argument; the
        // row for that year supplies company name, CIN and reporting period.
        DataSet DataSetClientMasters = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join tblcanew100100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + SqlText(ClientId) + "' AND CM.uCompID='" + SqlText(CompID) + "'  AND GM.sFinYear ='" + SqlText(System.Web.HttpContext.Current.Session["FinYear"].ToString()) + "' ORDER BY sFinYear desc ");

        if (DataSetClientMasters.Tables[0].Rows.Count == 0)
        {
            return "";
        }

        string CompanyName = DataSetClientMasters.Tables[0].Rows[0]["sCompanyName"].ToString();
        // Start and end dates go through XlsDate, so an empty column prints an empty date in the
        // heading.
        string DateStart = XlsDate(DataSetClientMasters.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string DateEnd = XlsDate(DataSetClientMasters.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        CINNo = DataSetClientMasters.Tables[0].Rows[0]["sCIN"].ToString();

        // Example: RepType "COST", FinYear "2014-2015", IsConsolidated "0" gives "COST_2015_STD_"
        // + CINNo + ".docx"; the year is the first four characters plus one, and any value other
        // than "0" gives "CON".
        docxFile = RepType + "_" + (Convert.ToInt64(FinYear.Substring(0, 4)) + 1) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".docx";

        Hashtable h_Hashtable_Form = new Hashtable();
        h_Hashtable_Form.Clear();
        h_Hashtable_Form.Add("Action", "Report");
        // new Guid throws FormatException for a CompID that is not a GUID, before any file is
        // created.
        h_Hashtable_Form.Add("CompID", new Guid(CompID));
        h_Hashtable_Form.Add("ClientId", ClientId);
        h_Hashtable_Form.Add("FinYear", FinYear);
        h_Hashtable_Form.Add("nIsConsolidate", IsConsolidated);
        // The first cell of the first row becomes ParentChildList for every flat sheet of this
        // export.
        DataTable tbl_Pre_Child = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, h_Hashtable_Form);

        if (tbl_Pre_Child.Rows.Count > 0)
        {
            ParentChildList = tbl_Pre_Child.Rows[0][0].ToString();
        }
        else
        {
            ParentChildList = "";
        }

        if (!Directory.Exists(SaveFolder))
            Directory.CreateDirectory(SaveFolder);

        // The time stamp has ":" and "/" replaced so it can appear in a file name; the exact text
        // depends on the server culture.
        string fileName = SaveFolder + "\\" + "WD_" + FinYear + CompID + ClientId + "-" + (DateTime.Now.ToString().Replace(":", "-").Replace("/", "-")) + ".xml";
        XmlTextWriter tw;
        try
        {
            // A failure to create the file (e.g. access denied) ends the export with "" instead of
            // an exception.
            tw = new XmlTextWriter(fileName, Encoding.UTF8);
        }
        catch
        {
            return "";
        }
        // Writes an XML declaration with standalone="yes"; the namespace prefixes are declared as
        // plain attributes on the root element.
        tw.WriteStartDocument(true);
        tw.WriteStartElement("w:document");
        tw.WriteAttributeString("xmlns:wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
        tw.WriteAttributeString("xmlns:mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
        tw.WriteAttributeString("xmlns:o", "urn:schemas-microsoft-com:office:office");
        tw.WriteAttributeString("xmlns:r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        tw.WriteAttributeString("xmlns:m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
        tw.WriteAttributeString("xmlns:v", "urn:schemas-microsoft-com:vml");
        tw.WriteAttributeString("xmlns:wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
        tw.WriteAttributeString("xmlns:wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
        tw.WriteAttributeString("xmlns:w10", "urn:schemas-microsoft-com:office:word");
        tw.WriteAttributeString("xmlns:w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
        tw.WriteAttributeString("xmlns:w14", "http://schemas.microsoft.com/office/word/2010/wordml");
        tw.WriteAttributeString("xmlns:wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
        tw.WriteAttributeString("xmlns:wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
        tw.WriteAttributeString("xmlns:wne", "http://schemas.microsoft.com/office/word/2006/wordml");
        tw.WriteAttributeString("xmlns:wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
        // mc:Ignorable lists the 2010 extension namespaces so readers that do not know them can
        // skip them.
        tw.WriteAttributeString("mc:Ignorable", "w14 wp14");
        tw.WriteStartElement("w:body");

        // Heading: company name at 13 pt bold, CIN at 12 pt, then the period line at 11.5 pt.
        CreateParagraph(ref tw, "center", "26", "Times New Roman", CompanyName, true, "0", "1");
        CreateParagraph(ref tw, "center", "24", "Times New Roman", CINNo, false, "0", "1");
        // Only RepType "COST" says "Cost-Audit"; every other report type is titled "compliance".
        CreateParagraph(ref tw, "center", "23", "Times New Roman", (RepType == "COST" ? " Cost-Audit" : " compliance") + " for period " + DateStart + " to " + DateEnd, false, "-1", "1");

        // The Hashtable is cleared and reused, since the stored procedure reads a different
        // parameter set.
        h_Hashtable_Form.Clear();
        h_Hashtable_Form.Add("Action", "GetCAFormListCustomForExcel");
        h_Hashtable_Form.Add("ReportType", RepType);
        h_Hashtable_Form.Add("CompId", new Guid(CompID));
        h_Hashtable_Form.Add("ClientId", ClientId);
        h_Hashtable_Form.Add("FinYear", FinYear);
        h_Hashtable_Form.Add("IsConsolidated", IsConsolidated);
        DataSet DataSetSheets = objMain.GetDataSet("spCACustomReportlist1415", CommandType.StoredProcedure, h_Hashtable_Form);

        if (DataSetSheets.Tables[0].Rows.Count > 0)
        {
            for (int i = 0; i <= (DataSetSheets.Tables[0].Rows.Count - 1); i++)
            {
                // The argument count picks the overload: nine arguments give the tuple SheetWrite,
                // eight the flat one. Both are called with BeforePageBreak true.
                if (DataSetSheets.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                {
                    SheetWrite(DataSetSheets.Tables[0].Rows[i]["TableName"].ToString(), DataSetSheets.Tables[0].Rows[i]["FormID"].ToString(), ref tw, CompID, ClientId, FinYear, IsConsolidated, true, true);
                }
                else
                {
                    SheetWrite(DataSetSheets.Tables[0].Rows[i]["TableName"].ToString(), DataSetSheets.Tables[0].Rows[i]["FormID"].ToString(), ref tw, CompID, ClientId, FinYear, IsConsolidated, true);
                }
            }
        }

        // The section properties must come after all content, so they are written only after the
        // last sheet.
        CreatePageSetting(ref tw);
        tw.WriteEndElement();
        tw.WriteEndElement();
        // Close flushes and releases the XML file before SaveFile reads it.
        tw.Close();
        string savedFile = SaveFile(fileName);
        if (savedFile != "")
        {
            // The two names are joined with "*" so both come back in one string.
            return savedFile + "*" + docxFile;

        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Emits a paragraph containing only a page-break run, followed by an empty paragraph so
    /// following content starts in its own paragraph on the new page.
    /// </summary>
    protected void PageBreak(ref System.Xml.XmlTextWriter writer)
    {
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "001E694B");
        writer.WriteAttributeString("w:rsidRDefault", "001E694B");
        writer.WriteStartElement("w:r");
        writer.WriteStartElement("w:br");
        writer.WriteAttributeString("w:type", "page");
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "001E694B");
        writer.WriteAttributeString("w:rsidRDefault", "001E694B");
        writer.WriteEndElement();


    }

    /// <summary>
    /// Writes one flat sheet: fetches it through spcaDocExport1415, where row 0, column 0 is the
    /// title and later rows use the layout CreateTable expects, then writes title, units line and
    /// table. Nothing is written when the result has fewer than two rows.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, ref System.Xml.XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        Hashtable h_Hashtable_Form = new Hashtable();
        h_Hashtable_Form.Clear();
        h_Hashtable_Form.Add("uCompID", CompID);
        h_Hashtable_Form.Add("nClientId", ClientId);
        h_Hashtable_Form.Add("sCYear", FinYear);
        h_Hashtable_Form.Add("ParentChildList", ParentChildList.Trim());
        // Form "100100" is always fetched as non-consolidated and never preceded by a page break.
        if (FormName == "100100")
        {
            h_Hashtable_Form.Add("nIsConsolidate", 0);
            BeforePageBreak = false;
        }
        else
        {
            h_Hashtable_Form.Add("nIsConsolidate", IsConsolidated);
        }
        h_Hashtable_Form.Add("FormName", FormName);
        h_Hashtable_Form.Add("Tablename", TableName);
        DataSet DataSetTable = new DataSet();

        // Fiscal year "2010-2011", the listed later years with or without a hyphen, and any year
        // whose first four digits exceed 2015 reach the stored procedure.
        if (FinYear == "2010-2011")
        {
            DataSetTable = objMain.GetDataSet("spcaDocExport1415", CommandType.StoredProcedure, h_Hashtable_Form);
        }
        else if (FinYear == "2011-2012" ||
                FinYear == "20122013" || FinYear == "2012-2013" ||
                FinYear == "2013-2014" ||
                FinYear == "20142015" || FinYear == "2014-2015" ||
                FinYear == "2015-2016" || Convert.ToInt64(FinYear.Substring(0, 4)) > 2015)
        {
            DataSetTable = objMain.GetDataSet("spcaDocExport1415", CommandType.StoredProcedure, h_Hashtable_Form);
        }

        // More than one row is required because row 0 is only the title; a title-only result
        // writes nothing.
        if (DataSetTable.Tables[0].Rows.Count > 1)
        {
            // Form "200100" is also written without a page break before it.
            if (FormName == "200100")
            {
                BeforePageBreak = false;
            }
            if (BeforePageBreak)
            {
                PageBreak(ref writer);
            }

            CreateParagraph(ref writer, "center", "23", "Times New Roman", DataSetTable.Tables[0].Rows[0][0].ToString(), true, "-1", "1");
            CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
            // HeaderFirstRow false and SkipFirstRowinTable true: the title row is not repeated
            // inside the table.
            CreateTable(ref writer, DataSetTable.Tables[0], false, true);


        }
    }

    /// <summary>
    /// Writes one tuple sheet: reads its records and field definitions, pivots them so each
    /// definition is a row and each record a column, and writes a current-year table, then, for
    /// most forms, a previous-year table built the same way. tblTuppleID and tblTuppleFootnote are
    /// refilled before each table.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, ref System.Xml.XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        // Condipart is reused in both queries below and later rebuilt for the previous year.
        string Condipart = " sFinYear='" + SqlText(FinYear) + "' ";

        DataSet dsSheet = new DataSet();

        Hashtable h_Hashtable_Form = new Hashtable();
        DataSet dsCustomTupple = new DataSet();
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID");
        tblTuppleID.Columns.Add("TuppleColumnId");

        // Footnotes for this form and year are loaded before the table is built; CreateTableTupple
        // reads them through this field.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote1415 WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + Condipart + " ");

        // These forms get their records from spCATuppleExport1415; every other form reads its
        // table directly.
        if (FormName == "100301" ||
            FormName == "100321" ||
            FormName == "100331" ||
            FormName == "1003401" ||
            FormName == "1003411" ||
            FormName == "1003421" ||
            FormName == "1003431" ||
            FormName == "100351" ||
            FormName == "100411" ||
            FormName == "100421" ||
            FormName == "100300111" ||
            FormName == "10034101" ||
            FormName == "10034201" ||
            FormName == "1003420111" ||
            FormName == "1003420121" ||
            FormName == "1003420131")
        {

            //Doing Tupple Dynamic
            h_Hashtable_Form.Clear();
            h_Hashtable_Form.Add("uCompID", CompID);
            h_Hashtable_Form.Add("nclientid", ClientId);
            h_Hashtable_Form.Add("sCYear", FinYear);
            h_Hashtable_Form.Add("nIsConsolidate", IsConsolidated);
            h_Hashtable_Form.Add("FormName", FormName);
            h_Hashtable_Form.Add("Tablename", TableName);
            dsCustomTupple = objMain.GetDataSet("spCATuppleExport1415", CommandType.StoredProcedure, h_Hashtable_Form);

            dsSheet = dsCustomTupple;
        }
        else
        {
            // Records are ordered by sFinYear descending and then nID, and that order fixes the
            // record column numbers.
            dsSheet = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + Condipart + " order by sFinYear desc,nID");
        }

        // With no current-year records the sheet is skipped entirely, including its previous-year
        // table.
        if (dsSheet.Tables[0].Rows.Count == 0)
        {
            return;
        }

        DataSet dtblContent = new DataSet();

        // Field definitions in control order, with DisplayinReport starting empty. Level is the
        // 1-based position of the first non-space character halved with integer division; a label
        // with four leading spaces has its first letter at 5, giving Level 2.
        dtblContent = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblcaformdetail1415 fd inner join  tblcaFormMaster1415 fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + SqlText(FormName) + "' and fm.inserttablename='" + SqlText(TableName) + "' and fd.Datatype NOT IN ('Member') order by fd.controlID");
        // Counted before the record columns are added, so record j lands in column j + ClumnCount;
        // with the nine selected columns, record 0 goes to column index 9, named "1".
        int ClumnCount = dtblContent.Tables[0].Columns.Count;


        //IsTupple
        if (IsTupple)
        {
            // Tuple sheets never start with a page break, whatever the caller passed.
            BeforePageBreak = false;
        }


        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }

        // The title is the label of the first field definition; at least one definition row must
        // exist or this indexing throws.
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtblContent.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Current Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        // Adds one string column per record, named "1", "2", and so on, and records each record's
        // nId in column order in tblTuppleID for footnote matching.
        for (int i = 1; i <= dsSheet.Tables[0].Rows.Count; i++)
        {
            dtblContent.Tables[0].Columns.Add(i.ToString());
            DataRow NewRoww = tblTuppleID.NewRow();
            NewRoww["TuppleRecordnID"] = dsSheet.Tables[0].Rows[i - 1]["nId"].ToString();
            NewRoww["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(NewRoww);
        }

        for (int i = 0; i < dtblContent.Tables[0].Rows.Count; i++)
        {
            for (int j = 0; j < dsSheet.Tables[0].Rows.Count; j++)
            {

                // Abstract headings that are neither calculated nor axes skip all records: they
                // get no values and become visible only through the back-fill below.
                if (dtblContent.Tables[0].Rows[i]["Abstract"].ToString() == "1" &&
                    dtblContent.Tables[0].Rows[i]["CalculatedField"].ToString() != "1" &&
                    dtblContent.Tables[0].Rows[i]["ElementType"].ToString() != "Axis")
                {
                    break;
                }


                string TextboxValue = "";
                // Text-block fields are fetched one record at a time from spCATextBlock1415, keyed
                // by the field's nID and the record's nId.
                if (dtblContent.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                {

                    h_Hashtable_Form.Clear();
                    h_Hashtable_Form.Add("Action", "GetCATextBlockDetail");
                    h_Hashtable_Form.Add("uCompID", CompID);
                    h_Hashtable_Form.Add("nClientId", ClientId);
                    h_Hashtable_Form.Add("sFinYear", FinYear);
                    h_Hashtable_Form.Add("FormId", FormName);
                    // Text blocks are looked up under the report's IsConsolidated, as the text-block page saved them.
                    h_Hashtable_Form.Add("nIsConsolidate", IsConsolidated);
                    h_Hashtable_Form.Add("TagId", dtblContent.Tables[0].Rows[i]["nID"].ToString());
                    h_Hashtable_Form.Add("nPID", dsSheet.Tables[0].Rows[j]["nId"].ToString());
                    DataSet dt = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, h_Hashtable_Form);
                    if (dt.Tables[0].Rows.Count > 0)
                    {
                        TextboxValue = dt.Tables[0].Rows[0]["TagValue"].ToString();
                        // When no text block is stored, the cell stays DBNull, whose ToString is
                        // "", so CreateTableTupple treats it as empty.
                        dtblContent.Tables[0].Rows[i][j + ClumnCount] = TextboxValue;
                    }
                }
                else
                {
                    // Column 1 of the definition row is FieldName, the column in the record row
                    // that holds the value; every such field must exist as a record column or the
                    // indexer throws.
                    dtblContent.Tables[0].Rows[i][j + ClumnCount] = dsSheet.Tables[0].Rows[j][dtblContent.Tables[0].Rows[i][1].ToString()].ToString();
                }

                // Visibility is decided from the record's own column, so a text-block field shows
                // its row whenever that column is non-empty, even if no text block was found.
                if (dsSheet.Tables[0].Rows[j][dtblContent.Tables[0].Rows[i][1].ToString()].ToString() != "")
                {
                    dtblContent.Tables[0].Rows[i]["DisplayinReport"] = "1";
                    // Back-fill walks upward marking abstract headings until it meets a row
                    // already shown. Example: rows A (abstract), B, C (abstract), D; if B has
                    // data, A is marked; when D then has data, C is marked and the walk stops at
                    // B.
                    for (int k = i - 1; k >= 0; k--)
                    {
                        if (dtblContent.Tables[0].Rows[k]["DisplayinReport"].ToString() == "1")
                        {
                            break;
                        }
                        else
                        {
                            if (dtblContent.Tables[0].Rows[k]["Abstract"].ToString() == "1")
                            {
                                dtblContent.Tables[0].Rows[k]["DisplayinReport"] = "1";
                            }
                        }
                    }
                }
            }
        }

        // LR is a string, so this picks the chunking overload, which splits the records into
        // tables of three columns.
        CreateTableTupple(ref writer, dtblContent.Tables[0], false, true, dsSheet.Tables[0].Rows.Count, LR);



        //For Previous Year start

        if (FormName != "100301" &&
           FormName != "100321" &&
           FormName != "100411" &&
           FormName != "100421" &&
           FormName != "100300111")
        {
            // The previous-year block is skipped for forms 100301, 100321, 100411, 100421 and
            // 100300111; for other forms the year filter is rebuilt around getPreviousYear.
            Condipart = "sFinYear='" + SqlText(genInfo.getPreviousYear(FinYear)) + "'";

            // A fresh record map is needed because previous-year records have their own IDs and
            // column order.
            tblTuppleID = new DataTable();
            tblTuppleID.Columns.Add("TuppleRecordnID");
            tblTuppleID.Columns.Add("TuppleColumnId");

            // Footnotes are reloaded for the previous year so markers match that year's records.
            tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote1415 WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + Condipart + " ");


            if (FormName == "100301" ||
                FormName == "100321" ||
                FormName == "100331" ||
                FormName == "1003401" ||
                FormName == "1003411" ||
                FormName == "1003421" ||
                FormName == "1003431" ||
                FormName == "100351" ||
                FormName == "100411" ||
                FormName == "100421" ||
                FormName == "10034101" ||
                FormName == "10034201" ||
                FormName == "1003420111" ||
                FormName == "1003420121" ||
                FormName == "1003420131" ||
                FormName == "1003401" ||
                FormName == "100331")
            {
                //Doing Tupple Dynamic
                h_Hashtable_Form.Clear();
                h_Hashtable_Form.Add("uCompID", CompID);
                h_Hashtable_Form.Add("nClientId", ClientId);
                // The procedure receives the previous year; the other parameters are the same as
                // for the current year.
                h_Hashtable_Form.Add("sCYear", genInfo.getPreviousYear(FinYear));
                h_Hashtable_Form.Add("nIsConsolidate", IsConsolidated);
                h_Hashtable_Form.Add("FormName", FormName);
                h_Hashtable_Form.Add("Tablename", TableName);
                dsCustomTupple = objMain.GetDataSet("spCATuppleExport1415", CommandType.StoredProcedure, h_Hashtable_Form);

                dsSheet = dsCustomTupple;
            }
            else
            {
                dsSheet = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + Condipart + " order by sFinYear desc,nID");
            }

            // Returning here leaves the current-year table already written; only the previous-year
            // table is omitted.
            if (dsSheet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // Definitions are read again so the value columns and DisplayinReport flags from the
            // current-year pass do not carry over.
            dtblContent = new DataSet();

            dtblContent = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblcaformdetail1415 fd inner join  tblcaFormMaster1415 fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + SqlText(FormName) + "' and fm.inserttablename='" + SqlText(TableName) + "' and fd.Datatype NOT IN ('Member') order by fd.controlID");
            ClumnCount = dtblContent.Tables[0].Columns.Count;

            // BeforePageBreak was cleared above for tuple sheets, so the break is written only if
            // this method is called with IsTupple false.
            if (BeforePageBreak)
            {
                PageBreak(ref writer);
            }

            CreateParagraph(ref writer, "center", "23", "Times New Roman", dtblContent.Tables[0].Rows[0][0].ToString(), true, "0", "0");
            CreateParagraph(ref writer, "center", "18", "Times New Roman", "Previous Year", true, "-1", "1");
            CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

            // Same column setup as the current-year pass, numbering previous-year records from
            // "1".
            for (int i = 1; i <= dsSheet.Tables[0].Rows.Count; i++)
            {
                dtblContent.Tables[0].Columns.Add(i.ToString());
                DataRow NewRoww = tblTuppleID.NewRow();
                NewRoww["TuppleRecordnID"] = dsSheet.Tables[0].Rows[i - 1]["nId"].ToString();
                NewRoww["TuppleColumnId"] = Convert.ToString(i);
                tblTuppleID.Rows.Add(NewRoww);
            }

            // Same pivot and back-fill as the current-year pass, with text blocks looked up under
            // the previous year.
            for (int i = 0; i < dtblContent.Tables[0].Rows.Count; i++)
            {
                for (int j = 0; j < dsSheet.Tables[0].Rows.Count; j++)
                {

                    if (dtblContent.Tables[0].Rows[i]["Abstract"].ToString() == "1" &&
                        dtblContent.Tables[0].Rows[i]["CalculatedField"].ToString() != "1" &&
                        dtblContent.Tables[0].Rows[i]["ElementType"].ToString() != "Axis")
                    {
                        break;
                    }


                    string TextboxValue = "";
                    if (dtblContent.Tables[0].Rows[i]["Datatype"].ToString().ToLower() == "textblock")
                    {
                        h_Hashtable_Form.Clear();
                        h_Hashtable_Form.Add("Action", "GetCATextBlockDetail");
                        h_Hashtable_Form.Add("uCompID", CompID);
                        h_Hashtable_Form.Add("nClientId", ClientId);
                        h_Hashtable_Form.Add("sFinYear", genInfo.getPreviousYear(FinYear));
                        h_Hashtable_Form.Add("FormId", FormName);
                        h_Hashtable_Form.Add("nIsConsolidate", IsConsolidated);
                        h_Hashtable_Form.Add("TagId", dtblContent.Tables[0].Rows[i]["nID"].ToString());
                        h_Hashtable_Form.Add("nPID", dsSheet.Tables[0].Rows[j]["nId"].ToString());
                        DataSet dt = objMain.GetDataSet("spCATextBlock1415", CommandType.StoredProcedure, h_Hashtable_Form);
                        if (dt.Tables[0].Rows.Count > 0)
                        {
                            TextboxValue = dt.Tables[0].Rows[0]["TagValue"].ToString();
                            dtblContent.Tables[0].Rows[i][j + ClumnCount] = TextboxValue;
                        }
                    }
                    else
                    {
                        dtblContent.Tables[0].Rows[i][j + ClumnCount] = dsSheet.Tables[0].Rows[j][dtblContent.Tables[0].Rows[i][1].ToString()].ToString();
                    }

                    if (dsSheet.Tables[0].Rows[j][dtblContent.Tables[0].Rows[i][1].ToString()].ToString() != "")
                    {
                        dtblContent.Tables[0].Rows[i]["DisplayinReport"] = "1";
                        for (int k = i - 1; k >= 0; k--)
                        {
                            if (dtblContent.Tables[0].Rows[k]["DisplayinReport"].ToString() == "1")
                            {
                                break;
                            }
                            else
                            {
                                if (dtblContent.Tables[0].Rows[k]["Abstract"].ToString() == "1")
                                {
                                    dtblContent.Tables[0].Rows[k]["DisplayinReport"] = "1";
                                }
                            }
                        }
                    }
                }
            }

            // Writes the previous-year tables with their own text blocks and footnotes, numbered
            // from 1 again because the outer CreateTableTupple resets the counters.
            CreateTableTupple(ref writer, dtblContent.Tables[0], false, true, dsSheet.Tables[0].Rows.Count, LR);
            //For Previous Year end

        }
    }
    /// <summary>
    /// When the XML file exists, passes ClsZip.ZipFiles the ~/Downloads/Docx/ folder, the target
    /// path attachments/&lt;name&gt;.docx and the XML path, then returns "&lt;name&gt;.docx" (a
    /// bare file name, not a path). Returns "" only when the XML file is missing.
    /// </summary>
    protected string SaveFile(string FileName)
    {
        if (File.Exists(FileName))
        {
            string FileNameOnly = Path.GetFileNameWithoutExtension(FileName);

            ClsZip clZip = new ClsZip();
            clZip.ZipFiles(System.Web.HttpContext.Current.Server.MapPath("~/Downloads/Docx/"), System.Web.HttpContext.Current.Server.MapPath("~/attachments/" + FileNameOnly + ".docx"), "", "*.*", true, FileName);
            return FileNameOnly + ".docx";
        }
        return "";
    }

    /// <summary>
    /// Renders stored HTML as document content: tables go to HtmlTable, and every other parsed
    /// element is written as plain justified 11.5 pt paragraphs, one per text chunk or per line,
    /// without the chunk's original formatting.
    /// </summary>
    protected void WriteHTML(ref System.Xml.XmlTextWriter writer, string contents)
    {
        // Windows line breaks are replaced with the character "ÿ" before parsing, so they can
        // still be found in the parsed text and turned into separate paragraphs. A lone "\n" is
        // not converted, and an "ÿ" already in the text is treated as a line break.
        contents = contents.Replace("\r\n", "ÿ");
        // A null StyleSheet makes HTMLWorker use its default styles.
        List<IElement> list = HTMLWorker.ParseToList(new StringReader(contents), (StyleSheet)null);
        foreach (IElement element in list)
        {
            // Parsed tables come back as PdfPTable and are rebuilt as document tables; anything
            // else is read through its Chunks.
            PdfPTable table = element as PdfPTable;
            if (table != null)
            {
                HtmlTable(ref writer, table);
            }
            else
            {
                for (int i = 0; i < element.Chunks.Count; i++)
                {
                    if (element.Chunks[i].Content.IndexOf("ÿ") >= 0)
                    {
                        // Example: "a\r\n\r\nb" becomes "aÿÿb", splitting into "a", "" and "b";
                        // blank lines are dropped, so two paragraphs are written.
                        string[] lines = element.Chunks[i].Content.Trim().Split('ÿ');
                        bool isWritten = false;
                        for (int j = 0; j < lines.Length; j++)
                        {
                            if (lines[j].Trim() != "")
                            {
                                isWritten = true;
                                CreateParagraph(ref writer, "both", "23", "", lines[j], false, "0", "1");

                            }
                        }
                        // A chunk made only of line breaks still produces one empty paragraph,
                        // keeping the vertical gap.
                        if (!isWritten)
                        {
                            CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                        }
                    }
                    else
                    {
                        CreateParagraph(ref writer, "both", "23", "", element.Chunks[i].Content, false, "0", "1");
                    }
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds a parsed HTML table as a document table, recursing for nested tables. Every column
    /// gets the same width, 9576 twips divided by the column count, so 4 columns get 2394 each.
    /// </summary>
    protected void HtmlTable(ref System.Xml.XmlTextWriter writer, PdfPTable table)
    {
        writer.WriteStartElement("w:tbl");
        writer.WriteStartElement("w:tblPr");
        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();
        //autofit width
        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();
        //autofit, header first row
        writer.WriteStartElement("w:tblLook");
        writer.WriteAttributeString("w:val", "04A0");
        writer.WriteAttributeString("w:firstRow", "1");
        writer.WriteAttributeString("w:lastRow", "0");
        writer.WriteAttributeString("w:firstColumn", "1");
        writer.WriteAttributeString("w:lastColumn", "0");
        writer.WriteAttributeString("w:noHBand", "0");
        writer.WriteAttributeString("w:noVBand", "1");
        writer.WriteEndElement();

        writer.WriteEndElement();

        for (int i = 0; i < table.NumberOfColumns; i++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", (9576 / table.NumberOfColumns).ToString());
            writer.WriteEndElement();
        }

        for (int i = 0; i < table.Rows.Count; i++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            // GetCells returns one slot per grid column; slots covered by a spanning cell are
            // null.
            PdfPCell[] cells = table.GetRow(i).GetCells();
            for (int j = 0; j < table.NumberOfColumns; j++)
            {
                // Null slots are skipped so the spanning cell, written with w:gridSpan, takes
                // their place in the row.
                if (cells[j] == null)
                {
                    continue;
                }
                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", (9576 / table.NumberOfColumns).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                // gridSpan makes the cell cover several grid columns, although its w:tcW still
                // states a single column width.
                if (cells[j].Colspan > 1)
                {
                    writer.WriteStartElement("w:gridSpan");
                    writer.WriteAttributeString("w:val", cells[j].Colspan.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                // A cell with no content still gets an empty paragraph, because a table cell must
                // contain at least one paragraph.
                if (cells[j].CompositeElements == null)
                {
                    CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                }
                else
                {

                    bool isWritten = false;
                    for (int id = 0; id < cells[j].CompositeElements.Count; id++)
                    {
                        PdfPTable htmlTable = cells[j].CompositeElements[id] as PdfPTable;
                        if (htmlTable != null)
                        {
                            isWritten = true;
                            // Nested tables recurse; the empty paragraph written after each
                            // satisfies the rule that a cell's content must end with a paragraph.
                            HtmlTable(ref writer, htmlTable);
                            writer.WriteStartElement("w:p");
                            writer.WriteAttributeString("w:rsidR", "00000000");
                            writer.WriteAttributeString("w:rsidRDefault", "00A61170");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            string LabelTxt = "";
                            for (int di = 0; di < cells[j].CompositeElements[id].Chunks.Count; di++)
                            {
                                // Inside cells the line-break marker is removed rather than split
                                // on, so "abÿcd" becomes "abcd" in one paragraph.
                                LabelTxt += cells[j].CompositeElements[id].Chunks[di].Content.Replace("ÿ", "");
                            }
                            if (LabelTxt.Trim() != "")
                            {
                                isWritten = true;
                                CreateParagraph(ref writer, "both", "23", "", LabelTxt, false, "0", "1");
                            }
                        }
                    }
                    // When every element was blank, one empty paragraph keeps the cell valid.
                    if (!isWritten)
                    {
                        CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                    }
                }

                writer.WriteEndElement();

            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }
}
