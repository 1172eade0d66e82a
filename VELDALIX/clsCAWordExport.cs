/*
 * Builds a WordprocessingML document.xml for one company's compliance or cost-audit report, then
 * packages it as a .docx. CreateDocxCAW reads the client header row and the parent/child list,
 * opens an XmlTextWriter on a timestamped file under ~/attachments, and writes the title
 * paragraphs. It then calls SheetWrite for each form that spCACustomReportlist returns: plain
 * forms are drawn by CreateTable, and tuple forms by CreateTableTupple, once for the current year
 * and, for most forms, once for the previous year. Every cell and note ends up in CreateParagraph
 * or CreateParagraphSubSuper, and HTML textual notes are parsed with iTextSharp's HTMLWorker and
 * rebuilt as paragraphs and tables. The writer is passed by ref through every helper, and each
 * helper closes each element it opens so the nesting stays balanced. Instance fields carry state
 * between these calls, and SaveFile zips the finished XML with a template folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using System.Text;
using System.Web;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html;
using iTextSharp.text.html.simpleparser; 

/// <summary>
/// Export state lives in instance fields (report type, parent/child list, tuple lists and
/// counters), so two exports running at once on one instance would overwrite each other's values.
/// </summary>
public class clsCAWordExport
{
    /// <summary>
    /// Running counters for the tuple tables. Both are reset when a tuple form starts, raised as
    /// markers are written in each chunk, and reset again once their lists have been printed.
    /// </summary>
    int TextBlockIDTupple, TuppleFootNoteID;
    /// <summary>
    /// CINNo is filled from the client header row and is also used in the download file name.
    /// ParentChildList holds the first cell returned by spMCAPreChildExe and is passed, trimmed, to
    /// every plain form query. LR is read when the units line of each form heading is built.
    /// </summary>
    string ParentChildList = "", CINNo = "", LR = "";
    /// <summary>
    /// objMain runs every SQL text query and stored procedure in this class. genInfo supplies the
    /// previous financial-year string for the previous-year tuple tables.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    clsGeneralInfo genInfo = new clsGeneralInfo();
    
    /// <summary>
    /// TuppleTextBlocktbl collects the text blocks found while drawing tuple chunks, and they are
    /// printed after the last chunk. tblTuppleFootnote holds the tblCAFootNote rows for the current
    /// form and year. tblTuppleID maps each record column position to that record's nId.
    /// </summary>
    DataTable TuppleTextBlocktbl = new DataTable(), tblTuppleFootnote = new DataTable(), tblTuppleID = new DataTable();
    /// <summary>
    /// Footnotes actually printed in tuple cells, each stored with the number shown in its cell, so
    /// the list under the tables matches the markers.
    /// </summary>
    DataTable tblFootNoteTuppleData = new DataTable();
    /// <summary>
    /// Set at the start of CreateDocxCAW and read by CreateTable to decide between two and three
    /// columns, so it must be set before any form is drawn.
    /// </summary>
    string myReptType = "";

	public clsCAWordExport()
	{
	}

    /// <summary>
    /// The four short overloads all forward to the nine-argument version. Wherever they are not
    /// given, they fill in the 12240 x 15840 page, 1440 margins, 720 header and footer distance and
    /// a 0 gutter.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer)
    {
        // Sizes are in twips: 12240 x 15840 is an 8.5 x 11 inch page, and 1440 is a one-inch
        // margin.
        CreatePageSetting(ref writer, "12240", "15840", "1440", "1440", "1440", "1440", "720", "720", "0");
    }
    
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, "1440", "1440", "1440", "1440", "720", "720", "0");
    }
    
    /// <summary>
    /// The four margins are taken in the order right, top, bottom, left, which differs from the
    /// order in which w:pgMar writes them below. Callers must pass them positionally in this order.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, "12240", "15840", PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }
    
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }

    /// <summary>
    /// Writes a w:sectPr with page size, margins, column spacing and a document grid with a 360
    /// line pitch. Section properties for the body must be the last child of w:body, which is why
    /// CreateDocxCAW calls this just before it closes the body. The strings go straight into
    /// attributes without checks.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft, string PgMarHeader, string PgMarFooter, string PgMarGutter)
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

            writer.WriteStartElement("w:cols");
                writer.WriteAttributeString("w:space", "720");
            writer.WriteEndElement();

            writer.WriteStartElement("w:docGrid");
                writer.WriteAttributeString("w:linePitch", "360");
            writer.WriteEndElement();

        writer.WriteEndElement();
    }

    /// <summary>
    /// Default body paragraph: justified ("both"), size 23, Times New Roman, not bold, and with no
    /// spacing-after attribute because of the "-1" value.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string ParagraphText)
    {
        CreateParagraph(ref writer, "both", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }
    
    /// <summary>
    /// Writes one w:p holding a single run. The paragraph properties (spacing, justification and
    /// paragraph-mark formatting) come first, then the run with the same font and size plus
    /// optional bold. Many callers pass an empty FontName, which is then written as empty font
    /// attributes.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold, string PrAfterSpace, string PrLineSpace)
    {
        writer.WriteStartElement("w:p");
            writer.WriteAttributeString("w:rsidR", "00072C78");
            writer.WriteAttributeString("w:rsidRDefault", "00072C78");
            writer.WriteAttributeString("w:rsidP", "00072C78");

            writer.WriteStartElement("w:pPr");
                writer.WriteStartElement("w:spacing");
                    // "-1" means no w:after attribute at all, which leaves the style default for
                    // spacing after.
                    if (PrAfterSpace != "-1")
                    {
                        writer.WriteAttributeString("w:after", PrAfterSpace);
                    }

                    // The same argument also picks the line height in 240ths: "0" or "1" gives
                    // single (240), "1.5" gives 360, "2" gives double (480). Any other value
                    // leaves w:line unset.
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

                // This rPr inside pPr formats the paragraph mark itself, so even an empty
                // paragraph, such as a blank table cell, takes the requested font size.
                writer.WriteStartElement("w:rPr");
                    writer.WriteStartElement("w:rFonts");
                        writer.WriteAttributeString("w:ascii", FontName);
                        writer.WriteAttributeString("w:hAnsi", FontName);
                        writer.WriteAttributeString("w:cs", FontName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("w:sz");
                        // Sizes are in half-points, so "23" is 11.5 pt and "18" is 9 pt.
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

                    // w:b and w:bCs are empty toggle elements. WriteElementString with an empty
                    // value writes each of them with no content, which turns bold on for normal
                    // and complex-script text.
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

                // The whole text goes into one w:t. Line breaks inside it are not turned into Word
                // breaks, which is why WriteHTML splits text into separate paragraphs before it
                // calls this method.
                writer.WriteElementString("w:t", ParagraphText);
            writer.WriteEndElement();
        writer.WriteEndElement();
    }

    /// <summary>
    /// Same paragraph layout as CreateParagraph, but the text is split at its first "@" into two
    /// runs. Example: "[F-2] @ 1,000" gives a bold superscript run "[F-2] ", then a run " 1,000"
    /// styled by FontBold. The value keeps the space that follows the "@".
    /// </summary>
    protected void CreateParagraphSubSuper(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold, string PrAfterSpace, string PrLineSpace)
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

                    // The marker run is always bold, whatever FontBold says. Only the value run
                    // below follows the argument.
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

                // Text before the first "@" becomes a bold superscript marker, such as "[F-1] ".
                // Text after it is the cell value. Every caller must include an "@"; without one
                // IndexOf returns -1 and Substring throws.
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

                // IndexOf("@") + 1 skips the separator itself. Any later "@" in the value stays in
                // the text unchanged.
                writer.WriteElementString("w:t", ParagraphText.Substring(ParagraphText.IndexOf("@") + 1));
            writer.WriteEndElement();
        writer.WriteEndElement();
    }
        
    /// <summary>
    /// Expects dt laid out by position. Column 0 is the label, 1 and 2 are the current and previous
    /// year values, 3 and 4 are their footnotes, and 5 and 6 are their textual notes. The
    /// second-last column is the data type and the last is the calculated flag.
    /// </summary>
    protected void CreateTable(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable)
    {
        // i is the index of the last column drawn, not the column count, so every column loop
        // below runs with ci <= i.
        int i = 0;
        // "COM" reports show only the label and the current-year column (i = 1). Every other type
        // also shows the previous year (i = 2).
        if (myReptType == "COM")
        {
            i = 1;
        }
        else
        {
            i = 2;
        }

        // Table properties: the TableGrid style draws cell borders, a width of 0 with type auto
        // lets Word size the table, and tblLook sets the style options for the first row and first
        // column.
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
            
            // One w:gridCol per drawn column: the label column, then one or two value columns, in
            // the same order the cells are written in each row.
            for (int ci = 0; ci <= i; ci++)
            {
                writer.WriteStartElement("w:gridCol");
                    if (i == 2)
                    {
                        writer.WriteAttributeString("w:w", ci == 0 ? "5576" : "2000");
                    }
                    else
                    {
                        writer.WriteAttributeString("w:w", ci == 0 ? "5576" : "5576");
                    }
                writer.WriteEndElement();
            }

            // HeaderRow is a local set to true, so the header row is always written, whatever
            // HeaderFirstRow says.
            Boolean HeaderRow = true;
            if (HeaderRow)
            {
                writer.WriteStartElement("w:tr");
                    writer.WriteAttributeString("w:rsidR", "009E3448");
                    writer.WriteAttributeString("w:rsidTr", "009E3448");

                    for (int ci = 0; ci <= i; ci++)
                    {
                        bool FontBold = true;
                        writer.WriteStartElement("w:tc");

                        writer.WriteStartElement("w:tcPr");
                            writer.WriteStartElement("w:tcW");
                                if (i == 2)
                                {
                                    writer.WriteAttributeString("w:w", ci == 0 ? "5576" : "2000");
                                }
                                else
                                {
                                    writer.WriteAttributeString("w:w", ci == 0 ? "5576" : "5576");
                                }

                                writer.WriteAttributeString("w:type", "dxa");
                            writer.WriteEndElement();
                        writer.WriteEndElement();

                        if (ci == 0)
                        {
                            // The label column's header is an empty bold paragraph, because a w:tc
                            // has to contain at least one paragraph.
                            CreateParagraph(ref writer, "center", "23", "", "", FontBold, "0", "1");
                        }
                        else if (ci == 1)
                        {
                            CreateParagraph(ref writer, "center", "23", "", "Current Year", FontBold, "0", "1");
                        }
                        else if (ci == 2)
                        {
                            CreateParagraph(ref writer, "center", "23", "", "Previous Year", FontBold, "0", "1");
                        }
                        writer.WriteEndElement();
                    }
                writer.WriteEndElement();
            }

            // Both counters run across the whole table, row by row and then column by column, not
            // per row. They supply the marker numbers and decide whether the sections after the
            // table are written at all.
            int FootNotesFC = 0, TextualInfoFC = 0;
            // Row 0 holds the form title, so callers pass SkipFirstRowinTable to keep it out of
            // the grid.
            for (int cr = (SkipFirstRowinTable ? 1 : 0); cr < dt.Rows.Count; cr++)
            {
                writer.WriteStartElement("w:tr");
                    writer.WriteAttributeString("w:rsidR", "009E3448");
                    writer.WriteAttributeString("w:rsidTr", "009E3448");

                    for (int cc = 0; cc <= i; cc++)
                    {
                        bool FontBold = false;
                        // HeaderFirstRow bolds only row 0. When SkipFirstRowinTable is true the
                        // loop starts at 1, so it never applies; SheetWrite passes false anyway.
                        if (HeaderFirstRow && cr == 0)
                        {
                            FontBold = true;
                        }

                        writer.WriteStartElement("w:tc");

                            writer.WriteStartElement("w:tcPr");
                                writer.WriteStartElement("w:tcW");
                                    writer.WriteAttributeString("w:w", cc == 0 ? "5576" : "2000");
                                    writer.WriteAttributeString("w:type", "dxa");
                                writer.WriteEndElement();

                                // Calculated rows are shaded grey in the value cells only, never
                                // in the label cell.
                                if (dt.Rows[cr][dt.Columns.Count - 1].ToString() == "1" && cc != 0)
                                {
                                    writer.WriteStartElement("w:shd");
                                        writer.WriteAttributeString("w:fill", "D9D9D9");
                                    writer.WriteEndElement();
                                }
                            writer.WriteEndElement();

                            // Columns are read by position. For value column cc (1 or 2), its
                            // footnote sits at cc + 2 (3 or 4) and its textual note at cc + 4 (5
                            // or 6). Example: cc = 2 reads footnote column 4 and note column 6.
                            if (cc == 0)
                            {
                                CreateParagraph(ref writer, "both", "23", "", dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                            }
                            else if (dt.Rows[cr][cc + 4].ToString() != "")
                            {
                                TextualInfoFC++;
                                if (dt.Rows[cr][cc + 2].ToString() != "")
                                {
                                    FootNotesFC++;
                                    // Example: the first cell with both a note and a footnote
                                    // gives a superscript "[F-1] " followed by " [Textual
                                    // information (1) [See below]".
                                    CreateParagraphSubSuper(ref writer, "both", "23", "", "[F-" + FootNotesFC + "] @ [Textual information (" + TextualInfoFC + ") [See below]", FontBold, "0", "1");
                                }
                                else
                                    CreateParagraph(ref writer, "both", "23", "", "[Textual information (" + TextualInfoFC + ") [See below]", FontBold, "0", "1");
                            }
                            else if (dt.Rows[cr][cc + 2].ToString() != "")
                            {
                                // Each footnote marker is numbered here in the same
                                // row-then-column order as the footnote list written after the
                                // table.
                                FootNotesFC++;
                                // The unit prefix is chosen from the data type, and for Decimal
                                // also from the exact trimmed label text. A Decimal label not in
                                // these lists gets no unit prefix.
                                if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Date")
                                {
                                    CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + (XlsDate(dt.Rows[cr][cc].ToString())), FontBold, "0", "1");
                                }
                                else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Monetary")
                                {
                                    CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                }
                                else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Decimal")
                                {
                                    // Decimal labels are trimmed before they are compared, so the
                                    // indentation that leading spaces give in the label column
                                    // does not stop a match.
                                    string label = dt.Rows[cr][0].ToString().Trim();
                                    if (label == "Nominal value per debenture" || label == "Book value of debentures held by nominee or trustee of company" || label == "Nominal amount of debentures held by nominee or trustee of company" || label == "Face value units purchased")
                                    {
                                        // An empty value shows only the marker. A value gets an
                                        // "[INR] " prefix: value 500 gives "[F-1] @ [INR] 500".
                                        // The test trims the value, but the untrimmed value is
                                        // what gets written.
                                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + (dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[cr][cc].ToString()), FontBold, "0", "1");
                                    }
                                    else if (label == "Number of debentures" || label == "Number units purchased" || label == "Number units sold" || label == "Useful life of internally generated intangible assets" || label == "Useful life of other intangible assets")
                                    {
                                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + (dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[cr][cc].ToString()), FontBold, "0", "1");
                                    }
                                    else if (label == "Quantity of principal product or services (in UoM)" || label == "Quantity of goods purchased or produced" || label == "Quantity of goods sold" || label == "Quantity of raw materials consumed" || label == "Quantity of stock of goods")
                                    {
                                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + (dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[cr][cc].ToString()), FontBold, "0", "1");
                                    }
                                    else
                                    {
                                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                    }
                                }
                                else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Pure")
                                {
                                    // These ratio labels are measured in months and get a "[Pure]"
                                    // tag. Every other Pure value is shown as a percentage.
                                    if (dt.Rows[cr]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                    {
                                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[Pure][F-" + FootNotesFC + "] @ " + (dt.Rows[cr][cc].ToString().Trim() == "" ? "" : dt.Rows[cr][cc].ToString()), FontBold, "0", "1");
                                    }
                                    else
                                    {
                                        CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + (dt.Rows[cr][cc].ToString().Trim() == "" ? "" : dt.Rows[cr][cc].ToString() + "%"), FontBold, "0", "1");
                                    }
                                }
                                else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "perShare")
                                {
                                    CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + (dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[cr][cc].ToString()), FontBold, "0", "1");
                                }
                                else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Shares")
                                {
                                    CreateParagraphSubSuper(ref writer, "right", "23", "", "[F-" + FootNotesFC + "] @ " + (dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[cr][cc].ToString()), FontBold, "0", "1");
                                }
                                else
                                {
                                    // Data types not listed above keep their value as it is and
                                    // use justified alignment instead of right alignment.
                                    CreateParagraphSubSuper(ref writer, "both", "23", "", "[F-" + FootNotesFC + "] @ " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                }
                            }
                            else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Date")
                            {
                                CreateParagraph(ref writer, "right", "23", "", XlsDate(dt.Rows[cr][cc].ToString()), FontBold, "0", "1");
                            }
                            else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Monetary")
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                            }
                            else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Decimal")
                            {
                                string label = dt.Rows[cr][0].ToString().Trim();
                                if (label == "Nominal value per debenture" || label == "Book value of debentures held by nominee or trustee of company" || label == "Nominal amount of debentures held by nominee or trustee of company" || label == "Face value units purchased")
                                {
                                    // Same unit choice as the footnoted Decimal branch. An empty
                                    // value gives an empty right-aligned paragraph rather than a
                                    // bare prefix.
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[INR] " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                }
                                else if (label == "Number of debentures" || label == "Number units purchased" || label == "Number units sold" || label == "Useful life of internally generated intangible assets" || label == "Useful life of other intangible assets")
                                {
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[No.] " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                }
                                else if (label == "Quantity of principal product or services (in UoM)" || label == "Quantity of goods purchased or produced" || label == "Quantity of goods sold" || label == "Quantity of raw materials consumed" || label == "Quantity of stock of goods")
                                {
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[Qty] " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                }
                                else
                                {
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                }
                            }
                            else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Pure")
                            {
                                if (dt.Rows[cr]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                {
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[Pure]" + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                                }
                                else
                                {
                                    CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString().Trim() == "" ? "" : dt.Rows[cr][cc].ToString() + "%", FontBold, "0", "1");
                                }
                            }
                            else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "perShare")
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                            }
                            else if (dt.Rows[cr][dt.Columns.Count - 2].ToString() == "Shares")
                            {
                                CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][cc].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                            }
                            else
                            {
                                CreateParagraph(ref writer, "both", "23", "", dt.Rows[cr][cc].ToString(), FontBold, "0", "1");
                            }
                        writer.WriteEndElement();
                    }
                writer.WriteEndElement();
            }
        writer.WriteEndElement();

        //Write Foot Notes
        if (FootNotesFC > 0)
        {
            // Footnotes are renumbered in the same row-then-column order the table used, so
            // "[F-n]" in a cell lines up with entry n here.
            FootNotesFC = 0;

            // Spacing "2" both sets the space after and gives the heading double line height (480)
            // through CreateParagraph's spacing rules.
            CreateParagraph(ref writer, "both", "24", "", "Footnotes", true, "2", "2");
                                        
            for (int cr = (SkipFirstRowinTable ? 1 : 0); cr < dt.Rows.Count; cr++)
            {
                // Column 3 holds the current-year footnote and column 4 the previous-year one.
                // Because this loop starts at the same row and keeps the same order as the table,
                // entry n here matches marker [F-n].
                if (dt.Rows[cr][3].ToString() != "")
                {
                    FootNotesFC++;
                    CreateParagraph(ref writer, "both", "23", "", FootNotesFC + ". " + dt.Rows[cr][3].ToString(), false, "0", "1");
                }
                // In a COM report (i = 1) column 4 is ignored here, matching the table, which
                // never drew the previous-year column.
                if (i == 2 && dt.Rows[cr][4].ToString() != "")
                {
                    FootNotesFC++;
                    CreateParagraph(ref writer, "both", "23", "", FootNotesFC + ". " + dt.Rows[cr][4].ToString(), false, "0", "1");
                }
            }
        }

        //Write Textual Information
        if (TextualInfoFC > 0)
        {
            // Textual notes are numbered the same way as the "[Textual information (n)]"
            // placeholders written in the table.
            TextualInfoFC = 0;                                        
            for (int cr = (SkipFirstRowinTable ? 1 : 0); cr < dt.Rows.Count; cr++)
            {
                // Each note gets a numbered bold heading, then the row's label as a centred bold
                // subheading, then its HTML body turned into Word markup by WriteHTML.
                if (dt.Rows[cr][5].ToString() != "")
                {
                    TextualInfoFC++;
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + TextualInfoFC + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[cr][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[cr][5].ToString());
                }
                if (i == 2 && dt.Rows[cr][6].ToString() != "")
                {
                    TextualInfoFC++;
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + TextualInfoFC + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", dt.Rows[cr][0].ToString(), true, "0", "2");
                    WriteHTML(ref writer, dt.Rows[cr][6].ToString());
                }
            }
        }
    }

    /// <summary>
    /// Shows a tuple form whose records are columns "1".."Recount", added by SheetWrite. The
    /// text-block and footnote counters and lists are reset here, so numbering restarts for each
    /// form but runs on across its split tables.
    /// </summary>
    protected void CreateTableTupple(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, string LR)
    {
        // Counters and both lists start fresh here, so the second call for a previous-year table
        // numbers its footnotes and text blocks from 1 again.
        TextBlockIDTupple = 0;
        TuppleFootNoteID = 0;

        TuppleTextBlocktbl = new DataTable();
        TuppleTextBlocktbl.Columns.Add("TextBlockID", typeof(int));
        TuppleTextBlocktbl.Columns.Add("TextBlockValue", typeof(string));
        TuppleTextBlocktbl.Columns.Add("TextBlockFieldName", typeof(string));

        tblFootNoteTuppleData = new DataTable();
        tblFootNoteTuppleData.Columns.Add("FootNoteID", typeof(int));
        tblFootNoteTuppleData.Columns.Add("FootNoteValue", typeof(string));
        // No more than three records fit side by side. Example: Recount = 7 gives TableCount = 3,
        // and tables of 3, 3 and 1 records starting at columns 0, 3 and 6.
        if (Recount > 3)
        {
            // Integer division plus the remainder check rounds up, the same as a ceiling of
            // Recount / 3.
            int TableCount = Recount / 3;
            if ((Recount % 3) != 0)
            {
                TableCount++;
            }

            // Each chunk is its own w:tbl. Every chunk but the last is called with three records;
            // the last one gets the remainder when Recount is not a multiple of 3.
            for (int ni = 0; ni < TableCount; ni++)
            {
                if (ni == (TableCount - 1))
                {
                    // The title and units line are written only before the last chunk; the first
                    // chunk relies on the heading SheetWrite already wrote.
                    CreateParagraph(ref writer, "center", "23", "Times New Roman", dt.Rows[0][0].ToString(), true, "0", "0");

                    CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

                    if ((Recount % 3) == 0)
                    {
                        // The int argument binds this call to the overload taking StratCol, not
                        // back to this one.
                        CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, 3, (ni * 3));
                    }
                    else
                    {
                        // Example: Recount = 7 and ni = 2 give one record at offset 6, so the
                        // chunk's header shows "7".
                        CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, (Recount % 3), (ni * 3));
                    }                    
                }
                else
                {
                    CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, 3, (ni * 3));
                }
            }
        }
        else
        {
            // Three or fewer records fit in a single table starting at record offset 0.
            CreateTableTupple(ref writer, dt, HeaderFirstRow, SkipFirstRowinTable, Recount, 0);
        }
        
        //Write Textual Information
        if (TextBlockIDTupple > 0)
        {
            TextBlockIDTupple = 0;
            if (TuppleTextBlocktbl.Rows.Count > 0)
            {
                for (int j = 0; j < TuppleTextBlocktbl.Rows.Count; j++)
                {
                    CreateParagraph(ref writer, "center", "24", "", "Textual information (" + TuppleTextBlocktbl.Rows[j]["TextBlockID"].ToString() + ")", true, "2", "2");
                    CreateParagraph(ref writer, "center", "23", "", TuppleTextBlocktbl.Rows[j]["TextBlockFieldName"].ToString(), true, "0", "2");
                    WriteHTML(ref writer, TuppleTextBlocktbl.Rows[j]["TextBlockValue"].ToString());
                }
            }
        }

        // Every increment of the counter also added a row to the list, so when this block runs the
        // list is never empty.
        if (TuppleFootNoteID > 0)
        {
            TuppleFootNoteID = 0;
            CreateParagraph(ref writer, "both", "24", "", "Footnotes", true, "2", "2");
            if (tblFootNoteTuppleData.Rows.Count > 0)
            {
                for (int FNC = 0; FNC < tblFootNoteTuppleData.Rows.Count; FNC++)
                {
                    CreateParagraph(ref writer, "both", "23", "", tblFootNoteTuppleData.Rows[FNC]["FootNoteID"].ToString() + ". " + tblFootNoteTuppleData.Rows[FNC]["FootNoteValue"].ToString(), false, "0", "1");
                }
            }
        }
    }

    /// <summary>
    /// StratCol is the offset of the first record in this chunk. Header numbers and data columns
    /// are read as (cc + StratCol), which matches the column names "1".."n".
    /// </summary>
    protected void CreateTableTupple(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int Recount, int StratCol)
    {     
      // Draws one table: a label column plus Recount record columns, starting at record StratCol.
      // It adds to the shared counters and lists, so it depends on the outer overload having reset
      // them.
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

          // Recount is at least 1 here, because SheetWrite returns before drawing when a form has
          // no records, so the division by Recount below is defined.
          for (int ci = 0; ci <= Recount; ci++)
          {
              writer.WriteStartElement("w:gridCol");
                  // The first column is 4576 twips and the rest share 5000. Example: Recount = 3
                  // gives 1666 each.
                  writer.WriteAttributeString("w:w", ci == 0 ? "4576" : (5000 / Recount).ToString());
              writer.WriteEndElement();
          }

          Boolean HeaderRow = true;
          if (HeaderRow)
          {
              writer.WriteStartElement("w:tr");
                  writer.WriteAttributeString("w:rsidR", "009E3448");
                  writer.WriteAttributeString("w:rsidTr", "009E3448");

                  for (int ci = 0; ci <= Recount; ci++)
                  {
                      bool FontBold = true;
                      writer.WriteStartElement("w:tc");

                      writer.WriteStartElement("w:tcPr");
                          writer.WriteStartElement("w:tcW");
                              writer.WriteAttributeString("w:w", ci == 0 ? "4576" : (5000 / Recount).ToString());
                              writer.WriteAttributeString("w:type", "dxa");
                          writer.WriteEndElement();
                      writer.WriteEndElement();

                      if (ci == 0)
                      {
                          CreateParagraph(ref writer, "center", "23", "", "", FontBold, "0", "1");
                      }
                      else
                      {
                          // Header numbers are positions across the whole form, counted from 1.
                          // Example: the second chunk, with StratCol 3, shows 4, 5 and 6.
                          CreateParagraph(ref writer, "center", "23", "", (ci + StratCol).ToString(), FontBold, "0", "1");
                      }
                                       
                      writer.WriteEndElement();
                  }
              writer.WriteEndElement();
          }

          for (int cr = (SkipFirstRowinTable ? 1 : 0); cr < dt.Rows.Count; cr++)
          {
              // dtClone stays an empty table when nothing matches. CopyToDataTable throws on an
              // empty array, which is why it runs only when Length is above 0.
              DataTable dtClone = new DataTable();
              if (tblTuppleFootnote.Rows.Count > 0)
              {
                  DataRow[] drClone;
                  // Footnotes for this form row are keyed by TagId equal to the row's nID. Each
                  // one is then matched to a record column through npid.
                  drClone = tblTuppleFootnote.Select("TagId = " + dt.Rows[cr]["nID"]);
                  if (drClone.Length > 0)
                  {
                      dtClone = drClone.CopyToDataTable();
                  }
              }
              
              // Rows with no value in any record, and no shown child below them, are left out of
              // the table.
              if(dt.Rows[cr]["DisplayinReport"].ToString() == "1")
              {
                  writer.WriteStartElement("w:tr");
                  writer.WriteAttributeString("w:rsidR", "009E3448");
                  writer.WriteAttributeString("w:rsidTr", "009E3448");

                  for (int cc = 0; cc <= Recount; cc++)
                  {
                      bool FontBold = false;
                      if (HeaderFirstRow && cr == 0)
                      {
                          FontBold = true;
                      }

                      writer.WriteStartElement("w:tc");

                      writer.WriteStartElement("w:tcPr");
                      writer.WriteStartElement("w:tcW");
                      writer.WriteAttributeString("w:w", cc == 0 ? "4576" : (5000 / Recount).ToString());
                      writer.WriteAttributeString("w:type", "dxa");
                      writer.WriteEndElement();


                      // The calculated flag is read here by column name, whereas CreateTable reads
                      // it from the last column by position.
                      if (dt.Rows[cr]["CalculatedField"].ToString() == "1" && cc != 0)
                      {
                          writer.WriteStartElement("w:shd");
                          writer.WriteAttributeString("w:fill", "D9D9D9");
                          writer.WriteEndElement();
                      }
                      writer.WriteEndElement();

                      // The label cell shows the field's Label text; the level computed in
                      // SheetWrite is not used in this table.
                      if (cc == 0)
                      {
                          CreateParagraph(ref writer, "both", "23", "", dt.Rows[cr]["Label"].ToString(), FontBold, "0", "1");
                      }
                      else
                      {
                          string strClone = "";
                          // The row is added to the footnote list only when a footnote is actually
                          // printed.
                          DataRow newClone = tblFootNoteTuppleData.NewRow();
                          if (dtClone.Rows.Count > 0)
                          {
                              // tblTuppleID row (cc - 1 + StratCol) holds the nId of the record
                              // shown in this column.
                              string strTupleRecordnID = tblTuppleID.Rows[(cc - 1 + StratCol)]["TuppleRecordnID"].ToString();
                              // The first footnote whose npid matches the record's nId is used,
                              // and any later matches for the same cell are ignored.
                              for (int ci = 0; ci < dtClone.Rows.Count; ci++)
                              {
                                  if (strTupleRecordnID == dtClone.Rows[ci]["npid"].ToString())
                                  {
                                      strClone = dtClone.Rows[ci]["TagValue"].ToString();
                                      break;
                                  }
                              }
                          }

                          // Date cells show only the formatted date, and strClone is not read in
                          // this branch.
                          if (dt.Rows[cr]["Datatype"].ToString() == "Date")
                          {
                              CreateParagraph(ref writer, "right", "23", "", XlsDate(dt.Rows[cr][(cc + StratCol).ToString()].ToString()), FontBold, "0", "1");
                          }
                          else if (dt.Rows[cr]["Datatype"].ToString().ToUpper() == "MONETARY" || dt.Rows[cr]["Datatype"].ToString().ToLower() == "decimal")
                          {
                              if (strClone != "")
                              {
                                  TuppleFootNoteID++;
                                  // Tuple footnote markers are plain text in front of the value,
                                  // not superscript. Example: the third footnote on value 200
                                  // reads "[F-3] 200".
                                  CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + dt.Rows[cr][(cc + StratCol).ToString()].ToString(), FontBold, "0", "1");

                                  newClone["FootNoteID"] = TuppleFootNoteID;
                                  newClone["FootNoteValue"] = strClone;
                                  tblFootNoteTuppleData.Rows.Add(newClone);
                              }
                              else
                              {
                                  CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][(cc + StratCol).ToString()].ToString(), FontBold, "0", "1");
                              }
                          }
                          else if (dt.Rows[cr]["Datatype"].ToString() == "Pure")
                          {
                              if (strClone != "")
                              {
                                  TuppleFootNoteID++;
                                  // Month-based ratio labels get "[Pure]" in front of the marker,
                                  // and other Pure values get a "%" suffix after the value.
                                  if (dt.Rows[cr]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                                  {
                                      CreateParagraph(ref writer, "right", "23", "", "[Pure][F-" + TuppleFootNoteID + "] " + (dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[cr][(cc + StratCol).ToString()].ToString()), FontBold, "0", "1");
                                  }
                                  else
                                  {
                                      CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[cr][(cc + StratCol).ToString()].ToString() + "%"), FontBold, "0", "1");
                                  }

                                  newClone["FootNoteID"] = TuppleFootNoteID;
                                  newClone["FootNoteValue"] = strClone;
                                  tblFootNoteTuppleData.Rows.Add(newClone);
                              }
                              else if (dt.Rows[cr]["Label"].ToString() == "Net working capital to cost of sales excluding depreciation of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Raw materials stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Stores and spares stock to consumption of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Work-in-progress stock to cost of production of company (in months)" || dt.Rows[cr]["Label"].ToString() == "Finished goods stock to cost of sales of company (in months)")
                              {
                                  CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : "[Pure]" + dt.Rows[cr][(cc + StratCol).ToString()].ToString(), FontBold, "0", "1");
                              }
                              else
                              {
                                  CreateParagraph(ref writer, "right", "23", "", dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : dt.Rows[cr][(cc + StratCol).ToString()].ToString() + "%", FontBold, "0", "1");
                              }
                          }
                          else if (dt.Rows[cr]["Datatype"].ToString() == "perShare")
                          {
                              if (strClone != "")
                              {
                                  TuppleFootNoteID++;
                                  CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[cr][(cc + StratCol).ToString()].ToString()), FontBold, "0", "1");
                                  
                                  newClone["FootNoteID"] = TuppleFootNoteID;
                                  newClone["FootNoteValue"] = strClone;
                                  tblFootNoteTuppleData.Rows.Add(newClone);
                              }
                              else
                              {
                                  CreateParagraph(ref writer, "right", "23", "", (dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : "[INR/shares] " + dt.Rows[cr][(cc + StratCol).ToString()].ToString()), FontBold, "0", "1");
                              }
                          }
                          else if (dt.Rows[cr]["Datatype"].ToString() == "Shares")
                          {
                              if (strClone != "")
                              {
                                  TuppleFootNoteID++;
                                  CreateParagraph(ref writer, "right", "23", "", "[F-" + TuppleFootNoteID + "] " + (dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[cr][(cc + StratCol).ToString()].ToString()), FontBold, "0", "1");

                                  newClone["FootNoteID"] = TuppleFootNoteID;
                                  newClone["FootNoteValue"] = strClone;
                                  tblFootNoteTuppleData.Rows.Add(newClone);
                              }
                              else
                              {
                                  CreateParagraph(ref writer, "right", "23", "", (dt.Rows[cr][(cc + StratCol).ToString()].ToString().Trim() == "" ? "" : "[shares] " + dt.Rows[cr][(cc + StratCol).ToString()].ToString()), FontBold, "0", "1");
                              }
                          }
                          else if (dt.Rows[cr]["DataType"].ToString() == "TextBlock")
                          {
                              // A filled text block shows a numbered placeholder. Its full HTML
                              // and the row's label are stored for the section printed after the
                              // tables.
                              if (dt.Rows[cr][(cc + StratCol).ToString()].ToString() != "")
                              {
                                  TextBlockIDTupple++;
                                  CreateParagraph(ref writer, "both", "23", "", "[Textual information (" + TextBlockIDTupple + ") [See below]", FontBold, "0", "1");

                                  DataRow newRow = TuppleTextBlocktbl.NewRow();
                                  newRow["TextBlockID"] = TextBlockIDTupple;
                                  newRow["TextBlockValue"] = dt.Rows[cr][(cc + StratCol).ToString()].ToString();
                                  newRow["TextBlockFieldName"] = dt.Rows[cr]["Label"].ToString();
                                  TuppleTextBlocktbl.Rows.Add(newRow);
                              }
                              else
                              {
                                  // An empty text block still writes an empty paragraph, so the
                                  // w:tc has the paragraph it needs.
                                  CreateParagraph(ref writer, "both", "23", "", "", FontBold, "0", "1");
                              }
                          }
                          else if (strClone != "")
                          {
                              TuppleFootNoteID++;
                              CreateParagraph(ref writer, "both", "23", "", "[F-" + TuppleFootNoteID + "] " + dt.Rows[cr][(cc + StratCol).ToString()].ToString(), FontBold, "0", "1");

                              newClone["FootNoteID"] = TuppleFootNoteID;
                              newClone["FootNoteValue"] = strClone;
                              tblFootNoteTuppleData.Rows.Add(newClone);
                          }
                          else
                          {
                              CreateParagraph(ref writer, "both", "23", "", dt.Rows[cr][(cc + StratCol).ToString()].ToString(), FontBold, "0", "1");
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
    /// Empty input gives an empty string. Anything else is parsed with the current culture and
    /// shown as dd/MM/yyyy.
    /// </summary>
    protected string XlsDate(string cDate)
    {
        // Only the empty string is checked. Convert.ToDateTime parses other text with the current
        // culture and throws a FormatException when it cannot.
        if (cDate != "")
        {
            return (Convert.ToDateTime(cDate).ToString("dd/MM/yyyy"));
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Doubles single quotes so the value can sit inside a SQL string literal. Null becomes an
    /// empty string.
    /// </summary>
    private string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns "stored name*display name", or "" when the header row is missing, the XML file
    /// cannot be opened, or SaveFile finds no file. myReptType and ParentChildList must be set
    /// before any form is written, which is why they come first.
    /// </summary>
    public string CreateDocxCAW(string CompID, string ClientId, string FinYear, string IsConsolidated, string RepType)
    {
        myReptType = RepType;
        // MapPath needs a current HTTP request, so this method only works inside a web request.
        string fSavePath = HttpContext.Current.Server.MapPath("~/attachments");
        string FileNameOnly = "";

        DataSet ds = new DataSet();
        Hashtable htYear = new Hashtable();
        // FinYear goes in as the @FinYear parameter. ClientId and CompID are built into the SQL
        // text after SqlText doubles their quotes.
        htYear.Add("FinYear", FinYear);
        // FinYear comes in two shapes, "2015-2016" and "20142015", so only the first four
        // characters are read as the start year. From 2014-2015 onward the header row is read from
        // tblcanew100100 instead of tblca100100.
        if (FinYear == "2014-2015" || FinYear == "20142015" || FinYear == "2015-2016" || Convert.ToInt64(FinYear.Substring(0, 4)) > 2015)
        {
            ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join tblcanew100100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + SqlText(ClientId) + "' AND CM.uCompID='" + SqlText(CompID) + "' AND GM.sFinYear=@FinYear ORDER BY sFinYear desc ", CommandType.Text, htYear);
        }
        else
        {
            ds = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join tblca100100  GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + SqlText(ClientId) + "' AND CM.uCompID='" + SqlText(CompID) + "' AND GM.sFinYear=@FinYear ORDER BY sFinYear desc ", CommandType.Text, htYear);
        }

        // Without a header row nothing is created on disk and the caller gets an empty string.
        if (ds.Tables[0].Rows.Count == 0)
        {
            return "";
        }

        // Only the first row is used. The query orders by sFinYear descending, but sFinYear is
        // also filtered to a single value.
        string CompanyName = ds.Tables[0].Rows[0]["sCompanyName"].ToString();
        string StartDate = XlsDate(ds.Tables[0].Rows[0]["DateOfStartOfReportingPeriod"].ToString());
        string EndDate = XlsDate(ds.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString());
        CINNo = ds.Tables[0].Rows[0]["sCIN"].ToString();

        // The year in the file name is the start year plus one, so "2016-2017" gives 2017.
        // Example: COST_2017_STD_<CIN>.docx.
        FileNameOnly = RepType + "_" + (Convert.ToInt64(FinYear.Substring(0, 4)) + 1).ToString() + "_" + (IsConsolidated == "0" ? "STD" : "CON") + "_" + CINNo + ".docx";

        Hashtable htOut;
        htOut = new Hashtable();
        htOut.Clear();
        htOut.Add("Action", "Report");
        // new Guid throws a FormatException when CompID is not a valid GUID string, before any
        // file is opened.
        htOut.Add("CompID", new Guid(CompID));
        htOut.Add("ClientId", ClientId);
        htOut.Add("FinYear", FinYear);
        htOut.Add("nIsConsolidate", IsConsolidated);

        DataTable dtOut;
        dtOut = objMain.GetDataTable("spMCAPreChildExe", CommandType.StoredProcedure, htOut);
        if (dtOut.Rows.Count > 0)
        {
            // Only the first column of the first row is kept, and it becomes the list every plain
            // form query receives.
            ParentChildList = dtOut.Rows[0][0].ToString();
        }
        else
        {
            ParentChildList = "";
        }

        if (!Directory.Exists(fSavePath))
        {
            Directory.CreateDirectory(fSavePath);
        }

        // Colons and slashes from DateTime.Now are replaced because Windows file names cannot hold
        // them. The timestamp keeps names apart between runs for the same client and year.
        String fileName = fSavePath + "\\WD_" + FinYear + CompID + ClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".xml";
        XmlTextWriter writer;
        try
        {
            // If the file cannot be opened the method returns "" at once, and nothing has been
            // written yet.
            writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
        }
        catch
        {
            return "";
        }

        // The true argument writes standalone="yes" in the XML declaration.
        writer.WriteStartDocument(true);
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
            // mc:Ignorable lists w14 and wp14, so readers that do not know those namespaces skip
            // their content instead of rejecting the file.
            writer.WriteAttributeString("mc:Ignorable", "w14 wp14");
            writer.WriteStartElement("w:body");

                // Title block: company name at size 26 in bold, CIN at size 24, then the period
                // line at size 23.
                CreateParagraph(ref writer, "center", "26", "Times New Roman", CompanyName, true, "0", "1");
                CreateParagraph(ref writer, "center", "24", "Times New Roman", CINNo, false, "0", "1");
                // COST reports read "Cost-Audit" and every other type "compliance". Both keep the
                // leading space, and both dates come from XlsDate.
                CreateParagraph(ref writer, "center", "23", "Times New Roman", (RepType == "COST" ? " Cost-Audit" : " compliance") + " for period " + StartDate + " to " + EndDate, false, "-1", "1");

                htOut.Clear();
                htOut.Add("Action", "GetCAFormListCustom");
                htOut.Add("ReportType", RepType);
                htOut.Add("CompId", new Guid(CompID));
                htOut.Add("ClientId", ClientId);
                htOut.Add("FinYear", FinYear);
                htOut.Add("IsConsolidated", IsConsolidated);
                
                DataSet dsChkFormAuditor;
                dsChkFormAuditor = objMain.GetDataSet("spCACustomReportlist", CommandType.StoredProcedure, htOut);
                // Forms are written in the order the procedure returns them. The IsTupple flag on
                // each row chooses the SheetWrite overload, and both calls ask for a page break
                // before the form.
                if (dsChkFormAuditor.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i <= dsChkFormAuditor.Tables[0].Rows.Count - 1; i++)
                    {
                        if (dsChkFormAuditor.Tables[0].Rows[i]["IsTupple"].ToString() == "1")
                        {
                            SheetWrite(dsChkFormAuditor.Tables[0].Rows[i]["TableName"].ToString(), dsChkFormAuditor.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true, true);
                        }
                        else
                        {
                            SheetWrite(dsChkFormAuditor.Tables[0].Rows[i]["TableName"].ToString(), dsChkFormAuditor.Tables[0].Rows[i]["FormID"].ToString(), ref writer, CompID, ClientId, FinYear, IsConsolidated, true);
                        }
                    }
                }

                //Page Margin
                CreatePageSetting(ref writer);

            writer.WriteEndElement();
        writer.WriteEndElement();
        // Close flushes the XML and releases the file. It must come before SaveFile, which reads
        // the file into the zip.
        writer.Close();

        string result = SaveFile(fileName);

        if (result != "")
        {
            // The caller gets "stored name*display name", or an empty string when anything failed.
            return result + "*" + FileNameOnly;
        }

        return "";
    }

    /// <summary>
    /// A paragraph holding a page-break run, followed by an empty paragraph, so the next form
    /// starts on a new page after one blank line.
    /// </summary>
    protected void PageBreak(ref XmlTextWriter writer)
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
    /// Plain form: spcaDocExport returns one table in CreateTable's positional layout, with row 0
    /// holding the title. The form is written only when there is at least one data row.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak)
    {
        Hashtable htOut;
        htOut = new Hashtable();
        htOut.Clear();
        htOut.Add("uCompID", CompID);
        htOut.Add("nClientId", ClientId);
        htOut.Add("sCYear", FinYear);

        // The trimmed list from spMCAPreChildExe is passed to every form query.
        htOut.Add("ParentChildList", ParentChildList.Trim());

        // Form 100100 is always read as standalone and never starts on a new page.
        if (FormName == "100100")
        {
            htOut.Add("nIsConsolidate", 0);
            BeforePageBreak = false;
        }
        else
        {
            htOut.Add("nIsConsolidate", IsConsolidated);
        }

        htOut.Add("FormName", FormName);
        htOut.Add("Tablename", TableName);

        DataSet dsOut = new DataSet();
        // Both year branches call spcaDocExport with the same parameters.
        if (FinYear == "2010-2011")
        {
            dsOut = objMain.GetDataSet("spcaDocExport", CommandType.StoredProcedure, htOut);
        }
        else if (FinYear == "2011-2012" || FinYear == "2012-2013" || FinYear == "20122013" || FinYear == "2013-2014" || FinYear == "2014-2015" || FinYear == "20142015" || FinYear == "2015-2016" || (Convert.ToInt64(FinYear.Substring(0, 4))) > 2015)
        {
            dsOut = objMain.GetDataSet("spcaDocExport", CommandType.StoredProcedure, htOut);
        }

        // The first row is the title, so a form with only that row writes nothing.
        if(dsOut.Tables[0].Rows.Count > 1)
        {
            // Form 200100 follows on the same page.
            if (FormName == "200100")
            {
                BeforePageBreak = false;
            }

            if (BeforePageBreak)
            {
                PageBreak(ref writer);
            }

            // The title comes from row 0, column 0, and is followed by the units line. CreateTable
            // is then told to skip row 0, so the title does not appear again inside the grid.
            CreateParagraph(ref writer, "center", "23", "Times New Roman", dsOut.Tables[0].Rows[0][0].ToString(), true, "-1", "1");

            CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");
            
            CreateTable(ref writer, dsOut.Tables[0], false, true);
        }
    }

    /// <summary>
    /// Tuple form: the rows are the form's fields and the columns are its records. It builds a
    /// current-year table, then, for most forms, a previous-year table the same way.
    /// </summary>
    protected void SheetWrite(string TableName, string FormName, ref XmlTextWriter writer, string CompID, string ClientId, string FinYear, string IsConsolidated, bool BeforePageBreak, bool IsTupple)
    {
        // This year filter is shared by the footnote query and the direct record query, and it is
        // rebuilt further down for the previous year.
        string StrFinancialYear = " sFinYear='" + SqlText(FinYear) + "' ";

        Hashtable htOut;
        DataSet dsRecords = new DataSet();

        tblTuppleID = new DataTable();
        tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
        tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

        // All footnotes for this form and year are fetched once. CreateTableTupple then picks them
        // out per row by TagId and per column by npid.
        tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + StrFinancialYear + " ");

        // These forms are read through spCATuppleExport. All others are read straight from their
        // own table.
        if (FormName == "100301" || FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "1003411" || FormName == "1003421" || FormName == "1003431" || FormName == "100351" || FormName == "100411" || FormName == "100421")
        {
            htOut = new Hashtable();
            htOut.Clear();
            htOut.Add("uCompID", CompID);
            htOut.Add("nclientid", ClientId);
            htOut.Add("sCYear", FinYear);
            htOut.Add("nIsConsolidate", IsConsolidated);
            htOut.Add("FormName", FormName);
            htOut.Add("Tablename", TableName);
            dsRecords = objMain.GetDataSet("spCATuppleExport", CommandType.StoredProcedure, htOut);
        }
        else
        {
            // Records are ordered by sFinYear, then nID, and that order fixes the record numbers
            // 1..n shown in the header.
            dsRecords = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + StrFinancialYear + " order by sFinYear desc,nID");
        }

        // No records means no heading, no table, and no previous-year part either, because the
        // method ends here.
        if (dsRecords.Tables[0].Rows.Count == 0)
        {
            return;
        }

        DataSet dsForm;
        // Level is derived from the label's leading spaces: CHARINDEX finds the first non-space
        // character, and the result is divided by 2. Member rows are left out, and rows keep
        // controlID order.
        dsForm = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblcaformdetail fd inner join  tblcaFormMaster fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + SqlText(FormName) + "' and fm.inserttablename='" + SqlText(TableName) + "' and fd.Datatype NOT IN ('Member') order by fd.controlID");
        // Taken before record columns are added, so pc + iFixedColumn lands on column "pc+1".
        int iFixedColumn = dsForm.Tables[0].Columns.Count;

        // Tuple forms never start on a new page.
        if (IsTupple)
        {
            BeforePageBreak = false;
        }

        if (BeforePageBreak)
        {
            PageBreak(ref writer);
        }

        // The form title is row 0's label; CreateTableTupple later skips row 0, so the title is
        // not repeated in the table.
        CreateParagraph(ref writer, "center", "23", "Times New Roman", dsForm.Tables[0].Rows[0][0].ToString(), true, "0", "0");

        CreateParagraph(ref writer, "center", "18", "Times New Roman", "Current Year", true, "-1", "1");
        CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

        // Columns "1".."n" are added to the form table. Row pc - 1 of tblTuppleID stores record
        // pc's nId, which CreateTableTupple uses to match footnotes to columns.
        for (int pc = 1; pc <= dsRecords.Tables[0].Rows.Count; pc++)
        {
            dsForm.Tables[0].Columns.Add(pc.ToString());

            DataRow newRow = tblTuppleID.NewRow();
            newRow["TuppleRecordnID"] = dsRecords.Tables[0].Rows[pc-1]["nId"].ToString();
            newRow["TuppleColumnId"] = Convert.ToString(pc);
            tblTuppleID.Rows.Add(newRow);
        }

        // Fills each field row with one value per record. Abstract rows stop early, so their
        // record columns stay empty.
        for (int pr = 0; pr < dsForm.Tables[0].Rows.Count; pr++)
        {
            for (int pc = 0; pc < dsRecords.Tables[0].Rows.Count; pc++)
            {
                // Abstract heading rows that are not calculated and not axes get no values.
                if (dsForm.Tables[0].Rows[pr]["Abstract"].ToString() == "1" && dsForm.Tables[0].Rows[pr]["CalculatedField"].ToString() != "1" && dsForm.Tables[0].Rows[pr]["ElementType"].ToString() != "Axis")
                {
                    break;
                }

                string TextBlockValue = "";
                // Text-block fields are fetched from spCATextBlock by field nID and record nId.
                // Every other field is copied from the record column named by the field's
                // FieldName.
                if (dsForm.Tables[0].Rows[pr]["Datatype"].ToString().ToLower() == "textblock")
                {
                    htOut = new Hashtable();
                    htOut.Clear();
                    htOut.Add("Action", "GetCATextBlockDetail");
                    htOut.Add("uCompID", CompID);
                    htOut.Add("nClientId", ClientId);
                    htOut.Add("sFinYear", FinYear);
                    htOut.Add("FormId", FormName);
                    // Text blocks are looked up under the report's IsConsolidated, as the text-block page saved them.
                    htOut.Add("nIsConsolidate", IsConsolidated);
                    htOut.Add("TagId", dsForm.Tables[0].Rows[pr]["nID"].ToString());
                    htOut.Add("nPID", dsRecords.Tables[0].Rows[pc]["nId"].ToString());

                    DataSet dsOut;
                    dsOut = objMain.GetDataSet("spCATextBlock", CommandType.StoredProcedure, htOut);

                    if (dsOut.Tables[0].Rows.Count > 0)
                    {
                        TextBlockValue = dsOut.Tables[0].Rows[0]["TagValue"].ToString();
                        dsForm.Tables[0].Rows[pr][pc + iFixedColumn] = TextBlockValue;
                    }
                }
                else
                {
                    // Column 1 of the form table is FieldName. If the records have no column with
                    // that name, the DataRow indexer throws an ArgumentException.
                    dsForm.Tables[0].Rows[pr][pc + iFixedColumn] = dsRecords.Tables[0].Rows[pc][dsForm.Tables[0].Rows[pr][1].ToString()].ToString();
                }
                                    
                // Any value makes the row shown. Abstract rows above it are also marked, up to the
                // first row already shown, so each heading appears over its content.
                if (dsRecords.Tables[0].Rows[pc][dsForm.Tables[0].Rows[pr][1].ToString()].ToString() != "")
                {
                    dsForm.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                    // Example: rows 0 and 1 are abstract and row 2 gets a value. Row 2 is marked,
                    // then rows 1 and 0 are marked while walking back, stopping at the first row
                    // already shown. For text-block rows the test reads the record's own field,
                    // not the looked-up text.
                    for (int pSr = pr - 1; pSr >= 0; pSr--)
                    {
                        if (dsForm.Tables[0].Rows[pSr]["DisplayinReport"].ToString() == "1")
                        {
                            break;
                        }

                        if (dsForm.Tables[0].Rows[pSr]["Abstract"].ToString() == "1")
                        {
                            dsForm.Tables[0].Rows[pSr]["DisplayinReport"] = "1";
                        }
                    }
                }
            }
        }

        // Record count and form table go to the outer CreateTableTupple, which splits the records
        // into chunks of three and resets the tuple lists.
        CreateTableTupple(ref writer, dsForm.Tables[0], false, true, dsRecords.Tables[0].Rows.Count, LR);
        
        // These four forms have no previous-year table.
        if ((FormName != "100301" && FormName != "100321" && FormName != "100411" && FormName != "100421"))
        {
            // The previous-year string from getPreviousYear drives both the footnote query and the
            // record query below.
            StrFinancialYear = "sFinYear='" + SqlText(genInfo.getPreviousYear(FinYear)) + "'";
            
            tblTuppleID = new DataTable();
            tblTuppleID.Columns.Add("TuppleRecordnID", typeof(string));
            tblTuppleID.Columns.Add("TuppleColumnId", typeof(string));

            tblTuppleFootnote = objMain.GetDataTable(" SELECT * FROM tblCAFootNote WHERE uCompId = '" + SqlText(CompID) + "' AND nClientId = '" + SqlText(ClientId) + "' AND nIsConsolidate = '" + SqlText(IsConsolidated) + "' AND FormId = '" + SqlText(FormName) + "' AND " + StrFinancialYear + " ");

            // Of the ten forms listed, only 100331, 1003401, 1003411, 1003421, 1003431 and 100351
            // can reach this test, and they read their previous-year records through
            // spCATuppleExport.
            if (FormName == "100301" || FormName == "100321" || FormName == "100331" || FormName == "1003401" || FormName == "1003411" || FormName == "1003421" || FormName == "1003431" || FormName == "100351" || FormName == "100411" || FormName == "100421")
            {
                htOut = new Hashtable();
                htOut.Clear();
                htOut.Add("uCompID", CompID);
                htOut.Add("nClientId", ClientId);
                // The procedure is given the previous year here, not FinYear.
                htOut.Add("sCYear", genInfo.getPreviousYear(FinYear));
                htOut.Add("nIsConsolidate", IsConsolidated);
                htOut.Add("FormName", FormName);
                htOut.Add("Tablename", TableName);
                dsRecords = objMain.GetDataSet("spCATuppleExport", CommandType.StoredProcedure, htOut);
            }
            else
            {
                dsRecords = objMain.GetDataSet("select * from dbo." + TableName + " WHERE nIsConsolidate ='" + SqlText(IsConsolidated) + "' and nClientId='" + SqlText(ClientId) + "' AND uCompID='" + SqlText(CompID) + "' AND " + StrFinancialYear + " order by sFinYear desc,nID");
            }

            // When the previous year has no records, the method ends after the current-year table,
            // with no previous-year heading.
            if (dsRecords.Tables[0].Rows.Count == 0)
            {
                return;
            }
                         
            dsForm = objMain.GetDataSet("select fd.Label,fd.FieldName,fd.ElementType,'' as DisplayinReport,fd.Abstract,CHARINDEX(left(ltrim(fd.label),1),fd.label,0)/2 'Level' ,fd.DataType,fd.iscalculationfield as CalculatedField,fd.nId from dbo.tblcaformdetail fd inner join  tblcaFormMaster fm on fd.FormNameID=fm.FormNumber  where fm.formnumber='" + SqlText(FormName) + "' and fm.inserttablename='" + SqlText(TableName) + "' and fd.Datatype NOT IN ('Member') order by fd.controlID");
            // Recomputed on the freshly loaded form table, before any record columns are added to
            // it.
            iFixedColumn = dsForm.Tables[0].Columns.Count;

            // BeforePageBreak still holds the value set earlier, so with IsTupple true no break is
            // written here.
            if (BeforePageBreak)
            {
                PageBreak(ref writer);
            }

            CreateParagraph(ref writer, "center", "23", "Times New Roman", dsForm.Tables[0].Rows[0][0].ToString(), true, "0", "0");

            CreateParagraph(ref writer, "center", "18", "Times New Roman", "Previous Year", true, "-1", "1");
            CreateParagraph(ref writer, "right", "18", "Times New Roman", "Unless otherwise specified, all Amount values are in " + LR + " of INR", false, "0", "1");

            for (int pc = 1; pc <= dsRecords.Tables[0].Rows.Count; pc++)
            {
                dsForm.Tables[0].Columns.Add(pc.ToString());

                DataRow newRow = tblTuppleID.NewRow();
                newRow["TuppleRecordnID"] = dsRecords.Tables[0].Rows[pc - 1]["nId"].ToString();
                newRow["TuppleColumnId"] = Convert.ToString(pc);
                tblTuppleID.Rows.Add(newRow);
            }
            
            for (int pr = 0; pr < dsForm.Tables[0].Rows.Count; pr++)
            {
                for (int pc = 0; pc < dsRecords.Tables[0].Rows.Count; pc++)
                {
                    if (dsForm.Tables[0].Rows[pr]["Abstract"].ToString() == "1" && dsForm.Tables[0].Rows[pr]["CalculatedField"].ToString() != "1" && dsForm.Tables[0].Rows[pr]["ElementType"].ToString() != "Axis")
                    {
                        break;
                    }

                    string TextBlockValue = "";
                    if (dsForm.Tables[0].Rows[pr]["Datatype"].ToString().ToLower() == "textblock")
                    {
                        htOut = new Hashtable();
                        htOut.Clear();
                        htOut.Add("Action", "GetCATextBlockDetail");
                        htOut.Add("uCompID", CompID);
                        htOut.Add("nClientId", ClientId);
                        // This text-block lookup builds its own previous-year string, while the
                        // record query above uses getPreviousYear for every year format.
                        if (FinYear == "20122013" || FinYear == "20142015")
                        {
                            htOut.Add("sFinYear", genInfo.getPreviousYear(FinYear));
                        }
                        else
                        {
                            // Dashed years are stepped back one by one. Example: "2016-2017" gives
                            // "2015-2016". Compact forms go through getPreviousYear instead.
                            htOut.Add("sFinYear", ((Convert.ToInt16(FinYear.Split('-')[0].ToString()) - 1).ToString() + '-' + (Convert.ToInt16(FinYear.Split('-')[1].ToString()) - 1).ToString()));
                        }
                        htOut.Add("FormId", FormName);
                        htOut.Add("nIsConsolidate", IsConsolidated);
                        htOut.Add("TagId", dsForm.Tables[0].Rows[pr]["nID"].ToString());
                        htOut.Add("nPID", dsRecords.Tables[0].Rows[pc]["nId"].ToString());

                        DataSet dsOut;
                        dsOut = objMain.GetDataSet("spCATextBlock", CommandType.StoredProcedure, htOut);

                        if (dsOut.Tables[0].Rows.Count > 0)
                        {
                            TextBlockValue = dsOut.Tables[0].Rows[0]["TagValue"].ToString();
                            dsForm.Tables[0].Rows[pr][pc + iFixedColumn] = TextBlockValue;
                        }
                    }
                    else
                    {
                        dsForm.Tables[0].Rows[pr][pc + iFixedColumn] = dsRecords.Tables[0].Rows[pc][dsForm.Tables[0].Rows[pr][1].ToString()].ToString();
                    }

                    if (dsRecords.Tables[0].Rows[pc][dsForm.Tables[0].Rows[pr][1].ToString()].ToString() != "")
                    {
                        dsForm.Tables[0].Rows[pr]["DisplayinReport"] = "1";
                        for (int pSr = pr - 1; pSr >= 0; pSr--)
                        {
                            if (dsForm.Tables[0].Rows[pSr]["DisplayinReport"].ToString() == "1")
                            {
                                break;
                            }

                            if (dsForm.Tables[0].Rows[pSr]["Abstract"].ToString() == "1")
                            {
                                dsForm.Tables[0].Rows[pSr]["DisplayinReport"] = "1";
                            }
                        }
                    }
                }
            }
            
            // This second call resets the counters, so previous-year footnotes and text blocks are
            // numbered from 1 again.
            CreateTableTupple(ref writer, dsForm.Tables[0], false, true, dsRecords.Tables[0].Rows.Count, LR);
        }
    }

    protected string SaveFile(string FileName)
    {
        // Returns the .docx name on success, or an empty string when the XML was not written.
        if (File.Exists(FileName))
        {
            // fileLoc is the timestamped base name, and the .docx is written under ~/attachments
            // with that same name.
            string fileLoc = Path.GetFileNameWithoutExtension(FileName);

            ClsZip Zip = new ClsZip();
            // The document XML is zipped together with the template package under Downloads/Docx
            // to form the .docx.
            Zip.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Docx/"), HttpContext.Current.Server.MapPath("~/attachments/" + fileLoc + ".docx"), "", "*.*", true, FileName);

            // Only the file name is returned, not its path.
            return fileLoc + ".docx";
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Parses the HTML with HTMLWorker.ParseToList without a style sheet. Tables go to HtmlTable,
    /// and every other element is written chunk by chunk, each chunk as one plain paragraph, so
    /// only the text is carried over.
    /// </summary>
    protected void WriteHTML(ref XmlTextWriter writer, string contents)
    {
        // Line breaks are swapped for a marker character so they survive HTML parsing and can be
        // split back into paragraphs.
        contents = contents.Replace("\r\n", "ÿ");

        List<IElement> htmlarraylist = HTMLWorker.ParseToList(new StringReader(contents), null);
        foreach (IElement htmlElement in htmlarraylist)
        {
            PdfPTable htmlTable = htmlElement as PdfPTable;
            if (htmlTable != null)
            {
                HtmlTable(ref writer, htmlTable);
            }
            else
            {                
                for (int i = 0; i < htmlElement.Chunks.Count; i++)
                {
                    // Marked chunks are trimmed, split at the marker, and blank parts are dropped.
                    // Example: "AÿÿB" gives the parts "A", "" and "B", and so two paragraphs, A
                    // and B.
                    if (htmlElement.Chunks[i].Content.IndexOf("ÿ") >= 0)
                    {                        
                        string[] strParts = htmlElement.Chunks[i].Content.Trim().Split('ÿ');
                        Boolean strBlank = false;
                        for (int j = 0; j < strParts.Length; j++)
                        {
                            if (strParts[j].Trim() != "")
                            {
                                strBlank = true;
                                CreateParagraph(ref writer, "both", "23", "", strParts[j], false, "0", "1");
                            }
                        }

                        // A chunk that is only blank lines still yields one empty paragraph.
                        if (!strBlank)
                        {
                            CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                        }
                    }
                    else
                    {
                        // A chunk without a marker becomes one paragraph of its own, so text that
                        // the parser splits into several chunks ends up in separate paragraphs.
                        CreateParagraph(ref writer, "both", "23", "", htmlElement.Chunks[i].Content, false, "0", "1");
                    }
                }
            }
        }
    }
    /// <summary>
    /// Rebuilds an iTextSharp table as a w:tbl with evenly split column widths. It calls itself for
    /// tables nested inside cells.
    /// </summary>
    protected void HtmlTable(ref XmlTextWriter writer, PdfPTable table)
    {        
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
            

            for (int ci = 0; ci < table.NumberOfColumns; ci++)
            {
                writer.WriteStartElement("w:gridCol");
                    // The 9576-twip text width is split evenly. Example: 4 columns give 2394 each.
                    writer.WriteAttributeString("w:w", (9576 / table.NumberOfColumns).ToString());
                writer.WriteEndElement();
            }

            for (int ri = 0; ri < table.Rows.Count; ri++)
            {
                writer.WriteStartElement("w:tr");
                    writer.WriteAttributeString("w:rsidR", "009E3448");
                    writer.WriteAttributeString("w:rsidTr", "009E3448");

                    // GetCells can hold null entries, for example at positions covered by a cell
                    // that spans columns. The null check below writes those positions as empty
                    // cells.
                    PdfPCell[] row = table.GetRow(ri).GetCells();
                    for (int ci = 0; ci < table.NumberOfColumns; ci++)
                    {
                        writer.WriteStartElement("w:tc");

                        writer.WriteStartElement("w:tcPr");
                            writer.WriteStartElement("w:tcW");
                                writer.WriteAttributeString("w:w", (9576 / table.NumberOfColumns).ToString());
                                writer.WriteAttributeString("w:type", "dxa");
                            writer.WriteEndElement();
                        writer.WriteEndElement();                                          

                        // A table cell must end with a paragraph, so empty cells get an empty one.
                        if (row[ci] == null || row[ci].CompositeElements == null)
                        {
                            CreateParagraph(ref writer, "both", "23", "", "", false, "0", "1");
                        }
                        else
                        {
                            Boolean StrFlag = false;
                            // A cell's composite elements are written in order. Nested tables
                            // recurse into HtmlTable, and all other elements are joined from their
                            // chunks into one paragraph each.
                            for (int i1 = 0; i1 < row[ci].CompositeElements.Count; i1++)
                            {
                                PdfPTable nested = row[ci].CompositeElements[i1] as PdfPTable;
                                if (nested != null)
                                {
                                    StrFlag = true;
                                    HtmlTable(ref writer, nested);

                                    // A nested table cannot be the last thing in a cell, so an
                                    // empty paragraph follows it.
                                    writer.WriteStartElement("w:p");
                                        writer.WriteAttributeString("w:rsidR", "00000000");
                                        writer.WriteAttributeString("w:rsidRDefault", "00A61170");
                                    writer.WriteEndElement();
                                }
                                else
                                {
                                    string cellValue = "";
                                    for (int i2 = 0; i2 < row[ci].CompositeElements[i1].Chunks.Count; i2++)
                                    {
                                        // The line-break marker is dropped inside table cells, so
                                        // the text stays on one line.
                                        cellValue = cellValue + row[ci].CompositeElements[i1].Chunks[i2].Content.Replace("ÿ", "");
                                    }

                                    // Blank elements write nothing. StrFlag records whether
                                    // anything at all was written into the cell.
                                    if (cellValue.Trim() != "")
                                    {
                                        StrFlag = true;
                                        CreateParagraph(ref writer, "both", "23", "", cellValue, false, "0", "1");
                                    }
                                }
                            }

                            // When nothing was written, the cell still gets the empty paragraph
                            // every w:tc needs.
                            if (!StrFlag)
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
