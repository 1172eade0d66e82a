/*
 * Builds the AOC-4 XBRL filing data for the client and financial year held in session, writes it
 * as an XML file under attachments, then loads that XML into the XFA form of a PDF template to
 * produce a filled PDF the user can download. btnGenerate_Click drives the flow. It reads the form
 * row from spFormAOC1415 and consults spCIN through CheckCINLock and CheckFilingOver, which decide
 * whether the full data section may be written and whether a lock is recorded. It then calls
 * CreateForm23ACXMLFileNEW and, only if that succeeds, CreatePDFWithData with the same base file
 * name. The download handlers rebuild that name from the session financial year, the CIN kept in
 * the hidden field and the session id, so generation must come first. One Hashtable field carries
 * stored-procedure parameters and is cleared before each use, and FormType is reloaded from the
 * query string on every request.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System.Web.UI;
using iTextSharp.text.pdf;
using System.Linq;


public partial class Forms_frmReportAOC4 : System.Web.UI.Page
{
    /// <summary>
    /// Database helper used for every stored procedure call, direct query and file download on this
    /// page.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter table shared by the methods below; each caller clears and refills it just before
    /// its GetDataSet call, so parameters from an earlier call never leak into the next one.
    /// CheckCINLock builds its own local table instead and leaves this one alone.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Form code from the Id query string. Page_Load sets it on every request, postbacks included,
    /// and runs before the button handlers, so they see it. Only "AOC4" selects a template and an
    /// XML builder.
    /// </summary>
    string FormType = "";

    /// <summary>
    /// Checks the session, reads the form type, and on first load runs the lock and quota checks so
    /// the client script can be told that generation is closed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company id in session, writes a script that opens the default page in the
        // parent frame with the session-false action; the rest of Page_Load is skipped but the
        // page still renders.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            // A missing client id sends the user to client selection, since every query below
            // reads Session["ClientId"].
            if (Session["ClientId"] == null)
            {
                Response.Redirect("frmSelectClientMaster.aspx");
            }

            // Without an Id there is no form type, so the generate button is disabled instead of
            // producing nothing.
            if (Request.QueryString["Id"] == null)
            {
                btnGenerate.Enabled = false;
            }
            else
            {
                FormType = Request.QueryString["Id"].ToString();
                if (FormType == "AOC4")
                {
                    ltTitle.Text = "Form AOC-4";
                }
            }

            if (!IsPostBack)
            {
                // A recorded CIN lock and an exhausted return count both call setcinLocked on the
                // client. CheckFilingOver runs only when no lock exists, and it may also show the
                // quota message.
                if (CheckCINLock() == true)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
                }
                else
                {
                    if (CheckFilingOver() == true)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "setcinLocked();", true);
                    }
                }

            }

        }
    }

    /// <summary>
    /// Fills the XFA form of the PDF template with the XML written earlier under the same base name
    /// and saves the result as PDF_&lt;name&gt;.PDF in attachments. Returns true on success. Any
    /// exception, including a missing template or XML file, is shown in the message row and gives
    /// false.
    /// </summary>
    protected bool CreatePDFWithData(string FileName, string tFormType)
    {
        // Hides any message left from an earlier attempt before trying again.
        trMessage.Visible = false;

        try
        {
            string PDFTemplatePath = "";

            // Same trim and upper-casing as the XML builder, so both paths resolve to one base
            // name: for "F_c1s" the XML read is XML_F_C1S.XML and the PDF written is
            // PDF_F_C1S.PDF.
            FileName = FileName.Trim().ToUpper();
            string PDFFilePath = MapPath("../attachments/PDF_" + FileName + ".PDF");
            string XMLFilePath = MapPath("../attachments/XML_" + FileName + ".XML");

            // Only AOC4 has a template; for any other value the path stays empty and the PdfReader
            // constructor fails into the catch block.
            if (tFormType == "AOC4")
            {
                PDFTemplatePath = MapPath("../Downloads/Form_AOC-4_XBRL.PDF");
            }

            PdfReader reader = new PdfReader(PDFTemplatePath);

            // The null-character version argument keeps the template's PDF version, and true opens
            // the stamper in append mode, which adds the changes as an incremental update after
            // the template's original bytes. The FileStream creates or overwrites the output file.
            PdfStamper stamper = new PdfStamper(reader, new FileStream(PDFFilePath, FileMode.Create), '\0', true);

            AcroFields fields = stamper.AcroFields;
            XfaForm xfa = fields.Xfa;

            // The content of the XML file becomes the XFA data of the form.
            xfa.FillXfaForm(XMLFilePath);
            // Closing the stamper writes the finished PDF and closes the output stream; without it
            // the file would be left incomplete.
            stamper.Close();
            return true;
        }
        catch (Exception ex)
        {
            ltMessage.Text = ex.Message;
            trMessage.Visible = true;
        }
        return false;
    }

    /// <summary>
    /// Writes one element with text content. With PrintBlank false an empty value writes nothing at
    /// all. With PrintBlank true the tag is written even when the data is missing. Example:
    /// ("CVRN", "", false) adds nothing, while ("FUID", "", true) adds an empty FUID element.
    /// </summary>
    protected void TagPrint(string Tag, string Value, ref XmlTextWriter writer, bool PrintBlank)
    {
        if (PrintBlank == false && Value == "") return;

        writer.WriteStartElement(Tag);

        // Skipping WriteValue for empty text makes the writer close the element as a self-closing
        // tag instead of writing an empty text node.
        if (Value != "") writer.WriteValue(Value);

        writer.WriteEndElement();
    }

    /// <summary>
    /// Turns date text from a data row into the yyyy-MM-dd form used in the XML. Null or empty
    /// gives an empty string, which TagPrint then omits or writes as an empty element depending on
    /// its flag. Parsing uses Convert.ToDateTime with the current culture, so text that doesn't
    /// parse throws a FormatException out of the calling builder.
    /// </summary>
    protected string XmlDate(string cDate)
    {
        if (cDate != "" && cDate != null)
        {
            return Convert.ToDateTime(cDate).ToString("yyyy-MM-dd");
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Writes the AOC-4 XML that CreatePDFWithData later loads into the template. It reads the
    /// first row of spFormAOC1415 for the session company, client and year, and can replace name,
    /// address and email with details fetched by CIN. It then writes a data root with fixed header
    /// fields. When IsReg is true it adds the two ZNCA blocks with the filing details; otherwise
    /// only the header and ATTACH_COUNT are written. Returns false with a message when no row
    /// exists, or after redirecting when the file can't be created.
    /// </summary>
    protected bool CreateForm23ACXMLFileNEW(string FileName, bool IsReg)
    {
        string sCompanyName = "";
        string sCompanyAdd = "";
        string sAuthCapital = "";
        string sNumMembers = "";
        string sEmail = "";
        string sSubCategory = "";

        // Trimmed and upper-cased the same way as in CreatePDFWithData, so the PDF step finds this
        // file.
        FileName = FileName.Trim().ToUpper();
        string XMLFilePath = MapPath("../attachments/XML_" + FileName + ".XML");

        // Action AOC4 with the session keys selects this form's row; btnGenerate_Click makes the
        // same call first.
        hst.Clear();
        hst.Add("Action", "AOC4");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());

        DataSet gData = objMain.GetDataSet("spFormAOC1415", CommandType.StoredProcedure, hst);

        // Only the first row is used. With none, nothing is written and the user is asked to fill
        // the general information and the AOC-4 data first.
        if (gData.Tables[0].Rows.Count > 0)
        {

            DataRow dr = gData.Tables[0].Rows[0];

            sCompanyName = dr["CompanyName_C"].ToString();
            sEmail = dr["Email"].ToString().ToUpper();
            // Joins the non-empty address parts in order, each followed by a newline, with the pin
            // code last and no newline after it. Example: sAddress1 "A", sAddress2 "", district
            // "D", city "", state "S", country "", pin "P" gives "A\nD\nS\nP". If the pin is
            // empty, the text ends with a newline.
            sCompanyAdd = (dr["sAddress1"].ToString() != "" ? dr["sAddress1"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sAddress2"].ToString() != "" ? dr["sAddress2"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sDisName"].ToString() != "" ? dr["sDisName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sCityName"].ToString() != "" ? dr["sCityName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sStateName"].ToString() != "" ? dr["sStateName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sCountryName"].ToString() != "" ? dr["sCountryName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sPinCode"].ToString() != "" ? dr["sPinCode"].ToString() : "");

            // With the prefill box ticked, company details come from GetDetailsOnline1415 by CIN,
            // and the result is split on '|'. A non-empty first piece means a record was found.
            // Piece 0 is then taken as the name, 21 as the address, 7 as the email, and 13 and 15
            // as capital and member count, so the result must have at least 22 pieces. An empty
            // first piece blanks all of these values instead.
            if (chkprefill.Checked == true)
            {
                string sOnlineDetails = objMain.GetDetailsOnline1415(dr["CIN"].ToString()).ToString();
                string[] onlineDetails = sOnlineDetails.Split('|');
                if (onlineDetails[0] != "")
                {
                    sCompanyName = onlineDetails[0];
                    sCompanyAdd = onlineDetails[21];
                    // Each space in the fetched address becomes a line break, so every word starts
                    // a new line.
                    sCompanyAdd = sCompanyAdd.Replace(" ", "\n");
                    sEmail = onlineDetails[7].ToUpper();
                    sAuthCapital = onlineDetails[13];
                    // The sub-category comes from the three CIN characters starting at index 12:
                    // "GOI" or "SGC" gives GOVT, anything else NGOV. The CIN must be at least 15
                    // characters long, or Substring throws.
                    sSubCategory = dr["CIN"].ToString().Substring(12, 3).ToUpper() == "GOI" || dr["CIN"].ToString().Substring(12, 3).ToUpper() == "SGC" ? "GOVT" : "NGOV";
                    sNumMembers = onlineDetails[15];
                }
                else
                {
                    sCompanyName = "";
                    sCompanyAdd = "";
                    sEmail = "";
                    sAuthCapital = "";
                    sSubCategory = "";
                    sNumMembers = "";
                }
            }

            XmlTextWriter writer;
            // If the XML file can't be created, the user is sent to the message page with the
            // encoded AccessPermission id and the method reports failure.
            try
            {
                writer = new XmlTextWriter(XMLFilePath, System.Text.Encoding.UTF8);
            }
            catch
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return false;
            }

            // Root data element with fixed header values. Every TagPrint in this header passes
            // true, so each tag is present even when its value is empty.
            writer.WriteStartDocument();


            writer.WriteStartElement("data");
            TagPrint("CompanyName_C", sCompanyName, ref writer, true);
            TagPrint("PRESCRUTINYERR_N", "0", ref writer, true);

            TagPrint("VERSION", "1.06", ref writer, true);
            TagPrint("FORM_ID", "ZA4X", ref writer, true);


            TagPrint("COMPANY_NAME", sCompanyName, ref writer, true);

            // Nested group holding the page number and the attachment marker, closed by the
            // WriteEndElement after them.
            writer.WriteStartElement("ZTAB_FORM1_HIDDE");

            TagPrint("ZPAGENO", "0", ref writer, true);

            TagPrint("ZATTACHMENT_C", "NoAttach", ref writer, true);
            writer.WriteEndElement();

            TagPrint("FUID", "", ref writer, true);
            // The detail blocks are written only when btnGenerate_Click passed true, which happens
            // when the CIN is already locked or the return quota still has room.
            if (IsReg == true)
            {
                // The block with the _S, _O and _T columns comes before the main filing block in
                // the output.
                Create_ZNCA_AOC4_XBRL_D(dr, writer);
                writer.WriteStartElement("ZNCA_AOC_4_XBRL");
                TagPrint("CIN", dr["CIN"].ToString(), ref writer, true);
                TagPrint("REG_OFFC_ADDR", sCompanyAdd, ref writer, true);
                TagPrint("EMAIL_ID_COMP", sEmail, ref writer, true);
                TagPrint("FY_START_DATE", XmlDate(dr["DateOfStartOfReportingPeriod"].ToString()), ref writer, true);
                TagPrint("FY_END_DATE", XmlDate(dr["DateOfEndOfReportingPeriod"].ToString()), ref writer, true);
                TagPrint("DATE_BOD_MEETING", XmlDate(dr["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer, true);
                // The output replaces R130 with RF30 and R131 with RF31, but every test below
                // compares the unreplaced column value, so the branches still check for R130 and
                // R131.
                TagPrint("NATURE_OF_FS", dr["Natureoffinancialstatements"].ToString().Replace("R130", "RF30").Replace("R131", "RF31"), ref writer, true);

                // Each nature-of-statement code picks its own follow-up fields. A code other than
                // OAFS, OUFS, R130 and R131 adds none of them.
                if (dr["Natureoffinancialstatements"].ToString() == "OAFS") // Ordinary audited financial statements.
                {
                    TagPrint("RB_PROV_FIN_STAT", dr["Whetherprovisionalfinancialstatementsfiledearlier"].ToString(), ref writer, true);
                    TagPrint("RB_ADOPTED_ADJOU", dr["WhetheradoptedinadjournedAGM"].ToString(), ref writer, true);

                    // The earlier SRN is written only when provisional statements were filed, and
                    // the adjourned-meeting date only when the statements were adopted there;
                    // other answers leave those tags out.
                    if (dr["Whetherprovisionalfinancialstatementsfiledearlier"].ToString() == "YES")
                    {
                        TagPrint("SRN_AOC4_AOC4XBR", dr["SRNofformAOC4AOC4XBRLsrn"].ToString(), ref writer, true);
                    }

                    if (dr["WhetheradoptedinadjournedAGM"].ToString() == "YES")
                    {
                        TagPrint("DATE_ADJOURN_AGM", XmlDate(dr["DateofadjournedAGMinhichfinancialstatementswereadopted"].ToString()), ref writer, true);
                    }
                }

                if (dr["Natureoffinancialstatements"].ToString() == "R130") // Revised financial statement/ SupplementaryFinancial Statement
                {
                    // The revision code is written with DIRP replaced by DTRT; the DIRP test
                    // further down still reads the raw column.
                    TagPrint("RB_NATURE_REVISN", dr["Natureofrevision"].ToString().Replace("DIRP", "DTRT"), ref writer, true);
                    TagPrint("SRN_INC_28", dr["SRNofformINC28srn"].ToString(), ref writer, true);
                    TagPrint("SRN_AOC4_AOC4XBR", dr["SRNofformAOC4AOC4XBRLsrn"].ToString(), ref writer, true);
                    TagPrint("DATE_ORDER_CA", XmlDate(dr["Dateoforderofcompetentauthority"].ToString()), ref writer, true);
                }

                // R131 writes the same four fields as R130.
                if (dr["Natureoffinancialstatements"].ToString() == "R131") // Revised Financial statement / Voluntory revision.
                {
                    TagPrint("RB_NATURE_REVISN", dr["Natureofrevision"].ToString().Replace("DIRP", "DTRT"), ref writer, true);
                    TagPrint("SRN_INC_28", dr["SRNofformINC28srn"].ToString(), ref writer, true);
                    TagPrint("SRN_AOC4_AOC4XBR", dr["SRNofformAOC4AOC4XBRLsrn"].ToString(), ref writer, true);
                    TagPrint("DATE_ORDER_CA", XmlDate(dr["Dateoforderofcompetentauthority"].ToString()), ref writer, true);
                }

                // For ordinary audited and unaudited statements the AGM answer is written, and the
                // dates depend on it. YES adds the AGM date and due date, while NO adds only the
                // due date. Both add the extension answer and, if that is YES, the extended due
                // date. Any other answer writes only RB_AGM_HELD. Dates passed with false are left
                // out when empty.
                if (dr["Natureoffinancialstatements"].ToString() == "OAFS" || dr["Natureoffinancialstatements"].ToString() == "OUFS")   //Ordinary audited / Unaudited financial statements.
                {
                    TagPrint("RB_AGM_HELD", dr["WhthrAGMHeld"].ToString(), ref writer, true);
                    if (dr["WhthrAGMHeld"].ToString() == "YES")
                    {
                        TagPrint("DATE_AGM", XmlDate(dr["AGMDate"].ToString()), ref writer, false);
                        TagPrint("DUE_DATE_AGM", XmlDate(dr["DueDateAGM"].ToString()), ref writer, false);
                        TagPrint("RB_EXTN_AGM", dr["WhthrExtnsn"].ToString(), ref writer, true);
                        if (dr["WhthrExtnsn"].ToString() == "YES")
                        {
                            TagPrint("DDA_AFTER_EXTNSN", XmlDate(dr["DueAGMDtAfterExtn"].ToString()), ref writer, true);
                        }
                    }
                    if (dr["WhthrAGMHeld"].ToString() == "NO")
                    {
                        TagPrint("DUE_DATE_AGM", XmlDate(dr["DueDateAGM"].ToString()), ref writer, false);
                        TagPrint("RB_EXTN_AGM", dr["WhthrExtnsn"].ToString(), ref writer, true);
                        if (dr["WhthrExtnsn"].ToString() == "YES")
                        {
                            TagPrint("DDA_AFTER_EXTNSN", XmlDate(dr["DueAGMDtAfterExtn"].ToString()), ref writer, true);
                        }
                    }
                }

                // A column value of "0" leaves the Schedule III tag out; any other value,
                // including empty, is written. WhthrBSFiled and RB_CONSOLIDATED below follow the
                // same rule.
                if (dr["WhthrSchVIApp"].ToString() != "0")
                {
                    TagPrint("RB_SCHEDULE_III", dr["WhthrSchVIApp"].ToString(), ref writer, true);
                }
                // Written with the fixed code ASTA whenever the detail block is written.
                TagPrint("RB_FS_DRAWN", "ASTA", ref writer, true);
                if (dr["WhthrBSFiled"].ToString() != "0")
                {
                    TagPrint("RB_CONSOLIDATED", dr["WhthrBSFiled"].ToString(), ref writer, true);
                }
                // The industry tag is skipped only when the statement is R131 and the revision is
                // DIRP together; every other combination writes the fixed code TICI.
                if (dr["Natureoffinancialstatements"].ToString() != "R131" || (dr["Natureofrevision"].ToString() != "DIRP"))
                {
                    TagPrint("TYPE_OF_INDUSTRY", "TICI", ref writer, false);
                }

                // A sub-category derived from the fetched CIN wins. When prefill is off, or the
                // lookup found nothing, the row's Subcategory column is used.
                sSubCategory = sSubCategory == "" ? dr["Subcategory"].ToString() : sSubCategory;

                // Anything other than NGOV, including an empty sub-category, enters the CAG
                // section. YES writes the answer with the details, reply and test-audit fields. NO
                // writes only the answer and the test-audit field. Other values write nothing
                // here. All pass false, so empty columns are omitted.
                if (sSubCategory != "NGOV")
                {
                    if (dr["WthrCAGofIndia"].ToString() == "YES")
                    {
                        TagPrint("RB_CAG_INDIA", dr["WthrCAGofIndia"].ToString(), ref writer, false);
                        TagPrint("DETAILS_REC_CAG", dr["DetailsOfCoANDSup"].ToString(), ref writer, false);
                        TagPrint("DIR_REPLY_TO_CAG", dr["ReplyOnComments"].ToString(), ref writer, false);
                        TagPrint("RB_CAG_TEST_AUDT", dr["WthrTestASec619"].ToString(), ref writer, false);
                    }

                    if (dr["WthrCAGofIndia"].ToString() == "NO")
                    {
                        TagPrint("RB_CAG_INDIA", dr["WthrCAGofIndia"].ToString(), ref writer, false);
                        TagPrint("RB_CAG_TEST_AUDT", dr["WthrTestASec619"].ToString(), ref writer, false);
                    }
                }

                // Declaration and certifying-professional fields. Those passed false are dropped
                // when empty, while the declaration date and designation are written even when
                // empty.
                TagPrint("RB_SECRETARIAL_A", dr["WhetherSecretarialAuditisapplicable"].ToString(), ref writer, false);
                TagPrint("RB_DETAILED_DISC", dr["WhetherdetaileddisclosurewithrespecttoDirectorsreportsec134isattached"].ToString(), ref writer, false);
                TagPrint("CVRN", dr["BoardResNo"].ToString(), ref writer, false);
                TagPrint("DECLARATION_DATE", XmlDate(dr["DeclDate"].ToString()), ref writer, true);
                TagPrint("DESIGNATION", dr["Designation"].ToString(), ref writer, true);
                TagPrint("DIN_PAN_MEM_NUM", dr["DINPANMembrNo"].ToString(), ref writer, false);
                TagPrint("RB_CA_COA_CS", dr["CharteredorCostorCompany"].ToString(), ref writer, false);
                TagPrint("RB_ASSOC_FELLOW", dr["AssociateorFellow"].ToString(), ref writer, false);
                TagPrint("MEMBERSHIP_NUM", dr["MembershipnumberorCertificate"].ToString(), ref writer, false);
                TagPrint("CERT_PRACTICE_NO", dr["CPNo"].ToString(), ref writer, false);
                // Closes ZNCA_AOC_4_XBRL.
                writer.WriteEndElement();
            }

            // Constant zero attachment count, written whether or not the detail blocks were.
            TagPrint("ATTACH_COUNT", "0", ref writer, false);

            // Closes the data root. Close then flushes and releases the file so CreatePDFWithData
            // can read it.
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();


            return true;

        }
        else
        {
            trMessage.Visible = true;
            ltMessage.Text = "Please Fill General Information (400100) and AOC-4 Form !";
            return false;
        }
    }

    /// <summary>
    /// Writes the ZNCA_AOC4_XBRL_D block from the same row: fixed empty or constant tags plus the
    /// fifteen _S, _O and _T columns, each copied as text. Convert.ToString turns a DBNull column
    /// into an empty string, so a missing amount becomes an empty element instead of an error. The
    /// caller must already have opened the data root; this method closes only its own element.
    /// </summary>
    private void Create_ZNCA_AOC4_XBRL_D(DataRow dr, XmlTextWriter writer)
    {
        writer.WriteStartElement("ZNCA_AOC4_XBRL_D");

        TagPrint("MANDT", "", ref writer, true);
        TagPrint("RECORD_GUID", "00000000000000000000000000000000", ref writer, true);
        TagPrint("PARENT_GUID", "00000000000000000000000000000000", ref writer, true);
        TagPrint("SRN_NUM", "", ref writer, true);
        TagPrint("CLOSING_CIH_08_S", Convert.ToString(dr["CLOSING_CIH_08_S"]), ref writer, true);
        TagPrint("PERMITTED_RECP_S", Convert.ToString(dr["PERMITTED_RECP_S"]), ref writer, true);
        TagPrint("PERMITTED_PAYM_S", Convert.ToString(dr["PERMITTED_PAYM_S"]), ref writer, true);
        TagPrint("AMOUNT_DEPOSIT_S", Convert.ToString(dr["AMOUNT_DEPOSIT_S"]), ref writer, true);
        TagPrint("CLOSING_CIH_30_S", Convert.ToString(dr["CLOSING_CIH_30_S"]), ref writer, true);
        TagPrint("CLOSING_CIH_08_O", Convert.ToString(dr["CLOSING_CIH_08_O"]), ref writer, true);
        TagPrint("PERMITTED_RECP_O", Convert.ToString(dr["PERMITTED_RECP_O"]), ref writer, true);
        TagPrint("PERMITTED_PAYM_O", Convert.ToString(dr["PERMITTED_PAYM_O"]), ref writer, true);
        TagPrint("AMOUNT_DEPOSIT_O", Convert.ToString(dr["AMOUNT_DEPOSIT_O"]), ref writer, true);
        TagPrint("CLOSING_CIH_30_O", Convert.ToString(dr["CLOSING_CIH_30_O"]), ref writer, true);
        TagPrint("CLOSING_CIH_08_T", Convert.ToString(dr["CLOSING_CIH_08_T"]), ref writer, true);
        TagPrint("PERMITTED_RECP_T", Convert.ToString(dr["PERMITTED_RECP_T"]), ref writer, true);
        TagPrint("PERMITTED_PAYM_T", Convert.ToString(dr["PERMITTED_PAYM_T"]), ref writer, true);
        TagPrint("AMOUNT_DEPOSIT_T", Convert.ToString(dr["AMOUNT_DEPOSIT_T"]), ref writer, true);
        TagPrint("CLOSING_CIH_30_T", Convert.ToString(dr["CLOSING_CIH_30_T"]), ref writer, true);
        // The flag column is mapped to text: 0 gives "NO", 1 gives "Yes", and an empty value gives
        // an empty element. A NULL column arrives as DBNull, whose text is empty, so it takes the
        // empty branch. Any other number writes no RB_REQUISITE_DIS tag at all, and non-numeric
        // text makes Convert.ToInt16 throw.
        if (dr["RB_REQUISITE_DIS"] != null)
        {
            if (dr["RB_REQUISITE_DIS"].ToString() != "")
            {
                if (Convert.ToInt16(dr["RB_REQUISITE_DIS"]) == 0)
                {
                    TagPrint("RB_REQUISITE_DIS", "NO", ref writer, true);
                }
                else if (Convert.ToInt16(dr["RB_REQUISITE_DIS"]) == 1)
                {
                    TagPrint("RB_REQUISITE_DIS", "Yes", ref writer, true);
                }
            }
            else
            {
                TagPrint("RB_REQUISITE_DIS", "", ref writer, true);
            }
        }
        else
        {
            TagPrint("RB_REQUISITE_DIS", "", ref writer, true);
        }
        TagPrint("R_SUB_FLAG", "", ref writer, true);
        TagPrint("MIGRATE_FLAG", "", ref writer, true);

        writer.WriteEndElement();
    }

    /// <summary>
    /// Builds a namespaced layout from the same spFormAOC1415 row. It writes a frm-prefixed root,
    /// then header constants and company fields. When IsReg is true it adds the filing-detail
    /// branches of CreateForm23ACXMLFileNEW under frm names, and it ends with an empty prefill
    /// section. It writes to the same XML_&lt;name&gt;.XML path, so running it after the newer
    /// builder would overwrite that file.
    /// </summary>
    protected bool CreateForm23ACXMLFile(string FileName, bool IsReg)
    {

        string sCompanyName = "";
        string sCompanyAdd = "";
        string sAuthCapital = "";
        string sNumMembers = "";
        string sEmail = "";
        string sSubCategory = "";

        FileName = FileName.Trim().ToUpper();
        string XMLFilePath = MapPath("../attachments/XML_" + FileName + ".XML");

        hst.Clear();
        hst.Add("Action", "AOC4");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());

        DataSet gData = objMain.GetDataSet("spFormAOC1415", CommandType.StoredProcedure, hst);

        if (gData.Tables[0].Rows.Count > 0)
        {

            DataRow dr = gData.Tables[0].Rows[0];

            sCompanyName = dr["CompanyName_C"].ToString();
            sEmail = dr["Email"].ToString().ToUpper();
            sCompanyAdd = (dr["sAddress1"].ToString() != "" ? dr["sAddress1"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sAddress2"].ToString() != "" ? dr["sAddress2"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sDisName"].ToString() != "" ? dr["sDisName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sCityName"].ToString() != "" ? dr["sCityName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sStateName"].ToString() != "" ? dr["sStateName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sCountryName"].ToString() != "" ? dr["sCountryName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sPinCode"].ToString() != "" ? dr["sPinCode"].ToString() : "");

            if (chkprefill.Checked == true)
            {
                // This prefill uses GetDetailsOnline. Address pieces 1, 2, 5, 4, 3 and 6 are
                // joined in that order, with a newline only between non-empty parts. Example: if
                // only pieces 1, 5 and 6 hold text, say A, B and C, the result is "A\nB\nC", with
                // no leading or trailing newline. Piece 11 decides the sub-category: UGCM or STGM
                // gives GOVT, anything else NGOV.
                string sOnlineDetails = objMain.GetDetailsOnline(dr["CIN"].ToString()).ToString();
                string[] onlineDetails = sOnlineDetails.Split('|');
                if (onlineDetails[0] != "")
                {
                    sCompanyName = onlineDetails[0];
                    sCompanyAdd = onlineDetails[1].ToString() != "" ? onlineDetails[1].ToString() : "";
                    sCompanyAdd = sCompanyAdd + (onlineDetails[2].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[2].ToString() : onlineDetails[2].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[5].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[5].ToString() : onlineDetails[5].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[4].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[4].ToString() : onlineDetails[4].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[3].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[3].ToString() : onlineDetails[3].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[6].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[6].ToString() : onlineDetails[6].ToString());
                    sEmail = onlineDetails[7].ToUpper();
                    sAuthCapital = onlineDetails[13];
                    sSubCategory = onlineDetails[11] == "UGCM" || onlineDetails[11] == "STGM" ? "GOVT" : "NGOV";
                    sNumMembers = onlineDetails[15];
                }
                else
                {
                    sCompanyName = "";
                    sCompanyAdd = "";
                    sEmail = "";
                    sAuthCapital = "";
                    sSubCategory = "";
                    sNumMembers = "";
                }
            }

            XmlTextWriter writer;
            try
            {
                writer = new XmlTextWriter(XMLFilePath, System.Text.Encoding.UTF8);
            }
            catch
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return false;
            }

            writer.WriteStartDocument();

            // Declares the frm prefix used by the element names that follow.
            writer.WriteStartElement("frm:FormAOC4XBRL_Dtls");
            writer.WriteAttributeString("xmlns:frm", "http://www.mit.gov.in/eGov/BackOffice/schema/Form");

            writer.WriteStartElement("frm: ");
            TagPrint("frm:HTF", "NO", ref writer, false);
            TagPrint("frm:LSI", "1", ref writer, false);
            TagPrint("frm:IPresNumber", "0", ref writer, false);
            TagPrint("frm:Form_Language", "ENGL", ref writer, false);
            TagPrint("frm:FormId", "FmFSXBRL", ref writer, false);
            TagPrint("frm:VersionNo", "4", ref writer, false);
            TagPrint("frm:AttachmentNames", "NoAttach", ref writer, false);

            // Capital and member count come only from the prefill lookup and are passed false, so
            // they are left out when prefill is off or the lookup found nothing. CIN, name,
            // address and email are written even when empty.
            TagPrint("frm:AuthCapital", sAuthCapital, ref writer, false);
            TagPrint("frm:NumOfMembers", sNumMembers, ref writer, false);

            TagPrint("frm:CIN", dr["CIN"].ToString(), ref writer, true);

            TagPrint("frm:strCompanyName", sCompanyName, ref writer, true);
            TagPrint("frm:strCmpnyAdd", sCompanyAdd, ref writer, true);
            TagPrint("frm:Email", sEmail, ref writer, true);

            // Same field choices as in CreateForm23ACXMLFileNEW, with two differences. Codes are
            // written unchanged, with no R130/R131 or DIRP replacement. The industry type comes
            // from the IndustType column instead of a constant.
            if (IsReg == true)
            {
                TagPrint("frm:FinancFromDate", XmlDate(dr["DateOfStartOfReportingPeriod"].ToString()), ref writer, true);
                TagPrint("frm:FinancToDate", XmlDate(dr["DateOfEndOfReportingPeriod"].ToString()), ref writer, true);
                TagPrint("frm:BODMeetDate", XmlDate(dr["DateOfBoardMeetingWhenFinalAccountsWereApproved"].ToString()), ref writer, true);
                TagPrint("frm:NatureFinStat", dr["Natureoffinancialstatements"].ToString(), ref writer, true);

                if (dr["Natureoffinancialstatements"].ToString() == "OAFS") // Ordinary audited financial statements.
                {
                    TagPrint("frm:WhProvFinFiled", dr["Whetherprovisionalfinancialstatementsfiledearlier"].ToString(), ref writer, true);
                    TagPrint("frm:WhAdapAGM", dr["WhetheradoptedinadjournedAGM"].ToString(), ref writer, true);

                    if (dr["Whetherprovisionalfinancialstatementsfiledearlier"].ToString() == "YES")
                    {
                        TagPrint("frm:strSRNAOC4", dr["SRNofformAOC4AOC4XBRLsrn"].ToString(), ref writer, true);
                    }

                    if (dr["WhetheradoptedinadjournedAGM"].ToString() == "YES")
                    {
                        TagPrint("frm:AGMFinAdopDate", XmlDate(dr["DateofadjournedAGMinhichfinancialstatementswereadopted"].ToString()), ref writer, true);
                    }
                }

                if (dr["Natureoffinancialstatements"].ToString() == "R130") // Revised financial statement/ SupplementaryFinancial Statement
                {
                    TagPrint("frm:NatureRevision", dr["Natureofrevision"].ToString(), ref writer, true);
                    TagPrint("frm:strSRNINC28", dr["SRNofformINC28srn"].ToString(), ref writer, true);
                    TagPrint("frm:strSRNAOC4", dr["SRNofformAOC4AOC4XBRLsrn"].ToString(), ref writer, true);
                    TagPrint("frm:OrderCompAuthDate", XmlDate(dr["Dateoforderofcompetentauthority"].ToString()), ref writer, true);
                }

                if (dr["Natureoffinancialstatements"].ToString() == "R131") // Revised Financial statement / Voluntory revision.
                {
                    TagPrint("frm:NatureRevision", dr["Natureofrevision"].ToString(), ref writer, true);
                    TagPrint("frm:strSRNINC28", dr["SRNofformINC28srn"].ToString(), ref writer, true);
                    TagPrint("frm:strSRNAOC4", dr["SRNofformAOC4AOC4XBRLsrn"].ToString(), ref writer, true);
                    TagPrint("frm:OrderCompAuthDate", XmlDate(dr["Dateoforderofcompetentauthority"].ToString()), ref writer, true);
                }

                if (dr["Natureoffinancialstatements"].ToString() == "OAFS" || dr["Natureoffinancialstatements"].ToString() == "OUFS")   //Ordinary audited / Unaudited financial statements.
                {
                    TagPrint("frm:WhthrAGMHeld", dr["WhthrAGMHeld"].ToString(), ref writer, true);
                    if (dr["WhthrAGMHeld"].ToString() == "YES")
                    {
                        TagPrint("frm:AGMDate", XmlDate(dr["AGMDate"].ToString()), ref writer, false);
                        TagPrint("frm:DueDateAGM", XmlDate(dr["DueDateAGM"].ToString()), ref writer, false);
                        TagPrint("frm:WhthrExtnsn", dr["WhthrExtnsn"].ToString(), ref writer, true);
                        if (dr["WhthrExtnsn"].ToString() == "YES")
                        {
                            TagPrint("frm:DueAGMDtAfterExtn", XmlDate(dr["DueAGMDtAfterExtn"].ToString()), ref writer, true);
                        }
                    }
                    if (dr["WhthrAGMHeld"].ToString() == "NO")
                    {
                        TagPrint("frm:DueDateAGM", XmlDate(dr["DueDateAGM"].ToString()), ref writer, false);
                        TagPrint("frm:WhthrExtnsn", dr["WhthrExtnsn"].ToString(), ref writer, true);
                        if (dr["WhthrExtnsn"].ToString() == "YES")
                        {
                            TagPrint("frm:DueAGMDtAfterExtn", XmlDate(dr["DueAGMDtAfterExtn"].ToString()), ref writer, true);
                        }
                    }
                }

                if (dr["WhthrSchVIApp"].ToString() != "0")
                {
                    TagPrint("frm:WhthrSchIIIApp", dr["WhthrSchVIApp"].ToString(), ref writer, true);
                }
                if (dr["WhthrBSFiled"].ToString() != "0")
                {
                    TagPrint("frm:WhConsolFinReq", dr["WhthrBSFiled"].ToString(), ref writer, true);
                }
                if (dr["Natureoffinancialstatements"].ToString() != "R131" || (dr["Natureofrevision"].ToString() != "DIRP"))
                {
                    TagPrint("frm:IndustType", dr["IndustType"].ToString(), ref writer, false);
                }

                sSubCategory = sSubCategory == "" ? dr["Subcategory"].ToString() : sSubCategory;

                if (sSubCategory != "NGOV")
                {
                    if (dr["WthrCAGofIndia"].ToString() == "YES")
                    {
                        TagPrint("frm:WthrCAGofIndia", dr["WthrCAGofIndia"].ToString(), ref writer, false);
                        TagPrint("frm:DetailsOfCoANDSup", dr["DetailsOfCoANDSup"].ToString(), ref writer, false);
                        TagPrint("frm:ReplyOnComments", dr["ReplyOnComments"].ToString(), ref writer, false);
                        TagPrint("frm:WthrTestASec143", dr["WthrTestASec619"].ToString(), ref writer, false);
                    }

                    if (dr["WthrCAGofIndia"].ToString() == "NO")
                    {
                        TagPrint("frm:WthrCAGofIndia", dr["WthrCAGofIndia"].ToString(), ref writer, false);
                        TagPrint("frm:WthrTestASec143", dr["WthrTestASec619"].ToString(), ref writer, false);
                    }
                }
                TagPrint("frm:WthrSecAudApp", dr["WhetherSecretarialAuditisapplicable"].ToString(), ref writer, false);
                TagPrint("frm:WthrDtlDiscAtt", dr["WhetherdetaileddisclosurewithrespecttoDirectorsreportsec134isattached"].ToString(), ref writer, false);
                TagPrint("frm:ResolutionNumber", dr["BoardResNo"].ToString(), ref writer, false);
                TagPrint("frm:Dated", XmlDate(dr["DeclDate"].ToString()), ref writer, true);
                TagPrint("frm:Designation", dr["Designation"].ToString(), ref writer, true);
                TagPrint("frm:DINPANMembrNo", dr["DINPANMembrNo"].ToString(), ref writer, false);
                TagPrint("frm:CharteredorCostorCompany", dr["CharteredorCostorCompany"].ToString(), ref writer, false);
                TagPrint("frm:AssociateorFellow", dr["AssociateorFellow"].ToString(), ref writer, false);
                TagPrint("frm:Membershipnumber", dr["MembershipnumberorCertificate"].ToString(), ref writer, false);
                TagPrint("frm:copNum", dr["CPNo"].ToString(), ref writer, false);
            }

            // Prefill section of three empty elements, each carrying its own cdt namespace
            // declaration.
            writer.WriteStartElement("frm:BoPreFilldataForm");

            writer.WriteStartElement("cdt:DateOfFiling");
            writer.WriteAttributeString("xmlns:cdt", "http://www.mit.gov.in/eGov/BackOffice/schema/ComplexDataTypes");
            writer.WriteEndElement();

            writer.WriteStartElement("cdt:DateOfSigning");
            writer.WriteAttributeString("xmlns:cdt", "http://www.mit.gov.in/eGov/BackOffice/schema/ComplexDataTypes");
            writer.WriteEndElement();

            writer.WriteStartElement("cdt:eFormSRN");
            writer.WriteAttributeString("xmlns:cdt", "http://www.mit.gov.in/eGov/BackOffice/schema/ComplexDataTypes");
            writer.WriteEndElement();

            writer.WriteEndElement();
            //end StartBoPre..

            writer.WriteEndElement();
            //end Start

            writer.WriteEndElement();
            //end Main Root

            writer.WriteEndDocument();
            writer.Close();


            return true;

        }
        else
        {
            trMessage.Visible = true;
            ltMessage.Text = "Please Fill General Information (400100) and AOC-4 Form !";
            return false;
        }
    }

    /// <summary>
    /// Builds the XML for the 23ACA action of spFormAOC1415. When IsReg is true it writes the
    /// profit and loss period, the filing answers and the declaration fields. Constant header
    /// values follow, then empty SRN, user and signature sections, then a set of company fields
    /// directly under the root. It shares the output path scheme and the address logic with the
    /// other builders but writes no email and no sub-category.
    /// </summary>
    protected bool CreateForm23ACAXMLFile(string FileName, bool IsReg)
    {
        string sCompanyName = "";
        string sCompanyAdd = "";
        string sAuthCapital = "";
        string sNumMembers = "";


        FileName = FileName.Trim().ToUpper();
        string XMLFilePath = MapPath("../attachments/XML_" + FileName + ".XML");

        // Action 23ACA selects a different row from the same procedure; with no row, the user is
        // asked to fill the annual form.
        hst.Clear();
        hst.Add("Action", "23ACA");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());

        DataSet gData = objMain.GetDataSet("spFormAOC1415", CommandType.StoredProcedure, hst);

        if (gData.Tables[0].Rows.Count > 0)
        {

            DataRow dr = gData.Tables[0].Rows[0];
            sCompanyName = dr["CompanyName_C"].ToString();
            sCompanyAdd = (dr["sAddress1"].ToString() != "" ? dr["sAddress1"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sAddress2"].ToString() != "" ? dr["sAddress2"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sDisName"].ToString() != "" ? dr["sDisName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sCityName"].ToString() != "" ? dr["sCityName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sStateName"].ToString() != "" ? dr["sStateName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sCountryName"].ToString() != "" ? dr["sCountryName"].ToString() + "\n" : "");
            sCompanyAdd = sCompanyAdd + (dr["sPinCode"].ToString() != "" ? dr["sPinCode"].ToString() : "");

            if (chkprefill.Checked == true)
            {
                string sOnlineDetails = objMain.GetDetailsOnline(dr["CIN"].ToString()).ToString();
                string[] onlineDetails = sOnlineDetails.Split('|');
                if (onlineDetails[0] != "")
                {
                    sCompanyName = onlineDetails[0];
                    sCompanyAdd = onlineDetails[1].ToString() != "" ? onlineDetails[1].ToString() : "";
                    sCompanyAdd = sCompanyAdd + (onlineDetails[2].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[2].ToString() : onlineDetails[2].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[5].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[5].ToString() : onlineDetails[5].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[4].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[4].ToString() : onlineDetails[4].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[3].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[3].ToString() : onlineDetails[3].ToString());
                    sCompanyAdd = sCompanyAdd + (onlineDetails[6].ToString() != "" && sCompanyAdd != "" ? "\n" + onlineDetails[6].ToString() : onlineDetails[6].ToString());
                    sAuthCapital = onlineDetails[13];
                    sNumMembers = onlineDetails[15];

                }
                else
                {
                    sCompanyName = "";
                    sCompanyAdd = "";
                    sAuthCapital = "";
                    sNumMembers = "";
                }
            }

            XmlTextWriter writer;
            try
            {
                writer = new XmlTextWriter(XMLFilePath, System.Text.Encoding.UTF8);
            }
            catch
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return false;
            }

            writer.WriteStartDocument();

            writer.WriteStartElement("frm:Form23ACAXBRL_Dtls");
            writer.WriteAttributeString("xmlns:frm", "http://www.mit.gov.in/eGov/BackOffice/schema/Form");

            writer.WriteStartElement("frm:Form23ACAXBRL");

            // Both come only from the prefill lookup and are dropped when empty.
            TagPrint("frm:AuthCapital", sAuthCapital, ref writer, false);
            TagPrint("frm:NumOfMembers", sNumMembers, ref writer, false);

            TagPrint("frm:CIN", dr["CIN"].ToString(), ref writer, true);

            if (IsReg == true)
            {
                TagPrint("frm:ProfitLossFrom", XmlDate(dr["ProfitLossFrom"].ToString()), ref writer, true);
                TagPrint("frm:ProfitLossTo", XmlDate(dr["ProfitLossTo"].ToString()), ref writer, false);
                TagPrint("frm:WhthrProfLossFiled", dr["WhthrProfLossFiled"].ToString(), ref writer, true);
                TagPrint("frm:WhthrSchVIApp", dr["WhthrSchVIApp"].ToString(), ref writer, true);
                TagPrint("frm:IndustType", dr["IndustType"].ToString(), ref writer, false);
                TagPrint("frm:WhthrAudited", dr["WhthrAudited"].ToString(), ref writer, true);


                TagPrint("frm:BoardResNo", dr["BoardResNo"].ToString(), ref writer, false);
                TagPrint("frm:DeclDate", XmlDate(dr["DeclDate"].ToString()), ref writer, true);
                TagPrint("frm:Designation", dr["Designation"].ToString(), ref writer, true);
                TagPrint("frm:DINPANMembrNo", dr["DINPANMembrNo"].ToString(), ref writer, false);
                TagPrint("frm:CharteredorCostorCompany", dr["CharteredorCostorCompany"].ToString(), ref writer, false);
                TagPrint("frm:AssociateorFellow", dr["AssociateorFellow"].ToString(), ref writer, false);
                TagPrint("frm:MembershipnumberorCertificate", dr["MembershipnumberorCertificate"].ToString(), ref writer, false);

            }



            // Here the constant header fields follow the detail fields, whereas
            // CreateForm23ACXMLFile writes them first.
            TagPrint("frm:HTF", "NO", ref writer, true);
            TagPrint("frm:LSI", "1", ref writer, true);
            TagPrint("frm:FormId", "FmPLXBRL", ref writer, true);
            TagPrint("frm:IPresNumber", "0", ref writer, true);
            TagPrint("frm:VersionNo", "2", ref writer, true);
            TagPrint("frm:AttachmentNames", "NoAttach", ref writer, true);

            // Closes Form23ACAXBRL; the sections that follow are its siblings under the root.
            writer.WriteEndElement();


            // Each of the three sections declares its own prefix and holds only empty elements.
            writer.WriteStartElement("srn:ServiceRequestNumberDetails");
            writer.WriteAttributeString("xmlns:srn", "http://www.mit.gov.in/eGov/BackOffice/schema/SRNDetails");
            TagPrint("srn:SRN", "", ref writer, true);
            TagPrint("srn:BusinessDate", "", ref writer, true);
            writer.WriteEndElement();



            writer.WriteStartElement("usr:UserDetails");
            writer.WriteAttributeString("xmlns:usr", "http://www.mit.gov.in/eGov/BackOffice/schema/UserDetails");
            TagPrint("usr:UserType", "", ref writer, true);
            writer.WriteEndElement();


            writer.WriteStartElement("sig:SignatureDetails");
            writer.WriteAttributeString("xmlns:sig", "http://www.mit.gov.in/eGov/BackOffice/schema/SignatureDetails");
            TagPrint("sig:SerialNo", "", ref writer, true);
            TagPrint("sig:SourceCA", "", ref writer, true);
            writer.WriteEndElement();

            // The company name appears twice, as CompanyName_C and as Certificate. Both are empty
            // when prefill was ticked and the lookup found nothing.
            TagPrint("CompanyName_C", sCompanyName, ref writer, true);
            TagPrint("CompanyAdd_C", sCompanyAdd, ref writer, true);
            TagPrint("ExtractedVersion", "2", ref writer, true);
            TagPrint("Hidden_L", "", ref writer, true);
            TagPrint("Certificate", sCompanyName, ref writer, true);
            TagPrint("CheckForm_C", "NO", ref writer, true);
            TagPrint("Err_C", "", ref writer, true);
            TagPrint("isDupFlag", "NO", ref writer, true);
            TagPrint("PrescruitnyErr_N", "-1", ref writer, true);
            TagPrint("CINStatus_N", "0", ref writer, true);
            TagPrint("HiddenSig1Dtls", "", ref writer, true);
            TagPrint("HiddenSig2Dtls", "", ref writer, true);
            TagPrint("Ver_1", "PROM", ref writer, true);
            TagPrint("Ver_2", "PROM", ref writer, true);
            TagPrint("Ver_3", "PROM", ref writer, true);
            TagPrint("Ver_4", "PROM", ref writer, true);
            TagPrint("Ver_5", "PROM", ref writer, true);
            writer.WriteEndElement();
            //end Start..
            writer.WriteEndDocument();
            writer.Close();


            return true;

        }
        else
        {
            trMessage.Visible = true;
            ltMessage.Text = "Please Fill Annual Form!";
            return false;
        }
    }

    /// <summary>
    /// Sends the AOC-4 help PDF through the helper's download method.
    /// </summary>
    protected void lnkHelpFile_Click(object sender, EventArgs e)
    {
        objMain.DownloadExcelTemplate("Form_AOC-4_XBRL_help.pdf");
    }


    /// <summary>
    /// Generates the XML and the PDF for the current company, client and year. It needs the Id
    /// query string and the company id. ClientId, FinYear, UserId, IsConsolidated, RegProduct and
    /// RegValue must also be in session, or the ToString and conversion calls below throw.
    /// </summary>
    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Id"] != null && Session["CompID"] != null)
        {
            bool blnn = false;
            bool blnn_filing_over = false;
            bool blnn_ok = false;

            hst.Clear();
            hst.Add("Action", "AOC4");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sFinYear", Session["FinYear"].ToString());

            DataSet gData = objMain.GetDataSet("spFormAOC1415", CommandType.StoredProcedure, hst);
            // The lock and quota checks run only when the form row exists. Otherwise blnn_ok stays
            // false, and the builder below reports the missing data.
            if (gData.Tables[0].Rows.Count > 0)
            {
                blnn = CheckCINLock();
                blnn_filing_over = CheckFilingOver();
                // With no lock yet and quota left, this click records a CIN entry through spCIN's
                // Set action, with the user and the consolidation flag. blnn was read before the
                // Set, so it still describes the state before this click.
                if (blnn == false && blnn_filing_over == false)
                {
                    hst.Clear();
                    hst.Add("Action", "Set");
                    hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
                    hst.Add("nClientId", Session["ClientId"].ToString());
                    hst.Add("sFinYear", Session["FinYear"].ToString());
                    hst.Add("InsertUserId", Session["UserId"].ToString());
                    hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());

                    objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
                }

                if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                {
                    blnn_ok = false;
                }

                // Full data is written when the CIN was already locked, or else when the return
                // quota still has room. Example: no lock and a count below the limit gives true.
                // No lock and the limit reached gives false, so only the header goes into the XML.
                if (blnn == true)
                {
                    blnn_ok = true;
                }
                else
                {
                    blnn_ok = !blnn_filing_over;
                }
            }

            // The client id passes through Int64 and the company id through Guid before going into
            // the query text, so invalid session values throw here.
            string Client_ID = Convert.ToInt64(Session["ClientId"].ToString()).ToString();
            string sUcompid = new Guid(Session["CompID"].ToString()).ToString();

            // Joins the client master view with the 400100 general-information table for this
            // client and company, newest financial year first; only the first row's sCIN is used.
            DataSet dsComp4 = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblsynew400100 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + Client_ID + " AND CM.uCompID='" + sUcompid + "' ORDER BY sFinYear desc ");

            // With no client row the handler stops without a message, leaving both download
            // buttons as they were.
            if (dsComp4.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // The CIN from that row goes into the file name and into the hidden field that the
            // download handlers read back.
            string DINPANMembrNo = dsComp4.Tables[0].Rows[0]["sCIN"].ToString();
            string financialyear = Session["FinYear"].ToString();
            string appPath = Server.MapPath("~");
            // Creates the attachments folder on first use so the XML and PDF writers have a
            // target.
            if (!System.IO.Directory.Exists(appPath + "/attachments"))
            {
                System.IO.Directory.CreateDirectory(appPath + "/attachments");
            }
            // The base name is the year, an underscore, then the CIN and the session id with
            // nothing between them. Example: year "F", CIN "C1" and session "s9" give "F_C1s9",
            // which the builders upper-case to "F_C1S9".
            string filName = financialyear + "_" + DINPANMembrNo + Session.SessionID;
            bool blnFileCreated = false;
            // Only AOC4 builds anything; for other form types no file is made and the XML button
            // is disabled.
            if (FormType.ToUpper() == "AOC4")
            {
                blnFileCreated = CreateForm23ACXMLFileNEW(filName, blnn_ok);
            }
            tbnDownloadXML.Enabled = blnFileCreated;
            // The PDF is built from the XML just written, so it is attempted only after the XML
            // succeeds, and its result enables the PDF button.
            if (blnFileCreated)
            {
                tbnDownloadPDF.Enabled = CreatePDFWithData(filName, FormType);
            }
            // Stored after generation; the download handlers rebuild the file names from this
            // value, FinYear and the session id.
            hfValue.Value = DINPANMembrNo;
        }

    }

    /// <summary>
    /// Accepts a value only if it is non-null, contains no character the platform forbids in file
    /// names (path separators among them) and has no "..", so it can serve as one piece of a file
    /// name.
    /// </summary>
    private static bool IsFileNamePart(string value)
    {
        return value != null && value.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && !value.Contains("..");
    }

    /// <summary>
    /// A hidden value that fails the check ends the click with no download. Otherwise the stored
    /// name is rebuilt from FinYear, the hidden CIN and the session id, as in btnGenerate_Click,
    /// and offered under a name of "XML_Form", form type, year, underscore and CIN, without the
    /// session id.
    /// </summary>
    protected void tbnDownloadXML_Click(object sender, EventArgs e)
    {
        if (!IsFileNamePart(hfValue.Value))
        {
            return;
        }
        objMain.DownloadTemplate("XML_" + Session["FinYear"].ToString() + "_" + hfValue.Value + Session.SessionID + ".xml", "XML_Form" + FormType + Session["FinYear"].ToString() + "_" + hfValue.Value + ".xml");
    }

    /// <summary>
    /// Same name rebuilding and check as the XML download, for the generated PDF.
    /// </summary>
    protected void tbnDownloadPDF_Click(object sender, EventArgs e)
    {
        if (!IsFileNamePart(hfValue.Value))
        {
            return;
        }
        objMain.DownloadTemplate("PDF_" + Session["FinYear"].ToString() + "_" + hfValue.Value + Session.SessionID + ".pdf", "PDF_Form" + FormType + Session["FinYear"].ToString() + "_" + hfValue.Value + ".pdf");
    }

    /// <summary>
    /// The blank template download is offered only for AOC4; other form types do nothing.
    /// </summary>
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        if (FormType == "AOC4")
        {
            objMain.DownloadExcelTemplate("Form_AOC-4_XBRL.PDF");
        }
    }

    /// <summary>
    /// Compares the number of returns that spCIN's GetCount reports for this company, client and
    /// year with the total the registration allows. Reaching or passing the limit returns true.
    /// Registered copies also get a message quoting the count, with "return" when it is 1. Example:
    /// count 3 and limit 3 give true and "more than 3 returns". Unregistered copies get true with
    /// no message.
    /// </summary>
    protected bool CheckFilingOver()
    {
        String msg = "";
        short iMsg;
        bool FilingOver = false;

        msg = "";
        iMsg = 0;

        hst.Clear();
        hst.Add("Action", "GetCount");
        hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());

        DataSet gData = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        // Throws if the result has no row or the first cell isn't a number that fits in an Int16.
        iMsg = Convert.ToInt16(gData.Tables[0].Rows[0][0].ToString());
        if (iMsg >= clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) != "Unregister")
            {
                trMessage.Visible = true;
                ltMessage.Text = "You cannot create more than " + iMsg + " " + (iMsg == 1 ? "return" : "returns") + " in current licenses. to generate complete annual report please migrate your product.<br/>";
            }
            FilingOver = true;
        }
        else
        {
            FilingOver = false;
        }

        return FilingOver;
    }

    /// <summary>
    /// Returns true when spCIN's Get action returns any row for this company, client, year and
    /// consolidation flag, which the page treats as a locked CIN.
    /// </summary>
    protected bool CheckCINLock()
    {
        bool boolean = false;
        // A local table shadows the shared field, so callers can run this check without disturbing
        // parameters they have already set.
        Hashtable hst = new Hashtable();
        hst.Clear();
        hst.Add("Action", "Get");
        hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet gData = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        if (gData.Tables[0].Rows.Count > 0)
        {
            boolean = true;
        }

        return boolean;
    }
}
