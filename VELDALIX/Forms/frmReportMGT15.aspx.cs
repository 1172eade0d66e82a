/*
 * Builds a filled Form MGT-15 for the session's company, client and financial year, and offers it
 * as XML and PDF downloads. Page_Load checks the session and takes the form type from the Id query
 * value. btnGenerate_Click chooses a base file name, CreateFormMGT15XMLFile writes the XFA data
 * from spMGT15 (optionally replaced by online details), and CreatePDFWithData merges that XML into
 * the template PDF under the same name. The base name is kept in hfValue so that the later
 * download postbacks, which check product registration first, can find both files.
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
using System.IO;
using System.Xml;
using System.Text;
using iTextSharp.text.pdf;

public partial class Forms_frmReportMGT15 : System.Web.UI.Page
{
    #region variable
    clsDBOperation objMain = new clsDBOperation();
    Hashtable hst = new Hashtable();
    /// <summary>
    /// This field is empty on every new request and is set again by Page_Load only while the Id
    /// query value is present. Each handler acts only when it equals "MGT15".
    /// </summary>
    string FormType = "";

    #endregion variable
    #region page events

    protected void Page_Load(object sender, EventArgs e)
    {


        // The checks run in order and stop at the first one that fails. A missing company reopens
        // the default page in the parent frame instead of redirecting this frame.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
        }
        else if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
        }
        else if (Session["FinYear"] == null)
        {
            Response.Redirect("frmSelectYear.aspx");
        }
        else if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) < 2014)
        {
            Response.Redirect("Home.aspx");
        }
        else
        {
            if (Request.QueryString["Id"] != null)
            {
                this.FormType = Request.QueryString["Id"].ToString();
                ltTitle.Text = "Form MGT15";
            }
            else
            {
                btnGenerate.Enabled = false;
            }
        }
    }
    #endregion page events
    #region custom methods

    protected bool CreatePDFWithData(string FileName, string tFormType)
    {
        trMessage.Visible = false;
        try
        {
            string _UploadedFilePath = "";
            // The name is trimmed and upper-cased exactly as in CreateFormMGT15XMLFile, so both
            // methods resolve the same XML path for one name.
            FileName = FileName.Trim().ToUpper();
            string _NewFilePath = MapPath("../attachments/PDF_" + FileName + ".PDF");
            string XMLFilePath = MapPath("../attachments/XML_" + FileName + ".XML");

            if (tFormType == "MGT15")
            {
                _UploadedFilePath = MapPath("../Downloads/Form_MGT-15.pdf");
            }

            // The last stamper argument opens it in append mode, so the filled XFA data is added
            // to the template as an incremental update. Close writes out and finishes the new
            // file.
            PdfReader pdfReader = new PdfReader(_UploadedFilePath);
            //Collection for PDF Stamper
            PdfStamper pdfStamper = new PdfStamper(pdfReader, new FileStream(_NewFilePath, FileMode.Create), '\0', true);
            //Declare 'Pdfstamper' object and and initialize it from 'PdfReader' object and New file path
            AcroFields pdfFormFields = pdfStamper.AcroFields;
            //Declare 'AcroForms from PdfStamper to the Form fields.'
            XfaForm xfa = pdfFormFields.Xfa;
            //Declare 'Xml from AcroFields'
            xfa.FillXfaForm(XMLFilePath);
            //Fill Xml
            pdfStamper.Close();

            return true;
        }
        catch (Exception ex)
        {
            // Any failure, such as a missing XML file or template, is shown in the message row and
            // returned as false, which leaves the PDF download button disabled.
            ltMessage.Text = ex.Message;
            trMessage.Visible = true;
        }
        return false;
    }

    protected void TagPrint(string Tag, string Value, ref XmlTextWriter writer, bool PrintBlank)
    {
        // With PrintBlank false, an empty value writes nothing. With it true, an empty value still
        // writes the element without text. Every call here passes true, so each tag always
        // appears.
        if (!PrintBlank && Value == "") { return; }
        writer.WriteStartElement(Tag);
        if (Value != "") { writer.WriteValue(Value); }
        writer.WriteEndElement();
    }

    /// <summary>
    /// Only a bare name passes: empty names, invalid file-name characters and any directory part
    /// are rejected. For example, "a\b" fails because Path.GetFileName returns "b".
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
        return !string.IsNullOrEmpty(name)
            && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
            && name == Path.GetFileName(name);
    }

    protected string XmlDate(string cDate)
    {
        // Convert.ToDateTime parses with the current culture, and the result is a four-digit year,
        // month and day joined by dashes. A null or empty input gives an empty string.
        if (cDate != "" && cDate != null) { return Convert.ToDateTime(cDate).ToString("yyyy-MM-dd"); }
        return "";
    }

    protected bool CreateFormMGT15XMLFile(string FileName, bool IsReg)
    {
        string Str1 = "", Str2 = "";
        FileName = FileName.Trim().ToUpper();
        string _FilePath_95 = MapPath("../attachments/XML_" + FileName + ".XML");
        hst.Clear();
        // The Action chosen from TaxonomyType and the parameters match btnGenerate_Click's call to
        // spMGT15.
        if (Session["TaxonomyType"].ToString() == "New")
        {
            hst.Add("Action", "MGT15New");
        }
        else
        {
            hst.Add("Action", "MGT15");
        }
        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBY", Session["UserId"].ToString());
        DataSet dsCompInfo = objMain.GetDataSet("spMGT15", CommandType.StoredProcedure, hst);
        if (dsCompInfo.Tables[0].Rows.Count > 0)
        {
            DataRow drInfo = dsCompInfo.Tables[0].Rows[0];
            Str1 = drInfo["CompanyName_C"].ToString();
            // Address parts are joined with newlines and empty ones are skipped; the pin code
            // comes last without a trailing newline. For example, address1 "A", city "C" and pin
            // "P" with every other part empty give "A\nC\nP".
            Str2 = (drInfo["sAddress1"].ToString() != "" ? drInfo["sAddress1"].ToString() + "\n" : "");
            Str2 = Str2 + (drInfo["sAddress2"].ToString() != "" ? drInfo["sAddress2"].ToString() + "\n" : "");           
            Str2 = Str2 + (drInfo["sDisName"].ToString() != "" ? drInfo["sDisName"].ToString() + "\n" : "");
            Str2 = Str2 + (drInfo["sCityName"].ToString() != ""? drInfo["sCityName"].ToString() + "\n":"");
            Str2 = Str2 + (drInfo["sStateName"].ToString() != "" ? drInfo["sStateName"].ToString() + "\n" : "");
            Str2 = Str2 + (drInfo["sCountryName"].ToString() != "" ? drInfo["sCountryName"].ToString() + "\n" : "");
            Str2 = Str2 + (drInfo["sPinCode"].ToString() != "" ? drInfo["sPinCode"].ToString() : "");

            if (chkprefill.Checked)
            {
                // With prefill checked, the online details for the CIN replace the name and
                // address. The reply is split on '|', field 0 is the name, and field 21 is the
                // address with its spaces turned into newlines. A non-empty first field therefore
                // needs at least 22 fields; an empty one blanks both values.
                String[] spearator = { "|" };
                string sOnlineDetails = objMain.GetDetailsOnline1415(drInfo["CIN"].ToString()).ToString();
                Char[] delimiters = spearator[0].ToCharArray();
                String[] split = sOnlineDetails.Split(delimiters);
                if (split[0] != "")
                {
                    Str1 = split[0];
                    Str2 = split[21];
                    Str2 = Str2.Replace(" ", "\n");
                }
                else
                {
                    Str1 = "";
                    Str2 = "";
                }
            }

            XmlTextWriter xWriter;
            // If the XML file cannot be created, the user is sent to the message page instead.
            try
            {
                xWriter = new XmlTextWriter(_FilePath_95, System.Text.UTF8Encoding.UTF8);
            }
            catch (System.Exception)
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return false;
            }

            xWriter.WriteStartDocument();
            // The xfa:data root with its namespace wraps a single data element that holds every
            // field. The two WriteEndElement calls near the end close them in reverse order.
            xWriter.WriteStartElement("xfa:data");
            xWriter.WriteAttributeString("xmlns:xfa", "http://www.xfa.org/schema/xfa-data/1.0/");
            xWriter.WriteStartElement("data");
            TagPrint("VERSION", "1.01", ref xWriter, true);
            TagPrint("ZNCAADDRESS", Str2, ref xWriter, true);
            TagPrint("ZNCACOMPANYNAME", Str1, ref xWriter, true);
            xWriter.WriteStartElement("ZTAB_FORM1_HIDDE");
                TagPrint("ZPAGENO", "0", ref xWriter, true);
                TagPrint("ZATTACHMENT_C", "NoAttach", ref xWriter, true);
            xWriter.WriteEndElement();
            TagPrint("SIGNATORY_ID", drInfo["DINPANMEMBERSHIPNo"].ToString(), ref xWriter, true);
            TagPrint("PRESCRUTINYERR_N", "0", ref xWriter, true);
            TagPrint("DOC_READY", "1.00000000", ref xWriter, true);
            TagPrint("FORM_ID", "ZM15", ref xWriter, true);
            // The meeting details are written only when IsReg is true; otherwise the file holds
            // only the header fields above. btnGenerate_Click always passes true.
            if (IsReg)
            {
                xWriter.WriteStartElement("ZMCA_NCA_MGT_15");
                TagPrint("CIN", drInfo["CIN"].ToString(), ref xWriter, true);
                TagPrint("EMAIL_ID_COMPANY", drInfo["Email"].ToString(), ref xWriter, true);
                TagPrint("DATE_AGM", XmlDate(drInfo["AGMDate"].ToString()), ref xWriter, true);
                TagPrint("START_TIME_AGM", (drInfo["StartTime"].ToString()), ref xWriter, true);
                TagPrint("END_TIME_AGM", (drInfo["EndTime"].ToString()), ref xWriter, true);
                // In free-text fields, typographic single and double quotes are replaced with
                // plain ASCII quotes before being written.
                TagPrint("VENUE_AGM", (drInfo["MeetingVenue"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);
                // A flag stored as "1" becomes YES; any other value, including an empty one,
                // becomes NO.
                TagPrint("RB_CHAIRMAN", drInfo["IsChairmanAppointed"].ToString() == "1" ? "YES" : "NO", ref xWriter, true);
                TagPrint("NAME_CHAIRMAN", (drInfo["ChairmanName"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);
                TagPrint("NO_MEMBERS_MEET", (drInfo["NoOfMemberAttended"].ToString()), ref xWriter, true);
                TagPrint("RB_REQ_QUORUM", drInfo["IsRequisiteQuorum"].ToString() == "1" ? "YES" : "NO", ref xWriter, true);
                TagPrint("BUSINESS_RESULT", (drInfo["TransactedBusiness"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);
                TagPrint("ADJOURN_MEETING", (drInfo["AdjournmentParticulars"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);
                TagPrint("POSTPONE_MEETING", (drInfo["PostponementParticulars"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);
                // An empty Others value is written as "NA", so this field is never blank.
                TagPrint("RELEVANT_POINTS", (drInfo["Others"].ToString() == "" ? "NA" : drInfo["Others"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);  
                TagPrint("SUMMARY_MEETING", (drInfo["MeetingProceedingSummary"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);
                TagPrint("CONFIRM_MEETING", (drInfo["Confirmation"].ToString().Replace("‘", "'").Replace("“", "\"").Replace("”", "\"").Replace("’", "'")), ref xWriter, true);
                TagPrint("DESIGNATION", (drInfo["Designation"].ToString()), ref xWriter, true);
                TagPrint("DIN_PAN_MEMBER", (drInfo["DINPANMEMBERSHIPNo"].ToString()), ref xWriter, true);
                xWriter.WriteEndElement();
                TagPrint("BO_FILLING_FLAG", "NO", ref xWriter, true);
                xWriter.WriteStartElement("FormMGT15");
                TagPrint("MeetingDay", (drInfo["AGMDay"].ToString()), ref xWriter, true);
                xWriter.WriteEndElement();
            }
            xWriter.WriteEndElement();
            xWriter.WriteEndElement();
            xWriter.WriteEndDocument();
            xWriter.Close();
            return true;
        }
        // With no spMGT15 row, no file is written and the user is asked to fill in the source data
        // first.
        trMessage.Visible = true;
        ltMessage.Text = "Please fill General Information(400100) and MGT15 Form!";
        
        return false;
    }
    #endregion custom methods
    #region control events

    protected void lnkHelpFile_Click(object sender, EventArgs e)
    {
        if (this.FormType == "MGT15")
        {
            objMain.DownloadExcelTemplate("Form_MGT-15_help.pdf");
        }
    }

    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        // The Id query value must be present; Page_Load also disables this button when it is
        // missing.
        if (Request.QueryString["Id"] != null)
        {
            bool IsReg = true;
            hst.Clear();
            if (Session["TaxonomyType"].ToString() == "New")
            {
                hst.Add("Action", "MGT15New");
            }
            else
            {
                hst.Add("Action", "MGT15");
            }
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBY", Session["UserId"].ToString());
            DataSet dsCompInfo = objMain.GetDataSet("spMGT15", CommandType.StoredProcedure, hst);
            string clintid = Session["ClientId"].ToString();
            string compid = Session["CompID"].ToString();
            // The CIN comes from the client master joined to tblMCA610000, with the newest
            // financial year first. Single quotes in the session ids are doubled before being
            // placed in the SQL text.
            DataSet ds = objMain.GetDataSet(@"select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId='" + clintid.Replace("'", "''") + "' AND CM.uCompID='" + compid.Replace("'", "''") + "' ORDER BY sFinYear desc ");

            if (ds.Tables[0].Rows.Count == 0)
            {
                // With no client row nothing is generated, and the download buttons keep their
                // earlier state.
                return;
            }

            string CIN = ds.Tables[0].Rows[0]["sCIN"].ToString();
            string FinYear = Session["FinYear"].ToString();
            string sSitePath = Server.MapPath("~");
            // Output files go to the site's attachments folder, which is created on first use.
            if (!Directory.Exists(sSitePath + "/attachments"))
            {
                Directory.CreateDirectory(sSitePath + "/attachments");
            }
            // The name joins FinYear, CIN, the current time on the 24-hour clock and a unique
            // suffix, so reports made in the same second get files of their own.
            string FileName = FinYear + CIN + DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + Guid.NewGuid().ToString("N");
            bool IsGenerateXML = false;

            // The XML is written first because CreatePDFWithData fills the PDF from that file. The
            // PDF step runs only if the XML step succeeded, and each download button is enabled
            // from its own step's result.
            if (this.FormType == "MGT15")
            {
                IsGenerateXML = CreateFormMGT15XMLFile(FileName, IsReg);
            }

            tbnDownloadXML.Enabled = IsGenerateXML;
            if (IsGenerateXML)
            {
                tbnDownloadPDF.Enabled = CreatePDFWithData(FileName, this.FormType);
            }
            // The base name is stored even when generation failed, so that the download postbacks
            // can rebuild both file names.
            hfValue.Value = FileName;
        }
    }
    
    protected void tbnDownloadXML_Click(object sender, EventArgs e)
    {
        bool IsReg = false;
        // A download is allowed only when clsVersion does not report "Unregister" for the
        // session's product values.
        if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister") { IsReg = false; }
        else { IsReg = true; }
        if (IsReg)
        {
            // hfValue comes back from the browser, so anything other than a bare file name ends
            // the click without a download.
            if (!IsPlainFileName(this.hfValue.Value)) { return; }

            // The stored file is XML_ plus the base name, and the user receives it named XML_MGT15
            // plus the same base name.
            objMain.DownloadTemplate("XML_" + this.hfValue.Value + ".xml", "XML_MGT15" + this.hfValue.Value + ".xml");
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Your software is unregistered please register your product to download report.');", true);
        }
    }

    protected void tbnDownloadPDF_Click(object sender, EventArgs e)
    {
        bool IsReg = false;
        if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister") { IsReg = false; }
        else { IsReg = true; }
        if (IsReg)
        {
            // The PDF download uses the same registration rule and name check as the XML download.
            if (!IsPlainFileName(this.hfValue.Value)) { return; }
            objMain.DownloadTemplate("PDF_" + this.hfValue.Value + ".pdf", "PDF_MGT15" + this.hfValue.Value + ".pdf");
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Your software is unregister please register Your product to download report.');", true);
        }
    }
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        // The blank template is offered only when the page was opened for MGT15, the same
        // condition the help link uses.
        if (this.FormType == "MGT15")
        {
            objMain.DownloadExcelTemplate("Form_MGT-15.pdf");
        }
    }
    #endregion control events
}
