/*
 * Builds a CARO annexure report as a Word document. GenerateCAROReport writes WordprocessingML
 * body XML to a timestamped file under ~/attachments, and SaveFile then packages that file into a
 * .docx through ClsZip. Question groups come from tblcaroquestionmaster and headings from
 * GetQuestionFromId. Answers come from the passed DataTable and are read in one running order
 * across all groups. All text goes through CreateParagraph, whose leading marker characters choose
 * the list level or indent, while WriteHTML turns HTML answers and annexure tables into paragraphs
 * and HtmlTable output. The flagbold, IsTemplate and IsImageOnReport fields carry state between
 * these steps, so calls on one instance must not overlap.
 */
using BLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml;
using System.IO.Compression;
using iTextSharp.text.html.simpleparser;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.Linq;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using OfficeOpenXml;

/// <summary>
/// Summary description for clsCAROreport
/// </summary>
public class clsCAROreport
{
    /// <summary>
    /// Set by WriteHTML for a '$' table and read by HtmlTable to bold that table's first row;
    /// HtmlTable clears it after each row it writes.
    /// </summary>
    private bool flagbold = false;
    /// <summary>
    /// Becomes 1 once a letterhead template has been written, and then selects the template margins
    /// in GenerateCAROReport; nothing in this class sets it back to 0.
    /// </summary>
    private int IsTemplate = 0;
    /// <summary>
    /// Holds the result of the letterhead writer; SaveFile uses it to choose between the
    /// Downloads/Docx and Downloads/Temp folders.
    /// </summary>
    private bool IsImageOnReport = false;
    private ClsLaterHeadMaster LeterHead = new ClsLaterHeadMaster();
    /// <summary>
    /// Database helper; every query in this class goes through its GetDataTable.
    /// </summary>
    private clsDBOperation obj = new clsDBOperation();
    private clsFrmClientMaster frmCM = new clsFrmClientMaster();
    /// <summary>
    /// GenerateCAROReport has a parameter with the same name, so the answers it reads come from
    /// that argument, not from this field.
    /// </summary>
    private DataTable dt = new DataTable();
    private DataSet ds = new DataSet();
    private string dInsertDate = "";
    string HeadingText = "";
    public clsCAROreport()
    {
    }
    /// <summary>
    /// Doubles single quotes so the value can sit inside a single-quoted SQL literal, e.g. it's
    /// becomes it''s; null becomes an empty string.
    /// </summary>
    private string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
    /// <summary>
    /// Returns "&lt;docx name&gt;*&lt;display name&gt;" on success, or an empty string if the XML
    /// file cannot be created or is not found for packaging. The dt argument needs one Answers row
    /// per question, in the order of the master groups and their questions, because index k
    /// advances once per question across all groups.
    /// </summary>
    public string GenerateCAROReport(string nClientId, string nIsconsolidate, string uCompID, string sFinYear, string uInsertBy,DataTable dt)
    {
        dInsertDate = DateTime.Now.ToString();
        // Creates the attachments folder on first use; both the working XML and the packaged .docx
        // are placed there.
        string sLocation = HttpContext.Current.Server.MapPath("~/attachments");
        if (!System.IO.Directory.Exists(sLocation))
        {
            System.IO.Directory.CreateDirectory(sLocation);
        }
        // Display name returned after the '*'; colons and slashes in the culture-formatted time
        // are replaced so the text can be used as a file name.
        string sFileName = "CARO-Report_" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".docx";
        // Working XML path built from year, company id, client id and time, e.g. year FY1, company
        // C1, client 45 gives CAROReport_FY1C145-<time>.xml.
        string sName = sLocation + "\\CAROReport_" + sFinYear + uCompID + nClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".xml";
        XmlTextWriter writer;
        // If the file cannot be opened for writing, the method returns an empty string before
        // anything is written.
        try
        {
            writer = new XmlTextWriter(sName, System.Text.Encoding.UTF8);
        }
        catch
        {
            return "";
        }
       
        // The root w:document and its namespace declarations must come before the body; the two
        // elements opened here are closed near the end, before the writer is closed.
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
        writer.WriteAttributeString("mc:Ignorable", "w14 wp14");
        writer.WriteStartElement("w:body");
        // Asks the letterhead helper about template 239; a non-zero result means the helper writes
        // its content into this writer first, and the page setup switches to the template margins.
        int Chk=LeterHead.checkTemplate(239);
        if (Chk != 0)
        {
            IsImageOnReport = LeterHead.GenerateReport(writer, 239);
            IsTemplate = 1;
            // A bold blank line separates the letterhead content from the annexure title.
            CreateParagraph(ref writer, "center", "22", "Arial", " ", true, "-1", "1");
        }
        CreateParagraph(ref writer, "left", "30", "Arial", "Annexure to the Independent Auditors’ Report", false, "-1", "1");
        CreateParagraph(ref writer, "left", "20", "Arial", "(Referred to in paragraph 1 under ‘Report on Other Legal and Regulatory Requirements’ section of our report of even date)", false, "-1", "1");
        DataTable dtcheckForUpdateAndExisting = new DataTable();
        // Looks for a saved answer row for this company, client, year and consolidation flag. Only
        // exactly one row counts as existing answers; zero rows or several rows fall through to
        // the N.A. outline.
        dtcheckForUpdateAndExisting = obj.GetDataTable("SELECT * from tblCAROAnswersReport  where ucompid='" + SqlText(uCompID) + "' and nclientid='" + SqlText(nClientId) + "' and sfinyear='" + SqlText(sFinYear) + "' and nisconsolidate='" + SqlText(nIsconsolidate) + "'");
        if (dtcheckForUpdateAndExisting.Rows.Count==1)
        {
            // k indexes dt across all groups, e.g. with group sizes 3, 2 and 1, group two reads
            // rows 3 and 4 and group three reads row 5.
            int k = 0;
          // Groups come back ordered by Questiongroup, together with their question counts; each
          // heading is chosen by position j1+1, not by the Questiongroup value.
          DataTable dtgroup=  obj.GetDataTable("select  COUNT(Questiongroup) AS [COUNT],Questiongroup from tblcaroquestionmaster GROUP BY (Questiongroup) order by questiongroup");
            for (int j1 = 0; j1 < dtgroup.Rows.Count;j1++ )
            {
                int CountOfVariable = Convert.ToInt32(dtgroup.Rows[j1]["COUNT"].ToString());
                string HeadingText = GetQuestionFromId(j1+1);
                // The '#' marker makes CreateParagraph write a level-6 numbered list heading.
                CreateParagraph(ref writer, "both", "22", "Arial", "#" + HeadingText, true, "-1", "1");
                
                for (int i1 = 1; i1 <= CountOfVariable;i1++ )
                {
                    // In a group with several questions, each answer is numbered as a level-7 list
                    // item ('@'). A single-question group gets a plain 720-twip indent ('^'). A
                    // blank answer prints N.A.
                    if (CountOfVariable > 1)
                    {
                        WriteHTML(ref writer, "@" + (dt.Rows[k]["Answers"].ToString().Trim()==""?"N.A.":dt.Rows[k]["Answers"].ToString()));


                        // The seventh group (index 6) attaches annexure tables. Its first question
                        // is followed by the tblCAROAnnexure7a rows and its second by the
                        // tblCAROAnnexure7b rows, each only when rows exist.
                        if (j1 == 6 && i1==1)
                        {
                            DataTable dtrecord7a = new DataTable();
                            dtrecord7a = obj.GetDataTable("SELECT [RelatedTo] AS [Related To], [Authority] , [Finyear] AS [Financial Year], [Amount],[Remarks] from [tblCAROAnnexure7a]  where ucompid='" + SqlText(uCompID) + "' and nclientid='" + SqlText(nClientId) + "' and sfinyear='" + SqlText(sFinYear) + "' and nisconsolidate='" + SqlText(nIsconsolidate) + "'");  
                              if (dtrecord7a.Rows.Count>0)
                              {
                                  string HTML=ConvertdatatableToHTML(dtrecord7a);
                                // The '$' prefix tells WriteHTML to bold the header row of the
                                // table built from the column aliases.
                                WriteHTML(ref writer, "$" + HTML);
                              }
                        }

                          if (j1 == 6 && i1==2)
                        {
                            DataTable dtrecordDetails = new DataTable();
                            dtrecordDetails = obj.GetDataTable("SELECT [RelatedTo] AS [Related To], [AuthorityWhereCasePending] AS [Authority Where Case is Pending], [Finyear] AS [Financial Year], [DisputedAmount] AS [Disputed Amount],[Remarks] from [tblCAROAnnexure7b]  where ucompid='" + SqlText(uCompID) + "' and nclientid='" + SqlText(nClientId) + "' and sfinyear='" + SqlText(sFinYear) + "' and nisconsolidate='" + SqlText(nIsconsolidate) + "'");
                              if (dtrecordDetails.Rows.Count>0)
                              {
                                  string HTML = ConvertdatatableToHTML(dtrecordDetails);
                                WriteHTML(ref writer, "$" + HTML);
                              }
                        }
                    }
                    else
                    {
                        WriteHTML(ref writer, "^" + (dt.Rows[k]["Answers"].ToString().Trim() == "" ? "N.A." : dt.Rows[k]["Answers"].ToString()));
                    }
                    // Advances once per question whichever branch wrote the answer, which keeps dt
                    // aligned with the master list.
                    k++;
                }
            }
            // Trailing paragraph with w:after 2, written before the section properties.
            CreateParagraph(ref writer, "both", "22", "Arial", "", false, "2", "1");
            // Section properties close the body. With a template, the right, top and left margins
            // become 720, 500 and 720 instead of the default 1440, 2160 and 1440.
            if (IsTemplate != 1)
            {
                CreatePageSetting(ref writer);
            }
            else
            {
                CreatePageSetting(ref writer, "12240", "15840", "720", "500", "1440", "720", "720", "720", "0");

            }
        }
          else
        {
            // Without saved answers, the same outline is written with N.A. under every question,
            // so every group still appears.
            DataTable dtgroup = obj.GetDataTable("select  COUNT(Questiongroup) AS [COUNT],Questiongroup from tblcaroquestionmaster GROUP BY (Questiongroup) order by questiongroup");
            for (int j1 = 0; j1 < dtgroup.Rows.Count; j1++)
            {
                int CountOfVariable = Convert.ToInt32(dtgroup.Rows[j1]["COUNT"].ToString());
                string HeadingText = GetQuestionFromId(j1 + 1);
                CreateParagraph(ref writer, "both", "22", "Arial", "#" + HeadingText, true, "-1", "1");

                for (int i1 = 1; i1 <= CountOfVariable; i1++)
                {
                    if (CountOfVariable > 1)
                    {
                        // Written directly as paragraphs because there is no HTML to parse.
                        CreateParagraph(ref writer, "both", "22", "Arial", "@N.A.", false, "-1", "1");
                    }
                    else
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "^N.A.", false, "-1", "1");
                    }
                }
            }
            CreateParagraph(ref writer, "both", "22", "Arial", "", false, "2", "1");
            if (IsTemplate != 1)
            {
                CreatePageSetting(ref writer);
            }
            else
            {
                // Unlike the saved-answers path, the template case here adds one more bold blank
                // line before the section properties.
                CreateParagraph(ref writer, "center", "22", "Arial", " ", true, "-1", "1");
                CreatePageSetting(ref writer, "12240", "15840", "720", "500", "1440", "720", "720", "720", "0");
            }
        
        }
        // Closes w:body and then w:document; the writer must be closed so the file is complete on
        // disk before SaveFile looks for it.
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.Close();

        string sFile = SaveFile(sName);
        if (sFile != "")
        {
            // The two names are joined with '*' so both travel in one string.
            return sFile + "*" + sFileName;
        }
        return "";
    }

    /// <summary>
    /// Builds a bare HTML table for WriteHTML: one header row from the column names (the SQL
    /// aliases), then one row per record. Column 2 holds the financial year in both annexure
    /// queries, and its placeholder 'Select One' becomes an empty cell. A 5-column table with 2
    /// records gives 3 tr elements of 5 cells each.
    /// </summary>
    private string ConvertdatatableToHTML(DataTable dtrecord7a)
    {
          string html = "<table>";
        //add header row
        html += "<tr>";
        for (int j = 0; j < dtrecord7a.Columns.Count; j++)
            html += "<td>" + dtrecord7a.Columns[j].ColumnName + "</td>";
        html += "</tr>";
        //add rows
        for (int i = 0; i < dtrecord7a.Rows.Count; i++)
        {
            html += "<tr>";
            for (int j = 0; j < dtrecord7a.Columns.Count; j++)
            {
                if (j == 2)
                {
                    html += "<td>" + (dtrecord7a.Rows[i][j].ToString() == "Select One"?"":dtrecord7a.Rows[i][j].ToString()) + "</td>";
                }
                else
                {
                    html += "<td>" + dtrecord7a.Rows[i][j].ToString() + "</td>";
                }
            }
            html += "</tr>";
        }
        html += "</table>";

            return html;
    }

    /// <summary>
    /// Maps a 1-based group position to its heading text; ids outside 1 to 12 return an empty
    /// string, which leaves a bare numbered heading.
    /// </summary>
    private string GetQuestionFromId(int id)
    {
        string Value = "";
        switch (id)
        {
            case 1:
                Value = "In Respect of Fixed Assets";
                break;
            case 2:
                Value = "In Respect of Inventory ";
                break;
            case 3:
                Value = "Loans and advances to parties covered under section 189";
                break;
            case 4:
                Value = "Internal Control in reference to Purchase of Inventory and Fixed Assets and whether there is \tcontinue failure of Internal control";
                break;
            case 5:
                Value = "Rules followed while accepting Deposits";
                break;
            case 6:
                Value = "Maintenance of cost records";
                break;
            case 7:
                Value = "According to the information and explanations given to us in respect of statutory dues";
                break;
            case 8:
                Value = "Company which has been registered for a period less than five years and accumulated losses are more than 50% of Net worth , Reporting of cash Losses";
                break;
            case 9:
                Value = "Default in Repayment of Loans taken from Bank or Financial Institutions";
                break;
            case 10:
                Value = "Terms for Loans and Advances from Banks or Financial Institutions prejudicial to the interest of the company";
                break;
            case 11:
                Value = "Application versus  purpose for which Loan Granted";
                break;
            case 12:
                Value = "Reporting of Fraud During the Year Nature and Amount";
                break;
        }
        return Value;
    }

    /// <summary>
    /// Lowercases only the first character, e.g. 'Fixed Assets' becomes 'fixed Assets'; an empty
    /// string makes First() throw InvalidOperationException.
    /// </summary>
    private string ReplacefirstCharactertolower(string p)
    {
        return string.Format("{0}{1}", p.First().ToString().ToLowerInvariant(), p.Substring(1));
    }
    /// <summary>
    /// These overloads fill in the missing values and all call the nine-argument version. All
    /// measures are in twips, twentieths of a point, so 1440 is one inch.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer)
    {
        CreatePageSetting(ref writer, "12240", "15840", "1440", "2160", "1440", "1440", "720", "720", "0");
    }
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, "1440", "1440", "1440", "1440", "720", "720", "0");
    }
    protected void CreatePageSetting(ref XmlTextWriter writer, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, "12240", "15840", PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }
    /// <summary>
    /// Writes w:sectPr, which as the last child of w:body sets page size, margins, columns and grid
    /// for the final section. It must be called after all paragraphs and before the body is closed.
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
    /// Shortcut for left-aligned Times New Roman text; w:sz is measured in half-points, so 23 means
    /// 11.5 pt.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string ParagraphText)
    {
        CreateParagraph(ref writer, "left", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }
    /// <summary>
    /// Writes one w:p with paragraph properties, run properties and a single text run. Leading
    /// markers choose the layout: '#' is a level-6 list item and '@' a level-7 list item, both on
    /// numbering 1; '^' adds a 720-twip left indent and '*' a 960-twip one. FontSize is in
    /// half-points, so '22' renders as 11 pt.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold,string PrAfterSpace,string PrLineSpace)
    {
        // Turns the '~/' tokens that WriteHTML puts in place of spaces back into spaces, before
        // any marker is tested.
        ParagraphText = ParagraphText.Replace("~/", " ");
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");
        writer.WriteStartElement("w:pPr");

        writer.WriteStartElement("w:spacing");
        if (PrAfterSpace!="-1")
        writer.WriteAttributeString("w:after", PrAfterSpace);
        if (PrAfterSpace == "0" || PrAfterSpace == "1")
            writer.WriteAttributeString("w:line", "240");
        else if (PrAfterSpace == "1.5")
            writer.WriteAttributeString("w:line", "360");
        else if (PrAfterSpace == "2")
            writer.WriteAttributeString("w:line", "480");
        writer.WriteAttributeString("w:lineRule", "auto");
        writer.WriteEndElement();

        // The markers are tested in sequence on text already stripped by earlier tests, so
        // '#^Title' gets both the list numbering and the 720-twip indent.
        if (ParagraphText.StartsWith("#"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numPr");
            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "6");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        if (ParagraphText.StartsWith("@"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numPr");
            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "7");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        if (ParagraphText.StartsWith("^"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:ind");
            writer.WriteAttributeString("w:left", "720");
            writer.WriteEndElement();
        }
        if (ParagraphText.StartsWith("*"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:ind");
            writer.WriteAttributeString("w:left", "960");
            writer.WriteEndElement();
        }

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
        // Text that opens with this phrase is set in italics, in addition to any bold.
        if (ParagraphText.StartsWith("[Pursuant to section 92 (2) of"))
        {
            writer.WriteStartElement("w:i");
            writer.WriteEndElement();
        }
        if (FontBold)
        {
            writer.WriteElementString("w:b","");
            writer.WriteElementString("w:bCs", "");
        }
        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();
        writer.WriteEndElement();
        // WriteElementString escapes the text, so characters such as < and & in answers stay
        // literal in the document.
        writer.WriteElementString("w:t", ParagraphText);
        writer.WriteEndElement();
        writer.WriteEndElement();
    }
    /// <summary>
    /// Turns an answer string, which may be HTML, into paragraphs and tables through iTextSharp's
    /// HTMLWorker. A leading '$' sets flagbold, so the next table built by HtmlTable bolds its
    /// first row. An '@' or '^' marker at the front stays on the first chunk's text, and
    /// CreateParagraph applies it from there.
    /// </summary>
    protected void WriteHTML(ref XmlTextWriter writer, string contents)
    {
        if (contents.StartsWith("$"))
        {
        contents=contents.Substring(1);
        flagbold = true;
        }
        bool started = false;
        try
        {
            // Windows line breaks become the 'ÿ' marker so they survive parsing and can be split
            // into separate paragraphs afterwards.
            contents = contents.Replace("\r\n", "ÿ");
            // For content without a table, bare line feeds are marked too and spaces become '~/',
            // so HTML whitespace collapsing cannot merge repeated spaces; CreateParagraph turns
            // them back. Table HTML is left as it is so its markup is not broken.
            if (!contents.ToLower().Contains("</table>"))
            {
                contents = contents.Replace("\n", "ÿ");
                contents = contents.Replace(" ", "~/");
            }
            List<IElement> parsedHtmlElements = HTMLWorker.ParseToList(new StringReader(contents), null);
            foreach (var htmlElement in parsedHtmlElements)
            {
                started = true;
                PdfPTable pdftable = htmlElement as PdfPTable;
                if (pdftable != null)
                {
                    // Each table is followed by an empty paragraph that keeps it apart from the
                    // next table or text.
                    HtmlTable(ref writer, pdftable);                    
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "-1", "1");
                }
                else
                {
                    for (int i = 0; i < htmlElement.Chunks.Count; i++)
                    {
                        // A chunk containing markers becomes one paragraph per non-blank line. The
                        // first line keeps any '@' or '^' marker, and later lines get '*' for a
                        // 960-twip indent. For '^Yes\r\nNote' the result is 'Yes' at 720 twips and
                        // 'Note' at 960.
                        if (htmlElement.Chunks[i].Content.IndexOf("ÿ") >= 0)
                        {
                            string[] ParaList = htmlElement.Chunks[i].Content.Trim().Split('ÿ');
                            bool ChkContent = false;
                            for (int j = 0; j < ParaList.Length; j++)
                            {
                                if (ParaList[j].Trim() != "")
                                {
                                    ChkContent = true;
                                    CreateParagraph(ref writer, "both", "22", "Arial", (j == 0 ? ParaList[j] : "*" + ParaList[j]), false, "-1", "1");
                                }
                            }
                            // A chunk holding only line breaks still leaves one empty paragraph
                            // with no space after it.
                            if (!ChkContent)
                            {
                                CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                            }
                        }
                        else
                        {
                            CreateParagraph(ref writer, "both", "22", "Arial", htmlElement.Chunks[i].Content, false,"-1","1");                            
                        }
                    }
                }
            }
        }
        catch
        {
            // If parsing fails before anything was written, the raw text is written as one
            // paragraph. Once output has started, the exception is rethrown, because partial XML
            // is already in the writer.
            if (started) throw;
            CreateParagraph(ref writer, "both", "22", "Arial", contents, false, "-1", "1");
        }
    }
    /// <summary>
    /// Writes an iTextSharp PdfPTable as a w:tbl, recursing for tables nested in cells. Each column
    /// gets an equal share of 9076 twips by integer division, so 5 columns give 1815 each. Row 0 is
    /// bold only when flagbold was set.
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
        writer.WriteStartElement("w:tblInd");
        writer.WriteAttributeString("w:w", "1080");
        writer.WriteAttributeString("w:type", "dxa");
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
        for (int k1 = 0; k1 < table.NumberOfColumns; k1++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
            writer.WriteEndElement();
        }
        for (int k = 0; k < table.Rows.Count;k++ )
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");
            // Positions without a cell object, such as those covered by a spanning cell, come back
            // null and are skipped; the spanning cell carries w:gridSpan instead.
            PdfPCell[] cells = table.GetRow(k).GetCells();
            for (int j = 0; j < table.NumberOfColumns; j++)
            {
                if (cells[j] == null)
                    continue;
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                if (cells[j].Colspan > 1)
                {
                    writer.WriteStartElement("w:gridSpan");
                    writer.WriteAttributeString("w:val", cells[j].Colspan.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                // Every w:tc must contain a paragraph, so a cell with no content, or with only
                // whitespace, gets an empty one.
                if (cells[j].CompositeElements == null)
                {
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                }
                else
                {
                    bool ChkContent = false;
                    for (int z = 0; z < cells[j].CompositeElements.Count; z++)
                    {
                        PdfPTable newPdfPTable = cells[j].CompositeElements[z] as PdfPTable;
                        if (newPdfPTable != null)
                        {
                            ChkContent = true;
                            HtmlTable(ref writer, newPdfPTable);
                            // The empty paragraph after a nested table ensures the cell still ends
                            // with a paragraph.
                            writer.WriteStartElement("w:p");
                            writer.WriteAttributeString("w:rsidR", "00000000");
                            writer.WriteAttributeString("w:rsidRDefault", "00A61170");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            string chunks = "";
                            for (int i = 0; i < cells[j].CompositeElements[z].Chunks.Count; i++)
                            {
                                // Chunks are joined with the line-break markers dropped, so a
                                // cell's text becomes a single paragraph.
                                chunks += cells[j].CompositeElements[z].Chunks[i].Content.Replace("ÿ", "");
                            }   
                            if (chunks.Trim() != "")
                            {
                                ChkContent = true;
                                if (flagbold && (k == 0))
                                {
                                    CreateParagraph(ref writer, "both", "22", "Arial", chunks, true, "0", "1");
                                }
                                else
                                {
                                CreateParagraph(ref writer, "both", "22", "Arial", chunks, false, "0", "1");
                            }
                        }
                    }
                    }
                    if (!ChkContent)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                    }
                }
              
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            flagbold = false;
        }
        writer.WriteEndElement();
    }
    /// <summary>
    /// Passes the XML path to ClsZip.ZipFiles with target attachments/&lt;same name&gt;.docx. The
    /// folder argument is Downloads/Docx, or Downloads/Temp when the letterhead reported an image.
    /// Returns the .docx name, e.g. CAROReport_FY1C145-&lt;time&gt;.docx, or an empty string when
    /// the XML file does not exist.
    /// </summary>
    protected string SaveFile(string FileName)
    {
        if (File.Exists(FileName))
        {
            string sFileName = Path.GetFileNameWithoutExtension(FileName);
            ClsZip oZip = new ClsZip();

            if (IsImageOnReport == false)
                oZip.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Docx/"), HttpContext.Current.Server.MapPath("~/attachments/" + sFileName + ".docx"), "", "*.*", true, FileName);
            else
                oZip.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Temp/"), HttpContext.Current.Server.MapPath("~/attachments/" + sFileName + ".docx"), "", "*.*", true, FileName);
            
            return sFileName + ".docx";
        }
        return "";
    }
}
