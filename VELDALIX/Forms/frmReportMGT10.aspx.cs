/*
 * Builds Form MGT-10 for the session's company, client and financial year. It reads the data
 * through the spMGT10 stored procedure and writes it as XFA data XML under attachments. It then
 * fills the Form_MGT-10.pdf template with that XML to produce a PDF, so the XML must exist before
 * the PDF step runs. Page_Load guards the session and year and sets FormType from the query string
 * on every request, and the click handlers depend on that value. Generation stores a shared file
 * key in hfValue. The two download handlers reuse that key on a later postback and serve files
 * only when the product counts as registered.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.OleDb;
using System.Xml;
using System.Data.SqlClient;
using System.IO;
using System.Text;

public partial class Forms_frmReportMGT10 : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    clsIMS2SD ims2sd = new clsIMS2SD();
    /// <summary>
    /// Parameter table shared by CreateFormMGT10XMLFile and btnGenerate_Click. Each clears it
    /// before adding keys, because Hashtable.Add throws on a duplicate key.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// A new page instance is built for each request, so this holds a value only because Page_Load
    /// sets it before any click handler runs.
    /// </summary>
    string FormType = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {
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
        // The first four characters of FinYear are read as the starting year. A year starting
        // before 2014 is sent to the home page.
        if (Convert.ToInt32(Session["FinYear"].ToString().Substring(0, 4)) < 2014)
        {
            Response.Redirect("Home.aspx");
            return;
        }
        if (Request.QueryString["Id"] != null)
        {
            FormType = Request.QueryString["Id"].ToString();
            ltTitle.Text = "Form MGT10";
        }
        else
        {
            // Without an Id there is no form to build, so generation is switched off.
            this.btnGenerate.Enabled = false;
        }
    }

    /// <summary>
    /// Fills the template's XFA form with the XML written earlier under the same key and writes
    /// PDF_&lt;KEY&gt;.PDF. The key is trimmed and upper-cased exactly as in
    /// CreateFormMGT10XMLFile, so both methods resolve the same XML file. On any exception it shows
    /// the message and returns false.
    /// </summary>
    protected bool CreatePDFWithData(string FileName, string tFormType)
    {
        trMessage.Visible = false;
        try
        {
            string PDFTemplateFile = "";
            FileName = FileName.Trim().ToUpper();
            string PDFOutputFile = MapPath("../attachments/PDF_" + FileName + ".PDF");
            string XMLTemplateFile = MapPath("../attachments/XML_" + FileName + ".XML");

            if (tFormType == "MGT10")
            {
                 PDFTemplateFile = MapPath("../Downloads/Form_MGT-10.pdf");
            }

            PdfReader pdfTemplate = new PdfReader(PDFTemplateFile);
            //Create New PDF based on pdf template and Xml File
            PdfStamper pdfFormFillerXFA = new PdfStamper(pdfTemplate, new FileStream(PDFOutputFile, FileMode.Create), '\0', true);
            AcroFields af = pdfFormFillerXFA.AcroFields;
            XfaForm xfa = af.Xfa;
            xfa.FillXfaForm(XMLTemplateFile);
            // Close writes out the filled document. It is reached only when every earlier step
            // succeeded.
            pdfFormFillerXFA.Close();
            return true;
        }
        catch (Exception ex)
        {
            ltMessage.Text = ex.Message;
            trMessage.Visible = true;
        }
        return false;
    }
    //TAG & XML Document Creation
    protected void TagPrint(string Tag, string Value, ref XmlTextWriter writer, bool PrintBlank)
    {

        // With PrintBlank false, an empty value writes nothing at all. With true, it writes an
        // empty element, e.g. <CIN /> when the CIN is blank.
        if (PrintBlank == false && Value == "")
        {
            return;
        }
        writer.WriteStartElement(Tag);
        if (Value != "")
        {
            writer.WriteValue(Value);
        }
        writer.WriteEndElement();
    }
    //Date format for xml
    protected string XmlDate(string cDate)
    {
        // Null or empty input gives an empty string. Otherwise the text is parsed with the current
        // culture and reformatted, so a value that culture cannot parse throws.
        if (cDate != "" && cDate != null)
        {
            return Convert.ToDateTime(cDate).ToString("yyyy-MM-dd");
        }
        return "";
    }
    /// <summary>
    /// Table 0, row 0 holds the company, address and signatory fields; table 1 holds the person
    /// rows and table 2 the shareholder rows. If table 0 has no rows, no file is written, a message
    /// is shown and false is returned.
    /// </summary>
    protected bool CreateFormMGT10XMLFile(string FileName,bool IsReg)
    {
        string company_name = "";
        string Office_Address = "";

        FileName = FileName.Trim().ToUpper();
        string XMLFileName = MapPath("../attachments/XML_" + FileName + ".XML");

        hst.Clear();
        // TaxonomyType selects the procedure's Action, MGT10New or MGT10.
        if (Session["TaxonomyType"].ToString() == "New")
        {
            hst.Add("Action", "MGT10New");
        }
        else
        {
            hst.Add("Action", "MGT10");
        }

        hst.Add("uCompID", Session["CompID"].ToString());
        hst.Add("ClientId", Session["ClientId"].ToString());
        hst.Add("FinYear", Session["FinYear"].ToString());
        hst.Add("InsertBY", Session["UserId"].ToString());

        DataSet ds = objMain.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
        if (ds.Tables[0].Rows.Count > 0)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            company_name = dr["CompanyName_C"].ToString(); ;
            // Each non-empty part is followed by a newline and empty parts are skipped; the pin
            // code comes last with no newline. E.g. sAddress1 A, sCityName C and sPinCode 1, with
            // the rest empty, give A\nC\n1.
            Office_Address = dr["sAddress1"].ToString() != "" ? dr["sAddress1"].ToString() + "\n" : ""; ;
            Office_Address += dr["sAddress2"].ToString() != "" ? dr["sAddress2"].ToString() + "\n" : "";
            Office_Address += dr["sDisName"].ToString() != "" ? dr["sDisName"].ToString() + "\n" : ""; ;
            Office_Address += dr["sCityName"].ToString() != "" ? dr["sCityName"].ToString() + "\n" : ""; ;
            Office_Address += dr["sStateName"].ToString() != "" ? dr["sStateName"].ToString() + "\n" : ""; ;
            Office_Address += dr["sCountryName"].ToString() != "" ? dr["sCountryName"].ToString() + "\n" : ""; ;
            Office_Address += dr["sPinCode"].ToString() != "" ? dr["sPinCode"].ToString() : ""; ;

            if (chkprefill.Checked == true)
            {
                
                // The online lookup by CIN returns '|'-separated fields. Index 0 is used as the
                // company name and index 21 as the address, with every space turned into a line
                // break. An empty first field blanks both values rather than keeping the database
                // ones.
                string cmpdetail = objMain.GetDetailsOnline1415(dr["CIN"].ToString()).ToString();
                string[] parts = cmpdetail.Split('|');
                if (parts[0] != "")
                {

                    company_name = parts[0];
                    Office_Address = parts[21];
                    Office_Address = Office_Address.Replace(" ", "\n");

                }
                else
                {

                    company_name = "";
                    Office_Address = "";
                }
            }

            XmlTextWriter writer;

            try
            {
                writer = new XmlTextWriter(XMLFileName, Encoding.UTF8);
            }
            catch
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("AccessPermission"));
                return false;
            }

            writer.WriteStartDocument();
            // This is the root and namespace of the XFA data packet that FillXfaForm later reads
            // back; every field below sits inside the data element.
            writer.WriteStartElement("xfa:data");
            writer.WriteAttributeString("xmlns:xfa", "http://www.xfa.org/schema/xfa-data/1.0/");
            //Prefix of data Xml Node
            writer.WriteStartElement("data");
            TagPrint("VERSION", "1.01", ref writer, true);
            
                       
            TagPrint("ZNCAADDRESS", Office_Address, ref writer, true);
            TagPrint("ZNCACOMPANYNAME", company_name, ref writer, true);

            writer.WriteStartElement("ZTAB_FORM1_HIDDE");
            TagPrint("ZPAGENO", "0", ref writer, true);
            writer.WriteEndElement();

            
            TagPrint("SIGNATORY_ID", dr["DINPANMEMBERSHIPNo"].ToString(), ref writer, true);
            
            TagPrint("PRESCRUTINYERR_N", "0", ref writer, true);

            TagPrint("FORM_ID", "ZM10", ref writer, true);

            // The two detail tables are written only when IsReg is true. Each row becomes a DATA
            // element, and empty columns are left out rather than written blank.
            if (IsReg)
            {
                writer.WriteStartElement("T_ZNCA_MGT_10_S5");

                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    writer.WriteStartElement("DATA");
                    TagPrint("NAME_PERSON", ds.Tables[1].Rows[i]["PersonName"].ToString(), ref writer, false);
                    TagPrint("NUM_SHARES", ds.Tables[1].Rows[i]["NoOfSharesheldBeforeChange"].ToString(), ref writer, false);
                    TagPrint("CHANGE_SH", ds.Tables[1].Rows[i]["ChangeInNoOfShareholding"].ToString(), ref writer, false);
                    TagPrint("NUM_SHARE_AFT_CH", ds.Tables[1].Rows[i]["NoOfSharesheldAfterChange"].ToString(), ref writer, false);
                    TagPrint("TOT_NOM_AMOUNT", ds.Tables[1].Rows[i]["NominalAmountAfterChange"].ToString(), ref writer, false);
                    TagPrint("PER_SH_AFT_CH", ds.Tables[1].Rows[i]["Shareholdingpcnt"].ToString(), ref writer, false);
                    TagPrint("NUM_SHARE_PLD", ds.Tables[1].Rows[i]["NoOfSharesPledgedAfterChange"].ToString(), ref writer, false);

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteStartElement("T_ZNCA_MGT_10_S6");

                for (int i = 0; i < ds.Tables[2].Rows.Count; i++)
                {
                    writer.WriteStartElement("DATA");
                    TagPrint("NAME_SHARE_HOLDR", ds.Tables[2].Rows[i]["ShareholderName"].ToString(), ref writer, false);
                    TagPrint("CATEGORY", ds.Tables[2].Rows[i]["Category"].ToString(), ref writer, false);
                    TagPrint("NUM_SHARES", ds.Tables[2].Rows[i]["NoOfSharesheldBeforeChange"].ToString(), ref writer, false);
                    TagPrint("CHANGE_SH", ds.Tables[2].Rows[i]["ChangeInNoOfShareholding"].ToString(), ref writer, false);
                    TagPrint("NUM_SHARE_AFT", ds.Tables[2].Rows[i]["NoOfSharesheldAfterChange"].ToString(), ref writer, false);
                    TagPrint("PER_SH_AFT_CH", ds.Tables[2].Rows[i]["Shareholdingpcnt"].ToString(), ref writer, false);
                    TagPrint("REASON_CHANGE", ds.Tables[2].Rows[i]["ChangeReason"].ToString(), ref writer, false);
                    TagPrint("NUM_SHARE_PLD", ds.Tables[2].Rows[i]["NoOfSharesPledgedAfterChange"].ToString(), ref writer, false);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteStartElement("ZMCA_NCA_MGT_10");
            TagPrint("CIN", dr["CIN"].ToString(), ref writer, true);
            TagPrint("EMAIL_ID", dr["Email"].ToString(), ref writer, true);
            // Curly single and double quotes in the exchange name are replaced by straight ones.
            TagPrint("NAME_STOCK_EXC", dr["StockExchangeName"].ToString().Replace("‘", "'").Replace('“', '"').Replace('”', '"').Replace("’", "'"), ref writer, true);


            TagPrint("DATE_CHANGE_SH", XmlDate(dr["ShareHoldingChangeDate"].ToString()), ref writer, true);
            // The row counts of tables 1 and 2 are written whether or not the detail tables above
            // were.
            TagPrint("NUM_OF_PERSONS", ds.Tables[1].Rows.Count.ToString(), ref writer, true);
            TagPrint("DET_SH_POS_PROM", ds.Tables[2].Rows.Count.ToString(), ref writer, true);

            TagPrint("RESOLUTION_NUM", dr["BoardResolutionNo"].ToString(), ref writer, true);
            TagPrint("DECLARATION_DATE", XmlDate(dr["BoardResolutionDate"].ToString()), ref writer, true);
            TagPrint("DESIGNATION", dr["Designation"].ToString(), ref writer, true);

            TagPrint("DIN_PAN_MEM_NUM", dr["DINPANMEMBERSHIPNo"].ToString(), ref writer, true);

            TagPrint("RB_COM_SECRETARY", "CS", ref writer, true);

            TagPrint("RB_ASSOCIATE_FEL", dr["AssociateFellow"].ToString(), ref writer, true);
            TagPrint("MEMBERSHIP_NUM", dr["MembershipNo"].ToString(), ref writer, true);
            TagPrint("CERT_PRACTICE_NO", dr["CertificationNo"].ToString(), ref writer, true);
            // This closes ZMCA_NCA_MGT_10, so BO_FILLING_FLAG sits directly under data. The next
            // two calls close data and xfa:data.
            writer.WriteEndElement();


            TagPrint("BO_FILLING_FLAG", "NO", ref writer, true);
            writer.WriteEndElement();
            writer.WriteEndElement();
            //Document End
            writer.WriteEndDocument();
            writer.Close();
            return true;

        }
        // Reached only when spMGT10 returned no header row.
        trMessage.Visible = true;
        ltMessage.Text = "Please fill General Information(400100) and MGT10  Form!";
        return false;
    }
    protected void lnkHelpFile_Click(object sender, EventArgs e)
    {
        if (FormType == "MGT10")
        {
            objMain.DownloadExcelTemplate("Form_MGT-10_help.pdf");
        }
    }
    protected void btnGenerate_Click(object sender, EventArgs e)
    {

        if (Request.QueryString["Id"] != null)
        {
            // Generation always writes the detail tables; registration is checked only when a file
            // is downloaded.
            bool IsRegister = true;

            hst.Clear();
            if (Session["TaxonomyType"].ToString() == "New")
            {
                hst.Add("Action", "MGT10New");
            }
            else
            {
                hst.Add("Action", "MGT10");
            }

            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBY", Session["UserId"].ToString());

            DataSet ds = objMain.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);

            //get CIN
            string nClientId = Session["ClientId"].ToString();
            string uCompID = Session["CompID"].ToString();
            long clientIdValue;
            if (!long.TryParse(nClientId, out clientIdValue)) { return; }
            // The client id is parsed to a number before it goes into the SQL text, and single
            // quotes in the company id are doubled. A non-numeric id or no matching row ends the
            // click without any message.
            DataSet dsCIN = objMain.GetDataSet("select * from dbo.vwclientmaster CM " +
                                                "LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID " +
                                                " WHERE CM.nClientId=" + clientIdValue + " AND CM.uCompID='" + uCompID.Replace("'", "''") + "' ORDER BY sFinYear desc ");
            if (dsCIN.Tables[0].Rows.Count == 0) { return; }

            // Rows are sorted by sFinYear descending, so the CIN comes from the latest year's row.
            string lcCIN = dsCIN.Tables[0].Rows[0]["sCIN"].ToString();
            string sFinYear = Session["FinYear"].ToString();
            string FullPath = Server.MapPath("~");
            if (!(Directory.Exists(FullPath + "/attachments")))
            {
                Directory.CreateDirectory(FullPath + "/attachments");

            }
            // The key joins the year, the CIN, a ddMMyyyyHHmmss timestamp and a 32-character hex
            // GUID, so each generation gets its own XML and PDF files. The key goes into hfValue
            // for the download handlers.
            string FileName = sFinYear + lcCIN + System.DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + Guid.NewGuid().ToString("N");
            bool xmlCreated = false;


            if (FormType == "MGT10")
            {
                xmlCreated = CreateFormMGT10XMLFile(FileName,IsRegister);
            }
            //Check if File create or not
           tbnDownloadXML.Enabled = xmlCreated;
            // The PDF is tried only after the XML was written, and each download button is enabled
            // only when its own step succeeded.
            if (xmlCreated == true)
            {
                tbnDownloadPDF.Enabled = CreatePDFWithData(FileName, FormType);
            }
            hfValue.Value = FileName;
        }
    }
    protected void tbnDownloadXML_Click(object sender, EventArgs e)
    {
        bool IsRegister = false;

        // In the SD workflow, registration means the plan status reads ACTIVE in any letter case.
        // Otherwise the product is registered unless the version check returns Unregister.
        if (clsIMS2SD.isSDWorkFlow)
        {
            if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
            {
                IsRegister = true;
            }
            else
                IsRegister = false;
        }
        else
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                IsRegister = false;
            else
                IsRegister = true;
        }



        if (IsRegister)
        {
            // The key from the hidden field must pass the plain-name check before it is used to
            // build both the stored file name and the MGT10-tagged name.
            if (IsPlainFileName(hfValue.Value))
            {
                objMain.DownloadTemplate("XML_" + hfValue.Value + ".xml", "XML_MGT10_" + hfValue.Value + ".xml");
            }
        }
        else { ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Your software is unregister please register Your product to download report.');", true); }
    }
    protected void tbnDownloadPDF_Click(object sender, EventArgs e)
    {
        bool IsRegister = false;
        // Same registration rule as the XML download.
        if (clsIMS2SD.isSDWorkFlow)
        {
            if (ims2sd.getPlanDetailsFromTheDataBase("plan_status").ToUpper() == "ACTIVE")
            {
                IsRegister = true;
            }
            else
                IsRegister = false;
        }
        else
        {
            if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
                IsRegister = false;
            else
                IsRegister = true;
        }

        if (IsRegister)
        {
            // The same key check applies before the PDF names are built.
            if (IsPlainFileName(hfValue.Value))
            {
                objMain.DownloadTemplate("PDF_" + hfValue.Value + ".pdf", "PDF_MGT10_" + hfValue.Value + ".pdf");
            }
        }
        else { ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Your software is unregistered please register your product to download report.');", true); }
    }
    /// <summary>
    /// Accepts only a non-empty name with no character from Path.GetInvalidFileNameChars and not .
    /// or .., so separators such as / or \ cannot appear in the key.
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
        return !string.IsNullOrEmpty(name)
            && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
            && name != "." && name != "..";
    }
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        // The blank MGT-10 form is served only when the page was opened with Id MGT10;
        // lnkHelpFile_Click applies the same rule to the help file.
        if (FormType == "MGT10")
        {
            objMain.DownloadExcelTemplate("Form_MGT-10.pdf");
        }
    }
}
