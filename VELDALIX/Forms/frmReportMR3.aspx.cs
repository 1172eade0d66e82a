/*
 * Builds the MR-3 secretarial audit report as a WordprocessingML body, packages it as a .docx and
 * serves it for download. Page_Load turns the user away unless the company, client and year are in
 * the session. The Generate button runs Report, which reads the client's CIN, runs spMR3 and
 * writes the document XML through CreateParagraph, WriteHTML, HtmlTable and CreateTable. It then
 * passes the XML file to SaveFile, which hands it to ClsZip. Report keeps the resulting .docx name
 * in hfValue, and on a later postback the download handler reads that name back, checks
 * registration and the name, and passes it on. IsTemplate and IsImageOnReport are set while the
 * document is written and read at its end and in SaveFile.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Text;
using System.IO;
using System.Web.SessionState;
using System.Web.Profile;
using System.Data.SqlClient;
using System.Web.Services;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;
using System.Collections.Generic;

/// <summary>
/// IRequiresSessionState gives every handler read-write Session access. Report reads the company,
/// client, year and user ids from the session, and the download handler reads the registration
/// values.
/// </summary>
public class Forms_frmReportMR3 : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// CINNo and CYear are filled by Report from the client query and the session year, and both go
    /// into the generated file names.
    /// </summary>
    private string CINNo;
    private string CYear;
    private string path;
    /// <summary>
    /// Set to 1 when the letterhead template is on. Report then closes the document with the
    /// letterhead page settings instead of the default ones.
    /// </summary>
    private int IsTemplate = 0;
    /// <summary>
    /// Asked about template id 240 both to check whether a letterhead is set and to write it at the
    /// top of the body.
    /// </summary>
    private ClsLaterHeadMaster LeterHead = new ClsLaterHeadMaster();
    /// <summary>
    /// Holds the value returned by LeterHead.GenerateReport. SaveFile uses it to choose between the
    /// Temp and Docx folders under Downloads.
    /// </summary>
    private bool IsImageOnReport = false;

    protected System.Web.UI.WebControls.Literal ltMessage;
    protected System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected System.Web.UI.WebControls.Literal ltTitle;
    protected System.Web.UI.WebControls.HiddenField hfValue;
    protected System.Web.UI.WebControls.Button btnGenerate;
    protected System.Web.UI.WebControls.Button btnDownloadDocs;
    protected System.Web.UI.UpdateProgress UpdProgress;
    protected System.Web.UI.HtmlControls.HtmlTableRow tr1;
    protected System.Web.UI.UpdatePanel up1;

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// hst gathers the stored-procedure parameters as an instance field. Hashtable.Add throws on a
    /// key that is already present, so Report can fill it only once per page instance.
    /// </summary>
    clsDBOperation obj = new clsDBOperation();
    Hashtable hst = new Hashtable();
    string FormType = "";

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)this.Context.Profile;
        }
    }




    /// <summary>
    /// The checks run in order: company first, then client, then financial year. Each failure
    /// leaves the page before the next check, so later code can assume the earlier session values
    /// exist.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
            // The script opens the default page with the "_parent" target, so the enclosing frame
            // navigates instead of only this page.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }

        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }

        if (Session["FinYear"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }

        //Block old records.

        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) < 2014)
        {
            // FinYear must start with a four-digit year. For example, "2013-14" parses to 2013,
            // which is below 2014, so the user is sent to Home. A value whose first four
            // characters are not digits makes Convert.ToInt32 throw.
            Response.Redirect("Home.aspx");
        }
    }

    /// <summary>
    /// The string Report returns is discarded here. The user sees the outcome through hfValue and
    /// the enabled state of btnDownloadDocs.
    /// </summary>
    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        Report();
    }
    /// <summary>
    /// Loads the client and the report data, writes the whole document XML in reading order,
    /// packages it, and returns "docx name*session-based name". It returns "" when the client id is
    /// not numeric, the client is not found, the XML file cannot be opened, or packaging finds no
    /// file.
    /// </summary>
    protected string Report()
    {


        string ClientID = Session["ClientId"].ToString();
        string CompID = Session["CompID"].ToString();
        long clientNo;
        // A non-numeric client id stops the method before any query runs, and the download button
        // keeps its previous state.
        if (!long.TryParse(ClientID, out clientNo))
        {
            return "";
        }
        // The client number is inserted as a parsed long, and single quotes in the company id are
        // doubled. Ordering by sFinYear descending makes row 0 the joined row with the latest
        // year, and CINNo is read from that row.
        DataSet dsClient = obj.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + clientNo + " AND CM.uCompID='" + CompID.Replace("'", "''") + "' ORDER BY sFinYear desc ");

        if (dsClient.Tables[0].Rows.Count == 0)
        {
            return "";
        }

        CINNo = dsClient.Tables[0].Rows[0]["sCIN"].ToString();
        CYear = Session["FinYear"].ToString();
        path = Server.MapPath(@"~");
        // All five parameters come from the session, so UserId must also be set or the ToString
        // call throws.
        hst.Add("Action", "MR3Report");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBY", Session["UserId"].ToString());
        // Report reads the result tables as follows: 0 holds the company name and period end, 7 is
        // the fallback for both, 1 lists the Acts, 2 the SEBI regulations, 3 other clauses, 4 an
        // HTML block, 5 the audit-period events, and 6 the auditor details and observation.
        DataSet dsMR3 = obj.GetDataSet("spMR3", CommandType.StoredProcedure, hst);

        String firm = "", auditor = "", sAdtr1 = "", sName = "", sfirmname = "";
        // Table 6 holds the auditor details. Filling in the firm name selects plural wording,
        // filling in only the CS name selects singular, and leaving both empty gives the "I/We"
        // form.
        if (dsMR3.Tables[6].Rows.Count > 0)
        {
            sName = dsMR3.Tables[6].Rows[0]["Nameoffirm"].ToString();
            sfirmname = dsMR3.Tables[6].Rows[0]["NameofCs"].ToString();
        }

        // A filled-in firm name selects the plural pronouns, with or without a CS name.
        if (sName != "")
        {
            // firm follows "provided", auditor follows "Based on" and "in", and sAdtr1 starts
            // sentences with its own trailing space. With a firm name set, the text reads
            // "provided us a reasonable basis" and "We hereby report that in our opinion".
            firm = " us";
            auditor = " our";
            sAdtr1 = "We ";
        }
        else if (sfirmname != "")
        {
            firm = " me";
            auditor = " my";
            sAdtr1 = "I ";
        }
        else
        {
            firm = " me/us";
            auditor = " my/our";
            sAdtr1 = "I/We ";
        }



        // Both the XML written here and the .docx named in SaveFile sit in this attachments
        // folder, which is created on first use.
        string repfilename = HttpContext.Current.Server.MapPath("~/attachments");
        String DateOfEndOfReportingPeriod = "";
        String sNameOfCompany = "";

        if (!Directory.Exists(repfilename))
        {
            Directory.CreateDirectory(repfilename);
        }

        // MyFileName goes only into the return value. The file actually written comes from
        // FilePath, and its timestamp and unique suffix keep runs from overwriting each other.
        string MyFileName = "MR3" + "" + CYear + "" + "_" + CINNo + "_" + Session.SessionID + ".docx";
        // The written file is named like "MR3_<year>_<CIN>_<ddMMyyyyHHmmss>_<32 hex digits>.xml".
        // SaveFile reuses its base name for the .docx.
        string FilePath = repfilename + "\\" + "MR3_" + CYear + "_" + CINNo + "_" + System.DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + Guid.NewGuid().ToString("N") + ".xml";
        // When Table 0 is empty, Table 7 must have a row, or the fallback indexing throws.
        if (dsMR3.Tables[0].Rows.Count > 0)
        {
            // Only the first ten characters are parsed as a date. In a custom format the "/"
            // stands for the culture's date separator, so the Replace turns any "-" back into "/".
            // The leading and trailing spaces keep the date apart from the words around it once it
            // is placed between "$" markers.
            DateOfEndOfReportingPeriod = " " + Convert.ToDateTime(dsMR3.Tables[0].Rows[0]["DateOfEndOfReportingPeriod"].ToString().Substring(0, 10)).ToString("dd/MMM/yyyy").Replace('-', '/') + " ";
            sNameOfCompany = " " + dsMR3.Tables[0].Rows[0]["NameOfCompany"].ToString() + " ";
        }
        else
        {
            DateOfEndOfReportingPeriod = " " + Convert.ToDateTime(dsMR3.Tables[7].Rows[0]["DateOfEndOfReportingPeriod"].ToString().Substring(0, 10)).ToString("dd/MMM/yyyy").Replace('-', '/') + " ";
            sNameOfCompany = " " + dsMR3.Tables[7].Rows[0]["NameOfCompany"].ToString() + " ";
        }

        XmlTextWriter Validatewriter;
        try
        {
            // If the file cannot be created, the method returns "" without touching hfValue or the
            // download button.
            Validatewriter = new XmlTextWriter(FilePath, Encoding.UTF8);
        }
        catch
        {
            return "";
        }

        Validatewriter.WriteStartDocument(true);
        Validatewriter.WriteStartElement("w:document");
        Validatewriter.WriteAttributeString("xmlns:wpc", "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas");
        Validatewriter.WriteAttributeString("xmlns:mc", "http://schemas.openxmlformats.org/markup-compatibility/2006");
        Validatewriter.WriteAttributeString("xmlns:o", "urn:schemas-microsoft-com:office:office");
        Validatewriter.WriteAttributeString("xmlns:r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
        Validatewriter.WriteAttributeString("xmlns:m", "http://schemas.openxmlformats.org/officeDocument/2006/math");
        Validatewriter.WriteAttributeString("xmlns:v", "urn:schemas-microsoft-com:vml");
        Validatewriter.WriteAttributeString("xmlns:wp14", "http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing");
        Validatewriter.WriteAttributeString("xmlns:wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
        Validatewriter.WriteAttributeString("xmlns:w10", "urn:schemas-microsoft-com:office:word");
        Validatewriter.WriteAttributeString("xmlns:w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
        Validatewriter.WriteAttributeString("xmlns:w14", "http://schemas.microsoft.com/office/word/2010/wordml");
        Validatewriter.WriteAttributeString("xmlns:wpg", "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup");
        Validatewriter.WriteAttributeString("xmlns:wpi", "http://schemas.microsoft.com/office/word/2010/wordprocessingInk");
        Validatewriter.WriteAttributeString("xmlns:wne", "http://schemas.microsoft.com/office/word/2006/wordml");
        Validatewriter.WriteAttributeString("xmlns:wps", "http://schemas.microsoft.com/office/word/2010/wordprocessingShape");
        // Under markup compatibility, mc:Ignorable names the w14 and wp14 prefixes as ones a
        // consumer that does not know them may skip.
        Validatewriter.WriteAttributeString("mc:Ignorable", "w14 wp14");

        Validatewriter.WriteStartElement("w:body");

        // When a letterhead is set, its content is written into the body before any report
        // paragraph, so it appears at the top.
        int isLeterHeadSet = LeterHead.checkTemplate(240);  // if letter head is ON

        if (isLeterHeadSet != 0)
        {
            IsImageOnReport = LeterHead.GenerateReport(Validatewriter, 240);
            IsTemplate = 1;
        }

        // Font sizes are half-points, so "22" is 11 pt. An after-space of "-1" makes
        // CreateParagraph write neither w:after nor w:line.
        CreateParagraph(ref Validatewriter, "center", "22", "Arial", "Form No. MR-3", true, "-1", "1");
        CreateParagraph(ref Validatewriter, "center", "22", "Arial", "SECRETARIAL AUDIT REPORT", true, "-1", "1");
        // The text between the two "$" markers becomes a separate bold run, because this text
        // starts with "FOR THE FINANCIAL YEAR ENDED", one of the prefixes CreateParagraph splits
        // on.
        CreateParagraph(ref Validatewriter, "center", "22", "Arial", "FOR THE FINANCIAL YEAR ENDED $" + DateOfEndOfReportingPeriod + "$", false, "-1", "1");
        CreateParagraph(ref Validatewriter, "center", "22", "Arial", "[Pursuant to section 204 (1) of the Companies Act, 2013 and rule No. 9 of the Companies (Appointment and Remuneration Personnel) Rules, 2014]", false, "-1", "1");

        CreateParagraph(ref Validatewriter, "left", "22", "Arial", "To,", false, "-1", "1");
        CreateParagraph(ref Validatewriter, "left", "22", "Arial", "The Members,", false, "-1", "1");
        CreateParagraph(ref Validatewriter, "left", "22", "Arial", sNameOfCompany, true, "-1", "1");

        // This text starts with "I/We have conducted the secretarial", so CreateParagraph splits
        // it at the "$" markers and the company name between them comes out bold.
        CreateParagraph(ref Validatewriter, "both", "22", "Arial", "I/We have conducted the secretarial audit of the compliance of applicable statutory provisions and the adherence to good corporate practices by $" + sNameOfCompany + "$  (hereinafter called the company). Secretarial Audit was conducted in a manner that provided" + (firm).ToString() + " a reasonable basis for evaluating the corporate conducts/statutory compliances and expressing my opinion thereon.", false, "-1", "1");
        CreateParagraph(ref Validatewriter, "both", "22", "Arial", "Based on" + (auditor).ToString() + " verification of the company’s books, papers, minute books, forms and returns filed and other records maintained by the company and also the information provided by the Company, its officers, agents and authorized representatives during the conduct of secretarial audit," + sAdtr1 + "hereby report that in" + (auditor).ToString() + " opinion, the company has, during the audit period covering the financial year ended on $" + DateOfEndOfReportingPeriod + "$ complied with the statutory provisions listed hereunder and also that the Company has proper Board-processes and compliance-mechanism in place to the extent, in the manner and subject to the reporting made hereinafter:", false, "-1", "1");
        CreateParagraph(ref Validatewriter, "both", "22", "Arial", "" + sAdtr1 + "have examined the books, papers, minute books, forms and returns filed and other records maintained by the Company for the financial year ended on $" + DateOfEndOfReportingPeriod + "$ according to the provisions of:", false, "-1", "1");
        // Each Act row gets the "^" prefix, which makes it a level-1 list item. The SEBI heading
        // is written after the last Act only if Table 2 has rows, so an empty Table 1 leaves Table
        // 2's items without that heading.
        for (int j = 0; j < dsMR3.Tables[1].Rows.Count; j++)
        {
            WriteHTML(ref Validatewriter, "^" + dsMR3.Tables[1].Rows[j][0].ToString());
            if ((j + 1) == dsMR3.Tables[1].Rows.Count && dsMR3.Tables[2].Rows.Count > 0)
            {
                CreateParagraph(ref Validatewriter, "both", "22", "Arial", "^The following Regulations and Guidelines prescribed under the Securities and Exchange Board of India Act, 1992 (‘SEBI Act’):-", false, "-1", "1");
            }
        }
        if (dsMR3.Tables[2].Rows.Count > 0)
        {
            for (int j = 0; j < dsMR3.Tables[2].Rows.Count; j++)
            {
                // The "@" prefix makes each SEBI regulation a level-2 list item under the heading
                // written above.
                WriteHTML(ref Validatewriter, "@" + dsMR3.Tables[2].Rows[j][0].ToString());
            }
        }

        // The introductory sentence appears only when Table 3 has rows. Each of its rows becomes a
        // level-3 list item through the "~" prefix.
        if (dsMR3.Tables[3].Rows.Count > 0)
        {
            CreateParagraph(ref Validatewriter, "both", "22", "Arial", "" + sAdtr1 + "have also examined compliance with the applicable clauses of the following:", false, "-1", "1");
        }
        for (int j = 0; j < dsMR3.Tables[3].Rows.Count; j++)
        {
            WriteHTML(ref Validatewriter, "~" + dsMR3.Tables[3].Rows[j][0].ToString());
        }

        // The observation HTML from Table 6 is written with no list prefix. The "subject to the
        // following observations" wording is chosen only when that text is non-empty.
        if (dsMR3.Tables[6].Rows.Count > 0 && dsMR3.Tables[6].Rows[0]["observation"].ToString() != "")
        {
            CreateParagraph(ref Validatewriter, "both", "22", "Arial", "During the period under review the Company has complied with the provisions of the Act, Rules, Regulations, Guidelines, Standards, etc. mentioned above subject to the following observations:", false, "-1", "1");
            WriteHTML(ref Validatewriter, dsMR3.Tables[6].Rows[0]["observation"].ToString());
        }
        else
        {
            CreateParagraph(ref Validatewriter, "both", "22", "Arial", "During the period under review the Company has complied with the provisions of the Act, Rules, Regulations, Guidelines, Standards, etc. mentioned above.", false, "-1", "1");
        }
        if (dsMR3.Tables[4].Rows.Count > 0)
        {
            WriteHTML(ref Validatewriter, dsMR3.Tables[4].Rows[0][0].ToString());
        }

        if (dsMR3.Tables[5].Rows.Count > 0)
        {
            // The text starts with "$", so the run before the first marker is empty and the bold
            // run holds, for example, "We further report that ". Each event below gets "%", which
            // makes it a level-8 list item.
            CreateParagraph(ref Validatewriter, "both", "22", "Arial", "$" + sAdtr1 + "further report that $  during the audit period the company has done:", false, "-1", "1");
            for (int j = 0; j < dsMR3.Tables[5].Rows.Count; j++)
            {
                WriteHTML(ref Validatewriter, "%" + dsMR3.Tables[5].Rows[j][0].ToString());
            }
        }
        else
        {
            CreateParagraph(ref Validatewriter, "both", "22", "Arial", "$" + sAdtr1 + "further report that $  during the audit period the company has not done any changes or events during the audit period.", false, "-1", "1");

        }
        DataTable dt = new DataTable();
        dt = dsMR3.Tables[6];
        if (dsMR3.Tables[6].Rows.Count > 0)
        {
            // With "2" as the after-space, this spacer gets w:after="2" and double line spacing
            // ahead of the signature table.
            CreateParagraph(ref Validatewriter, "left", "22", "Arial", " ", false, "2", "1");
            CreateTable(ref Validatewriter, dt, false, false);
        }
        else
        {
            // This table is built with exactly six columns, which is the count that makes
            // CreateTable fill its cells with the "Place", "Signature" and "Date" labels instead
            // of reading auditor fields.
            DataTable dtBlankSignature = new DataTable();
            dtBlankSignature.Columns.Add("Place", typeof(String));
            dtBlankSignature.Columns.Add("Date", typeof(String));
            dtBlankSignature.Columns.Add("NameOfFirm", typeof(String));
            dtBlankSignature.Columns.Add("NameOfCS", typeof(String));
            dtBlankSignature.Columns.Add("Status", typeof(String));
            dtBlankSignature.Columns.Add("CPNO", typeof(String));
            DataRow drBlankSignature = dtBlankSignature.NewRow();
            drBlankSignature["Place"] = "";
            drBlankSignature["Date"] = "";
            drBlankSignature["Nameoffirm"] = "";
            drBlankSignature["NameofCs"] = "";
            drBlankSignature["Status"] = "";
            drBlankSignature["CPNO"] = "";
            dtBlankSignature.Rows.Add(drBlankSignature);

            CreateParagraph(ref Validatewriter, "left", "22", "Arial", " ", false, "2", "1");
            CreateTable(ref Validatewriter, dtBlankSignature, false, false);
        }

        // Without a letterhead the default section is used (top margin 1440). With one, the top
        // margin is 500 and a centered blank paragraph follows the section properties.
        if (IsTemplate != 1)
        {
            CreatePageSetting(ref Validatewriter);
        }
        else
        {
            CreatePageSetting(ref Validatewriter, "12240", "15840", "720", "500", "1440", "720", "720", "720", "0");
            CreateParagraph(ref Validatewriter, "center", "22", "Arial", " ", true, "-1", "1");
        }

        // The two end calls close w:body and then w:document. Close flushes and releases the file,
        // which SaveFile then looks for on disk.
        Validatewriter.WriteEndElement();
        Validatewriter.WriteEndElement();
        Validatewriter.Close();

        String sFilepath = SaveFile(FilePath);

        if (sFilepath != "")
        {
            btnDownloadDocs.Enabled = true;
        }
        else
        {
            btnDownloadDocs.Enabled = false;
        }

        // Only the .docx name is kept in the hidden field, and the download postback reads it from
        // there.
        hfValue.Value = sFilepath;
        if (sFilepath != "")
        {
            return sFilepath + "*" + MyFileName;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Lowercases only the first character, so "Company" becomes "company". First() throws on an
    /// empty string.
    /// </summary>
    private string ReplacefirstCharactertolower(string p)
    {
        return string.Format("{0}{1}", p.First().ToString().ToLowerInvariant(), p.Substring(1));
    }

    //Create Document function start here
    #region Word Start here


    protected void CreatePageSetting(ref XmlTextWriter writer)
    {
        // Sizes are in twentieths of a point (1440 per inch): 12240 by 15840 is an 8.5 by 11 inch
        // page, with half-inch side margins and one-inch top and bottom margins.
        CreatePageSetting(ref writer, "12240", "15840", "720", "1440", "1440", "720", "720", "720", "0");
    }
    /// <summary>
    /// The shorter overloads fill the remaining values with defaults and delegate to the
    /// nine-argument version, which writes the actual elements.
    /// </summary>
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
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft, string PgMarHeader, string PgMarFooter, string PgMarGutter)
    {
        // Writes one section-properties element holding the page size, margins, column spacing and
        // grid pitch. Report writes it just before closing the body, so it applies to the whole
        // document.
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

    protected void CreateParagraph(ref XmlTextWriter writer, string ParagraphText)
    {
        // Left-aligned 11.5 pt Times New Roman with no after-spacing.
        CreateParagraph(ref writer, "left", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }

    /// <summary>
    /// Writes one w:p. The text's leading marker characters pick a list level or indent. For a
    /// fixed set of sentence openings, the text is cut at two "$" markers into normal, bold and
    /// final runs. The final run is bold only when FontBold is true. PrAfterSpace drives both the
    /// after-spacing and the line spacing.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold, string PrAfterSpace, string PrLineSpace)
    {
        // WriteHTML carries spaces as "/~", and this turns each back into a space before any
        // marker or prefix test.
        ParagraphText = ParagraphText.Replace("/~", " ");
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");

        writer.WriteStartElement("w:pPr");

        writer.WriteStartElement("w:spacing");
        // "-1" omits w:after. Any other value is written as given in twentieths of a point.
        if (PrAfterSpace != "-1")
        {
            writer.WriteAttributeString("w:after", PrAfterSpace);
        }

        // Line spacing is in 240ths of a line with the auto rule: "0" and "1" give single spacing,
        // "1.5" gives 360 and "2" gives 480. Other values write no w:line.
        if (PrAfterSpace == "0" || PrAfterSpace == "1")
            writer.WriteAttributeString("w:line", "240");
        else if (PrAfterSpace == "1.5")
            writer.WriteAttributeString("w:line", "360");
        else if (PrAfterSpace == "2")
            writer.WriteAttributeString("w:line", "480");

        writer.WriteAttributeString("w:lineRule", "auto");
        writer.WriteEndElement();

        // The list prefixes are tested in the order "@", "^", "~", "%", and each test sees the
        // text after earlier prefixes are removed. They map to levels 2, 1, 3 and 8 of numbering
        // definition 1.
        if (ParagraphText.StartsWith("@"))
        {
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numPr");

            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "2");
            writer.WriteEndElement();

            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        if (ParagraphText.StartsWith("^"))
        {
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numPr");

            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();

            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        if (ParagraphText.StartsWith("~"))
        {
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numPr");

            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "3");
            writer.WriteEndElement();

            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        if (ParagraphText.StartsWith("%"))
        {
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numPr");

            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "8");
            writer.WriteEndElement();

            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        // "*" and "|" are not list items. They only indent the paragraph's left edge, by 1440 (one
        // inch) and 2160 (one and a half inches).
        if (ParagraphText.StartsWith("*"))
        {
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:ind");
            writer.WriteAttributeString("w:left", "1440");
            writer.WriteEndElement();
        }

        if (ParagraphText.StartsWith("|"))
        {
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:ind");
            writer.WriteAttributeString("w:left", "2160");
            writer.WriteEndElement();
        }

        // These run properties sit inside w:pPr and format the paragraph mark. The runs written
        // below carry their own font and size.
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

        // The text must hold at least two "$" markers, because IndexOf returning -1 makes
        // Substring throw. For "Based on our verification ... ended on $ X $ complied ...", the
        // first run ends before " X ", the bold run is " X ", and the rest becomes the last run.
        if (ParagraphText.StartsWith("I/We have conducted the secretarial") || ParagraphText.StartsWith("FOR THE FINANCIAL YEAR ENDED") || ParagraphText.StartsWith("Based on") || ParagraphText.StartsWith("I have examined") || ParagraphText.StartsWith("I/We have examined") || ParagraphText.StartsWith("We have examined ") || ParagraphText.StartsWith("I further report that") || ParagraphText.StartsWith("We further report that") || ParagraphText.Contains("further report that $  during"))
        {
            writer.WriteStartElement("w:r");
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

            // This first run is always non-bold, whatever FontBold says.
            writer.WriteElementString("w:t", ParagraphText.Substring(0, ParagraphText.IndexOf("$")));

            writer.WriteEndElement();

            // The text is moved past the first "$" so that the next IndexOf finds the closing
            // marker.
            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1);

            writer.WriteStartElement("w:r");
            writer.WriteStartElement("w:rPr");

            writer.WriteStartElement("w:rFonts");
            writer.WriteAttributeString("w:ascii", FontName);
            writer.WriteAttributeString("w:hAnsi", FontName);
            writer.WriteAttributeString("w:cs", FontName);
            writer.WriteEndElement();

            writer.WriteElementString("w:b", "");
            writer.WriteElementString("w:bCs", "");

            writer.WriteStartElement("w:sz");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();

            writer.WriteStartElement("w:szCs");
            writer.WriteAttributeString("w:val", FontSize);
            writer.WriteEndElement();

            writer.WriteEndElement();

            // xml:space="preserve" keeps the padding spaces around the bold value, so it does not
            // run into the neighbouring words.
            writer.WriteStartElement("w:t", "");
            writer.WriteAttributeString("xml:space", "preserve");
            writer.WriteString(ParagraphText.Substring(0, ParagraphText.IndexOf("$")));

            writer.WriteEndElement();
            writer.WriteEndElement();

            // After the closing "$" is dropped, what remains falls through to the normal final
            // run.
            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1);
        }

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

        writer.WriteElementString("w:t", ParagraphText);

        writer.WriteEndElement();

        writer.WriteEndElement();
    }

    /// <summary>
    /// Builds the numeral greedily from the largest value that fits: 94 becomes "XC" + ToRoman(4) =
    /// "XCIV". Zero and negative numbers give an empty string.
    /// </summary>
    public static string ToRoman(int number)
    {
        if (number < 1) return string.Empty;
        if (number >= 100) return "C" + ToRoman(number - 100);
        if (number >= 90) return "XC" + ToRoman(number - 90);
        if (number >= 50) return "L" + ToRoman(number - 50);
        if (number >= 40) return "XL" + ToRoman(number - 40);
        if (number >= 10) return "X" + ToRoman(number - 10);
        if (number >= 9) return "IX" + ToRoman(number - 9);
        if (number >= 5) return "V" + ToRoman(number - 5);
        if (number >= 4) return "IV" + ToRoman(number - 4);
        if (number >= 1) return "I" + ToRoman(number - 1);
        throw new ArgumentOutOfRangeException("something bad happend");
    }

    /// <summary>
    /// Writes a borderless two-column, five-row signature block from row 0 of dt. The cells are
    /// numbered 1 to 10 left to right, top to bottom, so the left column holds place and date and
    /// the right column holds firm, CS name, status, membership number and CP number.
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

        // Two grid columns of 6076 twips each, matching the cell widths set below.
        for (int x = 0; x <= 1; x++)
        {
            writer.WriteStartElement("w:gridCol"); writer.WriteAttributeString("w:w", "6076"); writer.WriteEndElement();
        }

        int count = 1;
        // The first row is given a height of 450. count runs across both cells of each row, so
        // cell 3 is the left cell of the second row.
        for (int i = 0; i < 5; i++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "00653000");
            writer.WriteAttributeString("w:rsidTr", "00A825E3");

            if (i < 1)
            {
                writer.WriteStartElement("w:trPr");
                writer.WriteStartElement("w:trHeight");
                writer.WriteAttributeString("w:val", "450");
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

                // Exactly six columns is read as the blank placeholder table, which gets only
                // labels. Any other column count is treated as a filled auditor row, and the named
                // columns are read from it.
                if (dt.Columns.Count == 6)
                {
                    if (count == 1)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Place :  ", false, "-1", "1");
                    }
                    else if (count == 2)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Signature :  ", false, "-1", "1");
                    }
                    else if (count == 3)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Date :  ", false, "-1", "1");
                    }
                    else if (count == 4)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "", false, "-1", "1");
                    }
                    else if (count == 5)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (count == 6)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "", false, "-1", "1");

                    }
                    else if (count == 7)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (count == 8)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");

                    }
                    else if (count == 9)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (count == 10)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                }
                else
                {
                    string membershiptype = "";
                    // "1" in Associatefellow prefixes the membership number with "A" and any other
                    // value with "F". For example, "1" with number "1234" prints "A1234".
                    membershiptype = ((dt.Rows[0]["Associatefellow"].ToString()) == "1" ? ("A") : ("F"));
                    if (count == 1)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Place : " + (dt.Rows[0]["place"].ToString() == "" ? "" : dt.Rows[0]["place"].ToString()), true, "-1", "1");
                    }
                    else if (count == 2)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", dt.Rows[0]["NameOfFirm"].ToString(), true, "-1", "1");

                    }
                    else if (count == 3)
                    {
                        // A non-empty date is parsed and shown as dd/MMM/yyyy. A text that cannot
                        // be parsed as a date makes Convert.ToDateTime throw.
                        CreateParagraph(ref writer, "left", "22", "Arial", "Date : " + (dt.Rows[0]["Date"].ToString() == "" ? "" : Convert.ToDateTime(dt.Rows[0]["Date"].ToString()).ToString("dd/MMM/yyyy")), true, "-1", "1");
                    }
                    else if (count == 4)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", (dt.Rows[0]["NameOfcs"].ToString() == "" ? "" : dt.Rows[0]["NameOfcs"].ToString()), true, "-1", "1");
                    }
                    else if (count == 5)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (count == 6)
                    {
                        // Status "0" prints nothing, "1" prints "Proprietor", and any other value
                        // prints "Partner".
                        CreateParagraph(ref writer, "center", "22", "Arial", (dt.Rows[0]["Status"].ToString() == "0" ? "" : (dt.Rows[0]["status"].ToString() == "1" ? "Proprietor" : "Partner")), true, "-1", "1");
                    }
                    else if (count == 7)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "", true, "-1", "1");
                    }
                    else if (count == 8)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", (dt.Rows[0]["MembershipNo"].ToString() == "" ? "" : membershiptype + dt.Rows[0]["MembershipNo"].ToString()), true, "-1", "1");
                    }
                    else if (count == 9)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "", true, "-1", "1");
                    }
                    else if (count == 10)
                    {
                        CreateParagraph(ref writer, "center", "22", "Arial", (dt.Rows[0]["CPNO"].ToString() == "" ? "" : dt.Rows[0]["CPNO"].ToString()), true, "-1", "1");
                    }
                }

                count++;
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        writer.WriteEndElement();
    }
    /// <summary>
    /// Converts stored HTML or plain text into Word paragraphs through iTextSharp's HTMLWorker. The
    /// leading marker that Report adds to the text is kept on the first paragraph, where
    /// CreateParagraph turns it into list formatting.
    /// </summary>
    protected void WriteHTML(ref XmlTextWriter writer, string contents)
    {
        bool started = false;
        try
        {
            // Line breaks become "ÿ" so they survive parsing as splittable markers. Bare "\n" and
            // spaces are rewritten only when no table is present, so table markup is parsed
            // unchanged.
            contents = contents.Replace("\r\n", "ÿ");
            if (!contents.Contains("</table>"))
            {
                contents = contents.Replace("\n", "ÿ");
                contents = contents.Replace(" ", "/~");
            }

            List<IElement> parsed;
            // Content with a complete table is parsed as HTML. Everything else is HTML-encoded
            // first, so any tags in it come out as literal text.
            if (contents.Contains("</table>") && contents.Contains("<table"))
            {
                parsed = HTMLWorker.ParseToList(new StringReader(contents), null);
            }
            else
            {
                parsed = HTMLWorker.ParseToList(new StringReader(HttpUtility.HtmlEncode(contents)), null);
            }

            // started records whether any parsed element was reached. The catch below uses it to
            // decide whether to rethrow.
            foreach (var item in parsed)
            {
                started = true;
                // Parsed tables are wrapped in a blank paragraph before and an empty one after, so
                // they are not directly next to other tables.
                PdfPTable itm = item as PdfPTable;
                if (itm != null)
                {
                    CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    HtmlTable(ref writer, itm);
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "-1", "1");
                }
                else
                {
                    for (int i = 0; i < item.Chunks.Count; i++)
                    {
                        // A chunk holding "ÿ" is split into one paragraph per non-blank line.
                        // Chunks without it become a single paragraph as they are.
                        if (item.Chunks[i].Content.IndexOf("ÿ") >= 0)
                        {
                            string[] contentSplit = item.Chunks[i].Content.Trim().Split('ÿ');
                            bool ChkIsBlank = false;
                            int iSpace = 0;
                            for (int j = 0; j < contentSplit.Length; j++)
                            {
                                if (contentSplit[j].Trim() != "")
                                {

                                    ChkIsBlank = true;
                                    // iSpace carries over to later lines of the same chunk. After
                                    // a line starting with "@", following lines get "|" (2160
                                    // indent). After "^", "~" or "%", they get "*" (1440 indent).
                                    // The first line keeps its own prefix and stays a list item.
                                    if (contentSplit[j].StartsWith("@"))
                                    {
                                        iSpace = 1;
                                    }
                                    else if (contentSplit[j].StartsWith("^") || contentSplit[j].StartsWith("~") || contentSplit[j].StartsWith("%"))
                                    {
                                        iSpace = 2;
                                    }

                                    if (iSpace == 1)
                                    {
                                        CreateParagraph(ref writer, "both", "22", "Arial", (j == 0 ? (contentSplit[j]) : ("|" + contentSplit[j])), false, "-1", "1");
                                    }
                                    else if (iSpace == 2)
                                    {
                                        CreateParagraph(ref writer, "both", "22", "Arial", (j == 0 ? (contentSplit[j]) : ("*" + contentSplit[j])), false, "-1", "1");
                                    }
                                    else if (j == 0 && contentSplit[j].Trim().Contains("I/We/~further/~report/~that"))
                                    {
                                        CreateParagraph(ref writer, "both", "22", "Arial", contentSplit[j], true, "-1", "1");
                                    }
                                    else
                                    {
                                        CreateParagraph(ref writer, "both", "22", "Arial", (j == 0 ? (contentSplit[j]) : (contentSplit[j])), false, "-1", "1");
                                    }
                                }

                            }
                            // A chunk whose lines are all blank still produces one empty paragraph
                            // with zero after-spacing.
                            if (!ChkIsBlank)
                            {
                                CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                            }
                        }
                        else
                        {
                            CreateParagraph(ref writer, "both", "22", "Arial", item.Chunks[i].Content, false, "-1", "1");
                        }

                    }
                }
            }
        }
        catch (Exception)
        {
            // An exception before any element was handled is swallowed and writes nothing. One
            // raised after output began is rethrown, because the writer may already hold partial
            // elements.
            if (started) throw;
        }
    }
    /// <summary>
    /// Converts a parsed PdfPTable into a w:tbl, recursing into nested tables. Every cell gets at
    /// least one paragraph, since WordprocessingML needs a cell's content to end with one.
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

        // The table is indented by 1440 twips, which lines it up with the "*"-indented paragraphs.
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

        writer.WriteEndElement();

        // 9076 twips are shared equally with integer division: three columns give 3025 each.
        for (int x = 0; x < table.NumberOfColumns; x++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
            writer.WriteEndElement();
        }

        for (int j = 0; j < table.Rows.Count; j++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "009E3448");
            writer.WriteAttributeString("w:rsidTr", "009E3448");

            // Null entries mark positions covered by a cell spanning from the left and are
            // skipped. gridSpan below keeps the row aligned to the grid.
            PdfPCell[] cells = table.GetRow(j).GetCells();
            for (int k = 0; k < table.NumberOfColumns; k++)
            {
                if (cells[k] == null)
                    continue;
                writer.WriteStartElement("w:tc");

                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", (9076 / table.NumberOfColumns).ToString());
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                if (cells[k].Colspan > 1)
                {
                    writer.WriteStartElement("w:gridSpan");
                    writer.WriteAttributeString("w:val", cells[k].Colspan.ToString());
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                if (cells[k].CompositeElements == null)
                {
                    CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                }
                else
                {
                    bool ChkIsBlank = false;
                    for (int i = 0; i < cells[k].CompositeElements.Count; i++)
                    {

                        PdfPTable itm = cells[k].CompositeElements[i] as PdfPTable;
                        if (itm != null)
                        {
                            ChkIsBlank = true;
                            // An empty paragraph follows each nested table, so the cell still ends
                            // with a paragraph.
                            HtmlTable(ref writer, itm);

                            writer.WriteStartElement("w:p");
                            writer.WriteAttributeString("w:rsidR", "00000000");
                            writer.WriteAttributeString("w:rsidRDefault", "00A61170");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            string content = "";
                            for (int l = 0; l < cells[k].CompositeElements[i].Chunks.Count; l++)
                            {
                                // All chunks of one element are joined, with the "ÿ" line markers
                                // removed, into a single paragraph. Whitespace-only text is
                                // skipped.
                                content = content + cells[k].CompositeElements[i].Chunks[l].Content.Replace("ÿ", "");
                            }
                            if (content.Trim() != "")
                            {
                                ChkIsBlank = true;
                                CreateParagraph(ref writer, "both", "22", "Arial", content, false, "0", "1");
                            }
                        }

                    }
                    if (!ChkIsBlank)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", "", false, "0", "1");
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        writer.WriteEndElement();
    }


    /// <summary>
    /// Runs only when the XML file exists. It passes ClsZip a folder under Downloads, the .docx
    /// path in attachments with the XML's base name, and the XML path. It returns that .docx name,
    /// or "" when the XML is missing.
    /// </summary>
    protected string SaveFile(string FileName)
    {
        if (File.Exists(FileName))
        {
            string filenameWeb = Path.GetFileNameWithoutExtension(FileName);

            ClsZip obj = new ClsZip();

            // The folder passed to ClsZip depends on the letterhead result: Temp when
            // GenerateReport returned true, Docx otherwise.
            if (!IsImageOnReport)
            {
                obj.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Docx/"), HttpContext.Current.Server.MapPath("~/attachments/" + filenameWeb + ".docx"), "", "*.*", true, FileName);
            }
            else
            {
                obj.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Temp/"), HttpContext.Current.Server.MapPath("~/attachments/" + filenameWeb + ".docx"), "", "*.*", true, FileName);
            }

            // The return value is the bare file name, not a path. The download handler checks and
            // uses it as a name only.
            return filenameWeb + ".docx";
        }
        else
        {
            return "";
        }
    }

    #endregion Word End Here

    /// <summary>
    /// Rejects any name holding a character that is invalid in file names, which includes the path
    /// separators, as well as "." and "..". Only a bare name can pass.
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
        return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name != "." && name != "..";
    }

    /// <summary>
    /// Runs on a later postback and reads the name that Report stored in hfValue. Nothing is
    /// downloaded unless the product is registered and the name passes IsPlainFileName.
    /// </summary>
    protected void tbnDownloadDocs_Click(object sender, EventArgs e)
    {
        clsDBOperation clsobj = new clsDBOperation();
        String sFileUrl = hfValue.Value;
        // Report stores the name without "*", so the first element is normally the whole value.
        String[] fileUrlValue = sFileUrl.Split('*');
        // Application locking
        bool IsRegisteredFlag = false;
        // RegProduct and RegValue must be in the session, or ToString throws before the check.
        // Only the exact result "Unregister" blocks the download and shows the alert.
        if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
        {
            IsRegisteredFlag = false;
        }
        else
        {
            IsRegisteredFlag = true;
        }
        if (IsRegisteredFlag)
        {
            // A name that fails the check is dropped without any message to the user.
            if (IsPlainFileName(fileUrlValue[0]))
            {
                clsobj.DownloadTemplate(fileUrlValue[0].ToString(), fileUrlValue[0].ToString());
            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Your software is unregistered please register your product to download report.');", true);
        }
    }
}
