/*
 * Builds Word (.docx) reports of one client's form data for a financial year by writing
 * WordprocessingML with an XmlTextWriter into an XML file under ~/attachments, then packing that
 * file with template parts into a .docx. A public builder checks the identifiers, reads the
 * company row and the list of forms, writes three heading lines, and calls a sheet writer for each
 * listed form. The sheet writers query an export procedure or a record table and pass a DataTable
 * to a table writer, which turns cells into paragraphs and then lists footnotes and textual
 * information under the table. Footnotes and text blocks are stored as HTML, which is parsed with
 * iTextSharp's HTMLWorker and rewritten as Word paragraphs and tables. The rounding level, the
 * sCIN value and the excluded-element list are kept in fields, set by the builder and read by
 * every sheet written after it.
 */
using System;
using System.IO;
using System.Web;
using System.Xml;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text;
using iTextSharp.text.html.simpleparser;

/// <summary>
/// Only the three document builders are public. The sheet writers, table writers and paragraph
/// helpers are protected or private, so they are called only from this class or a subclass, always
/// in the order the builders set up.
/// </summary>
public class clsWordExport
{
    #region Variables
    /// <summary>
    /// These fields carry state between calls on one instance. The tuple writers reset and fill the
    /// counters and tables, and each document builder sets LR, CINNo and ParentChildList before any
    /// sheet is written. One instance therefore builds one document at a time.
    /// </summary>
    int TextBlockIDTupple = 0;
    /// <summary>
    /// Running footnote number within one tuple table. The page writer increments it for each
    /// footnoted cell. The tuple entry point sets it to zero before the first page and again before
    /// it lists the stored footnotes.
    /// </summary>
    int TuppleFootNoteID = 0;
    /// <summary>
    /// Text returned by spMCAPreChildExe and placed inside "nID not in(...)", so it must be a list
    /// that SQL accepts there. When it is empty no exclusion clause is built. The two-year and
    /// current-year sheet writers also pass it, trimmed, to the export procedures.
    /// </summary>
    string ParentChildList = "";
    /// <summary>
    /// The sCIN value of the company row. It is printed as the second heading line and it ends the
    /// download file name.
    /// </summary>
    string CINNo = "";
    /// <summary>
    /// The LevelOfRoundingUsedInFinancialStatements value of the company row. It is inserted into
    /// every "Unless otherwise specified" note, so it must be set by a builder before any sheet is
    /// written.
    /// </summary>
    string LR = "";
    /// <summary>
    /// Database helper used for every query and procedure call in this class.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Used here only for getPreviousYear, which gives the year the previous-year tuple tables and
    /// their footnotes are read for.
    /// </summary>
    clsGeneralInfo genInfo = new clsGeneralInfo();
    /// <summary>
    /// Text blocks met on the pages of one tuple table: the number shown in the placeholder, the
    /// HTML value, and the row label used as a heading. The tuple entry point creates it anew for
    /// each table.
    /// </summary>
    DataTable TuppleTextBlocktbl = new DataTable();
    /// <summary>
    /// The footnote rows of the form and year being written. Each tuple sheet writer reloads it
    /// before each CreateTableTupple call, so the current-year and previous-year tables see only
    /// their own year's footnotes.
    /// </summary>
    DataTable tblTuppleFootnote = new DataTable();
    /// <summary>
    /// Maps record positions to record nId values, in the order the records were read. The page
    /// writer reads row i - 1 + StratCol for the record shown in column i.
    /// </summary>
    DataTable tblTuppleID = new DataTable();
    /// <summary>
    /// Footnote texts in the order their markers were issued across the pages of one tuple table.
    /// They are listed after the last page and numbered again from 1, in the same order.
    /// </summary>
    DataTable tblFootNoteTuppleData = new DataTable();
    #endregion

    #region Page Setting

    /// <summary>
    /// US Letter page with one-inch margins. Each document builder calls this just before it closes
    /// w:body.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer)
    {
        // The defaults are in twips (1/20 pt). 12240 x 15840 is an 8.5 x 11 inch page, 1440 is a
        // one-inch margin, and 720 is half an inch for the header and footer.
        CreatePageSetting(ref writer, "12240", "15840", "1440", "1440", "1440", "1440", "720", "720", "0");
    }

    /// <summary>
    /// Custom page size in twips with the default margins. For example, a width of 15840 and a
    /// height of 12240 give a landscape Letter page.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, "1440", "1440", "1440", "1440", "720", "720", "0");
    }

    /// <summary>
    /// The margins are passed as right, top, bottom, left. This is not the order they are written
    /// in w:pgMar, so callers must follow the parameter order, not the XML order.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, "12240", "15840", PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }

    /// <summary>
    /// Page size and margins are given, and the header, footer and gutter keep their defaults.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }

    /// <summary>
    /// This writes the w:sectPr block. Word reads the last sectPr in the body as the page setup for
    /// the whole document, so the caller writes it just before closing w:body.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft, string PgMarHeader, string PgMarFooter, string PgMarGutter)
    {
        // w:sectPr must sit directly in w:body, so this is called while the body element is still
        // open and before the caller's last two WriteEndElement calls.
        writer.WriteStartElement("w:sectPr");
        // rsid attributes only tag editing sessions for Word and carry no layout information.
        writer.WriteAttributeString("w:rsidR", "008975A7");

        // Width and height are written as given. No check is made that they are numbers, so a
        // wrong string only shows up when Word opens the file.
        writer.WriteStartElement("w:pgSz");
        writer.WriteAttributeString("w:w", pgWidth);
        writer.WriteAttributeString("w:h", pgHeight);
        writer.WriteEndElement();

        // All seven values are in twips. The gutter default "0" adds no binding space to the left
        // margin.
        writer.WriteStartElement("w:pgMar");
        writer.WriteAttributeString("w:top", PgMarTop);
        writer.WriteAttributeString("w:right", PgMarRight);
        writer.WriteAttributeString("w:bottom", PgMarBottom);
        writer.WriteAttributeString("w:left", PgMarLeft);
        writer.WriteAttributeString("w:header", PgMarHeader);
        writer.WriteAttributeString("w:footer", PgMarFooter);
        writer.WriteAttributeString("w:gutter", PgMarGutter);
        writer.WriteEndElement();

        // No w:num is written, so the section has a single text column. The 720-twip space applies
        // only when more columns are set.
        writer.WriteStartElement("w:cols");
        writer.WriteAttributeString("w:space", "720");
        writer.WriteEndElement();

        // A line pitch of 360 twips is 18 pt. No grid type is written, so Word applies no
        // character or line grid.
        writer.WriteStartElement("w:docGrid");
        writer.WriteAttributeString("w:linePitch", "360");
        writer.WriteEndElement();

        // Closes w:sectPr. The caller then closes body and document.
        writer.WriteEndElement();
    }
    #endregion

    #region Paragraph
    /// <summary>
    /// Writes a justified 11.5 pt Times New Roman paragraph. Font sizes in w:sz are half-points, so
    /// "23" is 11.5 pt.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string ParagraphText)
    {
        // "both" is justified alignment. With PrAfterSpace "-1" neither w:after nor w:line is
        // written, so spacing comes from the document defaults and only lineRule "auto" is set.
        CreateParagraph(ref writer, "both", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }

    /// <summary>
    /// Writes one paragraph with one run. The font, size and alignment go on both the paragraph
    /// mark (pPr/rPr) and the run, so an empty paragraph keeps the same height as a filled one.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold, string PrAfterSpace, string PrLineSpace)
    {
        // Every paragraph carries the same fixed rsid values. Nothing in this class reads them
        // back.
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");

        // The paragraph properties hold spacing, justification and the paragraph-mark run
        // properties, in the order the WordprocessingML schema expects inside w:pPr.
        writer.WriteStartElement("w:pPr");

        writer.WriteStartElement("w:spacing");
        // "-1" means no w:after is written, so the style's default spacing after the paragraph
        // applies.
        if (PrAfterSpace != "-1")
        {
            writer.WriteAttributeString("w:after", PrAfterSpace);
        }

        // The line height is chosen from PrAfterSpace, not PrLineSpace. "0" and "1" give single
        // spacing (240), "1.5" gives 360 and "2" gives 480. Any other value writes only lineRule.
        if (PrAfterSpace == "0" || PrAfterSpace == "1")
        {
            writer.WriteAttributeString("w:line", "240");
        }
        else if (PrAfterSpace == "1.5")
        {
            writer.WriteAttributeString("w:line", "360");
        }
        else if (PrAfterSpace == "2")
        {
            writer.WriteAttributeString("w:line", "480");
        }

        // With lineRule "auto", w:line is measured in 240ths of a line. That is why 240 is single,
        // 360 is one and a half, and 480 is double spacing.
        writer.WriteAttributeString("w:lineRule", "auto");
        writer.WriteEndElement();

        // Align is written as given. Callers here use "both", "center" and "right".
        writer.WriteStartElement("w:jc");
        writer.WriteAttributeString("w:val", Align);
        writer.WriteEndElement();

        // Run properties of the paragraph mark. They set the height of an empty paragraph, which
        // table cells and blank lines rely on.
        writer.WriteStartElement("w:rPr");

        // The same name goes to the ASCII, high-ANSI and complex-script slots. Many callers pass
        // "", which writes empty font names.
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();
        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        // szCs sizes complex-script text and is kept equal to sz, so mixed scripts print at the
        // same size.
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        writer.WriteEndElement();
        writer.WriteEndElement();

        // The single run that holds the text. Its properties repeat the paragraph mark's
        // properties and add bold when FontBold is set.
        writer.WriteStartElement("w:r");
        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();
        // Bold is set on the run only, so the paragraph mark stays regular whatever FontBold is.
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
        // Closes the run properties, before the text element is written.
        writer.WriteEndElement();

        // WriteElementString escapes the text, so values from the database with '<' or '&' still
        // produce well-formed XML.
        writer.WriteElementString("w:t", ParagraphText);
        // Closes the run and then the paragraph.
        writer.WriteEndElement();
        writer.WriteEndElement();
    }

    /// <summary>
    /// Writes a paragraph whose text is split at the first '@'. The part before it goes out as a
    /// bold superscript run (the footnote marker, e.g. "[F-2] "), the rest as a normal run. For
    /// "[F-2] @ 1,000" the superscript is "[F-2] " and the body is " 1,000".
    /// </summary>
    protected void CreateParagraphSubSuper(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold, string PrAfterSpace, string PrLineSpace)
    {
        // The paragraph properties are the same as in CreateParagraph. Only the two runs after
        // them differ.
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

        if (PrAfterSpace == "0" || PrAfterSpace == "1")
        {
            writer.WriteAttributeString("w:line", "240");
        }
        else if (PrAfterSpace == "1.5")
        {
            writer.WriteAttributeString("w:line", "360");
        }
        else if (PrAfterSpace == "2")
        {
            writer.WriteAttributeString("w:line", "480");
        }

        writer.WriteAttributeString("w:lineRule", "auto");
        writer.WriteEndElement();

        writer.WriteStartElement("w:jc");
        writer.WriteAttributeString("w:val", Align);
        writer.WriteEndElement();

        // Paragraph-mark run properties. As in CreateParagraph, they keep an empty line at the
        // chosen size.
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

        // First run: the footnote marker, bold and superscript.
        writer.WriteStartElement("w:r");
        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();
        // The marker run is always bold. FontBold only affects the second run.
        writer.WriteElementString("w:b", "");
        writer.WriteElementString("w:bCs", "");
        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();

        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        // Superscript raises and shrinks the marker. The value in the second run stays on the
        // baseline at full size.
        writer.WriteStartElement("w:vertAlign");
        writer.WriteAttributeString("w:val", "superscript");
        writer.WriteEndElement();
        writer.WriteEndElement();

        // The text must contain '@'. Without it IndexOf returns -1 and Substring(0, -1) throws
        // ArgumentOutOfRangeException.
        writer.WriteElementString("w:t", ParagraphText.Substring(0, ParagraphText.IndexOf("@")));
        writer.WriteEndElement();

        // Second run: the value text. It is bold only when FontBold is set.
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
        // Everything after the first '@' is kept, including any later '@' signs.
        writer.WriteElementString("w:t", ParagraphText.Substring(ParagraphText.IndexOf("@") + 1));
        // Closes the second run and then the paragraph.
        writer.WriteEndElement();
        writer.WriteEndElement();
    }

    #endregion

    #region Table
    /// <summary>
    /// Writes a three-column table: label, Current Year, Previous Year. It is followed by the
    /// footnote and textual-information sections for that table. dt is read by position: column 0
    /// is the label, 1 and 2 the current and previous values, 3 and 4 their footnotes, and 5 and 6
    /// their text blocks. The second-to-last column is the data type and the last column is a
    /// shading flag.
    /// </summary>
    protected void CreateTable(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable)
    {
        // Starts the table. The footnote and textual-information sections are written after it
        // closes, as ordinary body paragraphs.
        writer.WriteStartElement("w:tbl");

        writer.WriteStartElement("w:tblPr");

        // TableGrid is a style id. It must be defined in the package's styles part, which comes
        // from the template folder that SaveFile zips with the XML.
        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();

        // Width 0 with type "auto" lets Word size the table from the grid and cell widths written
        // below.
        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();

        // tblLook chooses which conditional parts of the table style apply: header row and first
        // column on, last row and last column off, horizontal banding on, vertical banding off.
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

        // Three grid columns: 4576 twips for the label and 2000 for each year. The tcW widths
        // below must match these.
        for (int i = 0; i <= 2; i++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", i == 0 ? "4576" : "2000");
            writer.WriteEndElement();
        }

        // HeaderRow is always true, so the Current Year / Previous Year header row is always
        // written.
        bool HeaderRow = true;

        if (HeaderRow)
        {
            // The header row with the column titles. Each cell width repeats its grid column
            // width.
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            for (int i = 0; i <= 2; i++)
            {
                // Header cells are always bold, whatever HeaderFirstRow says.
                bool isbold = true;
                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");

                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", i == 0 ? "4576" : "2000");
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();

                writer.WriteEndElement();

                if (i == 0)
                {
                    // The label column header is left blank.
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

                // Closes the header cell, then after the loop the header row.
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        // RecTest counts the footnote markers written in this table and RecvTest counts the
        // text-block placeholders. Both are local, so every CreateTable call numbers from 1.
        int RecTest = 0;
        int RecvTest = 0;

        // With SkipFirstRowinTable, row 0 (the sheet title, already printed above the table) is
        // left out of the table.
        for (int k = (SkipFirstRowinTable == true ? 1 : 0); k < dt.Rows.Count; k++)
        {
            // One Word row for each data row after the title row.
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            // Column i = 1 reads the current-year group (value 1, footnote 3, text block 5).
            // Column i = 2 reads the previous-year group (value 2, footnote 4, text block 6),
            // through the offsets i + 2 and i + 4.
            for (int i = 0; i <= 2; i++)
            {
                bool isbold = false;
                // Callers here pass SkipFirstRowinTable true, so k starts at 1 and this bold
                // branch does not fire for them.
                if (HeaderFirstRow == true && k == 0)
                {
                    isbold = true;
                }

                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");

                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", i == 0 ? "4576" : "2000");
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();

                // A "1" in the last column shades the value cells grey (D9D9D9). The label cell is
                // never shaded.
                if (dt.Rows[k][dt.Columns.Count - 1].ToString() == "1" && i != 0)
                {
                    writer.WriteStartElement("w:shd");
                    writer.WriteAttributeString("w:fill", "D9D9D9");
                    writer.WriteEndElement();
                }

                // Width and shading must be inside tcPr, so it is closed only here, before the
                // cell's paragraph.
                writer.WriteEndElement();

                if (i == 0)
                {
                    // The label column is plain justified text. It gets no footnote or text-block
                    // handling.
                    CreateParagraph(ref writer, "both", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                }
                else if (dt.Rows[k][i + 4].ToString() != "")
                {
                    // RecvTest numbers the placeholders in reading order: row by row, current
                    // before previous. The listing after the table recounts in the same order so
                    // the numbers match.
                    RecvTest += 1;
                    // A cell with a text block shows only this placeholder, even if it also has a
                    // value or a footnote. The Footnotes listing skips that cell's footnote by
                    // testing the same text-block column.
                    CreateParagraph(ref writer, "both", "23", "", "[Textual information (" + RecvTest.ToString() + ")" + " [See below]", isbold, "0", "1");
                }
                else if (dt.Rows[k][i + 2].ToString() != "")
                {
                    // RecTest follows the same reading order as the Footnotes loop below. If a row
                    // has footnotes on both years, the current year gets F-n and the previous year
                    // F-n+1.
                    RecTest += 1;

                    // The data type in the second-to-last column chooses the format. With a
                    // footnote, "[F-1] @ 1,000" goes to CreateParagraphSubSuper, which prints
                    // "[F-1] " as the bold superscript and " 1,000" as the value.
                    if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Date")
                    {
                        // Date values are reformatted by XlsDate. A value it cannot parse throws,
                        // and that stops the whole document.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + XlsDate(dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Monetary")
                    {
                        // Monetary values are printed as stored. No thousands separator or
                        // rounding is added here.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Decimal")
                    {
                        // Decimal values get their unit prefix by matching the row label exactly,
                        // after trimming. A renamed label in the form structure drops the prefix.
                        string tmpParagraph = dt.Rows[k][0].ToString().Trim();
                        // Only these four exact labels get the [INR] unit. The comparison is
                        // case-sensitive and made after Trim.
                        if (tmpParagraph == "Nominal value per debenture" || tmpParagraph == "Book value of debentures held by nominee or trustee of company" || tmpParagraph == "Nominal amount of debentures held by nominee or trustee of company" || tmpParagraph == "Face value units purchased")
                        {
                            // An empty or blank value prints with no unit, so the cell does not
                            // show a bare "[INR] ".
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Number of debentures" || tmpParagraph == "Number units purchased" || tmpParagraph == "Number units sold" || tmpParagraph == "Useful life of internally generated intangible assets" || tmpParagraph == "Useful life of other intangible assets")
                        {
                            // Counts and useful lives get the [No.] unit, matched on exact labels
                            // in the same way.
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Quantity of principal product or services (in UoM)" || tmpParagraph == "Quantity of goods purchased or produced" || tmpParagraph == "Quantity of goods sold" || tmpParagraph == "Quantity of raw materials consumed" || tmpParagraph == "Quantity of stock of goods")
                        {
                            // Quantity labels get the [Qty] unit. An empty value prints only the
                            // marker, for example "[F-2] ".
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else
                        {
                            HttpContext tmpContext = HttpContext.Current;
                            // Other Decimal rows print only when the session year is "20142015" or
                            // "2015-2016", or when its first four characters form a number above
                            // 2015. Otherwise this cell gets no paragraph. Session["Finyear"] must
                            // be set and must start with four digits, or Convert.ToInt64 throws.
                            if ((tmpContext.Session["Finyear"].ToString() == Convert.ToString(20142015) || tmpContext.Session["Finyear"].ToString() == "2015-2016" || Convert.ToInt64(tmpContext.Session["Finyear"].ToString().Substring(0, 4)) > 2015))
                            {
                                // Worked cases of the year test: "2016-2017" gives 2016 > 2015 and
                                // prints. "2013-2014" gives 2013 and prints nothing. "2015-2016"
                                // needs its explicit match because 2015 is not above 2015.
                                CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + dt.Rows[k][i].ToString(), isbold, "0", "1");
                            }
                        }
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Pure")
                    {
                        // Pure values are printed as percentages by appending '%'. The number
                        // itself is not rescaled.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : dt.Rows[k][i].ToString() + "%"), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "perShare")
                    {
                        // Per-share values get the [INR/shares] prefix. A blank value keeps the
                        // marker only.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Shares")
                    {
                        // Share counts get the [shares] prefix, with the same blank rule.
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else
                    {
                        // An unknown data type falls back to justified, unprefixed text.
                        CreateParagraphSubSuper(ref writer, "both", "23", "", "[F-" + RecTest + "] @ " + dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                }
                else
                {
                    // A cell with neither a text block nor a footnote gets the same formatting by
                    // data type, through CreateParagraph and without a marker.
                    if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Date")
                    {
                        // Dates without a footnote are reformatted the same way and right-aligned.
                        CreateParagraph(ref writer, "right", "23", "", XlsDate(dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Monetary")
                    {
                        // Monetary values are right-aligned as stored.
                        CreateParagraph(ref writer, "right", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Decimal")
                    {
                        // The unit is chosen by the trimmed row label, as in the footnoted branch,
                        // so both branches must be changed together.
                        string tmpParagraph = dt.Rows[k][0].ToString().Trim();
                        if (tmpParagraph == "Nominal value per debenture" || tmpParagraph == "Book value of debentures held by nominee or trustee of company" || tmpParagraph == "Nominal amount of debentures held by nominee or trustee of company" || tmpParagraph == "Face value units purchased")
                        {
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Number of debentures" || tmpParagraph == "Number units purchased" || tmpParagraph == "Number units sold" || tmpParagraph == "Useful life of internally generated intangible assets" || tmpParagraph == "Useful life of other intangible assets")
                        {
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Quantity of principal product or services (in UoM)" || tmpParagraph == "Quantity of goods purchased or produced" || tmpParagraph == "Quantity of goods sold" || tmpParagraph == "Quantity of raw materials consumed" || tmpParagraph == "Quantity of stock of goods")
                        {
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Equity share warrants at beginning of period" || tmpParagraph == "Total changes in equity share warrants during period" || tmpParagraph == "Total equity share warrants")
                        {
                            // These warrant rows print the raw value whatever the financial year.
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else
                        {
                            HttpContext tmpContext = HttpContext.Current;

                            // This reads the web session's Finyear, not the FinYear argument of
                            // the builder, so the rule follows the year in the user's session.
                            if ((tmpContext.Session["Finyear"].ToString() == Convert.ToString(20142015) || tmpContext.Session["Finyear"].ToString() == "2015-2016" || Convert.ToInt64(tmpContext.Session["Finyear"].ToString().Substring(0, 4)) > 2015))
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                            }
                        }
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Pure")
                    {
                        // Pure values get "%" appended. For example, 12.5 prints as "12.5%", and a
                        // blank value prints as an empty cell.
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : dt.Rows[k][i].ToString() + "%"), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "perShare")
                    {
                        // Per-share values without a footnote get the [INR/shares] prefix.
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Shares")
                    {
                        // Share counts without a footnote get the [shares] prefix.
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else
                    {
                        // An unknown data type is justified text, unprefixed.
                        CreateParagraph(ref writer, "both", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                }
                // Closes the cell. After the column loop the row is closed.
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
        // Closes the table. The listings below are body paragraphs under it.
        writer.WriteEndElement();


        // The Footnotes heading appears only if at least one footnote marker was written in the
        // table. RecTest is reset so the loop below can renumber in the same row order as the
        // markers.
        if (RecTest > 0)
        {
            RecTest = 0;
            CreateParagraph(ref writer, "both", "24", "", "Footnotes", true, "2", "2");

            // This must use the same start row and the same column order (3, then 4) as the table
            // loop, or the numbers under Footnotes will not match the superscripts.
            for (int k = (SkipFirstRowinTable == true ? 1 : 0); k < dt.Rows.Count; k++)
            {
                // Column 3 (current-year footnote) is listed only when column 5 (current-year text
                // block) is empty. This mirrors the table loop, where a text block hides the
                // marker.
                if (dt.Rows[k][3].ToString() != "" && dt.Rows[k][5].ToString() == "")
                {
                    RecTest += 1;

                    // Marker numbers are rebuilt here, not stored, so this loop and the table loop
                    // must test the same columns in the same order.
                    CreateParagraph(ref writer, "center", "24", "", "[F-" + RecTest + "]", true, "2", "2");
                    // Footnote text is stored as HTML and converted to Word paragraphs and tables
                    // by WriteHTML.
                    WriteHTML(ref writer, dt.Rows[k][3].ToString());
                }
                // Column 4 pairs with text-block column 6 for the previous year. It comes after
                // column 3 in the same row, as in the table.
                if (dt.Rows[k][4].ToString() != "" && dt.Rows[k][6].ToString() == "")
                {
                    RecTest += 1;

                    CreateParagraph(ref writer, "center", "24", "", "[F-" + RecTest + "]", true, "2", "2");
                    WriteHTML(ref writer, dt.Rows[k][4].ToString());
                }
            }
        }
        // Each text block is listed with its number, the row label as a heading, and then its HTML
        // content. The numbering matches the "[See below]" placeholders.
        if (RecvTest > 0)
        {
            RecvTest = 0;

            for (int k = (SkipFirstRowinTable == true ? 1 : 0); k < dt.Rows.Count; k++)
            {
                // Within a row the current-year text block (5) is listed before the previous-year
                // one (6), the same order in which the placeholders were numbered.
                if (dt.Rows[k][5].ToString() != "")
                {
                    RecvTest += 1;
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + RecvTest.ToString() + ")", true, "2", "2");
                    // The row label is printed as a bold centred heading under the number, so the
                    // reader can tell which element the text belongs to.
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[k][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[k][5].ToString());
                }
                if (dt.Rows[k][6].ToString() != "")
                {
                    RecvTest += 1;

                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + RecvTest.ToString() + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[k][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[k][6].ToString());
                }
            }
        }
    }
    /// <summary>
    /// Same as CreateTable but with only the label and Current Year columns. The footnote and
    /// text-block sections after the table still read columns 4 and 6.
    /// </summary>
    protected void CreateTableCyear(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable)
    {
        // Starts the table. The properties below are the same as in CreateTable.
        writer.WriteStartElement("w:tbl");

        writer.WriteStartElement("w:tblPr");

        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();

        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();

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

        // Two grid columns only: 4576 for the label and 2000 for the current year.
        for (int i = 0; i <= 1; i++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", i == 0 ? "4576" : "2000");
            writer.WriteEndElement();
        }

        bool HeaderRow = true;

        if (HeaderRow)
        {
            // The header row has a blank label cell and "Current Year" only.
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            for (int i = 0; i <= 1; i++)
            {
                bool isbold = true;
                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");

                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", i == 0 ? "4576" : "2000");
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

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        // Counters as in CreateTable, local to this call.
        int RecTest = 0;
        int RecvTest = 0;

        for (int k = (SkipFirstRowinTable == true ? 1 : 0); k < dt.Rows.Count; k++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            // Only i = 0 and 1 are written, so the value comes from column 1, the footnote from
            // column 3 and the text block from column 5.
            for (int i = 0; i <= 1; i++)
            {
                bool isbold = false;
                if (HeaderFirstRow == true && k == 0)
                {
                    isbold = true;
                }

                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");

                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", i == 0 ? "4576" : "2000");
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();

                // The shading flag in the last column greys the value cell only.
                if (dt.Rows[k][dt.Columns.Count - 1].ToString() == "1" && i != 0)
                {
                    writer.WriteStartElement("w:shd");
                    writer.WriteAttributeString("w:fill", "D9D9D9");
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                if (i == 0)
                {
                    CreateParagraph(ref writer, "both", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                }
                else if (dt.Rows[k][i + 4].ToString() != "")
                {
                    RecvTest += 1;
                    // A text-block placeholder takes the place of the value and of any footnote
                    // marker.
                    CreateParagraph(ref writer, "both", "23", "", "[Textual information (" + RecvTest.ToString() + ")" + " [See below]", isbold, "0", "1");
                }
                else if (dt.Rows[k][i + 2].ToString() != "")
                {
                    RecTest += 1;

                    // A footnoted value is formatted by data type exactly as in CreateTable, with
                    // the marker split off by CreateParagraphSubSuper.
                    if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Date")
                    {
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + XlsDate(dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Monetary")
                    {
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Decimal")
                    {
                        string tmpParagraph = dt.Rows[k][0].ToString().Trim();
                        if (tmpParagraph == "Nominal value per debenture" || tmpParagraph == "Book value of debentures held by nominee or trustee of company" || tmpParagraph == "Nominal amount of debentures held by nominee or trustee of company" || tmpParagraph == "Face value units purchased")
                        {
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Number of debentures" || tmpParagraph == "Number units purchased" || tmpParagraph == "Number units sold" || tmpParagraph == "Useful life of internally generated intangible assets" || tmpParagraph == "Useful life of other intangible assets")
                        {
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Quantity of principal product or services (in UoM)" || tmpParagraph == "Quantity of goods purchased or produced" || tmpParagraph == "Quantity of goods sold" || tmpParagraph == "Quantity of raw materials consumed" || tmpParagraph == "Quantity of stock of goods")
                        {
                            CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else
                        {
                            HttpContext tmpContext = HttpContext.Current;

                            // The same session-year test as in CreateTable decides whether other
                            // Decimal rows print.
                            if ((tmpContext.Session["Finyear"].ToString() == Convert.ToString(20142015) || tmpContext.Session["Finyear"].ToString() == "2015-2016" || Convert.ToInt64(tmpContext.Session["Finyear"].ToString().Substring(0, 4)) > 2015))
                            {
                                CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + dt.Rows[k][i].ToString(), isbold, "0", "1");
                            }
                        }
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Pure")
                    {
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : dt.Rows[k][i].ToString() + "%"), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "perShare")
                    {
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Shares")
                    {
                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + RecTest + "] @ " + (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else
                    {
                        CreateParagraphSubSuper(ref writer, "both", "23", "", "[F-" + RecTest + "] @ " + dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                }
                else
                {
                    // A value with no footnote or text block is formatted by data type, without a
                    // marker.
                    if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Date")
                    {
                        CreateParagraph(ref writer, "right", "23", "", XlsDate(dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Monetary")
                    {
                        CreateParagraph(ref writer, "right", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Decimal")
                    {
                        string tmpParagraph = dt.Rows[k][0].ToString().Trim();
                        if (tmpParagraph == "Nominal value per debenture" || tmpParagraph == "Book value of debentures held by nominee or trustee of company" || tmpParagraph == "Nominal amount of debentures held by nominee or trustee of company" || tmpParagraph == "Face value units purchased")
                        {
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Number of debentures" || tmpParagraph == "Number units purchased" || tmpParagraph == "Number units sold" || tmpParagraph == "Useful life of internally generated intangible assets" || tmpParagraph == "Useful life of other intangible assets")
                        {
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Quantity of principal product or services (in UoM)" || tmpParagraph == "Quantity of goods purchased or produced" || tmpParagraph == "Quantity of goods sold" || tmpParagraph == "Quantity of raw materials consumed" || tmpParagraph == "Quantity of stock of goods")
                        {
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else if (tmpParagraph == "Equity share warrants at beginning of period" || tmpParagraph == "Total changes in equity share warrants during period" || tmpParagraph == "Total equity share warrants")
                        {
                            CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : dt.Rows[k][i].ToString()), isbold, "0", "1");
                        }
                        else
                        {
                            HttpContext tmpContext = HttpContext.Current;

                            // Again the session's Finyear decides, not the year of the report
                            // being built.
                            if ((tmpContext.Session["Finyear"].ToString() == Convert.ToString(20142015) || tmpContext.Session["Finyear"].ToString() == "2015-2016" || Convert.ToInt64(tmpContext.Session["Finyear"].ToString().Substring(0, 4)) > 2015))
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                            }
                        }
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Pure")
                    {
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : dt.Rows[k][i].ToString() + "%"), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "perShare")
                    {
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else if (dt.Rows[k][dt.Columns.Count - 2].ToString() == "Shares")
                    {
                        CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][i].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[k][i].ToString()), isbold, "0", "1");
                    }
                    else
                    {
                        CreateParagraph(ref writer, "both", "23", "", dt.Rows[k][i].ToString(), isbold, "0", "1");
                    }
                }
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
        // Closes the table. The listings follow as body paragraphs.
        writer.WriteEndElement();


        // The Footnotes listing is written only when a marker was written, and it is numbered
        // again from 1 over the same rows.
        if (RecTest > 0)
        {
            RecTest = 0;
            CreateParagraph(ref writer, "both", "24", "", "Footnotes", true, "2", "2");

            for (int k = (SkipFirstRowinTable == true ? 1 : 0); k < dt.Rows.Count; k++)
            {
                // Column 3 is listed only when column 5 is empty, matching the test that chose a
                // placeholder over a marker in the table.
                if (dt.Rows[k][3].ToString() != "" && dt.Rows[k][5].ToString() == "")
                {
                    RecTest += 1;

                    CreateParagraph(ref writer, "center", "24", "", "[F-" + RecTest + "]", true, "2", "2");
                    WriteHTML(ref writer, dt.Rows[k][3].ToString());
                }
                if (dt.Rows[k][4].ToString() != "")
                {
                    RecTest += 1;

                    CreateParagraph(ref writer, "center", "24", "", "[F-" + RecTest + "]", true, "2", "2");
                    WriteHTML(ref writer, dt.Rows[k][4].ToString());
                }
            }
        }
        // The text-block listing is numbered again in row order.
        if (RecvTest > 0)
        {
            RecvTest = 0;

            for (int k = (SkipFirstRowinTable == true ? 1 : 0); k < dt.Rows.Count; k++)
            {
                if (dt.Rows[k][5].ToString() != "")
                {
                    RecvTest += 1;
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + RecvTest.ToString() + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[k][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[k][5].ToString());
                }
                if (dt.Rows[k][6].ToString() != "")
                {
                    RecvTest += 1;

                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + RecvTest.ToString() + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[k][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[k][6].ToString());
                }
            }
        }
    }
    /// <summary>
    /// Entry point for a tuple (repeating-record) table. Recount is the number of records, each
    /// shown as its own column. It resets the text-block and footnote collectors, writes the table
    /// in pages of at most three record columns, and then lists all text blocks and footnotes
    /// gathered across those pages.
    /// </summary>
    protected void CreateTableTupple(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, string LR)
    {
        // The counters are reset only here, not in the per-page overload, so numbering runs on
        // across all the pages of one tuple table.
        TextBlockIDTupple = 0;
        TuppleFootNoteID = 0;
        // A new DataTable replaces the old one, so text blocks from an earlier tuple table are not
        // listed again.
        TuppleTextBlocktbl = new DataTable();
        TuppleTextBlocktbl.Columns.Add("TextBlockID", typeof(int));
        TuppleTextBlocktbl.Columns.Add("TextBlockValue", typeof(string));
        TuppleTextBlocktbl.Columns.Add("TextBlockFieldName", typeof(string));
        // The same for the footnotes collected for listing.
        tblFootNoteTuppleData = new DataTable();
        tblFootNoteTuppleData.Columns.Add("FootNoteID", typeof(int));
        tblFootNoteTuppleData.Columns.Add("FootNoteValue", typeof(string));

        // The columns are split into pages of three. Example: Recount 7 gives 7 / 3 = 2, rounded
        // up to 3 pages, holding records 1–3, 4–6 and 7, with StratCol 0, 3 and 6.
        if (Recount > 3)
        {
            // Integer division. The remainder test below rounds up.
            var TableCount = Recount / 3;
            if (Recount % 3 != 0)
            {
                TableCount = TableCount + 1;
            }
            // Each pass writes one page of up to three record columns. Its StratCol, i * 3, is the
            // zero-based index of the first record on that page.
            for (var i = 0; i < TableCount; i++)
            {
                // The last page holds the remainder (Recount % 3), or a full three when it divides
                // evenly.
                if (i == TableCount - 1)
                {
                    // The title and rounding note are repeated above every page after the first.
                    // The caller has already written them for page one.
                    CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Rows[0][0].ToString(), true, "0", "0");
                    // LR here is the parameter, which the callers pass from the field of the same
                    // name.
                    CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
                    // Example: Recount 6 gives 6 % 3 = 0, so the last page gets 3 records. Recount
                    // 8 gives 8 % 3 = 2, so it gets 2.
                    if (Recount % 3 == 0)
                        CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                    else
                        CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, Recount % 3, i * 3);
                }
                else
                {
                    // The first page relies on the title paragraphs the caller wrote before this
                    // call.
                    if (i != 0)
                    {
                        CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Rows[0][0].ToString(), true, "0", "0");
                        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
                    }
                    // Every page but the last gets exactly three records.
                    CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, 3, i * 3);
                }
            }
        }
        else
        {
            // Three or fewer records fit on one page, which starts at record 1.
            CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, Recount, 0);

        }

        //Write TextBlockValue
        if (TextBlockIDTupple > 0)
        {
            // The placeholders were numbered 1 to n in order, and each stored row carries its
            // number, so the listing prints the stored TextBlockID instead of counting again.
            TextBlockIDTupple = 0;

            if (TuppleTextBlocktbl.Rows.Count > 0)
            {
                for (int i = 0; i < TuppleTextBlocktbl.Rows.Count; i++)
                {
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + TuppleTextBlocktbl.Rows[i]["TextBlockID"].ToString() + ")", true, "2", "2");

                    // The element label is used as the heading of each listed text block.
                    CreateParagraph(ref writer, "center", "23", "", TuppleTextBlocktbl.Rows[i]["TextBlockFieldName"].ToString(), true, "0", "2");
                    WriteHTML(ref writer, TuppleTextBlocktbl.Rows[i]["TextBlockValue"].ToString());
                }
            }
        }


        // TuppleFootNoteID is reset and counted up again over the stored rows. The rows were
        // stored in the order the markers were issued, so the listed numbers match the markers.
        if (TuppleFootNoteID > 0)
        {
            TuppleFootNoteID = 0;
            // The heading is the same as in CreateTable. It is written only when at least one
            // marker was issued.
            CreateParagraph(ref writer, "both", "24", "", "Footnotes", true, "2", "2");
            if (tblFootNoteTuppleData.Rows.Count > 0)
            {
                for (int i = 0; i < tblFootNoteTuppleData.Rows.Count; i++)
                {
                    TuppleFootNoteID++;
                    CreateParagraph(ref writer, "center", "24", "", "[F-" + TuppleFootNoteID + "]", true, "2", "2");
                    // The stored HTML of the footnote is converted by WriteHTML.
                    WriteHTML(ref writer, tblFootNoteTuppleData.Rows[i]["FootNoteValue"].ToString());
                }
            }
        }
    }

    /// <summary>
    /// Writes one page of a tuple table. StratCol is the zero-based index of the first record on
    /// this page, and record columns in dt are named "1", "2", … by the caller. It needs
    /// tblTuppleID and tblTuppleFootnote to be filled for the same year as dt.
    /// </summary>
    protected void CreateTableTupple(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, int StratCol)
    {
        // One page of the tuple table: a header row of record numbers, then one row per displayed
        // structure row.
        writer.WriteStartElement("w:tbl");

        writer.WriteStartElement("w:tblPr");

        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();

        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();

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

        // One grid column for the label plus Recount record columns.
        for (int i = 0; i <= Recount; i++)
        {
            // Recount must be at least 1, because 5000 / Recount throws DivideByZeroException at
            // zero. The tuple sheet writers return before this point when no records were read.
            writer.WriteStartElement("w:gridCol");
            // The record columns share 5000 twips. Example: Recount 3 gives 1666 each, and Recount
            // 1 gives 5000.
            writer.WriteAttributeString("w:w", i == 0 ? "4576" : (5000 / Recount).ToString());
            writer.WriteEndElement();
        }

        bool HeaderRow = true;

        if (HeaderRow)
        {
            // Header row: a blank label cell, then the record numbers.
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            for (int i = 0; i <= Recount; i++)
            {
                bool isbold = true;
                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");

                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", i == 0 ? "4576" : (5000 / Recount).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();

                writer.WriteEndElement();

                if (i == 0)
                {
                    // The label column header is left blank.
                    CreateParagraph(ref writer, "center", "23", "", "", isbold, "0", "1");
                }
                else
                {
                    // The header shows the record's position across all pages, so the second page
                    // starts at 4.
                    CreateParagraph(ref writer, "center", "23", "", (i + StratCol).ToString(), isbold, "0", "1");
                }

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        // Row 0 is the title row, taken from the structure's first label. Every caller in this
        // class passes SkipFirstRowinTable true, which leaves it out.
        for (int k = (SkipFirstRowinTable == true ? 1 : 0); k < dt.Rows.Count; k++)
        {
            // The footnote rows for this structure row. The table stays empty unless the Select
            // below finds a match.
            DataTable tblFotNoteTuple = new DataTable();

            // Footnotes are matched on TagId = the structure row's nID, then on npid = the
            // record's nId below.
            if (tblTuppleFootnote.Rows.Count > 0)
            {
                // When footnote rows exist, dt must have an nID column, because dt.Rows[k]["nID"]
                // throws when the column is missing.
                DataRow[] result = tblTuppleFootnote.Select("TagId = '" + dt.Rows[k]["nID"] + "'");
                if (result.Length > 0)
                {
                    // CopyToDataTable is called only when Select returned rows, because it throws
                    // on an empty set.
                    tblFotNoteTuple = result.CopyToDataTable<DataRow>();
                }
            }

            // Only rows flagged while the values were filled in are written. These are rows with a
            // value, and the abstract rows above them.
            if (dt.Rows[k]["DisplayinReport"].ToString() == "1")
            {
                // A Word row is opened only for rows flagged for display, so hidden rows leave no
                // empty line.
                writer.WriteStartElement("w:tr");
                writer.WriteAttributeString("w:rsidR", "009E3448");
                writer.WriteAttributeString("w:rsidTr", "009E3448");

                for (int i = 0; i <= Recount; i++)
                {
                    bool isbold = false;
                    if (HeaderFirstRow == true && k == 0)
                    {
                        isbold = true;
                    }

                    // Each cell of the row, the label first and then the record columns of this
                    // page.
                    writer.WriteStartElement("w:tc");

                    writer.WriteStartElement("w:tcPr");

                    writer.WriteStartElement("w:tcW");
                    // The label cell in data rows is given 9576 twips, while the grid and header
                    // use 4576.
                    writer.WriteAttributeString("w:w", i == 0 ? "9576" : (5000 / Recount).ToString());
                    writer.WriteAttributeString("w:type", "dxa");
                    writer.WriteEndElement();

                    writer.WriteEndElement();

                    if (i == 0)
                    {
                        // The Label column is read by name here. The Decimal unit test further
                        // down reads column 0, which is Label in every structure query of this
                        // class.
                        CreateParagraph(ref writer, "both", "23", "", dt.Rows[k]["Label"].ToString(), isbold, "0", "1");
                    }
                    else
                    {
                        // Stays empty unless a footnote for this element and record is found.
                        string TupleFootNoteValue = "";

                        // A fresh row is created for every cell but added to tblFootNoteTuppleData
                        // only when the cell carries a footnote.
                        DataRow dr = tblFootNoteTuppleData.NewRow();
                        // The record lookup is needed only when this element has footnotes in the
                        // year being written.
                        if (tblFotNoteTuple.Rows.Count > 0)
                        {
                            // Maps the column on this page to the record's nId. Example: StratCol
                            // 3, i 2 reads tblTuppleID row 4, which is the fifth record.
                            string TupplenPID = tblTuppleID.Rows[i - 1 + StratCol]["TuppleRecordnID"].ToString();
                            // The first footnote whose npid equals the record's nId is used, and
                            // later matches for the same cell are ignored.
                            for (int ff = 0; ff < tblFotNoteTuple.Rows.Count; ff++)
                            {
                                if (TupplenPID == tblFotNoteTuple.Rows[ff]["npid"].ToString())
                                {
                                    TupleFootNoteValue = tblFotNoteTuple.Rows[ff]["TagValue"].ToString();
                                    break;
                                }
                            }
                        }

                        // Date values go through XlsDate and become dd/MM/yyyy, or empty for an
                        // empty value.
                        if (dt.Rows[k]["Datatype"].ToString() == "Date")
                        {
                            // Record values are looked up by column name, the string of i +
                            // StratCol, which matches the names the caller added.
                            CreateParagraph(ref writer, "right", "23", "", XlsDate(dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                        }
                        else if (dt.Rows[k]["Datatype"].ToString() == "Monetary" || dt.Rows[k]["Datatype"].ToString().ToUpper() == "SHARESNOTNEGATIVE" || dt.Rows[k]["Datatype"].ToString().ToUpper() == "MONETARYNOTNEGATIVE")
                        {
                            // Monetary, and the two NOTNEGATIVE types compared upper-cased, are
                            // printed as stored. The marker here is plain text in the same run, as
                            // in "[F-1] 1,000", not a superscript as in CreateTable.
                            if (TupleFootNoteValue != "")
                            {
                                // A footnoted cell gets the next number, and the text is kept so
                                // it can be listed after the last page.
                                TuppleFootNoteID++;
                                CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + dt.Rows[k][(i + StratCol).ToString()].ToString(), isbold, "0", "1");
                                // A row is added only when a marker is issued, so
                                // tblFootNoteTuppleData holds one row per marker, in the order the
                                // markers appear.
                                dr["FootNoteID"] = TuppleFootNoteID;
                                dr["FootNoteValue"] = TupleFootNoteValue;
                                tblFootNoteTuppleData.Rows.Add(dr);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[k][(i + StratCol).ToString()].ToString(), isbold, "0", "1");
                            }
                        }
                        else if (dt.Rows[k]["Datatype"].ToString() == "Decimal")
                        {
                            // Column 0 is the structure row's Label, used to choose the unit.
                            string tmpParagraph = dt.Rows[k][0].ToString().Trim();
                            if (tmpParagraph == "Nominal value per debenture" || tmpParagraph == "Book value of debentures held by nominee or trustee of company" || tmpParagraph == "Nominal amount of debentures held by nominee or trustee of company" || tmpParagraph == "Face value units purchased")
                            {
                                // The same [INR] labels as in CreateTable. An empty value keeps
                                // the marker and drops the unit, giving "[F-n] ".
                                if (TupleFootNoteValue != "")
                                {
                                    TuppleFootNoteID++;
                                    CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                    dr["FootNoteID"] = TuppleFootNoteID;
                                    dr["FootNoteValue"] = TupleFootNoteValue;
                                    tblFootNoteTuppleData.Rows.Add(dr);
                                }
                                else
                                {
                                    CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                }
                            }
                            else if (tmpParagraph == "Number of debentures" || tmpParagraph == "Number units purchased" || tmpParagraph == "Number units sold" || tmpParagraph == "Useful life of internally generated intangible assets" || tmpParagraph == "Useful life of other intangible assets")
                            {
                                // [No.] labels, with the same marker and empty-value rules.
                                if (TupleFootNoteValue != "")
                                {
                                    TuppleFootNoteID++;
                                    CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                    dr["FootNoteID"] = TuppleFootNoteID;
                                    dr["FootNoteValue"] = TupleFootNoteValue;
                                    tblFootNoteTuppleData.Rows.Add(dr);
                                }
                                else
                                {
                                    CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                }
                            }
                            else if (tmpParagraph == "Quantity of principal product or services (in UoM)" || tmpParagraph == "Quantity of goods purchased or produced" || tmpParagraph == "Quantity of goods sold" || tmpParagraph == "Quantity of raw materials consumed" || tmpParagraph == "Quantity of stock of goods")
                            {
                                // [Qty] labels, with the same marker and empty-value rules.
                                if (TupleFootNoteValue != "")
                                {
                                    TuppleFootNoteID++;
                                    CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                    dr["FootNoteID"] = TuppleFootNoteID;
                                    dr["FootNoteValue"] = TupleFootNoteValue;
                                    tblFootNoteTuppleData.Rows.Add(dr);
                                }
                                else
                                {
                                    CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                }
                            }
                            else
                            {
                                HttpContext tmpContext = HttpContext.Current;

                                // Unlike CreateTable, only the two exact year strings are accepted
                                // here. Later years leave these Decimal cells without a paragraph.
                                if (tmpContext.Session["Finyear"].ToString() == "20142015" || tmpContext.Session["Finyear"].ToString() == "2015-2016")
                                {
                                    // Inside the year test the marker rule is the same as for
                                    // Monetary.
                                    if (TupleFootNoteValue != "")
                                    {
                                        TuppleFootNoteID++;
                                        CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + dt.Rows[k][(i + StratCol).ToString()].ToString(), isbold, "0", "1");
                                        dr["FootNoteID"] = TuppleFootNoteID;
                                        dr["FootNoteValue"] = TupleFootNoteValue;
                                        tblFootNoteTuppleData.Rows.Add(dr);
                                    }
                                    else
                                    {
                                        CreateParagraph(ref writer, "right", "23", "", dt.Rows[k][(i + StratCol).ToString()].ToString(), isbold, "0", "1");
                                    }
                                }
                            }
                        }
                        else if (dt.Rows[k]["Datatype"].ToString() == "Pure")
                        {
                            // Pure values get "%" appended. For example, 7 prints as "7%", or
                            // "[F-3] 7%" when footnoted.
                            if (TupleFootNoteValue != "")
                            {
                                TuppleFootNoteID++;
                                CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[k][(i + StratCol).ToString()].ToString() + "%"), isbold, "0", "1");
                                dr["FootNoteID"] = TuppleFootNoteID;
                                dr["FootNoteValue"] = TupleFootNoteValue;
                                tblFootNoteTuppleData.Rows.Add(dr);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[k][(i + StratCol).ToString()].ToString() + "%"), isbold, "0", "1");
                            }
                        }
                        else if (dt.Rows[k]["Datatype"].ToString() == "perShare")
                        {
                            // Per-share values get the [INR/shares] prefix, with a marker when
                            // footnoted.
                            if (TupleFootNoteValue != "")
                            {
                                TuppleFootNoteID++;
                                CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                dr["FootNoteID"] = TuppleFootNoteID;
                                dr["FootNoteValue"] = TupleFootNoteValue;
                                tblFootNoteTuppleData.Rows.Add(dr);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                            }
                        }
                        else if (dt.Rows[k]["Datatype"].ToString() == "Shares")
                        {
                            // Share counts get the [shares] prefix, with a marker when footnoted.
                            if (TupleFootNoteValue != "")
                            {
                                TuppleFootNoteID++;
                                CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                                dr["FootNoteID"] = TuppleFootNoteID;
                                dr["FootNoteValue"] = TupleFootNoteValue;
                                tblFootNoteTuppleData.Rows.Add(dr);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "right", "23", "", (dt.Rows[k][(i + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[k][(i + StratCol).ToString()].ToString()), isbold, "0", "1");
                            }
                        }
                        else if (dt.Rows[k]["DataType"].ToString() == "TextBlock")
                        {
                            // A non-empty text block gets the next placeholder number and is
                            // stored with its row label, to be listed after the last page.
                            if (dt.Rows[k][(i + StratCol).ToString()].ToString() != "")
                            {
                                TextBlockIDTupple++;
                                CreateParagraph(ref writer, "both", "23", "", "[Textual information (" + TextBlockIDTupple + ")" + " [See below]", isbold, "0", "1");
                                DataRow drTuple = TuppleTextBlocktbl.NewRow();
                                drTuple["TextBlockID"] = TextBlockIDTupple;
                                drTuple["TextBlockValue"] = dt.Rows[k][(i + StratCol).ToString()].ToString();
                                drTuple["TextBlockFieldName"] = dt.Rows[k]["Label"].ToString();
                                TuppleTextBlocktbl.Rows.Add(drTuple);
                            }
                            else
                            {
                                // An empty text block still gets an empty paragraph, so the cell
                                // is not left without content.
                                CreateParagraph(ref writer, "both", "23", "", "", isbold, "0", "1");
                            }
                        }
                        else
                        {
                            // Any other data type is justified text, with the plain-text marker
                            // when footnoted.
                            if (TupleFootNoteValue != "")
                            {
                                TuppleFootNoteID++;
                                CreateParagraph(ref writer, "both", "23", "", "[F-" + TuppleFootNoteID + "] " + dt.Rows[k][(i + StratCol).ToString()].ToString(), isbold, "0", "1");
                                dr["FootNoteID"] = TuppleFootNoteID;
                                dr["FootNoteValue"] = TupleFootNoteValue;
                                tblFootNoteTuppleData.Rows.Add(dr);
                            }
                            else
                            {
                                CreateParagraph(ref writer, "both", "23", "", dt.Rows[k][(i + StratCol).ToString()].ToString(), isbold, "0", "1");
                            }
                        }
                    }
                    // Closes the cell. After the loop the row is closed.
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
        // Closes the page's table. The next page, or the listings, follow it.
        writer.WriteEndElement();
    }
    #endregion

    #region MY FUNCTION
    /// <summary>
    /// Returns the value as dd/MM/yyyy, or "" for an empty string. The input is parsed with the
    /// current culture, and Convert.ToDateTime throws on text it cannot read.
    /// </summary>
    protected string XlsDate(string cDate)
    {
        // Only the exact empty string counts as no date. A string of spaces reaches
        // Convert.ToDateTime.
        if (cDate != "")
        {
            // "/" in a custom date format is the culture's date separator, so the result shows
            // slashes only where the current culture uses "/".
            return Convert.ToDateTime(cDate).ToString("dd/MM/yyyy");
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Checks the shape of the identifiers before they are put into query text. CompID must parse
    /// as a Guid, ClientId as a long, FinYear may contain only digits and '-', and IsConsolidated
    /// only digits. Null FinYear or IsConsolidated fails the check.
    /// </summary>
    private bool IsSafeRequest(string CompID, string ClientId, string FinYear, string IsConsolidated)
    {
        Guid parsedCompID;
        long parsedClientId;
        // Worked cases: ClientId "12" parses. FinYear "2014-2015" and "20142015" match. FinYear ""
        // fails, because "+" needs at least one character. IsConsolidated "0" or "1" match, and
        // "-1" does not.
        return Guid.TryParse(CompID, out parsedCompID)
            && long.TryParse(ClientId, out parsedClientId)
            && System.Text.RegularExpressions.Regex.IsMatch(FinYear ?? "", "^[0-9-]+$")
            && System.Text.RegularExpressions.Regex.IsMatch(IsConsolidated ?? "", "^[0-9]+$");
    }

    /// <summary>
    /// Builds the .docx for the forms listed by spCustomReportlist. It returns
    /// "savedFile*downloadName", or "" when the request fails the checks, the company row is
    /// missing, or the XML file cannot be created.
    /// </summary>
    public string CreateDocxSyW(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        // Physical path of ~/attachments. Both the XML part and the finished .docx are placed
        // there.
        string Path = System.Web.HttpContext.Current.Server.MapPath("~/attachments");

        string WordReportName = "";

        // Every early return before the writer exists gives "" and writes no file.
        if (!IsSafeRequest(CompID, ClientId, FinYear, IsConsolidated))
        { return ""; }

        // Only the first row is read. With ORDER BY sFinYear desc that is the latest matching
        // year.
        System.Data.DataSet dt_comp = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join tblSY400100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompID + "' AND GM.sFinYear='" + FinYear + "' ORDER BY sFinYear desc ");
        // With no company row for the requested year there is nothing to report.
        if (dt_comp.Tables[0].Rows.Count == 0)
        { return ""; }

        // The cash-flow type decides which of the two cash-flow forms is written in the loop
        // below.
        string TypeofCashFlowStatement = dt_comp.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
        string CompName = dt_comp.Tables[0].Rows[0]["sCompanyName"].ToString();
        // The period dates are formatted with XlsDate for the third heading line. An empty date
        // prints as an empty string.
        string DateOfStartOfReportingPeriod = XlsDate(dt_comp.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string DateOfEndOfReportingPeriod = XlsDate(dt_comp.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        LR = dt_comp.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        // The sCIN value also ends the download name. For example, RepType "BS", FinYear
        // "2014-2015" and IsConsolidated "0" give "BS_2015_STD_", then the sCIN value, then
        // ".docx".
        CINNo = dt_comp.Tables[0].Rows[0]["sCIN"].ToString();

        // The download name takes the year that ends the period. "20142015" takes characters 4–7,
        // which is "2015". "2014-2015" takes characters 5–8, also "2015".
        if (!FinYear.Contains("-"))
            WordReportName = RepType + "_" + FinYear.Substring(4, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".docx";
        else
            WordReportName = RepType + "_" + FinYear.Substring(5, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".docx";


        // One Hashtable serves both procedure calls and is cleared before each.
        Hashtable Params = new Hashtable();
        Params.Clear();
        Params.Add("Action", "Report");
        // The Guid is parsed again here. IsSafeRequest has already confirmed that it parses.
        Params.Add("CompID", new Guid(CompID));
        Params.Add("ClientId", ClientId);
        Params.Add("FinYear", FinYear);
        Params.Add("nIsConsolidate", IsConsolidated);
        // The first column of the first row is kept as ParentChildList. It is later put inside
        // "nID not in(...)" to leave those structure rows out.
        DataTable DtParent = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, Params);
        // Only the first cell of the first row is read. Any other rows or columns from the
        // procedure are ignored.
        if (DtParent.Rows.Count > 0)
        {
            ParentChildList = DtParent.Rows[0][0].ToString();
        }
        else
        {
            ParentChildList = "";
        }

        // The folder is created on first use, so the XmlTextWriter below does not fail for a
        // missing directory.
        if (!Directory.Exists(Path))
        {
            Directory.CreateDirectory(Path);
        }

        // The time stamp makes the file name unique per request. ':' and '/' are replaced because
        // Windows file names cannot contain them, so the exact form depends on the server culture.
        string xmlFile = Path + "\\WD_" + FinYear + CompID + ClientId + '-' + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".xml";

        XmlTextWriter writer;
        try
        {
            // The XmlTextWriter writes UTF-8 with no indentation. If the file cannot be created,
            // the method returns before anything else is written.
            writer = new XmlTextWriter(xmlFile, System.Text.Encoding.UTF8);
        }
        catch (Exception)
        {
            // Callers treat an empty return as failure.
            return "";
        }

        // WriteStartDocument(true) marks the XML as standalone.
        writer.WriteStartDocument(true);
        #region Intialize Writer
        // The root element. The namespace declarations below are written as ordinary attributes,
        // so the w:, wp: and other prefixes used in the body resolve when Word reads the part.
        writer.WriteStartElement("w:document");
        writer.WriteAttributeString("xmlns:wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
        writer.WriteAttributeString("xmlns:mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
        writer.WriteAttributeString("xmlns:o", "urn:schemas-microsoft-com:office:office");
        writer.WriteAttributeString("xmlns:r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        writer.WriteAttributeString("xmlns:m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
        writer.WriteAttributeString("xmlns:v", "urn:schemas-microsoft-com:vml");
        writer.WriteAttributeString("xmlns:wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
        writer.WriteAttributeString("xmlns:wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
        writer.WriteAttributeString("xmlns:w10", "urn:schemas-microsoft-com:office:word");
        writer.WriteAttributeString("xmlns:w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
        writer.WriteAttributeString("xmlns:w14", "http://schemas.microsoft.com/office/word/2010/wordml");
        writer.WriteAttributeString("xmlns:wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
        writer.WriteAttributeString("xmlns:wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
        writer.WriteAttributeString("xmlns:wne", "http://schemas.microsoft.com/office/word/2006/wordml");
        writer.WriteAttributeString("xmlns:wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
        // mc:Ignorable lets Word versions that do not know the w14/wp14 namespaces still open the
        // part.
        writer.WriteAttributeString("mc:Ignorable", "w14 wp14");

        // Everything written from here until the page setting is body content.
        writer.WriteStartElement("w:body");

        #endregion Completed

        // Company name, 13 pt bold, centred. Its PrAfterSpace "0" selects single line spacing.
        CreateParagraph(ref writer, "center", "26", "Times New Roman", CompName, true, "0", "1");
        // The sCIN value, 12 pt and not bold.
        CreateParagraph(ref writer, "center", "24", "Times New Roman", CINNo, false, "0", "1");
        // The third heading line reads "Standalone" or "Consolidate" plus the statement type. Any
        // RepType other than "BS" is titled as the Profit and Loss Statement.
        CreateParagraph(ref writer, "center", "23", "Times New Roman", (IsConsolidated == "0" ? "Standalone" : "Consolidate") + (RepType == "BS" ? " Balance Sheet" : " Profit and Loss Statement") + " for period " + DateOfStartOfReportingPeriod + " to " + DateOfEndOfReportingPeriod, false, "-1", "1");


        // The form list for the report type. Each row carries TableName, FormID and IsTupple, and
        // the loop below reads them by name.
        Params.Clear();
        Params.Add("Action", "GetSYFormListCustom");
        Params.Add("ReportType", RepType);
        Params.Add("CompId", new Guid(CompID));
        Params.Add("ClientId", ClientId);
        Params.Add("FinYear", FinYear);
        Params.Add("IsConsolidated", IsConsolidated);
        System.Data.DataSet dt = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, Params);


        // When no forms are listed, the document holds only the three heading lines and the page
        // setting.
        if (dt.Tables[0].Rows.Count > 0)
        {
            // The general-information form is written first, without a page break, right under the
            // heading lines.
            SheetWrite("tblSY400100", "400100", ref writer, CompID, ClientId, FinYear, IsConsolidated, false);

            // The forms are written in the order the procedure returns them, each after a page
            // break.
            for (int i = 0; i <= dt.Tables[0].Rows.Count - 1; i++)
            {
                // The general-information tables are skipped in the loop because they are written
                // before it. Their compound grid tables are still written below.
                if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() != "tblsy400101" && dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() != "tblsy400100")
                {
                    // Tuple forms take precedence over the special cases below.
                    if (dt.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                    {
                        // The tuple overload writes a current-year table and, when previous-year
                        // records exist, a previous-year table.
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                    else if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100300" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100400")
                    {
                        // Only one cash-flow form is written. tblsy100300 is used when the company
                        // uses the direct method and tblsy100400 otherwise, compared
                        // case-insensitively.
                        if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100300" && TypeofCashFlowStatement.ToLower() == "direct method")
                        {
                            // Direct-method companies get tblsy100300. The tblsy100400 row is then
                            // skipped by the test below.
                            SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);

                        }
                        else if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy100400" && TypeofCashFlowStatement.ToLower() != "direct method")
                        {
                            // Every other cash-flow type gets tblsy100400.
                            SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                        }
                    }
                    else if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy202300" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy202400" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy202500" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsy202600")
                    {
                        // These forms print the current year only.
                        SheetWriteCYear(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormId"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                    else
                    {
                        // Every other form is a two-year table with a page break before it.
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                }
                // The grid tables nested in each listed form are written right after it. A row
                // with no DisplayTableName is read from InsertTableName; otherwise the view is
                // used.
                System.Data.DataSet CompondFormdt = objMain.GetDataSet("select FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail] where formnameid='" + dt.Tables[0].Rows[i]["FormID"].ToString() + "' and elementtype='GridTable')FD left join tblSYFormMaster FM on FD.FieldName=FM.FormNumber");

                // Each grid row returned here writes its own tuple tables, for the current year
                // and then the previous year.
                for (int k = 0; k <= CompondFormdt.Tables[0].Rows.Count - 1; k++)
                {
                    // With an empty DisplayTableName the nine-argument writer reads
                    // InsertTableName, using FormNumber as the form. Otherwise the ten-argument
                    // writer reads the view named by DisplayTableName for the current year.
                    if (CompondFormdt.Tables[0].Rows[k][2].ToString() == "")
                    {
                        SheetWrite(CompondFormdt.Tables[0].Rows[k][0].ToString(), CompondFormdt.Tables[0].Rows[k][1].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                    else
                    {
                        SheetWrite(CompondFormdt.Tables[0].Rows[k][0].ToString(), CompondFormdt.Tables[0].Rows[k][2].ToString(), CompondFormdt.Tables[0].Rows[k][1].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                }
            }
        }
        // The section properties must come last in w:body.
        CreatePageSetting(ref writer);
        // These two calls close w:body and then w:document. Close flushes the file before it is
        // zipped.
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.Close();

        // SaveFile returns "" when the XML file does not exist. Otherwise it returns the .docx
        // name.
        string returnfiledd = SaveFile(xmlFile);

        // "*" splits the two names, so neither may contain "*".
        if (returnfiledd != "")
        {
            // '*' separates the saved file name from the name offered for download.
            return returnfiledd + "*" + WordReportName;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Same flow as CreateDocxSyW, but it reads the 1415 tables and procedures and also writes the
    /// 400101 form up front as a tuple table.
    /// </summary>
    public string CreateDocxSyW1415(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        string Path = System.Web.HttpContext.Current.Server.MapPath("~/attachments");

        string WordReportName = "";

        if (!IsSafeRequest(CompID, ClientId, FinYear, IsConsolidated))
        { return ""; }

        // Company data here comes from tblSYnew400100 instead of tblSY400100. The rest of the
        // setup matches CreateDocxSyW.
        System.Data.DataSet dt_comp = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join tblSYnew400100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompID + "' AND GM.sFinYear='" + FinYear + "' ORDER BY sFinYear desc ");
        if (dt_comp.Tables[0].Rows.Count == 0)
        { return ""; }

        string TypeofCashFlowStatement = dt_comp.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
        string CompName = dt_comp.Tables[0].Rows[0]["sCompanyName"].ToString();
        string DateOfStartOfReportingPeriod = XlsDate(dt_comp.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string DateOfEndOfReportingPeriod = XlsDate(dt_comp.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        LR = dt_comp.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        CINNo = dt_comp.Tables[0].Rows[0]["sCIN"].ToString();


        // The download name follows the same year rule as CreateDocxSyW.
        if (!FinYear.Contains("-"))
        {
            WordReportName = RepType + "_" + FinYear.Substring(4, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".docx";
        }
        else
        {
            WordReportName = RepType + "_" + FinYear.Substring(5, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".docx";
        }


        Hashtable Params = new Hashtable();
        Params.Clear();
        Params.Add("Action", "Report");
        Params.Add("CompID", new Guid(CompID));
        Params.Add("ClientId", ClientId);
        Params.Add("FinYear", FinYear);
        Params.Add("nIsConsolidate", IsConsolidated);
        // The excluded-element list is read as in the other builders and stored in ParentChildList
        // for this document.
        DataTable DtParent = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, Params);
        if (DtParent.Rows.Count > 0)
        {
            ParentChildList = DtParent.Rows[0][0].ToString();
        }
        else
        {
            ParentChildList = "";
        }

        if (!Directory.Exists(Path))
        {
            Directory.CreateDirectory(Path);
        }

        // The XML file name is built the same way, from the year, company, client and current
        // time.
        string xmlFile = Path + "\\WD_" + FinYear + CompID + ClientId + '-' + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".xml";

        XmlTextWriter writer;
        try
        {
            writer = new XmlTextWriter(xmlFile, System.Text.Encoding.UTF8);
        }
        catch (Exception)
        {
            return "";
        }

        writer.WriteStartDocument(true);
        #region Intialize Writer
        writer.WriteStartElement("w:document");
        writer.WriteAttributeString("xmlns:wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
        writer.WriteAttributeString("xmlns:mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
        writer.WriteAttributeString("xmlns:o", "urn:schemas-microsoft-com:office:office");
        writer.WriteAttributeString("xmlns:r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        writer.WriteAttributeString("xmlns:m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
        writer.WriteAttributeString("xmlns:v", "urn:schemas-microsoft-com:vml");
        writer.WriteAttributeString("xmlns:wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
        writer.WriteAttributeString("xmlns:wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
        writer.WriteAttributeString("xmlns:w10", "urn:schemas-microsoft-com:office:word");
        writer.WriteAttributeString("xmlns:w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
        writer.WriteAttributeString("xmlns:w14", "http://schemas.microsoft.com/office/word/2010/wordml");
        writer.WriteAttributeString("xmlns:wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
        writer.WriteAttributeString("xmlns:wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
        writer.WriteAttributeString("xmlns:wne", "http://schemas.microsoft.com/office/word/2006/wordml");
        writer.WriteAttributeString("xmlns:wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
        writer.WriteAttributeString("mc:Ignorable", "w14 wp14");

        writer.WriteStartElement("w:body");

        #endregion Completed

        // The three heading lines are the same as in CreateDocxSyW.
        CreateParagraph(ref writer, "center", "26", "Times New Roman", CompName, true, "0", "1");
        CreateParagraph(ref writer, "center", "24", "Times New Roman", CINNo, false, "0", "1");
        CreateParagraph(ref writer, "center", "23", "Times New Roman", (IsConsolidated == "0" ? "Standalone" : "Consolidate") + (RepType == "BS" ? " Balance Sheet" : " Profit and Loss Statement") + " for period " + DateOfStartOfReportingPeriod + " to " + DateOfEndOfReportingPeriod, false, "-1", "1");


        Params.Clear();
        Params.Add("Action", "GetSYFormListCustom");
        Params.Add("ReportType", RepType);
        Params.Add("CompId", new Guid(CompID));
        Params.Add("ClientId", ClientId);
        Params.Add("FinYear", FinYear);
        Params.Add("IsConsolidated", IsConsolidated);
        // The 1415 form list procedure, with the same parameters.
        System.Data.DataSet dt = objMain.GetDataSet("spCustomReportlist1415", CommandType.StoredProcedure, Params);


        if (dt.Tables[0].Rows.Count > 0)
        {
            // 400100 is written first, without a page break, through the two-year sheet writer.
            SheetWrite1415("tblsynew400100", "400100", ref writer, CompID, ClientId, FinYear, IsConsolidated, false);
            // 400101 is written straight after 400100 so both general-information blocks come
            // before the other forms.
            SheetWrite1415("tblsynew400101", "400101", ref writer, CompID, ClientId, FinYear, IsConsolidated, false,true);
            // The listed forms are written in the order the procedure returns them.
            for (int i = 0; i <= dt.Tables[0].Rows.Count - 1; i++)
            {
                // The two general-information tables are skipped because they were written above.
                // Their grid tables are still written after the if block.
                if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() != "tblsynew400101" && dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() != "tblsynew400100")
                {
                    if (dt.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                    {
                        // Tuple forms use the 1415 tuple writer, which reads tblSYnewFootNote and
                        // spSYTextBlock1415.
                        SheetWrite1415(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                    else if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400")
                    {
                        // The cash-flow choice is compared case-insensitively, as in
                        // CreateDocxSyW.
                        if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100300" && TypeofCashFlowStatement.ToLower() == "direct method")
                        {
                            SheetWrite1415(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);

                        }
                        else if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew100400" && TypeofCashFlowStatement.ToLower() != "direct method")
                        {
                            SheetWrite1415(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                        }
                    }
                    else if (dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew202300" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew202400" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew202500" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew202600" || dt.Tables[0].Rows[i]["TableName"].ToString().ToLower() == "tblsynew301000")
                    {
                        // tblsynew301000 is added here to the current-year-only forms.
                        SheetWriteCYear1415(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormId"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                    else
                    {
                        // Every other form is a two-year 1415 table with a page break before it.
                        SheetWrite1415(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                }
                // Form-detail rows with status 'O' are left out, here and in the 1415 structure
                // queries.
                System.Data.DataSet CompondFormdt = objMain.GetDataSet("select FM.InsertTableName,Fm.FormNumber,FM.DisplayTableName from (SELECT *  FROM [dbo].[tblSYFormDetail1415] where formnameid='" + dt.Tables[0].Rows[i]["FormID"].ToString() + "' and status!='O' and elementtype='GridTable')FD left join tblSYFormMaster1415 FM on FD.FieldName=FM.FormNumber");

                for (int k = 0; k <= CompondFormdt.Tables[0].Rows.Count - 1; k++)
                {
                    // The nested grid choice is the same as in CreateDocxSyW, with the 1415
                    // writers.
                    if (CompondFormdt.Tables[0].Rows[k][2].ToString() == "")
                    {
                        SheetWrite1415(CompondFormdt.Tables[0].Rows[k][0].ToString(), CompondFormdt.Tables[0].Rows[k][1].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                    else
                    {
                        SheetWrite1415(CompondFormdt.Tables[0].Rows[k][0].ToString(), CompondFormdt.Tables[0].Rows[k][2].ToString(), CompondFormdt.Tables[0].Rows[k][1].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                    }
                }
            }
        }
        // The section properties close the body, as in the other builders.
        CreatePageSetting(ref writer);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.Close();

        // The packing step is the same as in CreateDocxSyW.
        string returnfiledd = SaveFile(xmlFile);

        if (returnfiledd != "")
        {
            return returnfiledd + "*" + WordReportName;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Same flow for the tblMCA forms. The company row is the one of the requested year.
    /// </summary>
    public string CreateDocx(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        string Path = System.Web.HttpContext.Current.Server.MapPath("~/attachments");

        string WordReportName = "";

        if (!IsSafeRequest(CompID, ClientId, FinYear, IsConsolidated))
        { return ""; }

        // Company data joins tblMCA610000 for the requested year.
        System.Data.DataSet dt_comp = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + ClientId + " AND CM.uCompID='" + CompID + "' AND GM.sFinYear='" + FinYear + "' ORDER BY sFinYear desc ");
        if (dt_comp.Tables[0].Rows.Count == 0)
        { return ""; }

        // Three statement types are read: cash flow, balance sheet and income statement. Each one
        // chooses between two forms in the loop below.
        string TypeofCashFlowStatement = dt_comp.Tables[0].Rows[0]["TypeofCashFlowStatement"].ToString();
        string TypeofBalancesheet = dt_comp.Tables[0].Rows[0]["TypeofBalancesheet"].ToString();
        string TypeOfIncomeStatement = dt_comp.Tables[0].Rows[0]["TypeOfIncomeStatement"].ToString();
        string CompName = dt_comp.Tables[0].Rows[0]["sCompanyName"].ToString();
        string DateOfStartOfReportingPeriod = XlsDate(dt_comp.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string DateOfEndOfReportingPeriod = XlsDate(dt_comp.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        LR = dt_comp.Tables[0].Rows[0]["LevelOfRoundingUsedInFinancialStatements"].ToString();
        CINNo = dt_comp.Tables[0].Rows[0]["sCIN"].ToString();
        // FinYear is assumed to be "yyyy-yyyy" here. Substring(5, 4) throws on a shorter string
        // such as "20142015".
        WordReportName = RepType + "_" + FinYear.Substring(5, 4) + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".docx";

        // The excluded-element list is loaded as in the SY builders.
        Hashtable Params = new Hashtable();
        Params.Clear();
        Params.Add("Action", "Report");
        Params.Add("CompID", new Guid(CompID));
        Params.Add("ClientId", ClientId);
        Params.Add("FinYear", FinYear);
        Params.Add("nIsConsolidate", IsConsolidated);
        DataTable DtParent = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, Params);
        if (DtParent.Rows.Count > 0)
        {
            ParentChildList = DtParent.Rows[0][0].ToString();
        }
        else
        {
            ParentChildList = "";
        }

        if (!Directory.Exists(Path))
        {
            Directory.CreateDirectory(Path);
        }

        string xmlFile = Path + "\\WD_" + FinYear + CompID + ClientId + '-' + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".xml";

        XmlTextWriter writer;
        try
        {
            writer = new XmlTextWriter(xmlFile, System.Text.Encoding.UTF8);
        }
        catch (Exception)
        {
            return "";
        }

        writer.WriteStartDocument(true);
        #region Intialize Writer
        writer.WriteStartElement("w:document");
        writer.WriteAttributeString("xmlns:wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
        writer.WriteAttributeString("xmlns:mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
        writer.WriteAttributeString("xmlns:o", "urn:schemas-microsoft-com:office:office");
        writer.WriteAttributeString("xmlns:r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        writer.WriteAttributeString("xmlns:m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
        writer.WriteAttributeString("xmlns:v", "urn:schemas-microsoft-com:vml");
        writer.WriteAttributeString("xmlns:wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
        writer.WriteAttributeString("xmlns:wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
        writer.WriteAttributeString("xmlns:w10", "urn:schemas-microsoft-com:office:word");
        writer.WriteAttributeString("xmlns:w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
        writer.WriteAttributeString("xmlns:w14", "http://schemas.microsoft.com/office/word/2010/wordml");
        writer.WriteAttributeString("xmlns:wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
        writer.WriteAttributeString("xmlns:wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
        writer.WriteAttributeString("xmlns:wne", "http://schemas.microsoft.com/office/word/2006/wordml");
        writer.WriteAttributeString("xmlns:wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
        writer.WriteAttributeString("mc:Ignorable", "w14 wp14");

        writer.WriteStartElement("w:body");

        #endregion Completed

        CreateParagraph(ref writer, "center", "26", "Times New Roman", CompName, true, "0", "1");
        CreateParagraph(ref writer, "center", "24", "Times New Roman", CINNo, false, "0", "1");
        CreateParagraph(ref writer, "center", "23", "Times New Roman", (IsConsolidated == "0" ? "Standalone" : "Consolidate") + (RepType == "BS" ? " Balance Sheet" : " Profit and Loss Statement") + " for period " + DateOfStartOfReportingPeriod + " to " + DateOfEndOfReportingPeriod, false, "-1", "1");


        Params.Clear();
        // The MCA list uses Action GetFormListCustom on the same spCustomReportlist procedure.
        Params.Add("Action", "GetFormListCustom");
        Params.Add("ReportType", RepType);
        Params.Add("CompId", new Guid(CompID));
        Params.Add("ClientId", ClientId);
        Params.Add("FinYear", FinYear);
        Params.Add("IsConsolidated", IsConsolidated);
        System.Data.DataSet dt = objMain.GetDataSet("spCustomReportlist", CommandType.StoredProcedure, Params);
        if (dt.Tables[0].Rows.Count > 0)
        {
            // 610000 is the first sheet, without a page break. It is always fetched as standalone
            // by SheetWrite.
            SheetWrite("tblMCA610000", "610000", ref writer, CompID, ClientId, FinYear, IsConsolidated, false);
            if (RepType == "PL")
            {
                // Profit and loss reports add the principal-products tuple table right after the
                // general-information sheet.
                SheetWrite("tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract", "610000", ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
            }
            // Every listed row is tested in turn. Skipped rows write nothing.
            for (int i = 0; i <= dt.Tables[0].Rows.Count - 1; i++)
            {
                // "_Part" tables and the two sheets written above are skipped, so they do not
                // appear twice.
                if (dt.Tables[0].Rows[i]["TableName"].ToString().IndexOf("_Part") > 0 || dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA610000_DisclosureOfPrincipalProductOrServicesAbstract" || dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA610000")
                {
                    // Rows written elsewhere, or "_Part" tables, go on to the next row without
                    // writing.
                    continue;
                }

                // These names are matched exactly, case-sensitively. A table missing from this
                // list is written as a two-year sheet instead.
                if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100100_DetailsOfEveryClassOfShareCapital" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA101600_DetailsOfEveryClassOfShareCapitalIssuedDuringPeriod" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA101600_DetailsOfEveryClassOfDebenture" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200300_DetailsOfGoods" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200300_DetailsOfRawMaterialsConsumed" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA400700_DetailsOfAmalgamation" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA400900_DetailsOfPrimarySegments" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA400900_DetailsOfSecondarySegments" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401000_DetailsOfRelatedPartyTransactions" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "vwDetailsofamountandnatureofrelatedpartytransactions" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401300_DetailsOfSubsidiaries" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401500_DetailsOfInvestmentsInAssociates" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA401600_DetailsOfInvestmentsInJointVentures" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA402100_DetailsOfBalancesWithForeignBanks" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA402200_DetailsOfAmountsDueToMicroSmallMediumEnterprises" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA402500_AcquisitionAndDisposalOfCurrentInvestments" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "vwAuditor" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector630000" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector640000" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA640000_DetailsOfManagerSigningBalanceSheet" ||
                    dt.Tables[0].Rows[i]["TableName"].ToString() == "vwDirector402300"
                    )
                {
                    // These forms are written as tuple tables, one column per record.
                    SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                }
                else if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200000" || dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200010")
                {
                    // Only the income statement for the company's statement type is written:
                    // "main" selects tblMCA200000, and anything else selects tblMCA200010.
                    if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200000" && TypeOfIncomeStatement.ToLower() == "main")
                    {
                        // tblMCA200000 is written when the income statement type is "main",
                        // compared case-insensitively.
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                    else if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA200010" && TypeOfIncomeStatement.ToLower() != "main")
                    {
                        // tblMCA200010 is written for any other income statement type, including
                        // an empty one.
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                }
                else if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100000" || dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100010")
                {
                    // Only the balance sheet whose format text matches exactly is written. Any
                    // other value writes neither.
                    if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100000" && TypeofBalancesheet.ToLower() == "sources and application of funds [vertical format]")
                    {
                        // tblMCA100000 is written for the vertical format text, compared after
                        // ToLower.
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                    else if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA100010" && TypeofBalancesheet.ToLower() == "total assets and liabilities [horizontal format]")
                    {
                        // tblMCA100010 is written for the horizontal format text.
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                }
                else if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" || dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010")
                {
                    // This comparison is case-sensitive, unlike the SY builders.
                    if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300010" && TypeofCashFlowStatement == "Direct Method")
                    {
                        // tblMCA300010 is written only for exactly "Direct Method".
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);

                    }
                    else if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblMCA300000" && TypeofCashFlowStatement != "Direct Method")
                    {
                        // tblMCA300000 is written for every other cash-flow type.
                        SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                    }
                }
                else if (dt.Tables[0].Rows[i]["TableName"].ToString() == "tblSY202300")
                {
                    // Here tblSY202300 is written as a two-year table, not through the
                    // current-year writer the SY builders use.
                    SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                }
                else
                {
                    // Every other form is a two-year table with a page break before it.
                    SheetWrite(dt.Tables[0].Rows[i]["TableName"].ToString(), dt.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                }
            }
        }
        // The section properties come last in the body, as in the other builders.
        CreatePageSetting(ref writer);
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.Close();

        string returnfiledd = SaveFile(xmlFile);

        if (returnfiledd != "")
        {
            return returnfiledd + "*" + WordReportName;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Writes a paragraph holding a page break, followed by an empty paragraph, so the next heading
    /// starts on the new page in its own paragraph.
    /// </summary>
    protected void PageBreak(ref XmlTextWriter writer)
    {
        // First paragraph: a single run holding a page-type w:br.
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "001E694B");
        writer.WriteAttributeString("w:rsidRDefault", "001E694B");

        writer.WriteStartElement("w:r");
        writer.WriteStartElement("w:br");
        writer.WriteAttributeString("w:type", "page");
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndElement();
        // Second paragraph: empty, so the next heading starts after one blank line on the new
        // page.
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "001E694B");
        writer.WriteAttributeString("w:rsidRDefault", "001E694B");
        writer.WriteEndElement();
    }

    /// <summary>
    /// Writes one non-tuple form as a title, a rounding note and a two-year table. The export
    /// procedure returns the title in row 0 and the form rows after it, laid out as CreateTable
    /// expects.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        // These parameter names are shared by spDocExport and spsyDocExport, so both procedures
        // get the same set.
        Hashtable Params = new Hashtable();
        Params.Clear();
        Params.Add("uCompID", CompID);
        Params.Add("nClientId", ClientId);
        Params.Add("sCYear", FinYear);
        // The trimmed excluded-element list is passed on. It is "" when spMCAPreChildExe returned
        // no rows.
        Params.Add("ParentChildList", ParentChildList.Trim());
       
        // The general-information forms are always fetched as standalone (0), whatever report type
        // was asked for.
        if (FormName == "610000" || FormName == "400100")
        {
            // The general-information forms pass the int 0. Other forms pass the IsConsolidated
            // string.
            Params.Add("nIsConsolidate", 0);
        }
        else
        {
            Params.Add("nIsConsolidate", IsConsolidated);
        }
        Params.Add("FormName", FormName);
        Params.Add("Tablename", TableName);

        System.Data.DataSet dt = new System.Data.DataSet();
        // The year 2010-2011 is served by a separate export procedure.
        if (FinYear == "2010-2011")
        {
            dt = objMain.GetDataSet("spDocExport", CommandType.StoredProcedure, Params);
        }
        else
        {
            // Every year other than "2010-2011", in either year format, uses spsyDocExport.
            dt = objMain.GetDataSet("spsyDocExport", CommandType.StoredProcedure, Params);
        }
        // Row 0 is the title. With no rows beyond it, nothing is written, not even the page break.
        if (dt.Tables[0].Rows.Count <= 1)
        {
            // The method returns before the page break, so an empty form leaves no blank page
            // behind.
            return;
        }
        if (BeforePageBreak)
        {
            // The builders pass false only for the first general-information sheet, which sits
            // under the heading lines.
            PageBreak(ref writer);
        }

        // Title, bold 11.5 pt and centred, with the default spacing after it.
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Tables[0].Rows[0][0].ToString(), true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
        // HeaderFirstRow false and SkipFirstRowinTable true: the title row is left out of the
        // table and no data row is bold.
        CreateTable(ref writer, dt.Tables[0], false, true);
    }

    protected void SheetWrite1415(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        // The same parameters as SheetWrite, sent to the 1415 export procedures.
        Hashtable Params = new Hashtable();
        Params.Clear();
        Params.Add("uCompID", CompID);
        Params.Add("nClientId", ClientId);
        Params.Add("sCYear", FinYear);
        Params.Add("ParentChildList", ParentChildList.Trim());
        if (FormName == "610000" || FormName == "400100")
        {
            Params.Add("nIsConsolidate", 0);
        }
        else
        {
            Params.Add("nIsConsolidate", IsConsolidated);
        }
        Params.Add("FormName", FormName);
        Params.Add("Tablename", TableName);

        System.Data.DataSet dt = new System.Data.DataSet();
        if (FinYear == "2010-2011")
        {
            // 2010-2011 uses spDocExport1415.
            dt = objMain.GetDataSet("spDocExport1415", CommandType.StoredProcedure, Params);
        }
        else
        {
            // Other years use spsyDocExport1415.
            dt = objMain.GetDataSet("spsyDocExport1415", CommandType.StoredProcedure, Params);
        }
        // The stored "Nature of report" value is replaced to match the requested report type. "1"
        // shows Consolidate and "0" shows Standalone; other values leave it unchanged.
        if(TableName=="tblsynew400100")
        {
            // The row is found by its exact label text. A reworded label means no replacement is
            // made.
            var rows = dt.Tables[0].Select("Label='Nature of report standalone consolidated'");
            // IndexOf gives the row's position so it can be changed through Rows. -1 stands for no
            // match.
            int rowindex = rows.Length > 0 ? dt.Tables[0].Rows.IndexOf(rows[0]) : -1;

            if (rowindex != -1)
            {
                if (IsConsolidated == "1")
                {
                    // Column 1 is the current-year value column in the CreateTable layout, so only
                    // the current-year cell is replaced.
                    dt.Tables[0].Rows[rowindex][1] = "Consolidate";
                }
                else if (IsConsolidated == "0")
                {
                    dt.Tables[0].Rows[rowindex][1] = "Standalone";
                }
                // AcceptChanges only clears the row state. The new value is kept.
                dt.AcceptChanges();
            }
        }
        // The replacement happens before this check, so a table with only a title row still
        // returns here with nothing written.
        if (dt.Tables[0].Rows.Count <= 1)
        {
            return;
        }
        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }

        CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Tables[0].Rows[0][0].ToString(), true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
        // The table is written through CreateTable, two years with footnotes and text blocks.
        CreateTable(ref writer, dt.Tables[0], false, true);
    }

    /// <summary>
    /// Like SheetWrite, but the table is written through CreateTableCyear, so only the current year
    /// is shown.
    /// </summary>
    protected void SheetWriteCYear(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        // The same parameters and procedure choice as SheetWrite.
        Hashtable Params = new Hashtable();
        Params.Clear();
        Params.Add("uCompID", CompID);
        Params.Add("nClientId", ClientId);
        Params.Add("sCYear", FinYear);
        Params.Add("ParentChildList", ParentChildList.Trim());
        if (FormName == "610000" || FormName == "400100")
        {
            Params.Add("nIsConsolidate", 0);
        }
        else
        {
            Params.Add("nIsConsolidate", IsConsolidated);
        }
        Params.Add("FormName", FormName);
        Params.Add("Tablename", TableName);

        System.Data.DataSet dt = new System.Data.DataSet();
        if (FinYear == "2010-2011")
        {
            dt = objMain.GetDataSet("spDocExport", CommandType.StoredProcedure, Params);
        }
        else
        {
            dt = objMain.GetDataSet("spsyDocExport", CommandType.StoredProcedure, Params);
        }
        // Returns when only the title row came back, before the page break is written.
        if (dt.Tables[0].Rows.Count <= 1)
        {
            return;
        }
        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }

        CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Tables[0].Rows[0][0].ToString(), true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
        // CreateTableCyear shows the label and current-year columns only.
        CreateTableCyear(ref writer, dt.Tables[0], false, true);
    }
    /// <summary>
    /// Current-year-only sheet for the 1415 export procedures. Unlike SheetWrite1415 it makes no
    /// Nature of report replacement.
    /// </summary>
    protected void SheetWriteCYear1415(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        Hashtable Params = new Hashtable();
        Params.Clear();
        Params.Add("uCompID", CompID);
        Params.Add("nClientId", ClientId);
        Params.Add("sCYear", FinYear);
        Params.Add("ParentChildList", ParentChildList.Trim());
        if (FormName == "610000" || FormName == "400100")
        {
            Params.Add("nIsConsolidate", 0);
        }
        else
        {
            Params.Add("nIsConsolidate", IsConsolidated);
        }
        Params.Add("FormName", FormName);
        Params.Add("Tablename", TableName);

        System.Data.DataSet dt = new System.Data.DataSet();
        if (FinYear == "2010-2011")
        {
            // 2010-2011 uses spDocExport1415, and other years use spsyDocExport1415.
            dt = objMain.GetDataSet("spDocExport1415", CommandType.StoredProcedure, Params);
        }
        else
        {
            dt = objMain.GetDataSet("spsyDocExport1415", CommandType.StoredProcedure, Params);
        }
        if (dt.Tables[0].Rows.Count <= 1)
        {
            return;
        }
        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }

        CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Tables[0].Rows[0][0].ToString(), true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
        // Written through CreateTableCyear, so only the current year shows.
        CreateTableCyear(ref writer, dt.Tables[0], false, true);
    }
    /// <summary>
    /// Writes a tuple form as two tables, current year then previous year. It builds each table by
    /// turning the form structure into rows and adding one column per record. It returns early,
    /// with nothing more written, when a year has no records, so a form with no previous-year
    /// records shows only the current year.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        // Year filter text added to the footnote and record queries of the current-year pass.
        string FinYearcomn = " sFinYear='" + FinYear + "' ";
        string PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";
        Hashtable Params = new Hashtable();
        // The clause is built only when ParentChildList has content, since "not in()" with an
        // empty list is not valid SQL.
        string sWhereParentChildList = "";

        // Only the 2010-2011 structure queries of this writer use this clause.
        if (ParentChildList != "")
            sWhereParentChildList = " and  nID not in(" + ParentChildList + ") ";

        DataSet dtTupple = new DataSet();
        // tblTuppleID is rebuilt for this form and filled below in record order.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // Footnotes for the year are loaded before the table is built. CreateTableTupple matches
        // them by TagId and npid.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + FinYearcomn + " ");


        // These form numbers are read through spSYTuppleExport instead of straight from the table.
        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503")
        {
            // Parameters of the tuple export procedure. sCYear is the year the records are read
            // for.
            Params.Clear();
            Params.Add("nClientId", ClientId);
            Params.Add("uCompID", CompID);
            Params.Add("sCYear", FinYear);
            Params.Add("nIsConsolidate", IsConsolidated);
            Params.Add("FormName", FormName);
            Params.Add("Tablename", TableName);
            dtTupple = objMain.GetDataSet("spSYTuppleExport", CommandType.StoredProcedure, Params);
        }
        else
        {
            // Other forms are read straight from their table. The order by sFinYear and nID gives
            // the left-to-right order of the record columns.
            dtTupple = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + FinYearcomn + " order by sFinYear desc,nID");
        }
        // With no current-year records nothing is written, not even the page break or title, and
        // the previous year is not tried.
        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        DataSet dtFormStracture = new DataSet();
        // The 2010-2011 structure is read from tblMCAStracture.
        if (FinYear == "2010-2011")
        {
            // The 2010-2011 structure returns nID too, for the TextBlock lookup below and the
            // footnote TagId filter.
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType,nID from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + sWhereParentChildList + " order by nID");
        }
        else
        {
            // Level is the position of the first non-space character divided by 2. For a label
            // with three leading spaces that position is 4, giving Level 2. Member rows are left
            // out and rows follow ControlID.
            dtFormStracture = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,FD.nID from dbo.tblsyformdetail fd inner join  tblSYFormMaster fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "' and fm.inserttablename='" + TableName + "' and fd.Datatype not in ('Member') order by fd.ControlID");
        }
        // ColSpan is taken before the record columns are added, so record k lands at index k +
        // ColSpan, in the column named k + 1. Example: with 9 structure columns, record 0 goes to
        // index 9, named "1".
        int ColSpan = dtFormStracture.Tables[0].Columns.Count;

        // The page break comes only after records and structure have been read.
        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }
        // The structure's first row label is used as the sheet title, so the query must return at
        // least one row.
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        // The subtitle marks this table as the current year. The previous-year table uses
        // "Previous Year".
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Current Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        // Record columns are added as "1" to "n", so CreateTableTupple can find them by the string
        // of i + StratCol.
        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            // tblTuppleID maps each record column to the record's nId, for footnote lookup in
            // CreateTableTupple.
            DataRow dr = tblTuppleID.NewRow();
            // The nId of record i - 1 is stored at position i - 1 of tblTuppleID, where the page
            // writer looks for it.
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        // Every structure row is filled for every record, row by row, before any of the table is
        // written.
        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                // Abstract heading rows that are neither calculated nor an axis get no values. The
                // break skips every record for that row.
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                // Text-block values are fetched per structure row and record through
                // spSYTextBlock, not read from the record table.
                if (dtFormStracture.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    Params.Clear();
                    Params.Add("Action", "GetSYTextBlockDetail");
                    Params.Add("uCompID", CompID);
                    Params.Add("nClientId", ClientId);
                    Params.Add("sFinYear", FinYear);
                    Params.Add("nIsConsolidate", IsConsolidated);
                    Params.Add("FormId", FormName);
                    Params.Add("TagId", dtFormStracture.Tables[0].Rows[j]["nID"].ToString());
                    Params.Add("nPID", dtTupple.Tables[0].Rows[k]["nId"].ToString());
                    // One procedure call is made per text-block row and record.
                    DataSet dt_tb = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, Params);
                    if (dt_tb.Tables[0].Rows.Count > 0)
                    {
                        string sTextBoxVal = dt_tb.Tables[0].Rows[0]["TagValue"].ToString();
                        // Only the first returned row is used. With none, the cell keeps DBNull,
                        // which prints as an empty string.
                        dtFormStracture.Tables[0].Rows[j][k + ColSpan] = sTextBoxVal;
                    }
                }
                else
                {
                    // The value comes from the record column named by the structure's FieldName
                    // (column 1). dtTupple must have that column, or the indexer throws
                    // ArgumentException.
                    dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();
                }

                // Any non-empty value marks the row for display. The loop then walks upward,
                // marking abstract rows as shown, until it reaches one already marked, so a
                // heading appears only when something under it has a value.
                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    // Example: rows 0 and 1 are abstract and row 2 has a value. Row 2 is marked,
                    // then rows 1 and 0. A later value at row 3 marks row 3, sees row 2 already
                    // marked, and stops.
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    // Only abstract rows are marked on the way up. Plain rows without values stay
                    // hidden.
                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Passes the record count. The entry point splits it into pages of three.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);

        //Previous Year



        string PrevFinyear = "";

        // Previous-year pass: the same steps as above, for the year getPreviousYear gives.
        PrevFinyear = genInfo.getPreviousYear(FinYear);

        // The previous year is recomputed from FinYear. The footnote table and tblTuppleID are
        // rebuilt so the previous-year table does not pick up current-year footnotes.
        PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // The previous-year footnotes replace the current-year set before the second table is
        // built.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + PreviousFinYearcomn + " ");


        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503")
        {
            Params.Clear();
            Params.Add("nClientId", ClientId);
            Params.Add("uCompID", CompID);
            // sCYear is the previous year here, so the procedure returns the previous-year
            // records.
            Params.Add("sCYear", PrevFinyear);
            Params.Add("nIsConsolidate", IsConsolidated);
            Params.Add("FormName", FormName);
            Params.Add("Tablename", TableName);
            dtTupple = objMain.GetDataSet("spSYTuppleExport", CommandType.StoredProcedure, Params);
        }
        else
        {
            // Previous-year records read straight from the table, in the same order as the current
            // year.
            dtTupple = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + PreviousFinYearcomn + " order by sFinYear desc,nID");
        }
        // No previous-year records means the previous-year section is left out entirely.
        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        // The structure is queried again because the current-year pass added record columns and
        // display flags to the first copy.
        if (FinYear == "2010-2011")
        {
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType,nID from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + sWhereParentChildList + " order by nID");
        }
        else
        {
            dtFormStracture = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,FD.nID from dbo.tblSYFormDetail FD inner join dbo.tblSYFormMaster FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + FormName + "' and fm.InsertTableName='" + TableName + "' and fd.Datatype not in ('Member') order by fd.ControlID ");
        }

        // ColSpan is taken again on the fresh structure, before the record columns are added.
        ColSpan = dtFormStracture.Tables[0].Columns.Count;

        if (BeforePageBreak)
        {
            // A second page break, so the previous-year table starts on a new page.
            PageBreak(ref writer);
        }
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        // The subtitle marks the previous-year table.
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Previous Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                if (dtFormStracture.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    Params.Clear();
                    Params.Add("Action", "GetSYTextBlockDetail");
                    Params.Add("uCompID", CompID);
                    Params.Add("nClientId", ClientId);
                    // Text blocks are fetched for PrevFinyear with the previous-year record's nId.
                    Params.Add("sFinYear", PrevFinyear);
                    Params.Add("nIsConsolidate", IsConsolidated);
                    Params.Add("FormId", FormName);
                    Params.Add("TagId", dtFormStracture.Tables[0].Rows[j]["nID"].ToString());
                    Params.Add("nPID", dtTupple.Tables[0].Rows[k]["nId"].ToString());
                    DataSet dt_tb = objMain.GetDataSet("spSYTextBlock", CommandType.StoredProcedure, Params);
                    if (dt_tb.Tables[0].Rows.Count > 0)
                    {
                        string sTextBoxVal = dt_tb.Tables[0].Rows[0]["TagValue"].ToString();
                        dtFormStracture.Tables[0].Rows[j][k + ColSpan] = sTextBoxVal;
                    }
                }
                else
                {
                    // The value is copied from the previous-year record by FieldName.
                    dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();
                }

                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Writes the previous-year table and its own listings, numbered from 1 again.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);
    }

    /// <summary>
    /// The 1415 version of the tuple form writer. It adds more forms read through the export
    /// procedure, wraps long Member values, and uses an empty previous year for 301001/301002.
    /// </summary>
    protected void SheetWrite1415(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        // Year filter for the 1415 current-year pass.
        string FinYearcomn = " sFinYear='" + FinYear + "' ";
        string PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";
        Hashtable Params = new Hashtable();
        string sWhereParentChildList = "";

        if (ParentChildList != "")
            sWhereParentChildList = " and  nID not in(" + ParentChildList + ") ";

        DataSet dtTupple = new DataSet();
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // The 1415 footnotes are read from tblSYnewFootNote.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + FinYearcomn + " ");


        // Four more form numbers are read through spSYTuppleExport1415 here.
        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503" || FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName=="400201")
        {
            Params.Clear();
            Params.Add("nClientId", ClientId);
            Params.Add("uCompID", CompID);
            Params.Add("sCYear", FinYear);
            Params.Add("nIsConsolidate", IsConsolidated);
            Params.Add("FormName", FormName);
            Params.Add("Tablename", TableName);
            // spSYTuppleExport1415 serves the listed forms, four more than in the older writer.
            dtTupple = objMain.GetDataSet("spSYTuppleExport1415", CommandType.StoredProcedure, Params);
        }
        else
        {
            dtTupple = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + FinYearcomn + " order by sFinYear desc,nID");
        }
        // With no current-year records nothing is written.
        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        DataSet dtFormStracture = new DataSet();
        if (FinYear == "2010-2011")
        {
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + sWhereParentChildList + " order by nID");
        }
        else
        {
            // Form-detail rows with status 'O' and Member rows are left out of the structure.
            dtFormStracture = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,FD.nID from dbo.tblsyformdetail1415 fd inner join  tblSYFormMaster1415 fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "'and fd.status!='O' and fm.inserttablename='" + TableName + "' and fd.Datatype not in ('Member') order by fd.ControlID");
        }
        int ColSpan = dtFormStracture.Tables[0].Columns.Count;

        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Current Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                if (dtFormStracture.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    Params.Clear();
                    Params.Add("Action", "GetSYTextBlockDetail");
                    Params.Add("uCompID", CompID);
                    Params.Add("nClientId", ClientId);
                    Params.Add("sFinYear", FinYear);
                    Params.Add("nIsConsolidate", IsConsolidated);
                    Params.Add("FormId", FormName);
                    Params.Add("TagId", dtFormStracture.Tables[0].Rows[j]["nID"].ToString());
                    Params.Add("nPID", dtTupple.Tables[0].Rows[k]["nId"].ToString());
                    // Text blocks for 1415 come from spSYTextBlock1415.
                    DataSet dt_tb = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, Params);
                    if (dt_tb.Tables[0].Rows.Count > 0)
                    {
                        string sTextBoxVal = dt_tb.Tables[0].Rows[0]["TagValue"].ToString();
                        dtFormStracture.Tables[0].Rows[j][k + ColSpan] = sTextBoxVal;
                    }
                }
                else
                {
                    // A Member value longer than 20 characters with no space gets a space after
                    // every 20 characters so Word can wrap it in a narrow column. Example: a
                    // 45-character value becomes three chunks of 20, 20 and 5. The DisplayinReport
                    // test below still uses the raw value.
                    if(dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString().Contains("Member"))
                    {
                        if(dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString().Length > 20 && !dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString().Contains(" "))
                        {
                        dtFormStracture.Tables[0].Rows[j][k + ColSpan] = System.Text.RegularExpressions.Regex.Replace(dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString(), ".{20}", "$0 ");
                        }
                        else
                        {
                            // Member values that are 20 characters or shorter, or that already
                            // contain a space, are copied as they are.
                            dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();
                        }
                    }
                    else
                    {
                    dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();
                    }
                }

                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Writes the current-year table with its listings.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);

        //Previous Year



        string PrevFinyear = "";

        // PrevFinyear still feeds the export procedure and text-block calls below, even when the
        // filter text is set to an empty year.
        PrevFinyear = genInfo.getPreviousYear(FinYear);
        // For these two forms the previous year is looked up as an empty sFinYear, so only rows
        // stored without a year appear in the previous-year table.
        if (FormName == "301001" || FormName == "301002")
        {
            PreviousFinYearcomn = "sFinYear=''";
        }
        else
        {
            PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";
        }
        // tblTuppleID is rebuilt for the previous-year records.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // The footnote year filter follows the same rule, so 301001 and 301002 read footnotes
        // stored with an empty year.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + PreviousFinYearcomn + " ");



        if (FormName == "200101" || FormName == "200401" || FormName == "200501" || FormName == "201002" || FormName == "201102" || FormName == "201201" || FormName == "201503" || FormName == "400407" || FormName == "400408" || FormName == "400409" || FormName == "400201")
        {
            Params.Clear();
            Params.Add("nClientId", ClientId);
            Params.Add("uCompID", CompID);
            // The export procedure is given PrevFinyear, not the empty-year filter.
            Params.Add("sCYear", PrevFinyear);
            Params.Add("nIsConsolidate", IsConsolidated);
            Params.Add("FormName", FormName);
            Params.Add("Tablename", TableName);
            dtTupple = objMain.GetDataSet("spSYTuppleExport1415", CommandType.StoredProcedure, Params);
        }
        else
        {
            // For 301001 and 301002 this reads records stored with an empty sFinYear.
            dtTupple = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + PreviousFinYearcomn + " order by sFinYear desc,nID");
        }
        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        if (FinYear == "2010-2011")
        {
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + sWhereParentChildList + " order by nID");
        }
        else
        {
            // The 1415 structure again, without status 'O' and Member rows.
            dtFormStracture = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,FD.nID from dbo.tblSYFormDetail1415 FD inner join dbo.tblSYFormMaster1415 FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + FormName + "'and FD.status!='O' and fm.InsertTableName='" + TableName + "' and fd.Datatype not in ('Member') order by fd.ControlID ");
        }

        ColSpan = dtFormStracture.Tables[0].Columns.Count;

        if (BeforePageBreak)
        {
            // A page break starts the previous-year table on a new page.
            PageBreak(ref writer);
        }
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Previous Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                if (dtFormStracture.Tables[0].Rows[j]["DataType"].ToString().ToUpper() == "TEXTBLOCK")
                {
                    Params.Clear();
                    Params.Add("Action", "GetSYTextBlockDetail");
                    Params.Add("uCompID", CompID);
                    Params.Add("nClientId", ClientId);
                    // Text blocks for the previous year use PrevFinyear.
                    Params.Add("sFinYear", PrevFinyear);
                    Params.Add("nIsConsolidate", IsConsolidated);
                    Params.Add("FormId", FormName);
                    Params.Add("TagId", dtFormStracture.Tables[0].Rows[j]["nID"].ToString());
                    Params.Add("nPID", dtTupple.Tables[0].Rows[k]["nId"].ToString());
                    DataSet dt_tb = objMain.GetDataSet("spSYTextBlock1415", CommandType.StoredProcedure, Params);
                    if (dt_tb.Tables[0].Rows.Count > 0)
                    {
                        string sTextBoxVal = dt_tb.Tables[0].Rows[0]["TagValue"].ToString();
                        dtFormStracture.Tables[0].Rows[j][k + ColSpan] = sTextBoxVal;
                    }
                }
                else
                {
                    dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();
                }

                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Writes the previous-year table and its listings.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);
    }

    /// <summary>
    /// Tuple writer for a grid table nested in a form. The current year is read from ViewName when
    /// one is given, otherwise from TableName. The structure is matched on displayTableName and
    /// leaves out TextBlock and Member rows.
    /// </summary>
    protected void SheetWrite(string TableName, string ViewName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        // Year filter for the current-year pass of the grid writer.
        string FinYearcomn = " sFinYear='" + FinYear + "' ";
        string PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";
        string sWhereParentChildList = "";

        if (ParentChildList != "")
            sWhereParentChildList = " and  nID not in(" + ParentChildList + ") ";

        // Callers in this class reach this writer only with a non-empty ViewName, from grid rows
        // whose DisplayTableName is set.
        DataSet dtTupple = new DataSet();
        // An empty ViewName falls back to the table itself.
        dtTupple = objMain.GetDataSet("select * from dbo." + ((ViewName == "") ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + FinYearcomn + " order by sFinYear desc,nID");

        // tblTuppleID is rebuilt for this grid.
        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // FormName here is the grid's FormNumber from tblSYFormMaster, so the footnotes are those
        // stored for the grid form.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + FinYearcomn + " ");

        // The footnote table is loaded before this check. Either way, nothing is written without
        // records.
        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        DataSet dtFormStracture = new DataSet();
        if (FinYear == "2010-2011")
        {
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + sWhereParentChildList + " order by nID");
        }
        else
        {
            // The structure is matched on displayTableName = ViewName, and TextBlock and Member
            // rows are left out, so no text-block lookups happen in this writer.
            dtFormStracture = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,fd.nid from dbo.tblsyformdetail fd inner join  tblSYFormMaster fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "' and fm.displayTableName='" + ViewName + "' and fd.Datatype not in ('TextBlock','Member') order by fd.ControlID");
        }
        int ColSpan = dtFormStracture.Tables[0].Columns.Count;

        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Current Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                // The value is copied straight from the record column named by FieldName.
                dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();

                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Writes the current-year grid table.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);

        //Previous Year

        PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // Previous-year footnotes for the grid form.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + PreviousFinYearcomn + " ");

        // The previous year is read from TableName even when a view was used for the current year.
        dtTupple = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + PreviousFinYearcomn + " order by sFinYear desc,nID");
        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        if (FinYear == "2010-2011")
        {
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + sWhereParentChildList + " order by nID");
        }
        else
        {
            // The structure is queried again on the view name, so the previous-year table has the
            // same rows as the current-year one.
            dtFormStracture = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,fd.nid from dbo.tblSYFormDetail FD inner join dbo.tblSYFormMaster FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + FormName + "' and fm.displayTableName='" + ViewName + "' and fd.Datatype not in ('TextBlock','Member') order by fd.ControlID ");
        }
        ColSpan = dtFormStracture.Tables[0].Columns.Count;

        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }
        // Title and subtitle for the previous-year grid table.
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Previous Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();

                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Writes the previous-year grid table.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);
    }

    /// <summary>
    /// The 1415 version of the nested grid writer, leaving out form-detail rows with status 'O'.
    /// </summary>
    protected void SheetWrite1415(string TableName, string ViewName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        // Same as the ten-argument SheetWrite, with the 1415 tables.
        string FinYearcomn = " sFinYear='" + FinYear + "' ";
        string PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";
        string sWhereParentChildList = "";

        if (ParentChildList != "")
            sWhereParentChildList = " and  nID not in(" + ParentChildList + ") ";

        DataSet dtTupple = new DataSet();
        // The current year is read from the view, or from the table when ViewName is "".
        dtTupple = objMain.GetDataSet("select * from dbo." + ((ViewName == "") ? TableName : ViewName) + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + FinYearcomn + " order by sFinYear desc,nID");

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // Footnotes come from tblSYnewFootNote.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + FinYearcomn + " ");

        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        DataSet dtFormStracture = new DataSet();
        if (FinYear == "2010-2011")
        {
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "' " + sWhereParentChildList + " order by nID");
        }
        else
        {
            // Rows with status 'O', TextBlock and Member are left out, matched on the view name.
            dtFormStracture = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.elementtype,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,fd.nid from dbo.tblsyformdetail1415 fd inner join  tblSYFormMaster1415 fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + FormName + "' and fm.displayTableName='" + ViewName + "'and fd.status!='O' and fd.Datatype not in ('TextBlock','Member') order by fd.ControlID");
        }
        int ColSpan = dtFormStracture.Tables[0].Columns.Count;

        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Current Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                // Plain copy by FieldName, with no Member wrapping in this writer.
                dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();

                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Writes the current-year table.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);

        //Previous Year

        PreviousFinYearcomn = "sFinYear='" + genInfo.getPreviousYear(FinYear) + "'";

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));
        // Previous-year footnotes from tblSYnewFootNote.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblSYnewFootNote WHERE uCompId = '" + CompID + "' AND nClientId = '" + ClientId + "' AND nIsConsolidate = '" + IsConsolidated + "' AND FormId = '" + FormName + "' AND " + PreviousFinYearcomn + " ");

        // The previous year is read from TableName.
        dtTupple = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + IsConsolidated + "' and nClientId=" + ClientId + " AND uCompID='" + CompID + "' AND " + PreviousFinYearcomn + " order by sFinYear desc,nID");
        if (dtTupple.Tables[0].Rows.Count == 0)
        { return; }

        if (FinYear == "2010-2011")
        {
            dtFormStracture = objMain.GetDataSet("select Label,FieldName,'' as DisplayinReport,Abstract,CHARINDEX(left(ltrim(label),1),label,0)/2 'Level' ,DataType,CalculatedField,ElementType from dbo.tblMCAStracture where FormName='" + FormName + "' and TableName='" + TableName + "'  " + sWhereParentChildList + " order by nID");
        }
        else
        {
            // The structure is queried again for the previous-year pass.
            dtFormStracture = objMain.GetDataSet("select FD.Label,fd.FieldName,fd.elementType,'' as DisplayinReport,FD.Abstract,CHARINDEX(left(ltrim(fd.Label),1),FD.Label,0)/2 'Level', FD.DataType, CASE WHEN FD.IscalculationField='Y' THEN '1' else '0' END AS CalculatedField,fd.nid from dbo.tblSYFormDetail1415 FD inner join dbo.tblSYFormMaster1415 FM on FD.FormNameID=FM.FormNumber where fm.FormNumber='" + FormName + "'and fd.status!='O' and fm.displayTableName='" + ViewName + "' and fd.Datatype not in ('TextBlock','Member') order by fd.ControlID ");            
        }
        ColSpan = dtFormStracture.Tables[0].Columns.Count;

        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dtFormStracture.Tables[0].Rows[0][0].ToString(), true, "0", "0");
        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Previous Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        for (Int32 i = 1; i < dtTupple.Tables[0].Rows.Count + 1; i++)
        {
            dtFormStracture.Tables[0].Columns.Add(i.ToString());
            DataRow dr = tblTuppleID.NewRow();
            dr["TuppleRecordnID"] = dtTupple.Tables[0].Rows[i - 1]["nId"].ToString();
            dr["TuppleColumnId"] = Convert.ToString(i);
            tblTuppleID.Rows.Add(dr);
        }

        for (int j = 0; j < dtFormStracture.Tables[0].Rows.Count; j++)
        {
            for (int k = 0; k < dtTupple.Tables[0].Rows.Count; k++)
            {
                if (dtFormStracture.Tables[0].Rows[j]["Abstract"].ToString() == "1" && dtFormStracture.Tables[0].Rows[j]["CalculatedField"].ToString() != "1" && dtFormStracture.Tables[0].Rows[j]["ElementType"].ToString().ToUpper() != "AXIS")
                    break;

                dtFormStracture.Tables[0].Rows[j][k + ColSpan] = dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString();

                if (dtTupple.Tables[0].Rows[k][dtFormStracture.Tables[0].Rows[j][1].ToString()].ToString() != "")
                {
                    dtFormStracture.Tables[0].Rows[j]["DisplayinReport"] = "1";

                    for (int pr = j - 1; pr >= 0; pr--)
                    {
                        if (dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"].ToString() == "1")
                            break;

                        if (dtFormStracture.Tables[0].Rows[pr]["Abstract"].ToString() == "1")
                        {
                            dtFormStracture.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        }
                    }
                }

            }
        }
        // Writes the previous-year table.
        CreateTableTupple(ref writer, dtFormStracture.Tables[0], false, true, dtTupple.Tables[0].Rows.Count, LR);
    }    
    /// <summary>
    /// Packs the written XML into a .docx named after the XML file and returns that name, or "" if
    /// the XML file does not exist. The template folder ~/Downloads/Docx supplies the other package
    /// parts.
    /// </summary>
    protected string SaveFile(string FileName)
    {
        // Only the file's existence is checked. The XML is not parsed before packing.
        if (File.Exists(FileName))
        {
            // Example: "...\attachments\WD_x.xml" gives "WD_x", and the package is written to
            // ~/attachments/WD_x.docx.
            string DestinationFileName = System.IO.Path.GetFileNameWithoutExtension(FileName);


            ClsZip cshZip = new ClsZip();
            // The target path is built from the same base name that is returned below, so the
            // returned name matches the saved file.
            cshZip.ZipFiles(HttpContext.Current.Server.MapPath(@"~/Downloads/Docx/"), HttpContext.Current.Server.MapPath(@"~/attachments/" + DestinationFileName + ".docx"), "", "*.*", true, FileName);

            return DestinationFileName + ".docx";
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Converts stored HTML into Word content. Tables become Word tables and every other element
    /// becomes paragraphs, one per chunk or per line.
    /// </summary>
    protected void WriteHTML(ref XmlTextWriter writer, string contents)
    {
        // CRLF pairs are marked with 'ÿ' before parsing so each stored line can be split back into
        // its own paragraph afterwards. A lone '\n' is not marked.
        contents = contents.Replace("\r\n", "ÿ");
        // HTMLWorker.ParseToList turns the HTML into iTextSharp elements. The null argument means
        // no style sheet is applied.
        List<IElement> objects = HTMLWorker.ParseToList(new StringReader(contents), null);
        foreach (IElement element in objects)
        {

            // Tables are detected by type. Every other element is read through its Chunks.
            PdfPTable tableHTML = element as PdfPTable;
            if (tableHTML != null)
            {
                HtmlTable(ref writer, tableHTML);
            }
            else
            {
                // Each chunk becomes its own paragraph or paragraphs, so text split into several
                // chunks, for example by bold tags, is written as several paragraphs.
                for (int h = 0; h < element.Chunks.Count; h++)
                {
                    // A chunk containing the marker becomes one paragraph per non-blank line. If
                    // all its lines are blank, a single empty paragraph is written instead, which
                    // keeps the blank line.
                    if (element.Chunks[h].Content.IndexOf("ÿ") >= 0)
                    {
                        // Example: "A\r\nB" became "AÿB" and gives two paragraphs, "A" and "B".
                        // Trim removes only outer whitespace, not the marker.
                        string[] lines = element.Chunks[h].Content.Trim().Split('ÿ');
                        bool isWritten = false;
                        for (int i = 0; i < lines.Length; i++)
                        {
                            if (lines[i].Trim() != "")
                            {
                                isWritten = true;
                                // A line keeps its inner spacing. Only lines that are entirely
                                // blank are dropped.
                                CreateParagraph(ref writer, "both", "23", "", lines[i], false, "0", "1");
                            }

                        }
                        if (!isWritten)
                        {
                            CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                        }
                    }
                    else
                    {
                        // A chunk without a marker becomes one paragraph as it is, even when it is
                        // blank.
                        CreateParagraph(ref writer, "both", "23", "", element.Chunks[h].Content, false, "0", "1");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes an iTextSharp table parsed from HTML as a Word table with equal column widths. Nested
    /// tables are written recursively.
    /// </summary>
    protected void HtmlTable(ref XmlTextWriter writer, PdfPTable table)
    {
        // Starts the Word table. The properties match the report tables, including the TableGrid
        // style.
        writer.WriteStartElement("w:tbl");

        writer.WriteStartElement("w:tblPr");

        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();

        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();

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
            // The columns share 9576 twips equally. Example: 4 columns give 2394 each, and the
            // remainder from integer division is dropped.
            writer.WriteAttributeString("w:w", (9576 / table.NumberOfColumns).ToString());
            writer.WriteEndElement();
        }

        // One Word row is written for each parsed row.
        for (int j = 0; j < table.Rows.Count; j++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            // Cells are read by column index. Each parsed row holds NumberOfColumns entries, with
            // null at positions covered by a spanning cell; those get no w:tc of their own.
            PdfPCell[] tableCell = table.GetRow(j).GetCells();
            for (int i = 0; i < table.NumberOfColumns; i++)
            {
                if (tableCell[i] == null)
                {
                    continue;
                }
                // A cell is written only for a non-null position. A spanning cell covers the next
                // positions through gridSpan.
                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");

                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", (9576 / table.NumberOfColumns).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();

                // gridSpan tells Word the cell covers Colspan grid columns. Its tcW still gives
                // the width of one column.
                if (tableCell[i].Colspan > 1)
                {
                    writer.WriteStartElement("w:gridSpan");
                    writer.WriteAttributeString("w:val", tableCell[i].Colspan.ToString());
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                // Every w:tc must end with a paragraph for Word to open the file, so an empty cell
                // still gets one.
                if (tableCell[i].CompositeElements == null)
                {
                    // A cell with no composite elements gets one empty paragraph.
                    CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                }
                else
                {
                    bool isParaGraphAdded = false;
                    // Composite elements are written in order: nested tables recursively, and
                    // every other element as one paragraph of its joined chunks.
                    for (int l = 0; l < tableCell[i].CompositeElements.Count; l++)
                    {
                        if (tableCell[i].CompositeElements[l] is PdfPTable)
                        {
                            isParaGraphAdded = true;
                            PdfPTable tableHTML = (PdfPTable)tableCell[i].CompositeElements[l];
                            // The nested table is written inside this cell by the same method.
                            HtmlTable(ref writer, tableHTML);
                            // A cell cannot end with a nested table, so an empty paragraph is
                            // written after it.
                            writer.WriteStartElement("w:p");
                            writer.WriteAttributeString("w:rsidR", "00000000");
                            writer.WriteAttributeString("w:rsidRDefault", "00A61170");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            // The text of the element's chunks is joined into one string.
                            string p = "";
                            for (int x = 0; x < tableCell[i].CompositeElements[l].Chunks.Count; x++)
                            {
                                // Leftover line markers are dropped inside table cells, so a
                                // cell's chunks join into one paragraph.
                                p += tableCell[i].CompositeElements[l].Chunks[x].Content.Replace("ÿ", "");
                            }
                            // Blank joined text is skipped. If nothing else was written, the
                            // fallback below adds the empty paragraph.
                            if (p.Trim() != "")
                            {
                                isParaGraphAdded = true;
                                CreateParagraph(ref writer, "both", "23", "", p, false, "0", "1");
                            }
                        }
                    }
                    // A cell whose content was all blank still gets the paragraph a w:tc requires.
                    if (!isParaGraphAdded)
                    {
                        CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                    }
                }
                // Closes the cell, then after the loop the row and finally the table.
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }
    #endregion Fun
}
