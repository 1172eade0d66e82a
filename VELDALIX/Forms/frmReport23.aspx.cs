/*
 * Generates a Form 23AC or 23ACA filing for the client and financial year held in session, as an
 * XML data file plus a PDF built from a form template, and serves both for download. Page_Load
 * reads the form type from the "Id" query value and, on first load, checks the CIN lock and the
 * return limit. btnGenerate_Click re-runs those checks, picks how much of the form to write, and
 * writes the XML. It then fills the PDF template from that XML, so the XML must exist first.
 * Generated files sit under attachments, named by financial year, CIN and session ID, and the
 * download handlers rebuild those names from the hidden field and session.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

using System.Text;
using iTextSharp.text.xml;
using iTextSharp.text.pdf;
using iTextSharp.text;

public partial class Forms_frmReport23 : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Shared stored-procedure parameter table reused by several methods; each caller clears it
    /// before adding keys, since Hashtable.Add throws on a duplicate key.
    /// </summary>
    Hashtable hst = new Hashtable();

    /// <summary>
    /// Set again from the query string on every request, because page fields do not survive
    /// postbacks; click handlers rely on Page_Load running first.
    /// </summary>
    string FormType = "";
    clsIMS2SD ims2sd = new clsIMS2SD();

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing company session opens the default page in the parent frame with a
        // session-false action, then ends the response so nothing else renders.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();
            return;
        }
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
       
        if (Request.QueryString["Id"] != null)
        {
            // Any Id other than "AC" gets the 23ACA title, but generation and downloads only act
            // on exactly "AC" or "ACA".
            FormType = Request.QueryString["Id"].ToString();
            if (FormType == "AC")
                ltTitle.Text = "Form 23AC";
            else
                ltTitle.Text = "Form 23ACA";
        }
        else
            btnGenerate.Enabled = false;
        if (!IsPostBack)
        {
            // A locked CIN and a reached return limit both run the same client script; the early
            // return skips the limit check when the CIN is already locked.
            if (CheckCINLock())
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                                     "", "setcinLocked();",
                                     true);
                return;
            }

            if (CheckFilingOver())
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                                 "", "setcinLocked();",
                                 true);
            }
        }
    }
    /// <summary>
    /// Fills the template PDF for the form type with the XML file of the same base name and writes
    /// PDF_&lt;NAME&gt;.PDF. Returns true on success; any exception, including an empty template
    /// path for an unknown form type, puts its message in the message row and returns false.
    /// </summary>
    protected bool CreatePDFWithData(string FileName, string tFormType)
    {

        trMessage.Visible = false;

        try
        {
            string tFilPath = "";
            // Upper-cased here and in the XML writers, so both methods resolve the same XML path
            // from one base name.
            FileName = FileName.Trim().ToUpper();
            string outFile1 = MapPath("../attachments/PDF_" + FileName + ".PDF");
            string sXML = MapPath("../attachments/XML_" + FileName + ".XML");
                
            if (tFormType == "AC")
                tFilPath = MapPath("../Downloads/1103-Form23ACXbrl.PDF");
            else if (tFormType == "ACA")
                tFilPath = MapPath("../Downloads/1104-Form23ACAXbrl.PDF");

            PdfReader reader = new PdfReader(tFilPath);
            // Opens the stamper in append mode, so the template's bytes are kept and changes are
            // added as an incremental update.
            PdfStamper stamper = new PdfStamper(reader, new System.IO.FileStream(outFile1, System.IO.FileMode.Create), '\0', true);
            AcroFields af = stamper.AcroFields;

            XfaForm xfa = af.Xfa;
                
            // Loads the XML written by CreateForm23ACXMLFile or CreateForm23ACAXMLFile into the
            // template's XFA data; that file must already exist.
            xfa.FillXfaForm(sXML);

            // Closing the stamper writes the output PDF.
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
    /// Writes one element holding Value. When Value is empty it writes an empty element if
    /// PrintBlank is true and nothing at all if false; e.g. ("frm:AGMDate", "", false) writes
    /// nothing, while ("srn:SRN", "", true) writes an empty srn:SRN element.
    /// </summary>
    protected void TagPrint(string Tag, string Value, ref XmlTextWriter writer, bool PrintBlank)
    {
        if ((!PrintBlank) && Value == "") return;
        writer.WriteStartElement(Tag);
        if (Value != "") writer.WriteValue(Value);
        writer.WriteEndElement();
    }
    /// <summary>
    /// Returns "" for null or empty input. Otherwise the value is parsed with Convert.ToDateTime
    /// under the current culture and written year first with zero-padded month and day, the
    /// yyyy-MM-dd form the XML fields use; unparseable text throws.
    /// </summary>
    protected string XmlDate(string cDate)
    {
        if (cDate != "" && cDate != null)
        {
            return Convert.ToDateTime(cDate).ToString("yyyy-MM-dd");
        }
        else
            return "";
    }
    /// <summary>
    /// Builds the 23AC XML from the first row of spForm23 "23AC" for the session's company, client
    /// and year. With no row it shows a message and returns false. IsReg false writes only the
    /// capital, member count, CIN and email fields plus the fixed trailer; true also writes every
    /// detail field from the row.
    /// </summary>
    protected bool CreateForm23ACXMLFile(string FileName, bool IsReg)
    {
        string CompanyName = "";
        string AuthCapital = "";
        string NumOfMembers = "";
        string CompAddr = "";
        string Email = "";
        string CGovtOrNot = "";

        FileName = FileName.Trim().ToUpper();
        string sInpPath = MapPath("../attachments/XML_" + FileName + ".XML");
        hst.Clear();
        hst.Add("Action", "23AC");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet dsManual = objMain.GetDataSet("spForm23", CommandType.StoredProcedure, hst);
        if (dsManual.Tables[0].Rows.Count > 0)
        {
            DataRow drw = dsManual.Tables[0].Rows[0];
            CompanyName = drw["CompanyName_C"].ToString();

            Email = drw["Email"].ToString().ToUpper();
            // Joins the non-empty address parts with newlines, none after the PIN code; e.g.
            // sAddress1 "A", sAddress2 empty, city "B", PIN "C" gives "A\nB\nC".
            CompAddr = ((drw["sAddress1"].ToString() != "") ? drw["sAddress1"].ToString() + "\n" : "");
            CompAddr += ((drw["sAddress2"].ToString() != "") ? drw["sAddress2"].ToString() + "\n" : "");
            CompAddr += ((drw["sDisName"].ToString() != "") ? drw["sDisName"].ToString() + "\n" : "");
            CompAddr += ((drw["sCityName"].ToString() != "") ? drw["sCityName"].ToString() + "\n" : "");
            CompAddr += ((drw["sStateName"].ToString() != "") ? drw["sStateName"].ToString() + "\n" : "");
            CompAddr += ((drw["sCountryName"].ToString() != "") ? drw["sCountryName"].ToString() + "\n" : "");
            CompAddr += ((drw["sPinCode"].ToString() != "") ? drw["sPinCode"].ToString() : "");

            if (chkprefill.Checked)
            {

                string[] MCAData;
                // The online details come back as one pipe-separated string; index 0 is the name,
                // 1 to 6 address parts, 7 email, 11 a category code, 13 authorised capital and 15
                // member count. A non-empty first part needs at least 16 parts or the indexing
                // throws.
                string sOnlineDetails = objMain.GetDetailsOnline(drw["CIN"].ToString()).ToString();

                Char[] delim = { '|' };
                MCAData = sOnlineDetails.Split(delim);
                if (MCAData[0] != "")
                {
                    CompanyName = MCAData[0];
                    // Address parts are taken in the order 1, 2, 5, 4, 3, 6, and a newline is
                    // added only when both the part and what has been built so far are non-empty;
                    // e.g. parts "X", "", "Y" give "X\nY".
                    CompAddr = ((MCAData[1].ToString() != "") ? MCAData[1].ToString() : "");
                    CompAddr += (((MCAData[2].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[2].ToString() : MCAData[2].ToString());
                    CompAddr += (((MCAData[5].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[5].ToString() : MCAData[5].ToString());
                    CompAddr += (((MCAData[4].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[4].ToString() : MCAData[4].ToString());
                    CompAddr += (((MCAData[3].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[3].ToString() : MCAData[3].ToString());
                    CompAddr += (((MCAData[6].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[6].ToString() : MCAData[6].ToString());

                    Email = MCAData[7].ToUpper();
                    AuthCapital = MCAData[13];
                    // Only the category codes "UGCM" and "STGM" count as GOVT; every other code
                    // becomes NGOV.
                    CGovtOrNot = (MCAData[11] == "UGCM" || MCAData[11] == "STGM") ? "GOVT" : "NGOV";
                    NumOfMembers = MCAData[15];

                }
                else
                {
                    // With prefill on but an empty first part, even the database name and address
                    // are cleared, so the XML carries blank company fields.
                    CompanyName = "";
                    CompAddr = "";
                    Email = "";
                    AuthCapital = "";
                    CGovtOrNot = "";
                    NumOfMembers = "";

                }
            }
            XmlTextWriter xW;
            try
            {
                // If the file cannot be opened for writing, the user is sent to the message page
                // with an encoded "AccessPermission" id.
                xW = new XmlTextWriter(sInpPath, System.Text.Encoding.UTF8);
            }
            catch
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return false;
            }

            xW.WriteStartDocument();

            // Root element holding the form section, then the SRN, user and signature sections,
            // each declaring its own prefix, and finally the unprefixed control fields.
            xW.WriteStartElement("frm:Form23ACXBRL_Dtls");

            xW.WriteAttributeString("xmlns:frm", "http://www.mit.gov.in/eGov/BackOffice/schema/Form");
            xW.WriteStartElement("frm:Form23ACXBRL");
            TagPrint("frm:AuthCapital", AuthCapital, ref xW, false);
            TagPrint("frm:NumOfMembers", NumOfMembers, ref xW, false);

            TagPrint("frm:CIN", drw["CIN"].ToString(), ref xW, true);

            TagPrint("frm:Email", Email, ref xW, true);
            if (IsReg)
            {
                TagPrint("frm:BalanceShtDate", XmlDate(drw["BalanceShtDate"].ToString()), ref xW, true);
                TagPrint("frm:WhthrAudited", drw["WhthrAudited"].ToString(), ref xW, true);
                TagPrint("frm:WhthrAGMHeld", drw["WhthrAGMHeld"].ToString(), ref xW, true);
                TagPrint("frm:AGMDate", XmlDate(drw["AGMDate"].ToString()), ref xW, false);
                TagPrint("frm:DueDateAGM", XmlDate(drw["DueDateAGM"].ToString()), ref xW, true);
                TagPrint("frm:DateOfAGMAccountsBySH", XmlDate(drw["DateOfAGMAccountsBySH"].ToString()), ref xW, false);
                TagPrint("frm:WhthrExtnsn", drw["WhthrExtnsn"].ToString(), ref xW, true);
                TagPrint("frm:DueAGMDtAfterExtn", XmlDate(drw["DueAGMDtAfterExtn"].ToString()), ref xW, false);
                TagPrint("frm:WhthrSchVIApp", drw["WhthrSchVIApp"].ToString(), ref xW, true);
                TagPrint("frm:WhthrBSFiled", drw["WhthrBSFiled"].ToString(), ref xW, true);
                TagPrint("frm:IndustType", drw["IndustType"].ToString(), ref xW, false);
                // Without prefill, CGovtOrNot is still empty here and takes the row's Subcategory
                // instead.
                CGovtOrNot = (CGovtOrNot == "") ? drw["Subcategory"].ToString() : CGovtOrNot;
                // The four CAG fields are written for any category other than "NGOV", including an
                // empty one, but only when WthrCAGofIndia is "YES".
                if (CGovtOrNot != "NGOV")
                {
                    if (drw["WthrCAGofIndia"].ToString() == "YES")
                    {
                        TagPrint("frm:WthrCAGofIndia", drw["WthrCAGofIndia"].ToString(), ref xW, false);
                        TagPrint("frm:DetailsOfCoANDSup", drw["DetailsOfCoANDSup"].ToString(), ref xW, false);
                        TagPrint("frm:ReplyOnComments", drw["ReplyOnComments"].ToString(), ref xW, false);
                        TagPrint("frm:WthrTestASec619", drw["WthrTestASec619"].ToString(), ref xW, false);
                    }
                }
                TagPrint("frm:BoardResNo", drw["BoardResNo"].ToString(), ref xW, false);
                TagPrint("frm:DeclDate", XmlDate(drw["DeclDate"].ToString()), ref xW, true);
                TagPrint("frm:Designation", drw["Designation"].ToString(), ref xW, true);
                TagPrint("frm:DINPANMembrNo", drw["DINPANMembrNo"].ToString(), ref xW, false);
                TagPrint("frm:CharteredorCostorCompany", drw["CharteredorCostorCompany"].ToString(), ref xW, false);
                TagPrint("frm:AssociateorFellow", drw["AssociateorFellow"].ToString(), ref xW, false);
                TagPrint("frm:MembershipnumberorCertificate", drw["MembershipnumberorCertificate"].ToString(), ref xW, false);
            }

            // Fixed values for the form's control fields; these and the sections after them are
            // written whatever IsReg is.
            TagPrint("frm:HTF", "NO", ref xW, false);
            TagPrint("frm:LSI", "1", ref xW, false);
            TagPrint("frm:FormId", "FmBSXBRL", ref xW, false);
            TagPrint("frm:IPresNumber", "0", ref xW, false);
            TagPrint("frm:VersionNo", "2", ref xW, false);
            TagPrint("frm:AttachmentNames", "NoAttach", ref xW, false);
            xW.WriteEndElement();
            xW.WriteStartElement("srn:ServiceRequestNumberDetails");
            xW.WriteAttributeString("xmlns:srn", "http://www.mit.gov.in/eGov/BackOffice/schema/SRNDetails");
            TagPrint("srn:SRN", "", ref xW, true);
            TagPrint("srn:BusinessDate", "", ref xW, true);
            xW.WriteEndElement();
            xW.WriteStartElement("usr:UserDetails");
            xW.WriteAttributeString("xmlns:usr", "http://www.mit.gov.in/eGov/BackOffice/schema/UserDetails");
            TagPrint("usr:UserType", "", ref xW, true);
            xW.WriteEndElement();
            xW.WriteStartElement("sig:SignatureDetails");
            xW.WriteAttributeString("xmlns:sig", "http://www.mit.gov.in/eGov/BackOffice/schema/SignatureDetails");
            TagPrint("sig:SerialNo", "", ref xW, true);
            TagPrint("sig:SourceCA", "", ref xW, true);
            xW.WriteEndElement();
            TagPrint("CompanyName_C", CompanyName, ref xW, true);
            TagPrint("CompanyAdd_C", CompAddr, ref xW, true);
            TagPrint("ExtractedVersion", "2", ref xW, true);
            TagPrint("CompNamePrefill", "", ref xW, true);
            // GovtOrNot is GOVT when the category says so, or when it is still empty and
            // WthrCAGofIndia is "YES"; e.g. prefill off, IsReg false and WthrCAGofIndia "YES"
            // gives GOVT. Any other case writes NGOV.
            if (CGovtOrNot == "GOVT")
            {
                TagPrint("GovtOrNot", "GOVT", ref xW, true);
            }
            else
            {
                if (drw["WthrCAGofIndia"].ToString() == "YES" && CGovtOrNot == "")
                    TagPrint("GovtOrNot", "GOVT", ref xW, true);
                else
                    TagPrint("GovtOrNot", "NGOV", ref xW, true);
            }
            TagPrint("Certificate", CompanyName, ref xW, true);
            TagPrint("Err_C", "", ref xW, true);
            TagPrint("isDupFlag", "NO", ref xW, true);
            TagPrint("PrescruitnyErr_N", "-1", ref xW, true);
            TagPrint("CheckForm_C", "NO", ref xW, true);
            TagPrint("HiddenSig1Dtls", "", ref xW, true);
            TagPrint("HiddenSig2Dtls", "", ref xW, true);
            TagPrint("CINStatus_N", "0", ref xW, true);
            TagPrint("Hidden_L", "", ref xW, true);
            TagPrint("Ver_1", "VER1", ref xW, true);
            TagPrint("Ver_2", "VER2", ref xW, true);
            TagPrint("Ver_3", "VER3", ref xW, true);
            TagPrint("Ver_4", "VER4", ref xW, true);
            TagPrint("Ver_5", "VER5", ref xW, true);
            xW.WriteEndElement();
            xW.WriteEndDocument();
            xW.Close();
            return true;
        }
        else
        {
            trMessage.Visible = true;
            ltMessage.Text = "Please Fill Annual Form !";
            return false;
        }

    }
    /// <summary>
    /// Builds the 23ACA XML in the same way as CreateForm23ACXMLFile, using spForm23 "23ACA". It
    /// has no email or government-category fields, its IsReg block holds the profit-and-loss
    /// fields, and its Ver_1 to Ver_5 fields are all "PROM".
    /// </summary>
    protected bool CreateForm23ACAXMLFile(string FileName, bool IsReg)
    {
        string CompanyName = "";
        string AuthCapital = "";
        string NumOfMembers = "";
        string CompAddr = "";


        FileName = FileName.Trim().ToUpper();
        string sInpPath = MapPath("../attachments/XML_" + FileName + ".XML");

        hst.Clear();
        hst.Add("Action", "23ACA");
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet dsManual = objMain.GetDataSet("spForm23", CommandType.StoredProcedure, hst);
        if (dsManual.Tables[0].Rows.Count > 0)
        {
            DataRow drw = dsManual.Tables[0].Rows[0];
            CompanyName = drw["CompanyName_C"].ToString();


            CompAddr = ((drw["sAddress1"].ToString() != "") ? drw["sAddress1"].ToString() + "\n" : "");
            CompAddr += ((drw["sAddress2"].ToString() != "") ? drw["sAddress2"].ToString() + "\n" : "");
            CompAddr += ((drw["sDisName"].ToString() != "") ? drw["sDisName"].ToString() + "\n" : "");
            CompAddr += ((drw["sCityName"].ToString() != "") ? drw["sCityName"].ToString() + "\n" : "");
            CompAddr += ((drw["sStateName"].ToString() != "") ? drw["sStateName"].ToString() + "\n" : "");
            CompAddr += ((drw["sCountryName"].ToString() != "") ? drw["sCountryName"].ToString() + "\n" : "");
            CompAddr += ((drw["sPinCode"].ToString() != "") ? drw["sPinCode"].ToString() : "");

            if (chkprefill.Checked)
            {

                string[] MCAData;
                // Same pipe-separated online data and address order as the 23AC writer; only name,
                // address, capital and member count are used.
                string sOnlineDetails = objMain.GetDetailsOnline(drw["CIN"].ToString()).ToString();
                Char[] delim = { '|' };
                MCAData = sOnlineDetails.Split(delim);
                if (MCAData[0] != "")
                {
                    CompanyName = MCAData[0];
                    CompAddr = ((MCAData[1].ToString() != "") ? MCAData[1].ToString() : "");
                    CompAddr += (((MCAData[2].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[2].ToString() : MCAData[2].ToString());
                    CompAddr += (((MCAData[5].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[5].ToString() : MCAData[5].ToString());
                    CompAddr += (((MCAData[4].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[4].ToString() : MCAData[4].ToString());
                    CompAddr += (((MCAData[3].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[3].ToString() : MCAData[3].ToString());
                    CompAddr += (((MCAData[6].ToString() != "") && (CompAddr != "")) ? "\n" + MCAData[6].ToString() : MCAData[6].ToString());

                    AuthCapital = MCAData[13];
                    NumOfMembers = MCAData[15];


                }
                else
                {
                    // An empty first part clears the database name and address too, leaving the
                    // company fields blank.
                    CompanyName = "";
                    CompAddr = "";
                    AuthCapital = "";
                    NumOfMembers = "";

                }
            }
            XmlTextWriter xW;
            try
            {
                // On failure to open the file the user is sent to the encoded "AccessPermission"
                // message page.
                xW = new XmlTextWriter(sInpPath, System.Text.Encoding.UTF8);
            }
            catch
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return false;
            }

            xW.WriteStartDocument();

            xW.WriteStartElement("frm:Form23ACAXBRL_Dtls");

            xW.WriteAttributeString("xmlns:frm", "http://www.mit.gov.in/eGov/BackOffice/schema/Form");
            xW.WriteStartElement("frm:Form23ACAXBRL");

            TagPrint("frm:AuthCapital", AuthCapital, ref xW, false);
            TagPrint("frm:NumOfMembers", NumOfMembers, ref xW, false);
            TagPrint("frm:CIN", drw["CIN"].ToString(), ref xW, true);
            if (IsReg)
            {

                TagPrint("frm:ProfitLossFrom", XmlDate(drw["ProfitLossFrom"].ToString()), ref xW, true);
                TagPrint("frm:ProfitLossTo", XmlDate(drw["ProfitLossTo"].ToString()), ref xW, false);
                TagPrint("frm:WhthrProfLossFiled", drw["WhthrProfLossFiled"].ToString(), ref xW, true);
                TagPrint("frm:WhthrSchVIApp", drw["WhthrSchVIApp"].ToString(), ref xW, true);
                TagPrint("frm:IndustType", drw["IndustType"].ToString(), ref xW, false);
                TagPrint("frm:WhthrAudited", drw["WhthrAudited"].ToString(), ref xW, true);
                TagPrint("frm:BoardResNo", drw["BoardResNo"].ToString(), ref xW, false);
                TagPrint("frm:DeclDate", XmlDate(drw["DeclDate"].ToString()), ref xW, true);
                TagPrint("frm:Designation", drw["Designation"].ToString(), ref xW, true);
                TagPrint("frm:DINPANMembrNo", drw["DINPANMembrNo"].ToString(), ref xW, false);
                TagPrint("frm:CharteredorCostorCompany", drw["CharteredorCostorCompany"].ToString(), ref xW, false);
                TagPrint("frm:AssociateorFellow", drw["AssociateorFellow"].ToString(), ref xW, false);
                TagPrint("frm:MembershipnumberorCertificate", drw["MembershipnumberorCertificate"].ToString(), ref xW, false);
            }
            // PrintBlank is true here, but the values are non-empty, so the output matches the
            // false case.
            TagPrint("frm:HTF", "NO", ref xW, true);
            TagPrint("frm:LSI", "1", ref xW, true);
            TagPrint("frm:FormId", "FmPLXBRL", ref xW, true);
            TagPrint("frm:IPresNumber", "0", ref xW, true);
            TagPrint("frm:VersionNo", "2", ref xW, true);
            TagPrint("frm:AttachmentNames", "NoAttach", ref xW, true);
            xW.WriteEndElement();
            xW.WriteStartElement("srn:ServiceRequestNumberDetails");
            xW.WriteAttributeString("xmlns:srn", "http://www.mit.gov.in/eGov/BackOffice/schema/SRNDetails");
            TagPrint("srn:SRN", "", ref xW, true);
            TagPrint("srn:BusinessDate", "", ref xW, true);
            xW.WriteEndElement();
            xW.WriteStartElement("usr:UserDetails");
            xW.WriteAttributeString("xmlns:usr", "http://www.mit.gov.in/eGov/BackOffice/schema/UserDetails");
            TagPrint("usr:UserType", "", ref xW, true);
            xW.WriteEndElement();
            xW.WriteStartElement("sig:SignatureDetails");
            xW.WriteAttributeString("xmlns:sig", "http://www.mit.gov.in/eGov/BackOffice/schema/SignatureDetails");
            TagPrint("sig:SerialNo", "", ref xW, true);
            TagPrint("sig:SourceCA", "", ref xW, true);
            xW.WriteEndElement();
            TagPrint("CompanyName_C", CompanyName, ref xW, true);
            TagPrint("CompanyAdd_C", CompAddr, ref xW, true);
            TagPrint("ExtractedVersion", "2", ref xW, true);
            TagPrint("Hidden_L", "", ref xW, true);
            TagPrint("Certificate", CompanyName, ref xW, true);
            TagPrint("CheckForm_C", "NO", ref xW, true);
            TagPrint("Err_C", "", ref xW, true);
            TagPrint("isDupFlag", "NO", ref xW, true);
            TagPrint("PrescruitnyErr_N", "-1", ref xW, true);
            TagPrint("CINStatus_N", "0", ref xW, true);
            TagPrint("HiddenSig1Dtls", "", ref xW, true);
            TagPrint("HiddenSig2Dtls", "", ref xW, true);
            TagPrint("Ver_1", "PROM", ref xW, true);
            TagPrint("Ver_2", "PROM", ref xW, true);
            TagPrint("Ver_3", "PROM", ref xW, true);
            TagPrint("Ver_4", "PROM", ref xW, true);
            TagPrint("Ver_5", "PROM", ref xW, true);
            xW.WriteEndElement();
            xW.WriteEndDocument();
            xW.Close();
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
    /// Serves the help PDF for the current form type; any other type does nothing.
    /// </summary>
    protected void lnkHelpFile_Click(object sender, EventArgs e)
    {
        if (FormType == "AC")
            objMain.DownloadExcelTemplate("1103-Form23ACXbrl-help.PDF");
        else if (FormType == "ACA")
            objMain.DownloadExcelTemplate("1104-Form23ACAXbrl-help.PDF");
    }
    /// <summary>
    /// Does nothing unless an Id is in the query string. It decides between the full and the
    /// header-only form, writes the XML for the form type, then builds the PDF only if the XML
    /// succeeded.
    /// </summary>
    protected void btnGenerate_Click(object sender, EventArgs e)
    {

        if (Request.QueryString["Id"] != null)
        {
            bool locked = false;
            bool FilingOver = false;
            bool bRegisterValid = false;
            hst.Clear();
            // The row check uses the 23AC action for both form types; with no row, bRegisterValid
            // stays false and the writers produce only the header fields.
            hst.Add("Action", "23AC");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("nClientId", Session["ClientId"].ToString());
            hst.Add("sFinYear", Session["FinYear"].ToString());
            DataSet dsManual = objMain.GetDataSet("spForm23", CommandType.StoredProcedure, hst);
            if (dsManual.Tables[0].Rows.Count > 0)
            {
                // Both checks run before the spCIN Set call, so that call does not change this
                // request's outcome; CheckFilingOver also clears and refills the shared hst.
                locked = CheckCINLock();
                FilingOver = CheckFilingOver();
                if (!locked && !FilingOver)
                {
                    hst.Clear();
                    hst.Add("Action", "Set");
                    hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
                    hst.Add("nClientId", Session["ClientId"].ToString());
                    hst.Add("sFinYear", Session["FinYear"].ToString());
                    hst.Add("InsertUserId", Session["UserId"].ToString());
                    hst.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
                    // Runs the spCIN Set action only when the CIN is neither locked nor over its
                    // limit; the returned data set is not read.
                    objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
                }
                if (clsIMS2SD.isSDWorkFlow)
                {
                    if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() != "ACTIVE")
                        bRegisterValid = false;
                }
                else
                {
                    if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                    {
                        bRegisterValid = false;
                    }
                }

                // The value used below depends only on these two checks: a locked CIN always gets
                // the full form, otherwise the full form is written only while the return limit
                // has not been reached.
                if (locked)
                {
                    bRegisterValid = true;
                }
                else
                {
                    bRegisterValid = (!FilingOver);
                }
            }
           
            string ClientId = Session["ClientId"].ToString();
            string CompId = Session["CompID"].ToString();

            long nClientId;
            Guid uCompId;
            // Stops silently unless the client id parses as a long and the company id as a Guid,
            // so only these parsed values reach the query text.
            if (!long.TryParse(ClientId, out nClientId) || !Guid.TryParse(CompId, out uCompId))
                return;
            // Rows are ordered by sFinYear descending, so Rows[0] below is the latest year's row,
            // whose sCIN is used.
            DataSet dsClient = objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + nClientId + " AND CM.uCompID='" + uCompId + "' ORDER BY sFinYear desc ");
            
            if (dsClient.Tables[0].Rows.Count == 0)
                return;
            string sCin = dsClient.Tables[0].Rows[0]["sCIN"].ToString();
            string FinYear = Session["FinYear"].ToString();
            string sRootPath = Server.MapPath("~");
            if (!System.IO.Directory.Exists(sRootPath + "/attachments")) System.IO.Directory.CreateDirectory(sRootPath + "/attachments");
            // The session ID in the base name keeps each session's generated files separate.
            string sPath = FinYear + "_" + sCin + Session.SessionID;
            bool retVal = false;
            if (FormType == "AC")
                retVal = this.CreateForm23ACXMLFile(sPath, bRegisterValid);

            else if (FormType == "ACA")
                retVal = this.CreateForm23ACAXMLFile(sPath, bRegisterValid);

            tbnDownloadXML.Enabled = retVal;
            // The PDF is attempted only after a successful XML write, because the PDF step reads
            // that XML.
            if (retVal) tbnDownloadPDF.Enabled = CreatePDFWithData(sPath, FormType);
            // Stores the CIN so the download handlers can rebuild the file names on a later
            // postback.
            hfValue.Value = sCin;

          
        }
    }
    /// <summary>
    /// False for null or for any value holding a character listed by Path.GetInvalidFileNameChars,
    /// so the posted hidden-field value can only act as part of a single file name.
    /// </summary>
    private bool IsFileNamePart(string value)
    {
        return value != null && value.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
    }
    protected void tbnDownloadXML_Click(object sender, EventArgs e)
    {
        if (!IsFileNamePart(hfValue.Value))
            return;
        // Rebuilds the generated name as XML_<year>_<CIN><session ID> and offers it under a name
        // holding the form type, year and CIN but no session ID.
        objMain.DownloadTemplate("XML_" + Session["FinYear"].ToString() + "_" + hfValue.Value + Session.SessionID + ".xml", "XML_Form23" + FormType + Session["FinYear"].ToString() + "_" + hfValue.Value + ".xml");
    }
    protected void tbnDownloadPDF_Click(object sender, EventArgs e)
    {
        if (!IsFileNamePart(hfValue.Value))
            return;
        // Same naming as the XML download, with the PDF prefix and extension.
        objMain.DownloadTemplate("PDF_" + Session["FinYear"].ToString() + "_" + hfValue.Value + Session.SessionID + ".pdf", "PDF_Form23" + FormType + Session["FinYear"].ToString() + "_" + hfValue.Value + ".pdf");
    }
    /// <summary>
    /// Serves the blank template PDF for the current form type; any other type does nothing.
    /// </summary>
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        if (FormType == "AC")
            objMain.DownloadExcelTemplate("1103-Form23ACXbrl.PDF");
        else if (FormType == "ACA")
            objMain.DownloadExcelTemplate("1104-Form23ACAXbrl.PDF");
    }
    /// <summary>
    /// Returns true when no more returns may be generated. In the SD workflow the decision comes
    /// from SDCheckFilingOver; otherwise the count from spCIN "GetCount" is compared with the
    /// registered total, e.g. a count of 5 against a total of 5 returns true.
    /// </summary>
    protected bool CheckFilingOver()
    {
        if (clsIMS2SD.isSDWorkFlow)
        {
            clsIMS2SD.getReturnCountResult objRetvalues = ims2sd.SDCheckFilingOver();
            bool FilingOver = objRetvalues.FilingOver;
            int MaxAllowedReturns = objRetvalues.MaxAllowedReturns;
            int NoOfFiledReturns = objRetvalues.NoOfFiledReturns;
            if (FilingOver)
            {
                trMessage.Visible = true;
                // The message quotes NoOfFiledReturns and uses the singular noun when it is 1.
                ltMessage.Text = "You cannot create more than " + NoOfFiledReturns + " " + ((NoOfFiledReturns == 1) ? "instance document" : "instance documents") + " in current licenses. to generate complete instance document please migrate your product." + "<br/>";
            }
            return FilingOver;
        }
        
        
        short nCount=0;
        hst.Clear();
        hst.Add("Action", "GetCount");
        hst.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst.Add("nClientId", Session["ClientId"].ToString());
        hst.Add("sFinYear", Session["FinYear"].ToString());
        DataSet dsReturnsCount = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst);
        // The count is read from the first cell of the first row, converted to a 16-bit integer; a
        // missing row or a non-numeric cell throws.
        nCount = Convert.ToInt16(dsReturnsCount.Tables[0].Rows[0][0].ToString());
        if (nCount >= clsVersion.GetRegTotalReturns(Session["RegProduct"].ToString(), Session["RegValue"].ToString()))
        {
            // The limit message is shown only to registered products, but the method returns true
            // either way.
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) != "Unregister")
            {
                trMessage.Visible =true;
                ltMessage.Text = "You cannot create more than " + nCount + " " + ((nCount == 1) ? "return" : "returns") + " in current licenses. to generate complete annual report please migrate your product." + "<br/>";
            }
            return true;
        }
        else
            return false;
        
        

    }
    /// <summary>
    /// Reports the CIN as locked when spCIN "Get" returns any row for the session's company,
    /// client, year and consolidation flag. It uses its own table so the shared hst is left as it
    /// was.
    /// </summary>
    protected bool CheckCINLock()
    {
        Hashtable hst1 = new Hashtable();
        hst1.Clear();
        hst1.Add("Action", "Get");                        // Add parameter 
        hst1.Add("uCompID", new Guid(Session["CompID"].ToString()));
        hst1.Add("nClientId", Session["ClientId"].ToString());
        hst1.Add("sFinYear", Session["FinYear"].ToString());
        hst1.Add("nIsConsolidate", Session["IsConsolidated"].ToString());
        DataSet dsMCA = objMain.GetDataSet("spCIN", CommandType.StoredProcedure, hst1);  // Get Data
        if (dsMCA.Tables[0].Rows.Count > 0)
            return true;
        else
            return false;
    }
}
