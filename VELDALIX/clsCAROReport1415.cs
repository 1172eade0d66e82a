/*
 * Builds the main WordprocessingML XML of a CARO annexure report as a timestamped file under
 * ~/attachments, then hands it to a zip helper that produces a .docx package. GenerateCAROReport
 * streams elements through one XmlTextWriter in this order: an optional letterhead, fixed intro
 * paragraphs, a numbered heading per question group, and a paragraph per answer, with annexure
 * tables from the database placed after particular questions. Answer text and annexure tables go
 * through WriteHTML, which parses them with iTextSharp's HTMLWorker and maps the parsed elements
 * to paragraphs through CreateParagraph or to w:tbl through HtmlTable. A leading marker character
 * on the text (#, @, ^, *, $) selects a list level, an indent or a bold header row, and each
 * helper strips the marker it handles. Instance fields carry state between these methods: flagbold
 * links WriteHTML to HtmlTable, and IsTemplate and IsImageOnReport, set during the letterhead
 * step, select the page margins and the zip source folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml;
using System.IO;
using System.Text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data;

/// <summary>
/// The fields are not reset at the start of GenerateCAROReport, so a second call on the same
/// instance begins with IsTemplate and IsImageOnReport as the first call left them.
/// </summary>
public class clsCAROReport1415
{
    /// <summary>
    /// Letterhead helper: checkTemplate reports whether a template exists for report id 239, and
    /// GenerateReport writes that template into the open writer.
    /// </summary>
    ClsLaterHeadMaster LeterHead = new ClsLaterHeadMaster();
    /// <summary>
    /// Database helper; GetDataTable runs the SQL text built in this class and returns the rows as
    /// a DataTable.
    /// </summary>
    clsDBOperation obj = new clsDBOperation();
    BLayer.clsFrmClientMaster frmCM = new BLayer.clsFrmClientMaster();
    /// <summary>
    /// Inside GenerateCAROReport the parameter named dt hides this field, so answers are read from
    /// the caller's table.
    /// </summary>
    DataTable dt = new DataTable();
    DataSet ds = new DataSet();

    /// <summary>
    /// dInsertDate receives the current local time, in the culture's format, each time a report
    /// starts.
    /// </summary>
    string dInsertDate = "", HeadingText = "";

    /// <summary>
    /// Set by WriteHTML when its input starts with '$' and read by HtmlTable to bold the first row
    /// of the next table. HtmlTable clears it after each row it writes.
    /// </summary>
    bool flagbold;
    int IsTemplate = 0;
    // Is Report Template Selected, If yes , IsTemplate=1
    bool IsImageOnReport = false;  // True if is any image for report if image found then true

    public clsCAROReport1415()
    {}

    /// <summary>
    /// Returns "" when the XML can't be opened or packaged; otherwise it returns the .docx name and
    /// the display name joined by '*'. dt must hold an Answers column with one row per question, in
    /// group order.
    /// </summary>
    public string GenerateCAROReport(string nClientId, string nIsconsolidate, string uCompID, string sFinYear, string uInsertBy, DataTable dt)
    {
        this.dInsertDate = DateTime.Now.ToString();
        // Physical folder for the generated XML and .docx. It is created on demand so that
        // XmlTextWriter can open a file in it.
        string sFilePath = HttpContext.Current.Server.MapPath("~/attachments");


        if (!Directory.Exists(sFilePath))
        {
            Directory.CreateDirectory(sFilePath);
        }

        // Both names embed DateTime.Now.ToString() with ':' and '/' changed to '-'; the culture's
        // other separators and its spaces stay. The two names come from separate reads of the
        // clock, so their timestamps can differ.
        string sFileName = "CARO-Report_" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".docx";
        // Year, company id and client id are joined with no separator. With sFinYear "X", uCompID
        // "7" and nClientId "12" the name starts "CAROReport_X712-", so different id splits can
        // give the same prefix.
        string docpath = sFilePath + "\\CAROReport_" + sFinYear + uCompID + nClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".xml";

        XmlTextWriter writer;
        try
        {
            // Any failure to open the file ends the call with an empty string, the same value the
            // caller gets when SaveFile finds no file.
            writer = new XmlTextWriter(docpath, Encoding.UTF8);
        }
        catch
        {
            return "";
        }

        // Writes the XML declaration with standalone="yes".
        writer.WriteStartDocument(true);
        // Root element; the prefixes used by the elements below are declared here as plain
        // attributes.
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
        // Markup compatibility: a consumer that does not understand the w14 and wp14 namespaces
        // may ignore markup in them.
        writer.WriteAttributeString("mc:Ignorable", "w14 wp14");

        // Everything up to the closing calls near the end goes inside w:body; the section
        // properties written last become the body's final w:sectPr.
        writer.WriteStartElement("w:body");


        // Check Report uses Template 
        int ni = LeterHead.checkTemplate(239);
        // Any non-zero result counts as a template. GenerateReport writes the letterhead before
        // any report text, and its return value later selects the zip source folder in SaveFile.
        // IsTemplate = 1 selects the narrower page margins.
        if (ni != 0)
        {
            IsImageOnReport = LeterHead.GenerateReport(writer, 239);
            IsTemplate = 1;
            // A blank, bold, centred paragraph separates the letterhead from the heading.
            CreateParagraph(ref writer, "center", "22", "Arial", " ", true, "-1", "1");
        }

        // Font sizes are in half-points: 30 is 15 pt, 22 is 11 pt and 20 is 10 pt. "-1" leaves out
        // the after-spacing attribute.
        CreateParagraph(ref writer, "left", "30", "Arial", "Annexure to the Independent Auditors’ Report", false, "-1", "1");
        CreateParagraph(ref writer, "left", "20", "Arial", "(Referred to in paragraph 1 under ‘Report on Other Legal and Regulatory Requirements’ section of our report of even date)", false, "-1", "1");

        DataTable dtAnswers = new DataTable();
        // Every filter value passes through SqlValue before it is concatenated into the query
        // text.
        dtAnswers = obj.GetDataTable("SELECT * from tblCAROAnswersReportNew  where ucompid='" + SqlValue(uCompID) + "' and nclientid='" + SqlValue(nClientId) + "' and sfinyear='" + SqlValue(sFinYear) + "' and nisconsolidate='" + SqlValue(nIsconsolidate) + "'");

        // Exactly one saved-answers row for this company, client, year and consolidation flag
        // selects the answered layout; zero or several rows fall through to the N.A. layout below.
        // The row's contents are never read, because answer text comes from the dt parameter.
        if (dtAnswers.Rows.Count == 1)  // If questions are exisitng
        {
            // cou is a running index into dt across all groups, so dt rows must follow the grouped
            // question order and cover the total question count, or dt.Rows[cou] throws. Example:
            // with group sizes 4 and 1, rows 0 to 3 answer group 1 and row 4 answers group 2.
            int cou = 0;
            // One row per question group with its question count, ordered by group. The loop index
            // i is zero-based, so row i takes heading i + 1.
            DataTable grr = obj.GetDataTable("select  COUNT(Questiongroup) AS [COUNT],Questiongroup from tblcaroquestionmasterNew GROUP BY (Questiongroup) order by questiongroup");
            for (int i = 0; i < grr.Rows.Count; i++)
            {
                int counans = Convert.ToInt32(grr.Rows[i]["COUNT"].ToString());   // No of quetions under one group
                // Only ids 1 to 16 have text; a seventeenth group would get an empty numbered
                // heading.
                string ques = GetQuestionFromId(i + 1);
                // '#' makes CreateParagraph format the heading as list level 6 of numbering
                // instance 1.
                CreateParagraph(ref writer, "both", "22", "Arial", "#" + ques, true, "-1", "1");

                for (int j = 1; j <= counans; j++)
                {
                    // Groups with several questions write each answer as a level-7 list item
                    // ('@'); single-question groups use a plain 720-twip indent ('^'). A blank or
                    // whitespace-only answer is written as N.A.
                    if (counans > 1)
                    {
                        // The marker stays in the text through HTML parsing, so it arrives at the
                        // start of the first chunk that WriteHTML passes to CreateParagraph.
                        WriteHTML(ref writer, "@" + (dt.Rows[cou]["Answers"].ToString().Trim() == "" ? "N.A." : dt.Rows[cou]["Answers"].ToString()));

                        //-------------- if question number 3 then add annexure required answer 1
                        if (i == 0 && j == 3)
                        {
                            // Third question of the first group (i is zero-based): the
                            // immovable-property annexure follows its answer, but only when it has
                            // rows. The '$' marker asks HtmlTable to bold the header row.
                            DataTable dtrecord7a = new DataTable();
                            dtrecord7a = obj.GetDataTable("SELECT [DetailofImmovableProperty] AS [Detail of Immovable Property],  [NameinwhichTitleDeedisRegistered] AS [Name in which Title Deed is Registered] from [tblcaroannexure1cNew]  where ucompid='" + SqlValue(uCompID) + "' and nclientid='" + SqlValue(nClientId) + "' and sfinyear='" + SqlValue(sFinYear) + "' and nisconsolidate='" + SqlValue(nIsconsolidate) + "'");

                            if (dtrecord7a.Rows.Count > 0)
                            {
                                string Htmlvalue = ConvertdatatableToHTML(dtrecord7a);
                                WriteHTML(ref writer, "$" + Htmlvalue);
                            }
                        }

                        // Group 7, questions 1 and 2 (i = 6), take the two statutory-dues
                        // annexures, each written only when it has rows.
                        if (i == 6 && j == 1)
                        {
                            DataTable dtrecord7a = new DataTable();
                            dtrecord7a = obj.GetDataTable("SELECT [RelatedTo] AS [Related To], [Authority] , [Finyear] AS [Financial Year], [Amount] from [tblCAROAnnexure7aNew]  where ucompid='" + SqlValue(uCompID) + "' and nclientid='" + SqlValue(nClientId) + "' and sfinyear='" + SqlValue(sFinYear) + "' and nisconsolidate='" + SqlValue(nIsconsolidate) + "'");

                            if (dtrecord7a.Rows.Count > 0)
                            {
                                string Htmlvalue = ConvertdatatableToHTML(dtrecord7a);
                                WriteHTML(ref writer, "$" + Htmlvalue);
                            }
                        }

                        if (i == 6 && j == 2)
                        {
                            DataTable dtrecord7a = new DataTable();
                            dtrecord7a = obj.GetDataTable("SELECT [RelatedTo] AS [Related To], [AuthorityWhereCasePending] AS [Authority Where Case is Pending], [Finyear] AS [Financial Year], [DisputedAmount] AS [Disputed Amount] from [tblCAROAnnexure7bNew]  where ucompid='" + SqlValue(uCompID) + "' and nclientid='" + SqlValue(nClientId) + "' and sfinyear='" + SqlValue(sFinYear) + "' and nisconsolidate='" + SqlValue(nIsconsolidate) + "'");

                            if (dtrecord7a.Rows.Count > 0)
                            {
                                string Htmlvalue = ConvertdatatableToHTML(dtrecord7a);
                                WriteHTML(ref writer, "$" + Htmlvalue);
                            }
                        }

                        
                    }
                    else
                    {
                        // Single-question groups 4, 8 and 10 (i = 3, 7, 9) each add their annexure
                        // table after the answer when it has rows.
                        WriteHTML(ref writer, "^" + (dt.Rows[cou]["Answers"].ToString().Trim() == "" ? "N.A." : dt.Rows[cou]["Answers"].ToString()));
                        if (i == 3 && j == 1)
                        {
                            DataTable dtrecord7a = new DataTable();
                            dtrecord7a = obj.GetDataTable("SELECT [TypeofTransaction] AS [Type of Transaction], [PartyName] AS [Party Name] , [TransactionAmount] AS [Transaction Amount] from [tblCAROAnnexure4New]  where ucompid='" + SqlValue(uCompID) + "' and nclientid='" + SqlValue(nClientId) + "' and sfinyear='" + SqlValue(sFinYear) + "' and nisconsolidate='" + SqlValue(nIsconsolidate) + "'");

                            if (dtrecord7a.Rows.Count > 0)
                            {
                                string Htmlvalue = ConvertdatatableToHTML(dtrecord7a);
                                WriteHTML(ref writer, "$" + Htmlvalue);
                            }
                        }

                        if (i == 7 && j == 1)
                        {
                            DataTable dtrecord7a = new DataTable();
                            dtrecord7a = obj.GetDataTable("SELECT [NameofLender] AS [Name of Lender], [PeriodofDefault] AS [Period of Default] , [Amount] AS [Amount] from [tblCAROAnnexure8New]  where ucompid='" + SqlValue(uCompID) + "' and nclientid='" + SqlValue(nClientId) + "' and sfinyear='" + SqlValue(sFinYear) + "' and nisconsolidate='" + SqlValue(nIsconsolidate) + "'");

                            if (dtrecord7a.Rows.Count > 0)
                            {
                                string Htmlvalue = ConvertdatatableToHTML(dtrecord7a);
                                WriteHTML(ref writer, "$" + Htmlvalue);
                            }
                        }

                        if (i == 9 && j == 1)
                        {
                            DataTable dtrecord7a = new DataTable();
                            dtrecord7a = obj.GetDataTable("SELECT [FraudDoneBy] AS [Fraud Done By Employee/ Company], [Nature] AS [Nature] , [AmountInvolved] AS [Amount Involved] from [tblCAROAnnexure10New]  where ucompid='" + SqlValue(uCompID) + "' and nclientid='" + SqlValue(nClientId) + "' and sfinyear='" + SqlValue(sFinYear) + "' and nisconsolidate='" + SqlValue(nIsconsolidate) + "'");

                            if (dtrecord7a.Rows.Count > 0)
                            {
                                string Htmlvalue = ConvertdatatableToHTML(dtrecord7a);
                                WriteHTML(ref writer, "$" + Htmlvalue);
                            }
                        }
                    }
                    // Advances once per question, whichever branch wrote the answer.
                    cou += 1;
                }
            }


            // Closing empty paragraph; PrAfterSpace "2" gives w:after="2" and double line spacing
            // (w:line="480").
            CreateParagraph(ref writer, "both", "22", "Arial", "", false, "2", "1");

            // set Page setting
            if (IsTemplate != 1)
            {
                CreatePageSetting(ref writer);
            }
            else
            {
                // Template layout: Letter size with right and left margins of 720 twips (0.5
                // inch), top 500 and bottom 1440. Without a template the defaults are 1440 on the
                // sides and bottom and 2160 at the top.
                CreatePageSetting(ref writer, "12240", "15840", "720", "500", "1440", "720", "720", "720", "0");
            }
        }
        else
        {
            // No saved answers: the same walk over the groups, but each question gets a literal
            // N.A. paragraph written directly, with no HTML parsing, no annexure tables and no
            // read of dt.
            DataTable grr = obj.GetDataTable("select  COUNT(Questiongroup) AS [COUNT],Questiongroup from tblcaroquestionmasterNew GROUP BY (Questiongroup) order by questiongroup");
            for (int i = 0; i < grr.Rows.Count; i++)
            {
                int counans = Convert.ToInt32(grr.Rows[i]["COUNT"].ToString());   // No of quetions under one group
                string ques = GetQuestionFromId(i + 1);
                CreateParagraph(ref writer, "both", "22", "Arial", "#" + ques, true, "-1", "1");

                for (int j = 1; j <= counans; j++)
                {

                    if (counans > 1)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "@N.A.", false, "-1", "1");
                    }
                    else
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "^N.A.", false, "-1", "1");
                    }
                }
            }

            CreateParagraph(ref writer, "both", "22", "Arial", "", false, "2", "1");

            // set Page setting
            if (IsTemplate != 1)
            {
                CreatePageSetting(ref writer);
            }
            else
            {
                // Only this branch adds a blank centred paragraph before the template page
                // settings.
                CreateParagraph(ref writer, "center", "22", "Arial", " ", true, "-1", "1");
                CreatePageSetting(ref writer, "12240", "15840", "720", "500", "1440", "720", "720", "720", "0");
            }
        }

        // Closes w:body; the next call closes the root w:document, so Close writes a complete
        // document to disk.
        writer.WriteEndElement();

        //Ending the body tag
        writer.WriteEndElement();

        writer.Close();

        // SaveFile packages the XML into a .docx named after the XML file and returns that name,
        // or "" when nothing was packaged.
        string rs = SaveFile(docpath);
        if (rs != "")
            return rs + "*" + sFileName;
        else
            return "";

    }

    /// <summary>
    /// Doubles each single quote so the value stays one SQL string literal, e.g. a'b becomes a''b;
    /// null becomes an empty string.
    /// </summary>
    private static string SqlValue(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Builds a minimal HTML table for WriteHTML: a header row of column names (the SQL aliases),
    /// then one row per record with values converted by ToString.
    /// </summary>
    private string ConvertdatatableToHTML(DataTable dtrecord7a)
    {
        string result = "<table>";
        result += "<tr>";
        for (int i = 0; i < dtrecord7a.Columns.Count; i++)
            result = result + "<td>" + dtrecord7a.Columns[i].ColumnName + "</td>";

        result += "</tr>";
        for (int i = 0; i < dtrecord7a.Rows.Count; i++)
        {
            result += "<tr>";
            for (int j = 0; j < dtrecord7a.Columns.Count; j++)
            {
                // The third column (index 2) is blanked when it holds "Select One". This applies
                // to each annexure query, whichever column sits third in it.
                if (j == 2)
                    result = result + "<td>" + (dtrecord7a.Rows[i][j].ToString() == "Select One" ? "" : dtrecord7a.Rows[i][j].ToString()) + "</td>";
                else
                    result = result + "<td>" + dtrecord7a.Rows[i][j].ToString() + "</td>";
            }
            result += "</tr>";
        }
        result += "</table>";
        return result;
    }

    /// <summary>
    /// Maps a one-based group number to its heading text; any other number gives an empty string.
    /// </summary>
    private string GetQuestionFromId(int i)
    {
        string quest = "";

        switch (i)
        {
            case 1:
                quest = "In Respect of Fixed Assets";
                break;

            case 2:
                quest = "In Respect of Inventory";
                break;

            case 3:
                quest = "Compliance under section 189 of The Companies Act, 2013";
                break;

            case 4:
                quest = "Compliance under section 185 and 186 of The Companies Act , 2013";
                break;

            case 5:
                quest = "Compliance under section 73 to 76 of The Companies Act, 2013 and Rules framed thereunder while accepting Deposits";
                break;

            case 6:
                quest = "Maintenance of cost records";
                break;

            case 7:
                quest = "Deposit of Statutory Dues";
                break;

            case 8:
                quest = "Repayment of Loans and Borrowings";
                break;

            case 9:
                quest = "Utilization of Money Raised by Public Offers and Term Loan For which they Raised";
                break;

            case 10:
                quest = " Reporting of Fraud During the Year";
                break;

            case 11:
                quest = "Managerial Remunearion";
                break;

            case 12:
                quest = "Compliance by Nidhi Company Regarding Net Owned Fund to Deposits Ratio";
                break;

            case 13:
                quest = "Related party compliance with Section 177 and 188 of companies Act - 2013";
                break;

            case 14:
                quest = "Compliance under section 42 of Companies Act - 2013 regarding Private placement of Shares or Debentrues";
                break;

            case 15:
                quest = "Compliance under section 192 of Companies Act - 2013";
                break;

            case 16:
                quest = "Requirement of Registration under 45-IA of Reserve Bank of India Act, 1934";
                break;

            default:
                break;
        }

        return quest;
    }

    //-----------------------Replace first character to lowercase

    private string ReplacefirstCharactertolower(string p)
    {
        // Lower-cases only the first character, e.g. "Yes" becomes "yes"; First() throws on an
        // empty string.
        return String.Format("{0}{1}", p.First().ToString().ToLowerInvariant(), p.Substring(1));
    }

    //-------------------------------------CreatePageSetting

    protected void CreatePageSetting(ref XmlTextWriter writer)
    {
        // Default page: Letter size (12240 x 15840 twips = 8.5 x 11 inches), top margin 2160,
        // other margins 1440, header and footer 720, no gutter.
        CreatePageSetting(ref writer, "12240", "15840", "1440", "2160", "1440", "1440", "720", "720", "0");
    }

    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, "1440", "1440", "1440", "1440", "720", "720", "0");
    }

    /// <summary>
    /// Margin arguments come in the order right, top, bottom, left, which differs from the top,
    /// right, bottom, left order in which w:pgMar is written.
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
    /// Writes one w:sectPr. All sizes are in twips (1440 per inch) and are passed through as text,
    /// so callers supply whole numbers as strings.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft, string PgMarHeader, string PgMarFooter, string PgMarGutter)
    {
        writer.WriteStartElement("w:sectPr");
        // The rsid attributes are fixed revision identifiers, written the same on every run.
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
        // Single-column layout with 720 twips of column spacing and a document grid line pitch of
        // 360.
        writer.WriteStartElement("w:cols");
        writer.WriteAttributeString("w:space", "720");
        writer.WriteEndElement();
        writer.WriteStartElement("w:docGrid");
        writer.WriteAttributeString("w:linePitch", "360");
        writer.WriteEndElement();
        writer.WriteEndElement();
    }

    //-------------------------------------CreateParagraph

    protected void CreateParagraph(ref XmlTextWriter writer, string ParagraphText)
    {
        // Shortcut for a left-aligned 11.5 pt (23 half-points) Times New Roman paragraph with no
        // after-spacing attribute.
        CreateParagraph(ref writer, "left", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }

    /// <summary>
    /// Writes one w:p with a single run. A leading marker character picks the list level or indent
    /// and is stripped. PrAfterSpace sets both the after-spacing and the line spacing.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold,
                                string PrAfterSpace, string PrLineSpace)
    {
        // WriteHTML encodes spaces as "~/" so that HTMLWorker keeps them; this turns them back
        // into spaces, and it also turns any literal "~/" in the text into a space.
        ParagraphText = ParagraphText.Replace("~/", " ");

        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");
        //Paragraph's properties--------------
        writer.WriteStartElement("w:pPr");
        writer.WriteStartElement("w:spacing");
        // "-1" omits w:after; any other value is written as is, in twentieths of a point.
        if (PrAfterSpace != "-1")
        {
            writer.WriteAttributeString("w:after", PrAfterSpace);
        }
        // Line spacing is in 240ths of a line with lineRule auto: "0" and "1" give single (240),
        // "1.5" gives 360 and "2" gives 480; any other value sets no w:line.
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

        // '#' marks a group heading: ListParagraph style with numbering instance 1 at level 6.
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

        // '@' marks an answer in a multi-question group: the same numbering at level 7, one step
        // below the headings.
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

        // '^' indents by 720 twips (0.5 inch); '*', used by WriteHTML for continuation lines,
        // indents by 960.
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

        //Align paragraph.
        writer.WriteStartElement("w:jc");
        // Align is written verbatim; callers pass WordprocessingML values "left", "center" or
        // "both" (justified).
        writer.WriteAttributeString("w:val", Align);
        writer.WriteEndElement();

        //Paragraph Mark's properties---------------
        writer.WriteStartElement("w:rPr");
        // These properties style the paragraph mark; the run below repeats the font and size for
        // the text itself.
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
        writer.WriteEndElement();  //font size
        writer.WriteEndElement();  //Paragraph Mark's End
        writer.WriteEndElement();  //Paragraph's properties End------------

        writer.WriteStartElement("w:r");
        writer.WriteStartElement("w:rPr");

        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();

        // Text that starts with this exact phrase is set in italics.
        if (ParagraphText.StartsWith("[Pursuant to section 92 (2) of"))
        {
            writer.WriteStartElement("w:i");
            writer.WriteEndElement();
        }

        // Bold is applied to the run only, not to the paragraph mark.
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
        writer.WriteEndElement();  //font size

        writer.WriteEndElement();  // run characters property 

        // The text is written as element content, so XmlTextWriter escapes characters such as <
        // and &.
        writer.WriteElementString("w:t", ParagraphText);

        writer.WriteEndElement(); //run End

        writer.WriteEndElement();  //Paragraph End


    }

    //-------------------------------------

    protected void WriteHTML(ref XmlTextWriter writer, string contents)
    {
        // '$' is removed here and only sets flagbold; other markers stay in the string for
        // CreateParagraph.
        if (contents.StartsWith("$"))
        {
            contents = contents.Substring(1);
            flagbold = true;
        }

        bool started = false;
        try
        {
            // Replace new line with special character
            contents = contents.Replace("\r\n", "ÿ");

            // Table HTML keeps its spaces and bare newlines for the parser. Other text has every
            // newline turned into the 'ÿ' marker and every space into "~/", so that HTMLWorker
            // can't collapse them.
            if (!contents.ToLower().Contains("</table>"))
            {
                contents = contents.Replace("\n", "ÿ");

                contents = contents.Replace(" ", "~/");  // For space in paragraph of html
            }

            //--------------            
            List<IElement> l = HTMLWorker.ParseToList(new StringReader(contents), null);

            // started records that output may have begun, which decides in the catch whether to
            // fall back or to rethrow.
            foreach (IElement e in l)
            {
                started = true;
                PdfPTable nestedTable = e as PdfPTable;

                // A parsed table is written as w:tbl followed by an empty paragraph, which keeps
                // it apart from the next block.
                if (nestedTable != null)
                {
                    //write as a table
                    HtmlTable(ref writer, nestedTable);
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "-1", "1");
                }
                else
                {
                    //write as a Paragraph

                    for (int i = 0; i < e.Chunks.Count; i++)  // To divide paragraph having new line char as special character
                    {
                        // A chunk holding the newline marker becomes one paragraph per non-blank
                        // line. Example: "@First\r\nSecond" gives a level-7 item "First" and a
                        // paragraph "*Second" indented 960 twips. Other chunks become one
                        // paragraph each, so a marker affects only the chunk it begins.
                        if (e.Chunks[i].Content.IndexOf("ÿ") >= 0)
                        {
                            string[] lines = e.Chunks[i].Content.Trim().Split('ÿ');
                            bool isWritten = false;
                            for (int j = 0; j < lines.Length; j++)
                            {
                                if (lines[j].Trim() != "")
                                {
                                    isWritten = true;
                                    //Create Paragraph with align----both, fontsize---22, fontname---Arial
                                    CreateParagraph(ref writer, "both", "22", "Arial", (j == 0 ? lines[j] : "*" + lines[j]), false, "-1", "1");
                                }
                            }
                            // If every line is blank, one empty paragraph with zero after-spacing
                            // still stands in for the chunk.
                            if (!isWritten)
                                CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                        }
                        else
                        {
                            //Create Paragraph with align----both, fontsize---22, fontname---Arial
                            CreateParagraph(ref writer, "both", "22", "Arial", e.Chunks[i].Content, false, "-1", "1");
                        }
                    }
                }
            }           

        }
        catch
        {
            // On a parse failure the whole string is written as one plain paragraph. Any "~/"
            // placeholders become spaces again there, but "ÿ" markers stay in the text. A failure
            // after writing has begun is passed on, as elements may be left open.
            if (started) throw;
            CreateParagraph(ref writer, "both", "22", "Arial", contents, false, "-1", "1");
        }
    }

    /// <summary>
    /// Maps a parsed PdfPTable to w:tbl and recurses for tables nested in cells. Columns share 9076
    /// twips equally after integer division: 3 columns get 3025 each and 4 columns get 2269.
    /// </summary>
    protected void HtmlTable(ref XmlTextWriter writer, PdfPTable table)
    {
        writer.WriteStartElement("w:tbl");

        writer.WriteStartElement("w:tblPr");

        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();  //Table style

        // Width 0 with type auto lets the table size itself to its grid.
        writer.WriteStartElement("w:tblW");
        writer.WriteAttributeString("w:w", "0");
        writer.WriteAttributeString("w:type", "auto");
        writer.WriteEndElement();  //Table wdith

        // The table is indented 1080 twips (0.75 inch) from the left margin.
        writer.WriteStartElement("w:tblInd");
        writer.WriteAttributeString("w:w", "1080");
        writer.WriteAttributeString("w:type", "dxa");
        writer.WriteEndElement(); // Indent from left

        // tblLook turns on first-row and first-column formatting of the TableGrid style, with
        // horizontal banding but no vertical banding.
        writer.WriteStartElement("w:tblLook");
        writer.WriteAttributeString("w:val", "04A0");
        writer.WriteAttributeString("w:firstRow", "1");
        writer.WriteAttributeString("w:lastRow", "0");
        writer.WriteAttributeString("w:firstColumn", "1");
        writer.WriteAttributeString("w:lastColumn", "0");
        writer.WriteAttributeString("w:noHBand", "0");
        writer.WriteAttributeString("w:noVBand", "1");
        writer.WriteEndElement();  //Table Look

        writer.WriteEndElement(); //Table Properties End

        int i;
        //Write Grid Information
        for (i = 0; i < table.NumberOfColumns; i++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
            writer.WriteEndElement();
        }

        int k;
        //Writing rows in HTML
        for (k = 0; k < table.Rows.Count; k++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            /*
             w:rsidR - Revision Identifier for Paragraph Properties,
             w:rsidRPr - Revision Identifier for Paragraph Mark Run Properties,
             w:rsidP - Revision Identifier for Paragraph,
             w:rsidTr - Table Row Revision Identifier,
             w:rsidRDefault - Default Paragraph Revision Identifier.
             * * */

            //Computing column cells
            PdfPCell[] cells = table.GetRow(k).GetCells();

            // Cells are read by column index. A position covered by a spanning cell holds null
            // and gets no w:tc of its own.
            for (i = 0; i < table.NumberOfColumns; i++)
            {
                if (cells[i] == null)
                    continue;
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                // Each cell gets one column's width, including spanning cells, whose w:gridSpan
                // covers the extra columns.
                writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();//End cell width
                if (cells[i].Colspan > 1)
                {
                    writer.WriteStartElement("w:gridSpan");
                    writer.WriteAttributeString("w:val", cells[i].Colspan.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();//End cell properties

                //If there is no data
                if (cells[i].CompositeElements == null)
                {
                    // A cell with no content elements still gets an empty paragraph, since a
                    // WordprocessingML cell must contain at least one paragraph.
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                }
                else
                {
                    bool isWritten = false;

                    //Write Data if the cell has nested table
                    for (int j = 0; j < cells[i].CompositeElements.Count; j++)
                    {
                        PdfPTable nestedTable = cells[i].CompositeElements[j] as PdfPTable;
                        if (nestedTable != null)
                        {
                            isWritten = true;
                            HtmlTable(ref writer, nestedTable);
                            // A nested table is followed by an empty paragraph, since a cell's
                            // content has to end in a paragraph.
                            writer.WriteStartElement("w:p");
                            writer.WriteAttributeString("w:rsidR", "00000000");
                            writer.WriteAttributeString("w:rsidRDefault", "00A61170");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            string cellText = "";
                            for (int l = 0; l < cells[i].CompositeElements[j].Chunks.Count; l++)
                            {
                                // All chunks of one element are joined into a single cell
                                // paragraph, with the newline markers dropped.
                                cellText += cells[i].CompositeElements[j].Chunks[l].Content.Replace("ÿ", "");
                            }

                            if (cellText.Trim() != "")
                            {
                                isWritten = true;
                                // With flagbold set, the first row (k == 0) is bold, which gives
                                // the annexure tables a bold header row of column names.
                                if (flagbold && k == 0)
                                    CreateParagraph(ref writer, "both", "22", "Arial", cellText, true, "0", "1");
                                else
                                    CreateParagraph(ref writer, "both", "22", "Arial", cellText, false, "0", "1");
                            }
                        }
                    }

                    // The same empty-paragraph rule applies when the cell held only blank text.
                    if (!isWritten)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                    }
                }


                writer.WriteEndElement();


            }

            writer.WriteEndElement();

            // Cleared after each row, so only row 0 of the table that follows a '$' input is bold.
            // A nested table that reaches this line also clears the flag for the rest of its
            // parent table.
            flagbold = false;
        }
        writer.WriteEndElement();
    }

    //-------------------------------------

    protected string SaveFile(string FileName)
    {
        // There is nothing to package when the XML file is missing, and the call returns an empty
        // string.
        if (File.Exists(FileName))
        {
            string onlyFileName = Path.GetFileNameWithoutExtension(FileName);
            ClsZip zp = new ClsZip();

            // IsImageOnReport, set during the letterhead step, picks the folder passed to
            // ZipFiles: Downloads/Temp when the letterhead has an image, Downloads/Docx otherwise.
            // The target .docx shares the XML file's base name under ~/attachments.
            if (!IsImageOnReport)
            {
                zp.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Docx/"),
                            HttpContext.Current.Server.MapPath("~/attachments/" + onlyFileName + ".docx"), "", "*.*", true, FileName);
            }
            else
            {
                zp.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Temp/"),
                            HttpContext.Current.Server.MapPath("~/attachments/" + onlyFileName + ".docx"), "", "*.*", true, FileName);
            }

            // Returns the bare file name, without its folder.
            return onlyFileName + ".docx";
        }
        return "";
    }

}
