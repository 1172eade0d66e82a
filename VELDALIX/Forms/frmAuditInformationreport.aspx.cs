/*
 * Builds an independent auditor's report as a WordprocessingML document for the client, company
 * and financial year held in session, and serves it for download. Page_Load sends users without a
 * session, client or year elsewhere. btnGenerate_Click confirms an audit-information row exists
 * and calls Report, which queries audit, auditor and client data and streams page settings,
 * paragraphs and signature tables through one XmlTextWriter. SaveFile then packages that XML as a
 * .docx. The resulting name travels in hfValue to tbnDownloadDocs_Click, which checks plan or
 * registration status before sending the file.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;
using System.Text;
using System.Security.Cryptography;



/// <summary>
/// The IRequiresSessionState marker gives this handler read and write access to Session. Every
/// event handler here reads Session, either for the login and selection checks or for the keys that
/// filter the report queries.
/// </summary>
public class Forms_frmAuditInformationreport : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Consulted only inside Report. There checkTemplate decides whether a letterhead exists, and
    /// GenerateReport writes it into the body ahead of the report text.
    /// </summary>
    ClsLaterHeadMaster LeterHead = new ClsLaterHeadMaster();
    /// <summary>
    /// Runs the probe query in btnGenerate_Click and the full report query in Report.
    /// tbnDownloadDocs_Click declares its own local of the same name for the download call.
    /// </summary>
    clsDBOperation obj = new clsDBOperation();
    private Hashtable hst = new Hashtable();
    string FormType = "";
    /// <summary>
    /// ClientId, uCompID and SfinYear start empty and are copied from session by btnGenerate_Click
    /// just before Report runs. Report reads all three for its WHERE clause and SfinYear for the
    /// balance-date text, so calling Report without that step would query with empty strings.
    /// </summary>
    string ClientId = "";
    string uCompID = "";
    string SfinYear = "";
    string CINNo;
    string CYear;
    string path;
    /// <summary>
    /// Set to 1 in Report when a letterhead template exists and otherwise left at 0. ASP.NET
    /// creates a new page object per request, so the value starts at 0 on every postback.
    /// </summary>
    int IsTemplate;
    /// <summary>
    /// Holds the result of LeterHead.GenerateReport and stays false when no letterhead is set.
    /// SaveFile reads it to choose which folder under Downloads is zipped together with the
    /// generated XML.
    /// </summary>
    bool IsImageOnReport;
    clsIMS2SD ims2sd = new clsIMS2SD();
    protected Literal ltMessage;
    protected HtmlTable trMessage;
    protected Literal ltTitle;
    /// <summary>
    /// Carries the generated .docx name from the generate postback to the later download postback.
    /// Ordinary fields of this page are rebuilt empty on every request.
    /// </summary>
    protected HiddenField hfValue;
    protected Button btnGenerate;
    /// <summary>
    /// Enabled by Report only when SaveFile returned a non-empty file name, and disabled otherwise.
    /// </summary>
    protected Button btnDownloadDocs;
    protected UpdateProgress UpdProgress;
    protected HtmlTableRow tr1;
    protected UpdatePanel up1;
    /// <summary>
    /// The first check uses a startup script rather than Response.Redirect, so the target opens
    /// with the '_parent' window name, which replaces the enclosing frame's page when this page is
    /// framed. After registering the script the method returns and loads nothing else.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "dd", "window.open('../default.aspx?_action=_session_false','_parent');", true);
            return;
        }
        // The checks run in dependency order: session first, then client, then year.
        // btnGenerate_Click reads the client and year keys without null checks, relying on this
        // load-time guard.
        if (Session["ClientId"] == null)
        {
            // Response.Redirect with a single argument ends the response by aborting the request
            // thread in classic ASP.NET, so the return after it is not normally reached.
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // Both the year and the IsConsolidated flag must be present in session. If either is
        // missing, the user is sent to pick a year.
        if (Session["FinYear"] == null || Session["IsConsolidated"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
            return;
        }
    }

    /// <summary>
    /// Doubles each single quote so a value placed inside the quoted SQL literals below stays one
    /// literal, for example a'b becomes a''b. A null value becomes an empty string, so the WHERE
    /// clause then compares against ''.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Unlike Page_Load, a missing session here only returns silently. Page_Load has already run
    /// earlier in the same postback and registered the script that sends the user back to the start
    /// page.
    /// </summary>
    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null || Session["UserID"] == null)
        {
            return;
        }
        ClientId = Session["ClientId"].ToString();
        uCompID = Session["CompID"].ToString();
        SfinYear = Session["FinYear"].ToString();
      
        // Only the row count of this probe matters. Its joins to the auditor and client tables are
        // both LEFT joins, so they cannot drop a tblauditinformation row: any stored record for
        // this client, company and year is enough to continue.
        DataSet ds1 = obj.GetDataSet("select AM.MembershipNo,Cm.sCompanyName,AM.AuditorName,AM.FirmsRegistrationNumber,AI.FirmName,AI.InsertDate,AI.Place,AI.CashFlowStatementApplicable,AI.CaroApplicable,AI.ProfitLoss,AI.DateOfSigningAuditReport,AM.NameOfAuditFirm from tblauditinformation AI LEFT join dbo.tblAuditorMaster AM on AI.nId=AM.nId LEFT JOIN tblClientMaster CM on Cm.nClientId =AI.nClientid  WHERE AI.nClientId='" + SqlText(ClientId) + "' AND AI.uCompID='" + SqlText(uCompID) + "' AND AI.sFinYear='" + SqlText(SfinYear) + "'");
        // Report's own query starts from the same tblauditinformation filter and adds only LEFT
        // joins, so a non-empty result here ensures Report has at least one row for its Rows[0]
        // reads.
        if (ds1.Tables[0].Rows.Count > 0)
        {


            // The string Report returns is discarded here. The outcome reaches the user only
            // through hfValue and the enabled state of btnDownloadDocs.
            Report();
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please Fill Audit Information!');", true);
        }
    }

    /// <summary>
    /// Reads the audit record, derives the balance date and three applicability flags, and opens an
    /// XML file under attachments. It writes the document in order: root namespaces, body, optional
    /// letterhead, section settings, headings and paragraphs chosen by the flags, then one or
    /// several signature tables depending on the row count. It then closes the writer and hands the
    /// file to SaveFile. It returns an empty string when the file cannot be created or packaged.
    /// </summary>
    protected string Report()
    { 
        string balancedate = "";
        // The closing year is cut from the stored year text. An eight-character value such as
        // 20232024 gives Substring(4,4) = 2024; a nine-character value such as 2023-2024 skips the
        // separator, and Substring(5,4) again gives 2024. Either yields "31st March ,2024". Any
        // other length leaves balancedate empty, and the sentences that embed it print no date.
        if (SfinYear.Length == 8)
        {
            balancedate = "31st March ," + SfinYear.Substring(4, 4);
        }
        else if (SfinYear.Length == 9)
        {
            balancedate = "31st March ," + SfinYear.Substring(5, 4);
        }
        int CasflowAppli = 0;
        int CaroAppli = 0;
        int ProfitLoss = 0;
        // The chartered-accountant table joins through AI.ID, with its auditor master nested
        // inside that join. One audit record therefore yields one row per linked accountant, or a
        // single row with NULL auditor columns when none is linked. That row count later chooses
        // between the single-table and per-auditor signature layouts.
        DataSet ds1 = obj.GetDataSet("select AM.MembershipNo,Cm.sCompanyName,AM.AuditorName,AM.FirmsRegistrationNumber,AIC.FirmName,AIC.Status,AI.InsertDate,AI.Place,AI.CashFlowStatementApplicable,AI.CaroApplicable,AI.ProfitLoss,AI.DateOfSigningAuditReport,AM.NameOfAuditFirm from tblauditinformation AI LEFT JOIN tblClientMaster CM on Cm.nClientId =AI.nClientid left join tblAuditInformationChartered AIC LEFT join dbo.tblAuditorMaster AM on AIC.nId=AM.nId on AIC.tblAuditInformationId=AI.ID  WHERE AI.nClientId='" + SqlText(ClientId) + "'  AND AI.uCompID='" + SqlText(uCompID) + "' AND AI.sFinYear='" + SqlText(SfinYear) + "'");
        // Only the first row supplies the three flags. The columns must hold integers and not
        // NULL, because Convert.ToInt32 throws InvalidCastException on DBNull.
        CasflowAppli = Convert.ToInt32(ds1.Tables[0].Rows[0]["CashFlowStatementApplicable"]);
        ProfitLoss = Convert.ToInt32(ds1.Tables[0].Rows[0]["ProfitLoss"]);
        CaroAppli = Convert.ToInt32(ds1.Tables[0].Rows[0]["CaroApplicable"]);
        path = Server.MapPath("~");
        // Output goes to the site's attachments folder, which is created on first use. SaveFile
        // later writes the packaged .docx into the same folder.
        string sWordPath = HttpContext.Current.Server.MapPath("~/attachments");
        string lblcompany = Convert.ToString(ds1.Tables[0].Rows[0]["sCompanyName"]);
        if (!Directory.Exists(sWordPath))
        {
            Directory.CreateDirectory(sWordPath);
        }

        // Becomes the part after the '*' separator in Report's return value.
        string sFileName1 = "Statutory_Auditors_Report" + CYear + ".docx";

        // The current time is part of the name, so generations made at different times get
        // different files. Colons and slashes from DateTime.ToString are turned into hyphens
        // because Windows file names cannot contain them, and the session year is appended before
        // the .xml extension.
        string sPath = sWordPath + "\\Statutory_Auditors_Report" + DateTime.Now.ToString().Replace(":", "-").Replace("/", "-") + Session["FinYear"].ToString() + ".xml";

        XmlTextWriter writer;
        // Creating the writer can fail, for example when the folder is not writable or the name is
        // not valid. In that case Report returns an empty string without changing hfValue or the
        // download button.
        try
        {
            writer = new XmlTextWriter(sPath, System.Text.Encoding.UTF8);
        }
        catch
        {
            return "";
        }
        // WriteStartDocument(true) writes the XML declaration with standalone="yes".
        writer.WriteStartDocument(true);
        // Prefixes are declared as plain xmlns attributes on the root, so the w:, r:, wp: and
        // other prefixed names written later are bound in the output.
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
        // mc:Ignorable tells consumers that do not understand the w14 and wp14 namespaces to skip
        // content in them, rather than reject the document.
        writer.WriteAttributeString("mc:Ignorable", "w14 wp14");

        writer.WriteStartElement("w:body");
        // checkTemplate receives a fixed identifier, and GenerateReport receives the same one. A
        // non-zero result lets GenerateReport write the letterhead into the body first, and marks
        // this run as template-based so the page settings below use a smaller top margin.
        int isLeterHeadSet = LeterHead.checkTemplate(238);
        if (isLeterHeadSet != 0)
        {
            IsImageOnReport = LeterHead.GenerateReport(writer, 238);
            IsTemplate = 1;

        }
        //Give Page setting and save in the object writer
        if (IsTemplate != 1)
        {
            // With no letterhead, the parameterless overload gives a Letter-size page: 12240 by
            // 15840 twips, which is 8.5 by 11 inches at 1440 twips per inch. It also sets a
            // 2160-twip (1.5 inch) top margin.
            CreatePageSetting(ref writer);
        }
        else
        {
            // With a letterhead, the top margin is only 500 twips, and a blank bold centred
            // paragraph follows before the report heading.
            CreatePageSetting(ref writer, "12240", "15840", "720", "500", "1440", "720", "720", "720", "0");
            CreateParagraph(ref writer, "center", "22", "Arial", " ", true, "-1", "1");
        }


        
       
        // Headings pass FontBold true. Size "22" is in half-points, so all body text here is 11 pt
        // Arial.
        CreateParagraph(ref writer, "center", "22", "Arial", "INDEPENDENT AUDITOR’S REPORT", true, "-1", "1");

        CreateParagraph(ref writer, "both", "22", "Arial", "TO,", true, "-1", "1");
        // The company name is taken from the first row of the report query. XmlTextWriter escapes
        // characters such as & and < when it writes the run text.
        CreateParagraph(ref writer, "both", "22", "Arial", "THE MEMBERS OF " + lblcompany, true, "-1", "1"); ;
        CreateParagraph(ref writer, "both", "22", "Arial", "Report on the Financial Statements", true, "-1", "1");
        // The '$' markers around the company name and balance date are used by CreateParagraph's
        // special case for text starting with "We have audited the". That case bolds the text
        // between the first and second markers and between the third and fourth, so both variants
        // must keep that opening and at least four markers.
        if (CasflowAppli == 1)
        {
            // Trace: the text before the first '$' is written as a plain run, then " " plus the
            // company name in bold, then the plain text up to "as at", then " 31st March ,2024" in
            // bold. The remainder, from ", the Statement of Profit" on, goes into the final plain
            // run.
            CreateParagraph(ref writer, "both", "22", "Arial", "We have audited the accompanying financial statements of $ " + lblcompany + "$(“the Company”),which comprise the Balance Sheet as at$ " + balancedate + "$, the Statement of Profit 	and Loss, the Cash Flow Statement for the year then ended, and a summary of the significant accounting policies and other explanatory information.,", false, "-1", "1");
        }
        else
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "We have audited the accompanying financial statements of $ " + lblcompany + "$, which comprise the Balance Sheet as at$ " + balancedate + "$ , the Statement of Profit 	and Loss, for the year then ended, and a summary of the significant accounting policies and other explanatory information.,", false, "-1", "1");
        }
        
        CreateParagraph(ref writer, "both", "22", "Arial", "Management’s Responsibility for the Financial Statements", true, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "The Company’s Board of Directors is responsible for the matters stated in Section 134(5) of the Companies Act, 2013 (“the Act”) with respect to the preparation of these financial statements that 	give a true and fair view of the financial position, financial performance and cash flows of the 	Company in accordance with the accounting principles generally accepted in India, including the 	Accounting Standards specified under Section 133 of the Act, read with Rule 7 of the Companies 	(Accounts) Rules, 2014. This responsibility also includes maintenance of adequate accounting 	records in accordance with the provisions of the Act for safeguarding of the assets of the 	Company and for preventing and detecting frauds and other irregularities; selection and 	application of appropriate accounting policies; making judgments and estimates that are 	reasonable and prudent; and design, implementation and maintenance of adequate internal 	financial controls, that were operating effectively for ensuring the accuracy and completeness of 	the accounting records, relevant to the preparation and presentation of the financial statements 	that give a true and fair view and are free from material misstatement, whether due to fraud or 	error.", false, "-1", "1");        
        CreateParagraph(ref writer, "both", "22", "Arial", "Auditor’s Responsibility", true, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "Our responsibility is to express an opinion on these financial statements based on our audit.We have taken into account the provisions of the Act, the accounting and auditing standards and 	matters which are required to be included in the audit report under the provisions of the Act and 	the Rules made thereunder.", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "We conducted our audit in accordance with the Standards on Auditing specified under Section 	143(10) of the Act. Those Standards require that we comply with ethical requirements and plan 	and perform the audit to obtain reasonable assurance about whether the financial statements are free from material misstatement.", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "An audit involves performing procedures to obtain audit evidence about the amounts and the 	disclosures in the financial statements. The procedures selected depend on the auditor’s judgment,including the assessment of the risks of material misstatement of the financial statements, whether 	due to fraud or error. In making those risk assessments, the auditor considers internal financial 	control relevant to the Company’s preparation of the financial statements that give a true and fair 	view in order to design audit procedures that are appropriate in the circumstances. An audit also 	includes evaluating the appropriateness of the accounting policies used and the reasonableness of 	the accounting estimates made by the Company’s Directors, as well as evaluating the overall 	presentation of the financial statements.", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "We believe that the audit evidence we have obtained is sufficient and appropriate to provide a 	basis for our audit opinion on the financial statements.", false, "-1", "1");     
        // Opinion heading. Below it, exactly one opinion paragraph is written for each pairing of
        // CasflowAppli 0 or 1 with ProfitLoss 0, 1 or 2. Flag values outside those ranges match
        // none of the branches, and no opinion paragraph is written.
        CreateParagraph(ref writer, "both", "22", "Arial", "Opinion", true, "-1", "1");
        // ProfitLoss 1 names a profit, 2 a loss and 0 the neutral "profit/loss". CasflowAppli 1
        // adds "and its cash flows" only for ProfitLoss 1 or 2. For example, flags (1,2) give "its
        // loss and its cash flows", while (1,0) gives the same neutral text as (0,0).
        if(CasflowAppli==1 && ProfitLoss==1)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "In our opinion and to the best of our information and according to the explanations given to us, the aforesaid financial statements give the information required by the Act in the manner so 	required and give a true and fair view in conformity with the accounting principles generally 	accepted in India, of the state of affairs of the Company as at " + balancedate + ", and its profit and its cash flows for the year ended on that date", false, "-1", "1");
        }
        if (CasflowAppli == 1 && ProfitLoss == 2)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "In our opinion and to the best of our information and according to the explanations given to us, the aforesaid financial statements give the information required by the Act in the manner so 	required and give a true and fair view in conformity with the accounting principles generally 	accepted in India, of the state of affairs of the Company as at " + balancedate + ", and its loss and its cash flows for the year ended on that date", false, "-1", "1");
        }
        if (CasflowAppli == 0 && ProfitLoss == 1)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "In our opinion and to the best of our information and according to the explanations given to us, the aforesaid financial statements give the information required by the Act in the manner so 	required and give a true and fair view in conformity with the accounting principles generally 	accepted in India, of the state of affairs of the Company as at " + balancedate + ", and its profit  for the year ended on that date", false, "-1", "1");
        }
        if (CasflowAppli == 0 && ProfitLoss == 2)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "In our opinion and to the best of our information and according to the explanations given to us, the aforesaid financial statements give the information required by the Act in the manner so 	required and give a true and fair view in conformity with the accounting principles generally 	accepted in India, of the state of affairs of the Company as at " + balancedate + ", and its loss  for the year ended on that date", false, "-1", "1");
        }
        if (CasflowAppli == 0 && ProfitLoss == 0)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "In our opinion and to the best of our information and according to the explanations given to us, the aforesaid financial statements give the information required by the Act in the manner so 	required and give a true and fair view in conformity with the accounting principles generally 	accepted in India, of the state of affairs of the Company as at " + balancedate + ", and its profit/loss for the year ended on that date", false, "-1", "1");
        }
        if (CasflowAppli == 1 && ProfitLoss == 0)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "In our opinion and to the best of our information and according to the explanations given to us, the aforesaid financial statements give the information required by the Act in the manner so 	required and give a true and fair view in conformity with the accounting principles generally 	accepted in India, of the state of affairs of the Company as at " + balancedate + ", and its profit/loss for the year ended on that date", false, "-1", "1");
        }
        // The "Report on Other Legal and Regulatory Requirements" heading is left-aligned rather
        // than justified, unlike the other headings that use "both".
        CreateParagraph(ref writer, "left", "22", "Arial", "Report on Other Legal and Regulatory Requirements", true, "-1", "1");
        // The '^' prefix makes these paragraphs top-level items of numbering instance 1.
        // CreateParagraph strips the marker before writing the text.
        if (CaroAppli == 1)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "^As required by the Companies (Auditors’ Report) Order,2015  (“the Order”) issued by the Central Government of India in terms of sub section (11) of section  143 of the Companies Act, 2013. We give in the Annexure A statements on the matters specified in paragraphs 3 and 4 of the order, to the extent applicable.", false, "-1", "1");
        }
        else
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "^This report doesn't include a statement on the matters specified in paragraph 3 and 4 of the Companies (Auditor’s Report) Order, 2015, issued by the department of company affairs, in terms of sub section 11 of section 143 of the companies Act, 2013 since in Our opinion and according to the information and explanation given to us, the said order is not applicable to the company", false, "-1", "1");
        }        
        // From here on, '^' items are at list level 0, '@' items at level 7 and '~' items at level
        // 8 of the same numbering instance, so the sub-items nest under this lead-in.
        CreateParagraph(ref writer, "both", "22", "Arial", "^As required by Section 143 (3) of the Act, we report that:", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "@We have sought and obtained all the information and explanations which to the best of our knowledge and belief were necessary for the purposes of our audit.", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "@In our opinion, proper books of account as required by law have been kept by the Company so far as it appears from our examination of those books.", false, "-1", "1");
        if(CasflowAppli==1)
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "@The Balance Sheet, the Statement of Profit and Loss, and the Cash Flow Statement dealt with by this Report are in agreement with the books of account.", false, "-1", "1");
        }
        else
        {
            CreateParagraph(ref writer, "both", "22", "Arial", "@The Balance Sheet, the Statement of Profit and Loss,  dealt with by this Report are in agreement with the books of account.", false, "-1", "1");
        }        
        CreateParagraph(ref writer, "both", "22", "Arial", "@In our opinion, the aforesaid financial statements comply with the Accounting Standards specified under Section 133 of the Act, read with Rule 7 of the Companies (Accounts) Rules, 2014.", false, "-1", "1");
        // The balance date appears twice: once as the date of the directors' representations and
        // once as the date of non-disqualification.
        CreateParagraph(ref writer, "both", "22", "Arial", "@On the basis of the written representations received from the directors as on " + balancedate + " taken on record by the Board of Directors, none of the directors is disqualified as on " + balancedate + "  from being appointed as a director in terms of Section 164 (2) of the Act.", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "@With respect to the other matters to be included in the Auditor’s Report in accordance with Rule 11 of the Companies (Audit and Auditors) Rules, 2014, in our opinion and to the best of our information and according to the explanations given to us:", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "~The Company has disclosed the impact of pending litigations on its financial position in its financial statements.", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "~The Company has made provision, as required under the applicable law or accounting standards, for material foreseeable losses, if any, on long-term contracts including derivative contracts.", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", "~There has been no delay in transferring amounts, required to be transferred, to the Investor Education and Protection Fund by the Company.", false, "-1", "1");
        // Two empty paragraphs separate the numbered list from the signature block.
        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
         // A single row means a single auditor. CreateTable then lays out the whole signature
         // block, with Place and Date in the same table.
         if (ds1.Tables[0].Rows.Count == 1)
        {
            CreateTable(ref writer, ds1.Tables[0], false, false);
            CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
        }
        else
        {
            // Each row is copied into a fresh one-row DataTable with string columns, so the
            // per-auditor writers can always read dt.Rows[0]. ImportRow matches columns by name,
            // and Status is included because the per-auditor tables print it.
            for (int k = 0; k < ds1.Tables[0].Rows.Count; k++)
            {
                DataRow dr = ds1.Tables[0].Rows[k];
                DataTable dtAuditorRow = new DataTable();
                dtAuditorRow.Columns.Add("MembershipNo", typeof(string));
                dtAuditorRow.Columns.Add("sCompanyName", typeof(string));
                dtAuditorRow.Columns.Add("AuditorName", typeof(string));
                dtAuditorRow.Columns.Add("FirmsRegistrationNumber", typeof(string));
                dtAuditorRow.Columns.Add("FirmName", typeof(string));
                dtAuditorRow.Columns.Add("InsertDate", typeof(string));
                dtAuditorRow.Columns.Add("Place", typeof(string));
                dtAuditorRow.Columns.Add("CashFlowStatementApplicable", typeof(string));
                dtAuditorRow.Columns.Add("CaroApplicable", typeof(string));
                dtAuditorRow.Columns.Add("ProfitLoss", typeof(string));
                dtAuditorRow.Columns.Add("DateOfSigningAuditReport", typeof(string));
                dtAuditorRow.Columns.Add("NameOfAuditFirm", typeof(string));
                dtAuditorRow.Columns.Add("Status", typeof(string));
                dtAuditorRow.ImportRow(dr);
                // Index 0 and every even index use the in-flow table, and odd indexes use the
                // floating variant. With three auditors, k = 0 is in-flow, k = 1 floats and k = 2
                // is in-flow again.
                if ((k == 0) || IsEven(k))
                {
                    // The full result table and the index are passed as well.
                    // CreateTableMultipleTest writes two blank paragraphs after its table.
                    CreateTableMultipleTest(ref writer, dtAuditorRow, false, false, k, ds1.Tables[0]);
                }
                else
                {
                    // CreateTableMultipleTest2 positions its table against the right margin with a
                    // negative vertical offset, which pulls it up next to the text written before
                    // it.
                    CreateTableMultipleTest2(ref writer, dtAuditorRow, false, false, k, ds1.Tables[0]);
                }
            }
            CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
            CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");            
            // Place and date are written once for all auditors, from the first row of the unsplit
            // result. The per-auditor tables leave those cells blank.
            CreateTablePlaceDate(ref writer, ds1.Tables[0], false, false, 1, ds1.Tables[0]);
        }

        //Close the XML file....
        writer.WriteEndElement();
        // The first of the two end calls closed w:body and this one closes w:document. Close
        // flushes the stream and releases the file before SaveFile checks for it.
        writer.WriteEndElement();
        writer.Close();

        // A non-empty result means the XML file existed and a .docx name was produced. That name
        // drives both the button state and hfValue.
        string sFileId = SaveFile(sPath);
        if (sFileId != "")
        {
            btnDownloadDocs.Enabled = true;
        }
        else
        {
            btnDownloadDocs.Enabled = false;
        }
        // hfValue holds the bare .docx name. tbnDownloadDocs_Click splits on '*' and keeps the
        // first part, so that method works whether or not a suffix is present.
        hfValue.Value = sFileId;
        if (sFileId != "")
        {
            // The return value joins the file name and sFileName1 with '*', in the form
            // name.docx*Statutory_Auditors_Report….docx.
            return sFileId + "*" + sFileName1;
        }
        return "";
    }

    /// <summary>
    /// C# % keeps the sign of the dividend: 4 % 2 is 0 (even), and -3 % 2 is -1, which also counts
    /// as not even.
    /// </summary>
    public  bool IsEven(int value)
    {
        return value % 2 == 0;
    }
    /// <summary>
    /// Lower-cases only the first character, ignoring the current culture: "Report" becomes
    /// "report". p.First() throws on an empty string, and a null p also throws.
    /// </summary>
    private string ReplacefirstCharactertolower(string p)
    {
        return string.Format("{0}{1}", p.First().ToString().ToLowerInvariant(), p.Substring(1));
    }


    /// <summary>
    /// Every shorter overload forwards to the nine-argument form. This one supplies the Letter page
    /// with margins right 720, top 2160, bottom 1440 and left 720 twips.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer)
    {
        CreatePageSetting(ref writer, "12240", "15840", "720", "2160", "1440", "720", "720", "720", "0");
    }

    /// <summary>
    /// Only the page size varies here. All four margins are 1440 twips (one inch), and the header
    /// and footer distances are 720.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight)
    {
        CreatePageSetting(ref writer, pgWidth, pgHeight, "1440", "1440", "1440", "1440", "720", "720", "0");
    }

    /// <summary>
    /// The parameter order is right, top, bottom, left, matching the nine-argument form rather than
    /// the order in which w:pgMar attributes are written, so positional callers must follow it.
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
    /// Writes one w:sectPr with page size, margins, column spacing and a 360-twip document grid
    /// line pitch. Values are passed through as strings without checks, so callers must supply
    /// whole-number twip values.
    /// </summary>
    protected void CreatePageSetting(ref XmlTextWriter writer, string pgWidth, string pgHeight, string PgMarRight, string PgMarTop, string PgMarBottom, string PgMarLeft, string PgMarHeader, string PgMarFooter, string PgMarGutter)
    {        
        writer.WriteStartElement("w:sectPr");
        // A fixed revision-session identifier. Word uses rsid attributes only to track editing
        // sessions, and they do not affect layout.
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
    /// Convenience form: left-aligned, 23 half-points (11.5 pt) Times New Roman, not bold. Report
    /// does not use it; every call there names the font, size and alignment explicitly.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string ParagraphText)
    {
        CreateParagraph(ref writer, "left", "23", "Times New Roman", ParagraphText, false, "-1", "1");
    }

    /// <summary>
    /// Builds one w:p. First come paragraph properties: spacing, optional list numbering picked by
    /// a leading marker character, justification and paragraph-mark font. Then come the runs. Text
    /// starting with "We have audited the" is split at '$' into alternating plain and bold runs.
    /// Whatever text remains goes into a final run, which is italic when it starts with '[' and
    /// bold when FontBold is set.
    /// </summary>
    protected void CreateParagraph(ref XmlTextWriter writer, string Align, string FontSize, string FontName, string ParagraphText, bool FontBold, string PrAfterSpace, string PrLineSpace)
    {
        writer.WriteStartElement("w:p");
        writer.WriteAttributeString("w:rsidR", "00072C78");
        writer.WriteAttributeString("w:rsidRDefault", "00072C78");
        writer.WriteAttributeString("w:rsidP", "00072C78");
        writer.WriteStartElement("w:pPr");
        writer.WriteStartElement("w:spacing");
        // "-1" means no w:after attribute. Every call in this file passes "-1", so paragraph
        // spacing after falls back to the document's defaults.
        if (PrAfterSpace != "-1")
        {
            writer.WriteAttributeString("w:after", PrAfterSpace);
        }
        // The line value is derived from the same PrAfterSpace argument. Under the auto rule, "0"
        // or "1" give 240 (single), "1.5" gives 360 and "2" gives 480. "-1" and other values write
        // only lineRule.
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
        // '@' marks a level-7 item of numbering instance 1. The marker is removed first, so only
        // the following text is written.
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
        // '^' marks a level-0 item. The checks run in turn on the text left by the previous one,
        // and the texts in Report begin with at most one marker.
        if (ParagraphText.StartsWith("^"))
        {
            ParagraphText = ParagraphText.Substring(1);
            writer.WriteStartElement("w:pStyle");
            writer.WriteAttributeString("w:val", "ListParagraph");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numPr");
            writer.WriteStartElement("w:ilvl");
            writer.WriteAttributeString("w:val", "0");
            writer.WriteEndElement();
            writer.WriteStartElement("w:numId");
            writer.WriteAttributeString("w:val", "1");
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
        // '~' marks a level-8 item, the deepest list level used in this report.
        if (ParagraphText.StartsWith("~"))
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
        // Align goes straight into w:jc. This file passes "left", "right", "center" and "both",
        // where "both" means justified to both margins.
        writer.WriteStartElement("w:jc");
        writer.WriteAttributeString("w:val", Align);
        writer.WriteEndElement();
        // This rPr sits inside pPr, so it formats only the paragraph mark. Empty paragraphs
        // therefore still take the requested font and size, which keeps blank spacer lines the
        // same height as text lines.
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
       
        // Special case for the opening audit sentence. Four runs are written, cut at successive
        // '$' markers: plain, bold, plain, bold. Any text after the fourth marker falls through to
        // the normal final run below.
        if (ParagraphText.StartsWith("We have audited the"))
        {
            //BOLD $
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
            // IndexOf returns -1 when no '$' is left, and Substring would then throw, so text with
            // this opening must carry the markers.
            writer.WriteElementString("w:t", ParagraphText.Substring(0, ParagraphText.IndexOf("$")));
            writer.WriteEndElement();
            // Dropping everything up to the '$', and then the '$' itself, leaves the next segment
            // at the start of the string.
            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1);

            //Replace by bold font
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
            // xml:space="preserve" keeps leading and trailing spaces in the run, such as the space
            // written just after each '$' in Report's text.
            writer.WriteStartElement("w:t", " ");
            writer.WriteAttributeString("xml:space", "preserve");
            writer.WriteString(ParagraphText.Substring(0, ParagraphText.IndexOf("$")));
            writer.WriteEndElement();
            writer.WriteEndElement();
            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1);

            //Remove bold 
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
            writer.WriteStartElement("w:t", " ");
            writer.WriteAttributeString("xml:space", "preserve");
            // The plain segment between the two bold parts, for example ", which comprise the
            // Balance Sheet as at".
            writer.WriteString(ParagraphText.Substring(0, ParagraphText.IndexOf("$")));
            writer.WriteEndElement();
            writer.WriteEndElement();
            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1);

            //Replace by bold font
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
            writer.WriteStartElement("w:t", " ");
            writer.WriteAttributeString("xml:space", "preserve");
            // The second bold segment, which is the balance date in Report's text. After it is
            // cut, ParagraphText holds only the sentence remainder for the final run.
            writer.WriteString(ParagraphText.Substring(0, ParagraphText.IndexOf("$")));
            writer.WriteEndElement();
            writer.WriteEndElement();
            ParagraphText = ParagraphText.Substring(ParagraphText.IndexOf("$"));
            ParagraphText = ParagraphText.Substring(1); 
        }
        
        // The final run holds the rest of the text. For most paragraphs that is the whole text,
        // minus any list marker.
        writer.WriteStartElement("w:r");
        writer.WriteStartElement("w:rPr");
        writer.WriteStartElement("w:rFonts");
        writer.WriteAttributeString("w:ascii", FontName);
        writer.WriteAttributeString("w:hAnsi", FontName);
        writer.WriteAttributeString("w:cs", FontName);
        writer.WriteEndElement();
        // A leading '[' makes the run italic. The bracket itself stays in the text.
        if (ParagraphText.StartsWith("["))
        {
            writer.WriteStartElement("w:i");
            writer.WriteEndElement();
        }
        if (FontBold == true)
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
        // WriteElementString escapes markup characters. Without xml:space it gives no instruction
        // to preserve whitespace, unlike the split runs above.
        writer.WriteElementString("w:t", ParagraphText);
        writer.WriteEndElement();
        writer.WriteEndElement();
    }

    /// <summary>
    /// Greedy recursive subtraction using C, XC, L, XL, X, IX, V, IV and I. 94 becomes "XC" +
    /// ToRoman(4) = "XCIV". Values of 100 or more repeat C, so 250 becomes "CCL". Zero and negative
    /// numbers return an empty string.
    /// </summary>
    public static string ToRoman(int number)
    {
        if (number < 1)
        {
            return string.Empty;
        }

        if (number >= 100)
        {
            return "C" + ToRoman(number - 100);
        }

        if (number >= 90)
        {
            return "XC" + ToRoman(number - 90);
        }

        if (number >= 50)
        {
            return "L" + ToRoman(number - 50);
        }

        if (number >= 40)
        {
            return "XL" + ToRoman(number - 40);
        }

        if (number >= 10)
        {
            return "X" + ToRoman(number - 10);
        }

        if (number >= 9)
        {
            return "IX" + ToRoman(number - 9);
        }

        if (number >= 5)
        {
            return "V" + ToRoman(number - 5);
        }

        if (number >= 4)
        {
            return "IV" + ToRoman(number - 4);
        }

        if (number >= 1)
        {
            return "I" + ToRoman(number - 1);
        }

        throw new ArgumentOutOfRangeException("something bad happend");
    }

    /// <summary>
    /// Writes the single-auditor signature block as a borderless table of 7 rows by 2 fixed
    /// 6076-twip cells. Counter i runs from 1 to 14 across the cells left to right, so odd values
    /// are left cells and even values right cells. The right side carries the firm line, "Chartered
    /// Accountants", registration number, auditor name, status and membership number. The left side
    /// is blank except Place at i = 11 and Date at i = 13.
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
        // Every outer and inside border is set to none, so the table only aligns text into columns
        // on the page.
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
        // Two grid columns of 6076 twips each, matching the fixed cell widths written below.
        for (int j = 0; j <= 1; j++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "6076");
            writer.WriteEndElement();
        }
        int i = 1;

        // Seven rows of two cells give exactly 14 values of i, which matches the 14 branches
        // below.
        for (int k = 0; k < 7; k++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "00653000");
            writer.WriteAttributeString("w:rsidTr", "00A825E3");
            for (int l = 0; l <= 1; l++)
            {
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", "6076");
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                writer.WriteEndElement();
                // With no columns the cells are written without paragraphs. Otherwise the branches
                // read dt.Rows[0], so the table must have at least one row.
                if (dt.Columns.Count != 0)
                {
                    if (i == 1)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "  ", false, "-1", "1");
                    }

                    else if (i == 2)
                    {
                        // DBNull.ToString() is "", so a NULL firm name also falls back to "For"
                        // plus the auditor's name.
                        if (dt.Rows[0]["FirmName"].ToString() == "")
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["FirmName"]), true, "-1", "1");
                        }                        
                    }
                    else if (i == 3)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 4)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", "Chartered Accountants", false, "-1", "1");
                    }
                    else if (i == 5)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 6)
                    {
                        if (dt.Rows[0]["FirmsRegistrationNumber"] != "")
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", Convert.ToString(dt.Rows[0]["FirmsRegistrationNumber"]), false, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                        }
                    }                    
                    else if (i==7)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 8)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 9)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 10)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                    }
                    else if (i == 11)
                    {                        
                        // Left cell of row six: the place of signing, printed even when empty as
                        // "Place:".
                        CreateParagraph(ref writer, "left", "22", "Arial", "Place:" + Convert.ToString(dt.Rows[0]["Place"]), false, "-1", "1");                            
                    }
                    else if (i == 12)
                    {
                        // The status value is wrapped in parentheses, so an empty status still
                        // prints "()".
                        CreateParagraph(ref writer, "right", "22", "Arial", "(" + Convert.ToString(dt.Rows[0]["Status"] + ")"), false, "-1", "1");
                    }
                    else if (i == 13)
                    {                        
                         // Any stored value whose text contains "1900" prints a bare "Date: ".
                         // Otherwise the value is parsed and written as two-digit day, abbreviated
                         // month and four-digit year, separated by the culture's date separator.
                         if (!(Convert.ToString(dt.Rows[0]["DateOfSigningAuditReport"]).Contains("1900")))
                            {                        
                            
                           
                            CreateParagraph(ref writer, "left", "22", "Arial", "Date:" + Convert.ToDateTime(dt.Rows[0]["DateOfSigningAuditReport"]).ToString("dd/MMM/yyyy"), false, "-1", "1");                          
                        }
                        else
                        {
                            CreateParagraph(ref writer, "both", "22", "Arial", "Date: ", false, "-1", "1");
                        }
                    }
                    else if (i == 14)
                    {
                        // Bottom-right cell: the membership number, written without parentheses in
                        // this layout.
                        CreateParagraph(ref writer, "right", "22", "Arial", Convert.ToString(dt.Rows[0]["MembershipNo"]), false, "-1", "1");                        
                    }
                }
                i++;
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();        
    }

    /// <summary>
    /// Writes one auditor's signature block in a multi-auditor report. It uses the same 14-cell
    /// walk as CreateTable, but the content sits in the second cell of each row and is
    /// left-aligned. Cells 11 and 13 stay blank because place and date are written once by
    /// CreateTablePlaceDate. Two blank paragraphs follow the table.
    /// </summary>
    protected void CreateTableMultipleTest(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int lastrow, DataTable dtlastrowfound)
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
        // Each pass of this loop writes a narrow 222-twip column followed by a 2345-twip column.
        for (int j = 0; j <= 1; j++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "222");
            writer.WriteEndElement();
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "2345");
            writer.WriteEndElement();
        }
        int i = 1;        
        for (int k = 0; k < 7; k++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "00653000");
            writer.WriteAttributeString("w:rsidTr", "00316BB5");
            for (int l = 0; l <= 1; l++)
            {
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                // Cell widths are left to autofit (width 0, type auto), unlike CreateTable's fixed
                // 6076-twip cells.
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", "0");
                writer.WriteAttributeString("w:type", "auto");
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (dt.Columns.Count != 0)
                {
                    if (i == 1)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", "  ", false, "-1", "1");
                    }
                    else if (i == 2)
                    {
                        // As in CreateTable, an empty or NULL firm name falls back to the
                        // auditor's own name after "For".
                        if (dt.Rows[0]["FirmName"].ToString() == "")
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["FirmName"]), true, "-1", "1");
                        }                        
                    }
                    else if (i == 3)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 4)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Chartered Accountants", false, "-1", "1");
                    }
                    else if (i == 5)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }                    
                    else if (i == 6)
                    {
                        if (dt.Rows[0]["FirmsRegistrationNumber"] != "")
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", Convert.ToString(dt.Rows[0]["FirmsRegistrationNumber"]), false, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                        }
                    }                    
                    else if(i==7)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 8)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 9)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 10)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                    }
                    else if (i == 11)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 12)
                    {
                        // Here the closing parenthesis is added outside Convert.ToString. The
                        // printed result is the same form: the status in parentheses.
                        CreateParagraph(ref writer, "left", "22", "Arial", "(" + Convert.ToString(dt.Rows[0]["Status"]) + ")", false, "-1", "1");
                    }
                    else if (i == 13)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 14)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", Convert.ToString(dt.Rows[0]["MembershipNo"]), false, "-1", "1");
                    }
                }
                i++;
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
        // These blank paragraphs separate this block from the next auditor's table or from the
        // place-and-date table.
        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
    }

    /// <summary>
    /// Same cell content as CreateTableMultipleTest, but the table floats, and no blank paragraphs
    /// are written after it. Report uses it for odd row indexes, so it alternates with the in-flow
    /// version.
    /// </summary>
    protected void CreateTableMultipleTest2(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int lastrow, DataTable dtlastrowfound)
    {
        writer.WriteStartElement("w:tbl");
        writer.WriteStartElement("w:tblPr");
        writer.WriteStartElement("w:tblStyle");
        writer.WriteAttributeString("w:val", "TableGrid");
        writer.WriteEndElement();
        // tblpPr turns the table into a floating one. It is anchored horizontally to the margin
        // and set to its right edge, and anchored vertically to the surrounding text. tblpY -2895
        // lifts it 2895 twips (about two inches) above its anchor, with 180-twip gaps to text on
        // both sides.
        writer.WriteStartElement("w:tblpPr");
        writer.WriteAttributeString("w:leftFromText", "180");
        writer.WriteAttributeString("w:rightFromText", "180");
        writer.WriteAttributeString("w:vertAnchor", "text");
        writer.WriteAttributeString("w:horzAnchor", "margin");
        writer.WriteAttributeString("w:tblpXSpec", "right");
        writer.WriteAttributeString("w:tblpY", "-2895");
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
        // Grid pair of 329 and 3653 twips, wider than the in-flow version's 222 and 2345.
        for (int j = 0; j <= 1; j++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "329");
            writer.WriteEndElement();
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "3653");
            writer.WriteEndElement();
        }
        int i = 1;       
        for (int k = 0; k < 7; k++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "00653000");
            writer.WriteAttributeString("w:rsidTr", "00293D06");
            for (int l = 0; l <= 1; l++)
            {
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", "0");
                writer.WriteAttributeString("w:type", "auto");
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (dt.Columns.Count != 0)
                {
                    if (i == 1)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", "  ", false, "-1", "1");
                    }

                    else if (i == 2)
                    {
                        if (dt.Rows[0]["FirmName"].ToString() == "")
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["FirmName"]), true, "-1", "1");
                        }                        
                    }
                    else if (i == 3)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 4)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "Chartered Accountants", false, "-1", "1");
                    }
                    else if (i == 5)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 6)
                    {
                        if (dt.Rows[0]["FirmsRegistrationNumber"] != "")
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", Convert.ToString(dt.Rows[0]["FirmsRegistrationNumber"]), false, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                        }
                    }
                    else if (i == 7)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 8)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 9)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 10)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                    }
                    else if (i == 11)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 12)
                    {                        
                        CreateParagraph(ref writer, "left", "22", "Arial", "(" + Convert.ToString(dt.Rows[0]["Status"]) + ")", false, "-1", "1");
                    }
                    else if (i == 13)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 14)
                    {                       
                        CreateParagraph(ref writer, "left", "22", "Arial", Convert.ToString(dt.Rows[0]["MembershipNo"]), false, "-1", "1");
                    }
                }
                i++;
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();        
    }

    /// <summary>
    /// Writes the shared place and date line under the per-auditor tables. Both values come from
    /// dt.Rows[0], which Report passes as the unsplit query result, so the first auditor row
    /// supplies them.
    /// </summary>
    protected void CreateTablePlaceDate(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int lastrow, DataTable dtlastrowfound)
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
        for (int j = 0; j <= 1; j++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "222");
            writer.WriteEndElement();
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "2345");
            writer.WriteEndElement();
        }
        // i starts at 10. k runs 5 to 6 (two rows) and l runs 10 to 13 (four cells per row), so i
        // covers 10 to 17. Place lands at i = 11 (row one, cell two) and Date at i = 15 (row two,
        // cell two), and the remaining six cells get blank paragraphs.
        int i = 10;        
        for (int k = 5; k < 7; k++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "00653000");
            writer.WriteAttributeString("w:rsidTr", "00316BB5");
            for (int l = 10; l <= 13; l++)
            {
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", "0");
                writer.WriteAttributeString("w:type", "auto");
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (dt.Columns.Count != 0)
                {                    
                    if (i == 11)
                    {
                            CreateParagraph(ref writer, "left", "22", "Arial", "Place:" + Convert.ToString(dt.Rows[0]["Place"]), false, "-1", "1");
                    }                    
                    else if (i == 15)
                    {
                            // Same date rule as in CreateTable: text containing "1900" gives a
                            // bare "Date: ", and any other value is parsed and formatted.
                            if (!(Convert.ToString(dt.Rows[0]["DateOfSigningAuditReport"]).Contains("1900")))
                            {
                                CreateParagraph(ref writer, "left", "22", "Arial", "Date:" + Convert.ToDateTime(dt.Rows[0]["DateOfSigningAuditReport"]).ToString("dd/MMM/yyyy"), false, "-1", "1");
                            }
                            else
                            {
                                CreateParagraph(ref writer, "both", "22", "Arial", "Date: ", false, "-1", "1");
                            }
                    }
                    else
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                }
                i++;
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

     /// <summary>
     /// A variant of CreateTable for one auditor among several. The registration and membership
     /// numbers are wrapped in parentheses, and the status cell shows a role label. Place and Date
     /// appear only for the last auditor, identified by comparing lastrow with the last index of
     /// dtlastrowfound.
     /// </summary>
     protected void CreateTableMultiple(ref XmlTextWriter writer, DataTable dt, bool HeaderFirstRow, bool SkipFirstRowinTable, int lastrow, DataTable dtlastrowfound)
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
        for (int j = 0; j <= 1; j++)
        {
            writer.WriteStartElement("w:gridCol");
            writer.WriteAttributeString("w:w", "6076");
            writer.WriteEndElement();
        }
        int i = 1;

        for (int k = 0; k < 7; k++)
        {
            writer.WriteStartElement("w:tr");
            writer.WriteAttributeString("w:rsidR", "00653000");
            writer.WriteAttributeString("w:rsidTr", "00A825E3");
            for (int l = 0; l <= 1; l++)
            {
                writer.WriteStartElement("w:tc");
                writer.WriteStartElement("w:tcPr");
                writer.WriteStartElement("w:tcW");
                writer.WriteAttributeString("w:w", "6076");
                writer.WriteAttributeString("w:type", "dxa");
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (dt.Columns.Count != 0)
                {
                    if (i == 1)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", "  ", false, "-1", "1");
                    }

                    else if (i == 2)
                    {
                        if (dt.Rows[0]["FirmName"].ToString() == "")
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", "For " + Convert.ToString(dt.Rows[0]["FirmName"]), true, "-1", "1");
                        }
                    }
                    else if (i == 3)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 4)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", "Chartered Accountants", false, "-1", "1");
                    }
                    else if (i == 5)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 6)
                    {
                        if (dt.Rows[0]["FirmsRegistrationNumber"] != "")
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", "(" + Convert.ToString(dt.Rows[0]["FirmsRegistrationNumber"]) + ")", false, "-1", "1");

                        }
                        else
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", " ", false, "-1", "1");
                        }
                    }
                    else if (i == 7)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 8)
                    {
                        CreateParagraph(ref writer, "both", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 9)
                    {
                        CreateParagraph(ref writer, "left", "22", "Arial", " ", false, "-1", "1");
                    }
                    else if (i == 10)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", Convert.ToString(dt.Rows[0]["AuditorName"]), true, "-1", "1");
                    }
                    else if (i == 11)
                    {
                        // True only when lastrow is the last index: with three rows, only lastrow
                        // = 2 prints Place. Otherwise the cell gets no paragraph at all.
                        if (lastrow == dtlastrowfound.Rows.Count - 1)
                        {
                            CreateParagraph(ref writer, "left", "22", "Arial", "Place:" + Convert.ToString(dt.Rows[0]["Place"]), false, "-1", "1");
                        }
                    }
                    else if (i == 12)
                    {
                        // Chooses between "(Proprietor)" and "(Partner)" by comparing the
                        // NameOfAuditFirm and FirmsRegistrationNumber values with an empty string,
                        // using the == operator on the column objects.
                        if (dt.Rows[0]["NameOfAuditFirm"] == "" && dt.Rows[0]["FirmsRegistrationNumber"] == "")
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", "(Proprietor)", false, "-1", "1");
                        }
                        else
                        {
                            CreateParagraph(ref writer, "right", "22", "Arial", "(Partner)", false, "-1", "1");
                        }
                    }
                    else if (i == 13)
                    {
                        // Uses the same last-row condition as Place, so Date shows only under the
                        // final auditor's block.
                        if (lastrow == dtlastrowfound.Rows.Count - 1)
                        {
                            if (!(Convert.ToString(dt.Rows[0]["DateOfSigningAuditReport"]).Contains("1900")))
                            {
                                CreateParagraph(ref writer, "left", "22", "Arial", "Date:" + Convert.ToDateTime(dt.Rows[0]["DateOfSigningAuditReport"]).ToString("dd/MMM/yyyy"), false, "-1", "1");
                            }
                            else
                            {
                                CreateParagraph(ref writer, "both", "22", "Arial", "Date: ", false, "-1", "1");
                            }
                        }
                    }
                    else if (i == 14)
                    {
                        CreateParagraph(ref writer, "right", "22", "Arial", "(" + Convert.ToString(dt.Rows[0]["MembershipNo"]) + ")", false, "-1", "1");
                    }
                }
                i++;
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }


    /// <summary>
    /// Packages the generated XML. When the file exists, it calls ClsZip.ZipFiles with a folder
    /// under Downloads, a target .docx path under attachments with the XML's base name, the pattern
    /// "*.*" and the XML path. It returns that .docx name, or an empty string when the XML is
    /// missing.
    /// </summary>
    protected string SaveFile(string FileName)
    {
        if (File.Exists(FileName) == true)
        {
            string sFile1 = System.IO.Path.GetFileNameWithoutExtension(FileName);
            ClsZip objZip = new ClsZip();

            // Without a letterhead image the Docx folder is passed, otherwise the Temp folder, so
            // the package contents differ by that flag set during Report.
            if (IsImageOnReport == false)
            {
                objZip.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Docx/"), HttpContext.Current.Server.MapPath("~/attachments/" + sFile1 + ".docx"), "", "*.*", true, FileName);
            }
            else
            {
                objZip.ZipFiles(HttpContext.Current.Server.MapPath("~/Downloads/Temp/"), HttpContext.Current.Server.MapPath("~/attachments/" + sFile1 + ".docx"), "", "*.*", true, FileName);
            }
            // The base name is kept and only the extension changes: Statutory_Auditors_Report
            // followed by the stamp and year .xml becomes the same name with .docx.
            return sFile1 + ".docx";
        }
        else
        {


            return "";
        }
    }
    /// <summary>
    /// Sends the file named in hfValue, if the product is allowed to download reports. The file is
    /// not regenerated here, so a report must have been generated on an earlier postback.
    /// </summary>
    protected void tbnDownloadDocs_Click(object sender, EventArgs e)
    {
        bool showreport = false;
        // In the workflow mode chosen by the static clsIMS2SD.isSDWorkFlow flag, the plan status
        // decides. The comparison upper-cases the stored value first, so "active" and "Active"
        // both pass.
        if (clsIMS2SD.isSDWorkFlow)
        {
            if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
                showreport = true;
            else
                showreport = false;
        }
        else
        {
            // Otherwise the registration check decides. RegProduct and RegValue must be present in
            // session, because ToString on a missing value throws before the check runs.
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                showreport = false;
            else
                showreport = true;
        }

        clsDBOperation obj = new clsDBOperation();

        string hstTemp = hfValue.Value;
        // Only the part before the first '*' is used. A value without '*' yields the whole string,
        // and an empty hfValue gives an empty name.
        string[] sFileNames = hstTemp.Split(new char[] { '*' });
        string sFileName = sFileNames[0].ToString();
        // A name containing path or other invalid file-name characters, or equal to "." or "..",
        // is replaced with an empty string before being passed on.
        if (sFileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || sFileName == "." || sFileName == "..")
        {
            sFileName = "";
        }
        if (showreport)
        {
            // The same name is passed as both arguments of DownloadTemplate.
            obj.DownloadTemplate(sFileName, sFileName);
        }
        else
        {
            // Shown whenever the check fails, in both the plan-status mode and the registration
            // mode.
            ScriptManager.RegisterStartupScript(this, GetType(), "", "alert('Your software is unregister please register Your product to download report.');", true);
        }
    }
}
