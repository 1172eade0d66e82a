/*
 * Builds an MGT-8 company secretary certificate as a WordprocessingML body, writing it element by
 * element through one XmlTextWriter into an .xml file under ~/attachments, then hands that file to
 * ClsZip to be packaged as a .docx. GenerateMGT8Report looks up the client name and year end, then
 * picks one of two layouts. With exactly one saved row in tblMGT8SuggestionReport, it writes the
 * caller's suggestion rows through WriteHTML and adds a filled signature table. Otherwise it
 * writes a fixed list of certification clauses and a blank signature table. All text passes
 * through CreateParagraph, whose leading markers (@, #, ^), 'Note:' prefix and the HeadingText
 * field choose the list level, indent and bold runs. CreatePageSetting must be the last thing
 * written into the body, and the writer must be closed before SaveFile looks for the file.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using System.Xml;
#endregion

/// <summary>
/// Holds per-report state shared across calls: GenerateMGT8Report sets IsTemplate, IsImageOnReport
/// and HeadingText, and CreateParagraph and SaveFile depend on the values it set earlier in the
/// same call.
/// </summary>
public class clsMGT8report
{
    #region Variables
    /// <summary>
    /// Set to 1 once a letterhead template has been written, which selects the smaller top margin
    /// in the final page settings; it is never reset, so it keeps its value for the life of the
    /// instance.
    /// </summary>
    int IsTemplate = 0;
    /// <summary>
    /// Holds the letterhead writer's Boolean result; SaveFile uses it to choose ~/Downloads/Temp
    /// instead of ~/Downloads/Docx as the zip source folder. Like IsTemplate, it is never reset.
    /// </summary>
    Boolean IsImageOnReport = false;
    ClsLaterHeadMaster LeterHead = new ClsLaterHeadMaster();
    clsDBOperation obj = new clsDBOperation();
    BLayer.clsFrmClientMaster frmCM = new BLayer.clsFrmClientMaster();
    DataTable dt = new DataTable();
    DataSet ds = new DataSet();
    string dInsertDate = "";
    /// <summary>
    /// While non-empty, CreateParagraph splits its text into three runs on two '$' marks and bolds
    /// the middle one. Every paragraph written while it is set must contain two '$' characters, or
    /// Substring receives -1 and throws.
    /// </summary>
    string HeadingText = "";
    #endregion

    #region Methods
    public clsMGT8report()
    {
    }

    /// <summary>
    /// Returns the stored .docx name and the download name joined by '*', for example
    /// 'MGT_...-&lt;stamp&gt;.docx*MGT-8_&lt;stamp&gt;.docx'. It returns an empty string when the
    /// XML file cannot be opened or is not found for packaging. nIsconsolidate only filters the
    /// tblMGT8SuggestionReport lookup, and dt's suggestion rows are read only when that lookup
    /// returns one row.
    /// </summary>
    public string GenerateMGT8Report(string nClientId, string nIsconsolidate, string uCompID, string sFinYear, string uInsertBy, DataTable dt)
    {
        dInsertDate = DateTime.Now.ToString();
        string path = HttpContext.Current.Server.MapPath("~/attachments");
        string FileName;
        string DownloadFileName;
        string CliType = "";
        string uClientname = "";
        // The attachments folder is created on demand so that the XmlTextWriter below can open its
        // file there.
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        // DateTime.Now.ToString() follows the current culture, so ':' and '/' are replaced to keep
        // the stamp legal in a file name; a stamp such as 05/09/2021 14:30:00 becomes 05-09-2021
        // 14-30-00.
        DownloadFileName = "MGT-8_" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".docx";
        // The working name joins the year, company id and client id with no separators, e.g.
        // MGT_2019-2020<company>12-<stamp>.xml for client 12; SaveFile later reuses the same base
        // name for the .docx.
        FileName = path + "\\" + "MGT_" + sFinYear + "" + uCompID + "" + nClientId + "-" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + ".xml";
        // With no client id, uClientname and CliType stay empty, so the heading names no company
        // and no year-end date.
        if (nClientId != null)
        {
            // new Guid throws FormatException on a malformed company id and Convert.ToInt32 throws
            // on a non-numeric client id; neither exception is caught here.
            BLayer.clsCPfrmClientMaster GetCCData = frmCM.GetClientListByClientId(new Guid(uCompID), Convert.ToInt32(nClientId));
            if (GetCCData != null)
            {
                uClientname = GetCCData.sCompanyName.ToString();
                // The padding spaces put a gap around the name when CreateParagraph writes it as
                // its own bold run between the '$' marks.
                uClientname = " " + uClientname + " ";
            }
            BLayer.cls400100 ObjDELtbldetail = new BLayer.cls400100();
            DbLayer.tblSY400100 GetClientdetail = ObjDELtbldetail.getRecord(new Guid(uCompID), Convert.ToInt32(nClientId), sFinYear);
            // A stored end-of-reporting-period date takes precedence and is formatted dd/MMM/yyyy,
            // e.g. 31/Mar/2021 under an English culture; otherwise the year end becomes 31 March
            // of the year's second half.
            if (GetClientdetail.DateOfEndOfReportingPeriod != null)
            {
                CliType = Convert.ToDateTime(GetClientdetail.DateOfEndOfReportingPeriod.ToString()).ToString("dd/MMM/yyyy");
            }
            else
            {
                // Worked example: '2019-2020' has a dash, so Substring(5, 4) gives '2020';
                // '20192020' has none, so Substring(4, 4) gives '2020'. Both produce
                // '31/MAR/2020', and a shorter string throws ArgumentOutOfRangeException.
                if (sFinYear.Contains("-"))
                {
                    CliType = "31/MAR/" + sFinYear.Substring(5, 4);
                }
                else
                {
                    CliType = "31/MAR/" + sFinYear.Substring(4, 4);
                }
            }
        }

        XmlTextWriter writer;
        // If the file cannot be created, the method returns an empty string before any markup is
        // written.
        try
        {
            writer = new XmlTextWriter(FileName, System.Text.Encoding.UTF8);
        }
        catch
        {
            return "";
        }
        // WriteStartDocument(true) emits the XML declaration with standalone set to yes.
        writer.WriteStartDocument(true);
        // Prefixed names are written literally, so the root w:document carries each xmlns
        // declaration as an ordinary attribute; every w:, r: and other prefix used later resolves
        // against these.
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
        // mc:Ignorable marks the w14 and wp14 namespaces as skippable for readers that do not
        // understand them, following Office Open XML markup compatibility.
        writer.WriteAttributeString("mc:Ignorable", "w14 wp14");
        writer.WriteStartElement("w:body");
        // A nonzero checkTemplate result for id 241 makes the letterhead writer emit its content
        // into the same writer ahead of the form text. Its Boolean result is kept for SaveFile,
        // and a one-space paragraph follows as a spacer.
        int CheckTemplate = LeterHead.checkTemplate(241);
        if (CheckTemplate != 0)
        {
            IsImageOnReport = LeterHead.GenerateReport(writer, 241);
            IsTemplate = 1;
            CreateParagraph(ref writer, "center", "22", "Arial", " ", true, "-1", "1");
        }

        // Font size 22 is in half-points, so the form text is 11 pt Arial; 'center' and 'both' are
        // the OOXML centred and justified alignments.
        CreateParagraph(ref writer, "center", "22", "Arial", "Form No. MGT-8", true, "-1", "1");
        // CreateParagraph recognises this exact opening text and italicises it.
        CreateParagraph(ref writer, "center", "22", "Arial", "[Pursuant to section 92 (2) of the Companies Act, 2013 and rule 11 (2) of Companies (Management and Administration) Rules, 2014]", false, "-1", "1");
        CreateParagraph(ref writer, "center", "22", "Arial", "CERTIFICATE BY A COMPANY SECRETARY IN PRACTICE", true, "-1", "1");
        DataTable dtCheck = new DataTable();
        // SqlEscape quotes each filter value by doubling any single quote, so O'Neil becomes
        // O''Neil; a null value becomes an empty string in the concatenation.
        dtCheck = obj.GetDataTable("SELECT * from tblMGT8SuggestionReport " +
                                   " where ucompid='" + SqlEscape(uCompID) + "' and nclientid='" + SqlEscape(nClientId) + "' and sfinyear='" + SqlEscape(sFinYear) + "' and nisconsolidate='" + SqlEscape(nIsconsolidate) + "'"
                                  );
        // Only exactly one saved row selects the filled layout; zero or several rows fall back to
        // the blank template in the else branch.
        if (dtCheck.Rows.Count == 1)
        {
            // An empty NameOfFirm makes the certificate singular (I, my, me), and a firm name
            // makes it plural (We, our, us). The client name sits between '$' marks so that
            // CreateParagraph can bold it.
            HeadingText = (dtCheck.Rows[0]["NameOfFirm"].ToString() == "" ? "I" : "We") + " have examined the registers, records and books and papers of" +
            "$" + uClientname + "$" +
            "(the Company) as required to be maintained under the Companies Act, 2013 (the Act) and the rules made thereunder for " +
            "the financial year ended on " + CliType + ". In " + (dtCheck.Rows[0]["NameOfFirm"].ToString() == "" ? "my" : "our") + " opinion and to the best of my information and according to the " +
            "examinations carried out by " + (dtCheck.Rows[0]["NameOfFirm"].ToString() == "" ? "me" : "us") + " and explanations furnished to " + (dtCheck.Rows[0]["NameOfFirm"].ToString() == "" ? "me" : "us") + " by the company, " +
            "its officers and agents, " + (dtCheck.Rows[0]["NameOfFirm"].ToString() == "" ? "I" : "We") + " certify that: ";
            // HeadingText must be set before this call and cleared right after it. CreateParagraph
            // splits on '$' only while HeadingText is non-empty, and none of the later paragraphs
            // carry '$'.
            CreateParagraph(ref writer, "both", "22", "Arial", HeadingText, false, "-1", "1");
            HeadingText = "";
            // Blank or whitespace-only suggestions are skipped. Each other suggestion has its
            // first character lowercased, so 'The Company has filed' becomes 'the Company has
            // filed', and WriteHTML then turns it into numbered paragraphs or tables.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Suggestion"].ToString().Trim() != "")
                {
                    WriteHTML(ref writer, ReplacefirstCharactertolower(dt.Rows[i]["Suggestion"].ToString()));
                }
            }

            // An empty paragraph with after-spacing 2 and double line height separates the clauses
            // from the signature table.
            CreateParagraph(ref writer, "both", "22", "Arial", "", false, "2", "1");
            // dtCheck has whatever columns tblMGT8SuggestionReport returns. CreateTable reads
            // NameOfFirm, NameOfCS, PlaceOfSubmit, Status, DateOfSubmit and CPNO from its first
            // row, unless the table has exactly six columns.
            CreateTable(ref writer, dtCheck, false, false);

            // The section properties close the body, so they come after all content. With a
            // letterhead, the top margin shrinks from 2160 twips (1.5 inches) to 500 twips.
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
            // Without a saved row, the heading keeps both forms side by side (I/We, my/our,
            // me/us).
            HeadingText = "I/We have examined the registers, records and books and papers of " +
            "$" + uClientname + "$" +
            "(the Company) as required to be maintained under the Companies Act, 2013 (the Act) and the rules made thereunder for " +
            "the financial year ended on " + CliType + ". In my/our opinion and to the best of my information and according to the " +
            "examinations carried out by me/us and explanations furnished to me/us by the company, " +
            "its officers and agents, I/We certify that: ";
            CreateParagraph(ref writer, "both", "22", "Arial", HeadingText, false, "-1", "1");
            HeadingText = "";
            // A leading '#' makes an ilvl 4 item and '@' an ilvl 5 item of list 1, so each '@'
            // clause sits one level deeper than the '#' clauses.
            CreateParagraph(ref writer, "both", "22", "Arial", "#the Annual Return states the facts as at the close of the aforesaid financial year correctly and adequately.", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "#during the aforesaid financial year the Company has complied with provisions of the Act & Rules made there under in respect of:", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@its status under the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@maintenance of registers/records & making entries therein within the time prescribed therefor;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@filing of forms and returns as stated in the annual return, with the Registrar of Companies, Regional Director, Central Government, the Tribunal, Court or other authorities within/beyond the prescribed time;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@calling/ convening/ holding meetings of Board of Directors or its committees, if any, and the meetings of the members of the company on due dates as stated in the annual return in respect of which meetings, proper notices were given and the proceedings including the circular resolutions and resolutions passed by postal ballot, if any, have been properly recorded in the Minute Book/registers maintained for the purpose and the same have been signed;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@closure of Register of Members/Security holders, as the case may be.", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@advances/loans to its directors and/or persons or firms or companies referred in section 185 of the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@contracts/arrangements with related parties as specified in section 188 of the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@issue or allotment or transfer or transmission or buy back of securities/ redemption of preference shares or " +
                " debentures/ alteration or reduction of share capital/ conversion of shares/ securities and issue of security certificates in all instances;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@keeping in abeyance the rights to dividend, rights shares and bonus shares pending registration of transfer of shares" +
                " in compliance with the provisions of the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@declaration/payment of dividend; transfer of unpaid/ unclaimed dividend/ other amounts as applicable to the Investor" +
                " Education and Protection Fund in accordance with section 125 of the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@signing of audited financial statement as per the provisions of section 134 of the Act and report of directors " +
                "is as per sub-sections (3), (4) and (5) thereof;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@constitution/ appointment/ re-appointments/ retirement/ filling up casual vacancies/ disclosures of the Directors, " +
                "Key Managerial Personnel and the remuneration paid to them;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@appointment/ reappointment/ filling up casual vacancies of auditors as per the provisions of section 139 of " +
                "the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@approvals required to be taken from the Central Government, Tribunal, Regional Director, Registrar, Court or " +
                "such other authorities under the various provisions of the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@acceptance/ renewal/ repayment of deposits;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@borrowings from its directors, members, public financial institutions, banks and others and creation/ modification/ " +
                "satisfaction of charges in that respect, wherever applicable;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@loans and investments or guarantees given or providing of securities to other bodies corporate or persons falling " +
                "under the provisions of section 186 of the Act;", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", "@alteration of the provisions of the Memorandum and/ or Articles of Association of the Company;", false, "-1", "1");

            CreateParagraph(ref writer, "both", "22", "Arial", "", false, "2", "1");
            // A one-row table of six empty string columns; its column count is what makes
            // CreateTable print fixed labels instead of saved values.
            DataTable Declaration = new DataTable();
            Declaration.Columns.Add("PlaceOfSubmit", typeof(string));
            Declaration.Columns.Add("DateOfSubmit", typeof(string));
            Declaration.Columns.Add("NameOfFirm", typeof(string));
            Declaration.Columns.Add("NameOfCS", typeof(string));
            Declaration.Columns.Add("Status", typeof(string));
            Declaration.Columns.Add("CPNO", typeof(string));
            DataRow dr = Declaration.NewRow();
            dr["PlaceOfSubmit"] = "";
            dr["DateOfSubmit"] = "";
            dr["NameOfFirm"] = "";
            dr["NameOfCS"] = "";
            dr["Status"] = "";
            dr["CPNO"] = "";
            Declaration.Rows.Add(dr);
            CreateTable(ref writer, Declaration, false, false);
            // Because this text starts with 'Note:', CreateParagraph writes that word as a bold
            // run and the rest as plain text.
            CreateParagraph(ref writer, "both", "22", "Arial", "Note: The qualification, reservation or adverse remarks; if any, may be stated at the relevant place(s).", false, "-1", "1");
            // The blank layout always uses the default page settings, even when a letterhead was
            // written.
            CreatePageSetting(ref writer);
        }
        // Both closing calls are needed before Close, and Close must come before SaveFile, which
        // looks for the finished file on disk.
        writer.WriteEndElement();// /w:body
        writer.WriteEndElement();// /w:document
        writer.Close();
        // SaveFile returns an empty string when the XML file is missing, and that becomes this
        // method's empty result.
        string _strFilePath = SaveFile(FileName);
        if (_strFilePath != "")
        {
            return _strFilePath + "*" + DownloadFileName;
        }
        return "";
    }

    /// <summary>
    /// Doubles single quotes so the value can sit inside a single-quoted SQL literal; null passes
    /// through as null.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Lowercases only the first character, using the invariant culture, and keeps the rest
    /// unchanged. An empty string would make First() throw InvalidOperationException, but
    /// GenerateMGT8Report passes only non-blank text; if the text starts with a space, nothing
    /// visible changes.
    /// </summary>
    private string ReplacefirstCharactertolower(string p)
    {
        return string.Format("{0}{1}", p.First().ToString().ToLowerInvariant(), p.Substring(1));
    }

    /// <summary>
    /// Sets the default US Letter page of 12240 by 15840 twips (8.5 by 11 inches at 1440 twips per
    /// inch), with margins of right 720, top 2160, bottom 1440 and left 720 twips.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer)
    {
        CreatePageSetting(ref writer, "12240", "15840", "720", "2160", "1440", "720", "720", "720", "0");
    }
    /// <summary>
    /// Uses a custom page size with one-inch (1440-twip) margins on every side.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, "1440", "1440", "1440", "1440", "720", "720", "0");
    }

    /// <summary>
    /// Uses a Letter-sized page with the caller's margins, given in right, top, bottom, left order.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, "12240", "15840", PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }

    /// <summary>
    /// Uses the caller's size and margins, with half-inch header and footer distances and no
    /// gutter.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, PgMarRight, PgMarTop, PgMarBottom, PgMarLeft, "720", "720", "0");
    }
    #region Paragraph
    /// <summary>
    /// Writes the body-level w:sectPr, which WordprocessingML expects as the last child of w:body,
    /// so call it after all paragraphs and tables. The parameters run right, top, bottom, left
    /// while the attributes are written top, right, bottom, left, so a value put in the wrong
    /// position at a call site moves the wrong margin.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft, string PgMarHeader, string PgMarFooter, string PgMarGutter)
    {
        writer.WriteStartElement("w:sectPr");
        writer.WriteAttributeString("w:rsidR", "008975A7");
        writer.WriteStartElement("w:pgSz");
        writer.WriteAttributeString("w:w", pgWidth);
        writer.WriteAttributeString("w:h", pgHeight);
        writer.WriteEndElement();//w:pgSz
        writer.WriteStartElement("w:pgMar");
        writer.WriteAttributeString("w:top", PgMarTop);
        writer.WriteAttributeString("w:right", PgMarRight);
        writer.WriteAttributeString("w:bottom", PgMarBottom);
        writer.WriteAttributeString("w:left", PgMarLeft);
        writer.WriteAttributeString("w:header", PgMarHeader);
        writer.WriteAttributeString("w:footer", PgMarFooter);
        writer.WriteAttributeString("w:gutter", PgMarGutter);
        writer.WriteEndElement();//w:pgMar
        // The column spacing and the document-grid line pitch are the same fixed values on every
        // call.
        writer.WriteStartElement("w:cols");
        writer.WriteAttributeString("w:space", "720");
        writer.WriteEndElement();//w:cols
        writer.WriteStartElement("w:docGrid");
        writer.WriteAttributeString("w:linePitch", "360");
        writer.WriteEndElement();//w:docGrid
        writer.WriteEndElement();
    }

    /// <summary>
    /// Shortcut for a left-aligned, non-bold Times New Roman paragraph at 23 half-points (11.5 pt).
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string ParagraphText)
    {
        CreateParagraph(ref writer, "left", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }

    /// <summary>
    /// Writes one w:p: paragraph properties first, then up to four runs. These are a bold 'Note:'
    /// run, the plain text before the first '$', the bold text between the '$' marks while
    /// HeadingText is set, and the remaining text. Leading markers choose the layout: '@' makes an
    /// ilvl 5 list item, '#' an ilvl 4 item and '^' a 1440-twip indent. Markers are stripped and
    /// checked in that order, so '@^' applies both.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold, string PrAfterSpace, string PrLineSpace)
    {
        // '~/' is the space placeholder that WriteHTML puts into suggestion text; this restores
        // each space, so a tab, stored as three placeholders, becomes three spaces.
        ParagraphText = ParagraphText.Replace("~/", " ");
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");
        #region ParagraphPoperties
        writer.WriteStartElement("w:pPr");

        #region SpaceAfter
        // PrAfterSpace does double duty: any value other than '-1' becomes w:after, and '0'/'1',
        // '1.5' and '2' also set w:line to 240, 360 or 480 (240 is single spacing under lineRule
        // auto). For example, '2' gives after=2 and double spacing, while '-1' writes only
        // lineRule.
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
        writer.WriteEndElement();//w:spacing
        #endregion

        // A leading '@' is stripped and turns the paragraph into an ilvl 5 item of numbering id 1
        // in the ListParagraph style.
        if (ParagraphText.StartsWith("@"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();//pStyle
            writer.WriteStartElement("w:numPr");

            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "5");
            writer.WriteEndElement();//ilvl
            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();//numId

            writer.WriteEndElement();//numPr
        }

        // '#' does the same one level higher, at ilvl 4.
        if (ParagraphText.StartsWith("#"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();//pStyle
            writer.WriteStartElement("w:numPr");

            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "4");
            writer.WriteEndElement();//ilvl
            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();//numId

            writer.WriteEndElement();//numPr
        }
        
        // '^' indents by 1440 twips (one inch) without numbering; WriteHTML uses it for the
        // continuation lines of a numbered item.
        if (ParagraphText.StartsWith("^"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:ind");
            writer.WriteAttributeString("w:left", "1440");
            writer.WriteEndElement();//ind
        }
        
        writer.WriteStartElement("w:jc");
        writer.WriteAttributeString("w:val", Align);
        writer.WriteEndElement();// /w:jc

        // This rPr sits inside pPr, so it formats the paragraph mark; each run below repeats the
        // font and size in its own rPr.
        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();// /w:rFonts

        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();// /w:sz
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();// szCs
        writer.WriteEndElement();// /w:rPr
        writer.WriteEndElement();
        #endregion

        #region For Note
        // The run text is cut after the first colon, so 'Note:' is bold; Substring(5) then drops
        // those five characters, and the rest follows as the normal run.
        if (ParagraphText.StartsWith("Note:"))
        {
            writer.WriteStartElement("w:r");
            writer.WriteStartElement("w:rPr");
            writer.WriteStartElement("w:rFonts");
            writer.WriteAttributeString("w:ascii", FontName);
            writer.WriteAttributeString("w:hAnsi", FontName);
            writer.WriteAttributeString("w:cs", FontName);
            writer.WriteEndElement();// /w:rFonts            
            writer.WriteElementString("w:b", "");
            writer.WriteElementString("w:bCs", "");
            writer.WriteStartElement("w:sz");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();// /w:sz
            writer.WriteStartElement("w:szCs");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();// szCs
            writer.WriteStartElement("w:ind");
            writer.WriteAttributeString("w:left", "120");
            writer.WriteEndElement();// ind
            writer.WriteEndElement();// /w:rPr
            writer.WriteElementString("w:t", ParagraphText.Substring(0, ParagraphText.IndexOf(":") + 1));
            writer.WriteEndElement();
            #region Text
            ParagraphText = ParagraphText.Substring(5);
            #endregion
        }
        #endregion

        // Expects two '$' marks. Text before the first mark is a plain run. Text between the marks
        // is bold with xml:space preserve, so the padding spaces around the client name survive.
        // Text after the second mark falls through to the normal run. With fewer than two marks,
        // IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
        if (HeadingText != "")
        {
            #region HeadingText
            writer.WriteStartElement("w:r");
            writer.WriteStartElement("w:rPr");
            writer.WriteStartElement("w:rFonts");
            writer.WriteAttributeString("w:ascii", FontName);
            writer.WriteAttributeString("w:hAnsi", FontName);
            writer.WriteAttributeString("w:cs", FontName);
            writer.WriteEndElement();// /w:rFonts            
            writer.WriteStartElement("w:sz");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();// /w:sz
            writer.WriteStartElement("w:szCs");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();// szCs

            writer.WriteEndElement();// /w:rPr
            writer.WriteElementString("w:t", ParagraphText.Substring(0, ParagraphText.IndexOf("$")));
            writer.WriteEndElement();
            // Cutting at the '$' and then dropping one more character removes the marker itself.
            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:r");
            writer.WriteStartElement("w:rPr");
            writer.WriteStartElement("w:rFonts");
            writer.WriteAttributeString("w:ascii", FontName);
            writer.WriteAttributeString("w:hAnsi", FontName);
            writer.WriteAttributeString("w:cs", FontName);
            writer.WriteEndElement();// /w:rFonts            
            writer.WriteElementString("w:b", "");
            writer.WriteElementString("w:bCs", "");
            writer.WriteStartElement("w:sz");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();// /w:sz
            writer.WriteStartElement("w:szCs");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();// szCs
            writer.WriteEndElement();// /w:rPr

            writer.WriteStartElement("w:t", "");
            writer.WriteAttributeString("xml:space", "preserve");
            writer.WriteString(ParagraphText.Substring(0, ParagraphText.IndexOf("$")));
            writer.WriteEndElement();
            writer.WriteEndElement();

            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1);
            #endregion
        }

        #region Actual Text
        writer.WriteStartElement("w:r");
        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();// /w:rFonts
        // Only the section 92 citation line gets italics, matched by its opening words.
        if (ParagraphText.StartsWith("[Pursuant to section 92 (2) of"))
        {
            writer.WriteStartElement("w:i");
            writer.WriteEndElement();// /w:i
        }

        // Bold applies to the whole final run; w:bCs covers complex-script text.
        if (FontBold)
        {
            writer.WriteElementString("w:b", "");
            writer.WriteElementString("w:bCs", "");
        }

        writer.WriteStartElement("w:sz");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();// /w:sz
        writer.WriteStartElement("w:szCs");
        writer.WriteAttributeString("w:val", FontSize);
        writer.WriteEndElement();// szCs
        writer.WriteEndElement();// /w:rPr

        writer.WriteElementString("w:t", ParagraphText);
        writer.WriteEndElement();// /w:r w:t     
        #endregion

        writer.WriteEndElement();
    }
    #endregion

    #region CreateTable
    /// <summary>
    /// Lays out a signature block as a borderless grid of 5 rows by 2 columns, whose ten cells a
    /// counter k fills in row order. Only dt's column count and its first row are read: a
    /// six-column table prints fixed labels, any other prints saved values, and an empty value
    /// leaves its cell as an empty paragraph.
    /// </summary>
    protected void CreateTable(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable)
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
        // All six border edges are set to none, so no lines are drawn even though the TableGrid
        // style is named; the table only positions the text.
        writer.WriteStartElement("w:tblBorders");
        writer.WriteStartElement("w:top");
        writer.WriteAttributeString("w:val", "none");
        writer.WriteAttributeString("w:sz", "0");
        writer.WriteAttributeString("w:space", "0");
        writer.WriteAttributeString("w:color", "auto");
        writer.WriteEndElement();
        writer.WriteStartElement("w:left");
        writer.WriteAttributeString("w:val", "none");
        writer.WriteAttributeString("w:sz", "0");
        writer.WriteAttributeString("w:space", "0");
        writer.WriteAttributeString("w:color", "auto");
        writer.WriteEndElement();
        writer.WriteStartElement("w:bottom");
        writer.WriteAttributeString("w:val", "none");
        writer.WriteAttributeString("w:sz", "0");
        writer.WriteAttributeString("w:space", "0");
        writer.WriteAttributeString("w:color", "auto");
        writer.WriteEndElement();
        writer.WriteStartElement("w:right");
        writer.WriteAttributeString("w:val", "none");
        writer.WriteAttributeString("w:sz", "0");
        writer.WriteAttributeString("w:space", "0");
        writer.WriteAttributeString("w:color", "auto");
        writer.WriteEndElement();
        writer.WriteStartElement("w:insideH");
        writer.WriteAttributeString("w:val", "none");
        writer.WriteAttributeString("w:sz", "0");
        writer.WriteAttributeString("w:space", "0");
        writer.WriteAttributeString("w:color", "auto");
        writer.WriteEndElement();
        writer.WriteStartElement("w:insideV");
        writer.WriteAttributeString("w:val", "none");
        writer.WriteAttributeString("w:sz", "0");
        writer.WriteAttributeString("w:space", "0");
        writer.WriteAttributeString("w:color", "auto");
        writer.WriteEndElement();
        writer.WriteEndElement();//w:tblBorders
        writer.WriteStartElement("w:tblLook");
        writer.WriteAttributeString("w:val", "04A0");
        writer.WriteAttributeString("w:firstRow", "1");
        writer.WriteAttributeString("w:lastRow", "0");
        writer.WriteAttributeString("w:firstColumn", "1");
        writer.WriteAttributeString("w:lastColumn", "0");
        writer.WriteAttributeString("w:noHBand", "0");
        writer.WriteAttributeString("w:noVBand", "1");
        writer.WriteEndElement();//w:tblLook
        writer.WriteEndElement();//w:tblPr
        // Two grid columns of 6076 twips each, matching the cell widths written below.
        for (int j = 0; j <= 1; j++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "6076");
            writer.WriteEndElement();//w:gridCol
        }
        // k counts cells across rows: row 0 holds cells 1 and 2, row 1 holds cells 3 and 4, and so
        // on up to cell 10 in row 4.
        int k = 1;
        for (int i = 0; i < 5; i++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "00653000");
            writer.WriteAttributeString("w:rsidTr", "00A825E3");
            // Only the second row gets an explicit height of 720 twips (half an inch).
            if (i == 1)
            {
                writer.WriteStartElement("w:trPr");
                writer.WriteStartElement("w:trHeight");
                writer.WriteAttributeString("w:val", "720");
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            for (int j = 0; j <= 1; j++)
            {
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", "6076");
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                writer.WriteEndElement();
                // Six columns means the blank declaration table. Its cells read, in order: Place,
                // Signature, Date, 'Name of Company Secretary in Practice', blank, 'C.P. No.',
                // then four blanks.
                if (dt.Columns.Count == 6)
                {
                    if (k == 1)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Place :  ", false, "-1", "1");
                    }
                    else if (k == 2)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Signature :  ", false, "-1", "1");
                    }
                    else if (k == 3)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Date :  ", false, "-1", "1");
                    }
                    else if (k == 4)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "Name of Company Secretary in Practice :", false, "-1", "1");
                    }
                    else if (k == 5)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (k == 6)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "C.P. No. :  ", false, "-1", "1");
                    }
                    else if (k == 7)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (k == 8)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (k == 9)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (k == 10)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                }
                else
                {
                    // Saved values land as follows. The left column holds blank, blank, blank,
                    // Place and Date. The right column holds 'For <firm>', '(Company
                    // Secretaries)', the secretary's name, '(<Status>)' and 'C.P. No.'. Without a
                    // firm name, the first two right-hand cells stay empty.
                    if (k == 1)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (k == 2)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", dt.Rows[0]["NameOfFirm"].ToString() == "" ? "" : "For " + dt.Rows[0]["NameOfFirm"].ToString(), true, "-1", "1");
                    }
                    else if (k == 3)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (k == 4)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", dt.Rows[0]["NameOfFirm"].ToString() == "" ? "" : "(Company Secretaries)", true, "-1", "1");
                    }
                    else if (k == 5)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (k == 6)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", dt.Rows[0]["NameOfCS"].ToString() == "" ? "" : dt.Rows[0]["NameOfCS"].ToString(), true, "-1", "1");
                    }
                    else if (k == 7)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", dt.Rows[0]["PlaceOfSubmit"].ToString() == "" ? "" : "Place :  " + dt.Rows[0]["PlaceOfSubmit"].ToString(), true, "-1", "1");
                    }
                    else if (k == 8)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", dt.Rows[0]["Status"].ToString() == "" ? "" : "(" + dt.Rows[0]["Status"].ToString() + ")", true, "-1", "1");
                    }
                    else if (k == 9)
                    {
                        // DateOfSubmit is parsed with the current culture and reformatted, so
                        // 2021-09-05 becomes 05/Sep/2021 under an English culture; text that
                        // cannot be parsed throws FormatException.
                        CreateParagraph(ref writer, "left", "22", "Arial", dt.Rows[0]["DateOfSubmit"].ToString() == "" ? "" : "Date :  " + Convert.ToDateTime(dt.Rows[0]["DateOfSubmit"].ToString()).ToString("dd/MMM/yyyy"), true, "-1", "1");
                    }
                    else if (k == 10)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", dt.Rows[0]["CPNO"].ToString() == "" ? "" : "C.P. No. :  " + dt.Rows[0]["CPNO"].ToString(), true, "-1", "1");
                    }
                }
                // k advances once per cell, outside both column-count branches, so the two layouts
                // stay in step.
                k++;
                writer.WriteEndElement();// w:tc
            }
            writer.WriteEndElement();// /w:tr
        }
        writer.WriteEndElement();// /w:tbl
    }
    #endregion

    #region Write HTML
    /// <summary>
    /// Turns one suggestion into paragraphs. Line breaks become 'ÿ' markers, iTextSharp's
    /// HTMLWorker parses the text, and each parsed element becomes either a Word table through
    /// HtmlTable or '@'/'^' paragraphs. Text without both '&lt;table' and '&lt;/table&gt;' is
    /// HTML-encoded first, so any markup in it prints literally.
    /// </summary>
    protected void WriteHTML(ref XmlTextWriter writer, string contents)
    {
        bool started = false;
        try
        {
            // CRLF is replaced first so that it yields one marker instead of two when lone '\n'
            // characters are replaced next.
            contents = contents.Replace("\r\n", "ÿ");
            // Outside table content, spaces become '~/' placeholders and each tab becomes three;
            // CreateParagraph turns them back into spaces.
            if (!contents.ToLower().Contains("</table>"))
            {
                contents = contents.Replace("\n", "ÿ");
                contents = contents.Replace("\t", "~/~/~/");
                contents = contents.Replace(" ", "~/");
            }
            List<iTextSharp.text.IElement> htmlarraylist;
            if (contents.ToLower().Contains("</table>") && contents.ToLower().Contains("<table"))
            {
                // Table markup is parsed as HTML, so its tables come back as PdfPTable elements
                // for HtmlTable.
                htmlarraylist = iTextSharp.text.html.simpleparser.HTMLWorker.ParseToList(new StringReader(contents), null);
            }
            else
            {
                // Encoding first makes HTMLWorker see plain text, so a tag such as '<b>' appears
                // literally in the output.
                htmlarraylist = iTextSharp.text.html.simpleparser.HTMLWorker.ParseToList(new StringReader(HttpUtility.HtmlEncode(contents)), null);
            }
            foreach (iTextSharp.text.IElement elm in htmlarraylist)
            {
                // Set before anything is written for the element; once true, a later failure is
                // rethrown instead of adding raw text after partial output.
                started = true;
                iTextSharp.text.pdf.PdfPTable t = elm as iTextSharp.text.pdf.PdfPTable;
                if (t != null)
                {
                    // A parsed table is preceded by a numbered paragraph holding one space and
                    // followed by an empty paragraph.
                    CreateParagraph(ref writer, "both", "22", "Arial", "@ ", false, "-1", "1");
                    HtmlTable(ref writer, t);
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "-1", "1");
                }
                else
                {
                    for (int k = 0; k < elm.Chunks.Count; k++)
                    {
                        // Text with line markers is split into lines. The first line becomes a
                        // numbered '@' item and each later non-blank line an indented '^'
                        // continuation, so 'AÿB' gives numbered A, then indented B. A blank first
                        // line means no numbered paragraph, and all-blank text leaves one empty
                        // paragraph with zero after-spacing.
                        if (elm.Chunks[k].Content.IndexOf("ÿ") >= 0)
                        {
                            string[] lines = elm.Chunks[k].Content.Trim().Split('ÿ');
                            bool isWritten = false;
                            for (int a = 0; a < lines.Length; a++)
                            {
                                if (lines[a].Trim() != "")
                                {
                                    isWritten = true;
                                    CreateParagraph(ref writer, "both", "22", "Arial", (a == 0 ? "@" : "^") + lines[a], false, "-1", "1");
                                }
                            }
                            if (!isWritten)
                            {
                                CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                            }
                        }
                        else
                        {
                            // A chunk without markers becomes its own numbered item, so several
                            // chunks in one element produce several items.
                            CreateParagraph(ref writer, "both", "22", "Arial", "@" + elm.Chunks[k].Content, false, "-1", "1");
                        }
                    }
                }
            }
        }
        catch
        {
            // If parsing fails before any element was processed, the whole prepared text is
            // written as one numbered paragraph, with its '~/' placeholders restored to spaces by
            // CreateParagraph.
            if (started) throw;
            CreateParagraph(ref writer, "both", "22", "Arial", "@"+contents, false, "-1", "1");
        }
    }

    /// <summary>
    /// Copies a parsed iTextSharp table into a w:tbl indented 1440 twips, splitting 9076 twips
    /// evenly between the columns; a cell holding a nested table recurses into this method.
    /// </summary>
    protected void HtmlTable(ref XmlTextWriter writer, iTextSharp.text.pdf.PdfPTable table)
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
        writer.WriteAttributeString("w:w", "1440");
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
        writer.WriteEndElement();//w:tblPr

        for (int j = 0; j < table.NumberOfColumns; j++)
        {
            writer.WriteStartElement("w:gridCol");
            // Uses integer division, so 3 columns give 9076 / 3 = 3025 twips each; a table with
            // zero columns would throw DivideByZeroException.
            writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
            writer.WriteEndElement();//w:gridCol
        }

        for (int i = 0; i < table.Rows.Count; i++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");
            // Cells are read by column index up to NumberOfColumns, and a null entry is treated as
            // an empty cell.
            iTextSharp.text.pdf.PdfPCell[] cells = table.GetRow(i).GetCells();
            for (int j = 0; j < table.NumberOfColumns; j++)
            {
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");

                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();//w:tcW
                writer.WriteEndElement();//w:tcPr
                // Every w:tc gets at least one paragraph, because WordprocessingML requires a cell
                // to end with one; empty or missing cells get an empty paragraph.
                if (cells[j] == null || cells[j].CompositeElements == null)
                {
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                }
                else
                {
                    Boolean blValue = false;
                    // blValue records whether this cell received any paragraph or table.
                    for (int k = 0; k < cells[j].CompositeElements.Count; k++)
                    {
                        iTextSharp.text.pdf.PdfPTable t = cells[j].CompositeElements[k] as iTextSharp.text.pdf.PdfPTable;
                        if (t != null)
                        {
                            blValue = true;
                            HtmlTable(ref writer, t);
                            // A nested table cannot be the last element of a cell, so an empty
                            // paragraph follows it.
                            writer.WriteStartElement("w:p");
                            writer.WriteAttributeString("w:rsidR", "00000000");
                            writer.WriteAttributeString("w:rsidRDefault", "00A61170");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            string strText = "";
                            for (int m = 0; m < cells[j].CompositeElements[k].Chunks.Count; m++)
                            {
                                // The chunks of one element are joined with their 'ÿ' line markers
                                // removed, so a multi-line cell entry becomes one paragraph;
                                // results that are only whitespace are skipped.
                                strText += cells[j].CompositeElements[k].Chunks[m].Content.Replace("ÿ", "");
                            }
                            if (strText.Trim() != "")
                            {
                                blValue = true;
                                CreateParagraph(ref writer, "both", "22", "Arial", strText, false, "0", "1");
                            }
                        }
                    }
                    // If nothing was written, an empty paragraph keeps the cell valid.
                    if (!blValue)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                    }
                }
                writer.WriteEndElement();//w:tc
            }
            writer.WriteEndElement();// /w:tr
        }
        writer.WriteEndElement();// /w:tbl
    }
    #endregion

    #region Save File
    /// <summary>
    /// Packages the finished XML with ClsZip into ~/attachments/&lt;base&gt;.docx, where
    /// &lt;base&gt; is the XML file name without its extension, and returns only that file name. If
    /// the XML file does not exist, it returns an empty string and nothing is packaged.
    /// </summary>
    protected string SaveFile(string FileName)
    {
        if (File.Exists(FileName))
        {
            string zipFileName = Path.GetFileNameWithoutExtension(FileName);
            ClsZip objClsZip = new ClsZip();
            // IsImageOnReport, set from the letterhead writer, chooses the source folder passed to
            // ZipFiles: ~/Downloads/Docx normally, or ~/Downloads/Temp when it is true.
            if (IsImageOnReport == false)
            {
                objClsZip.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Docx/"), HttpContext.Current.Server.MapPath("~/attachments/" + zipFileName + ".docx"), "", "*.*", true, FileName);
            }
            else
            {
                objClsZip.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Temp/"), HttpContext.Current.Server.MapPath("~/attachments/" + zipFileName + ".docx"), "", "*.*", true, FileName);
            }
            // GenerateMGT8Report joins this name with the download name using '*'.
            return zipFileName + ".docx";
        }
        else
        {
            return "";
        }
    }
    #endregion

    #endregion
}
