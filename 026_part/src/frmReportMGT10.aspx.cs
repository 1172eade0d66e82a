/*
 * Builds the MGT-10 filing for the client and financial year held in session. A generate click
 * fetches data through a stored procedure and writes it as an XFA data XML file under attachments.
 * That XML is then stamped into a blank PDF form to produce a filled copy. The generated name is
 * kept in a hidden field so the later download clicks can find both files. Page_Load sets FormType
 * from the query string on every request, and each handler compares it with "MGT10".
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
using System.IO.Compression;
using System.Xml;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;
using iTextSharp.text;
using iTextSharp.text.pdf;


public partial class Forms_frmReportMGT10 : System.Web.UI.Page
{
    /// <summary>
    /// Helper used for the stored-procedure calls, the plain SQL query, the online prefill lookup
    /// and every file download.
    /// </summary>
    clsDBOperation objMain = new clsDBOperation();
    /// <summary>
    /// Parameter bag for spMGT10; both callers clear it first, because Hashtable.Add throws on a
    /// key that is already present.
    /// </summary>
    Hashtable hst = new Hashtable();
    /// <summary>
    /// Page fields do not survive postbacks, so this is refilled from the "Id" query value on every
    /// load; it stays empty without an Id, and then the type checks in the handlers match nothing.
    /// </summary>
    string FormType = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Checks run in order: company, then client, then year; Response.Redirect ends the
        // request, so only the first missing value decides where the user goes.
        if (Session["CompID"] == null)
        {
            // When the session has no company, a script reopens the default page in the parent
            // frame, and the rest of the page still renders.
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
            // The first four characters of the year must parse to 2014 or later; for example
            // "2013-2014" gives 2013 and is sent to Home.
            Response.Redirect("Home.aspx");
        }
        else
        {
            if (Request.QueryString["Id"] != null)
            {
                FormType = Request.QueryString["Id"].ToString();
                ltTitle.Text = "Form MGT10";
            }
            else
            {
                // Without an Id there is no form type to build, so generation is disabled.
                btnGenerate.Enabled = false;
            }
        }
    }

// create form 

    protected Boolean CreatePDFWithData(string FileName, string tFormType)
    {
        // Needs the XML from CreateFormMGT10XMLFile under the same name. It reads the blank form
        // from Downloads, writes PDF_<NAME>.PDF into attachments and loads the XML into the form's
        // XFA data. Returns true on success; any exception shows its message and returns false.
        trMessage.Visible = false;
        try
        {
           

            string destFile = "";
            PdfReader reader;
            PdfStamper stamper;
            // Trimmed and upper-cased the same way as in CreateFormMGT10XMLFile, so the PDF and
            // XML paths pair by name.
            FileName = FileName.Trim().ToUpper();
            FileStream fs;
            AcroFields af;
            XfaForm xfa;
            string stemplatePath = MapPath("../attachments/" + "PDF_" + FileName + ".PDF");
            string _xmlPath = MapPath("../attachments/" +"XML_" + FileName + ".XML");


            // Only MGT10 has a template; any other type leaves destFile empty.
            if (tFormType == "MGT10")
            {
                destFile = MapPath("../Downloads/Form_MGT-10.pdf");
            }
            reader = new PdfReader(destFile);
            fs = new FileStream(stemplatePath, FileMode.Create);
            // '\0' keeps the template's PDF version, and true writes the changes as an incremental
            // update appended to the original bytes.
            stamper = new PdfStamper(reader, fs, '\0', true);
            af = stamper.AcroFields;
            xfa = af.Xfa;
            xfa.FillXfaForm(_xmlPath);
            // Closing the stamper is what writes the filled PDF to the output stream.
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
   /// With PrintBlank false, an empty value writes nothing at all; with true, it still writes an
   /// empty element. Repeating rows pass false and header fields pass true, so the header elements
   /// are always present.
   /// </summary>
   protected void TagPrint(string Tag, string Value, ref XmlTextWriter writer, bool PrintBlank)
    {
        if (PrintBlank == false && Value == "")
        {
            return;
        }
        else
        {
            writer.WriteStartElement(Tag);
            if (Value != "")
            {
                writer.WriteValue(Value);
            }
            writer.WriteEndElement();
        }
        
    }
   /// <summary>
   /// Turns a date into ISO form; a value parsed as 5 March 2015 becomes "2015-03-05". Null or
   /// empty gives "", which TagPrint writes as an empty element. Text that Convert.ToDateTime
   /// cannot parse throws.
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
   /// Calls spMGT10 with the same parameters as btnGenerate_Click. Table 0 supplies one header row,
   /// and tables 1 and 2 supply repeating rows. The result is written to XML_&lt;NAME&gt;.XML in
   /// attachments. Returns false with a message when table 0 has no rows.
   /// </summary>
   protected Boolean CreateFormMGT10XMLFile(string FileName, bool IsReg)
   {
       string Comapny = "";
       string Address = "";
       FileName = FileName.Trim().ToUpper();
       string _XmlFile = MapPath("../attachments/" +"XML_" + FileName + ".XML");
       hst.Clear();
       // A "New" taxonomy type selects the MGT10New action; any other value selects MGT10.
       if (Session["TaxonomyType"].ToString() == "New")
           hst.Add("Action", "MGT10New");
       else
           hst.Add("Action", "MGT10");
       hst.Add("uCompID", Session["CompID"].ToString());
       hst.Add("ClientId", Session["ClientId"].ToString());
       hst.Add("FinYear", Session["FinYear"].ToString());
       hst.Add("InsertBY", Session["UserId"].ToString());
       DataSet Ds = objMain.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
       if (Ds.Tables[0].Rows.Count > 0)
       {
           DataRow Dr = Ds.Tables[0].Rows[0];
           Comapny = Dr["CompanyName_C"].ToString();
           Address = Dr["sAddress1"].ToString() != "" ? Dr["sAddress1"].ToString() + "\n" : "";
           Address = Address + (Dr["sAddress2"].ToString() != "" ? Dr["sAddress2"].ToString() + "\n" : "");
           Address = Address + (Dr["sDisName"].ToString() != "" ? Dr["sDisName"].ToString() + "\n" : "");
           Address = Address + (Dr["sCityName"].ToString() != "" ? Dr["sCityName"].ToString() + "\n" : "");
           Address = Address + (Dr["sStateName"].ToString() != "" ? Dr["sStateName"].ToString() + "\n" : "");
           Address = Address + (Dr["sCountryName"].ToString() != "" ? Dr["sCountryName"].ToString() + "\n" : "");
           Address = Address + (Dr["sPinCode"].ToString() != "" ? Dr["sPinCode"].ToString()  : "");
           // Prefill replaces the company name and address with the online lookup for the CIN. The
           // reply is split on '|'; field 0 is the name and field 21 the address, with spaces
           // turned into line breaks.
           if (chkprefill.Checked)
           {
               string _Data = objMain.GetDetailsOnline1415(Dr["CIN"].ToString()).ToString();
               string[] _ADataMca;
               _ADataMca = _Data.Split('|');
               // Reading field 21 needs a reply with at least 22 fields; an empty first field
               // clears both the name and the address.
               if (_ADataMca[0]!="")
               { 
                Comapny = _ADataMca[0];
                Address = _ADataMca[21];
                Address = Address.Replace(" ", "\n");
                string _AuditorType = _ADataMca[7].ToUpper();
                   string _Type = _ADataMca[13];
                   string _AuditorNo = Dr["CIN"].ToString().Substring(12, 3).ToUpper() == "GOI" ? "Government Company" : Dr["CIN"].ToString().Substring(12, 3).ToUpper() == "SGC" ? "Subsidiary of Government Company" : _ADataMca[15];
               }
               else
               {
                   Comapny = "";
                   Address = "";
               }
           }
            XmlTextWriter writer;
           try
           {
                // If the XML file cannot be created, the user is redirected to the
                // access-permission message page.
                writer = new XmlTextWriter(_XmlFile, System.Text.Encoding.UTF8);
               
           }
           catch
           {
               Response.Redirect("~/forms/Mesage.aspx?MessageId=AccessPermission");
               return false;
           }
           writer.WriteStartDocument();
           // The xfa:data root with a data child wraps every field written below.
           writer.WriteStartElement("xfa:data");
           writer.WriteAttributeString("xmlns:xfa", "http://www.xfa.org/schema/xfa-data/1.0/");
           writer.WriteStartElement("data");

           TagPrint("VERSION", "1.01", ref writer,true);
           TagPrint("ZNCAADDRESS", Address, ref writer,true);
           TagPrint("ZNCACOMPANYNAME", Comapny, ref writer,true);
           
           writer.WriteStartElement("ZTAB_FORM1_HIDDE");
            TagPrint("ZPAGENO", "0", ref writer, true);
           writer.WriteEndElement();

           TagPrint("SIGNATORY_ID", Dr["DINPANMEMBERSHIPNo"].ToString(), ref writer,true);
           TagPrint("PRESCRUTINYERR_N", "0", ref writer,true);
           TagPrint("FORM_ID", "ZM10", ref writer,true);

          // The two shareholding sections are written only when IsReg is true; btnGenerate_Click
          // always passes true.
          if (IsReg)
           {

                    writer.WriteStartElement("T_ZNCA_MGT_10_S5");

                    // One DATA element per row of table 1; empty cells leave out their element
                    // instead of writing a blank one.
                    for (int i = 0; i < Ds.Tables[1].Rows.Count; i++)
                    {
                        writer.WriteStartElement("DATA");
                        TagPrint("NAME_PERSON", Ds.Tables[1].Rows[i]["PersonName"].ToString(), ref writer, false);
                        TagPrint("NUM_SHARES", Ds.Tables[1].Rows[i]["NoOfSharesheldBeforeChange"].ToString(), ref writer, false);
                        TagPrint("CHANGE_SH", Ds.Tables[1].Rows[i]["ChangeInNoOfShareholding"].ToString(), ref writer, false);
                        TagPrint("NUM_SHARE_AFT_CH", Ds.Tables[1].Rows[i]["NoOfSharesheldAfterChange"].ToString(), ref writer, false);
                        TagPrint("TOT_NOM_AMOUNT", Ds.Tables[1].Rows[i]["NominalAmountAfterChange"].ToString(), ref writer, false);
                        TagPrint("PER_SH_AFT_CH", Ds.Tables[1].Rows[i]["Shareholdingpcnt"].ToString(), ref writer, false);
                        TagPrint("NUM_SHARE_PLD", Ds.Tables[1].Rows[i]["NoOfSharesPledgedAfterChange"].ToString(), ref writer, false);



                        writer.WriteEndElement();

                    }
                    writer.WriteEndElement();

                    writer.WriteStartElement("T_ZNCA_MGT_10_S6");

                    // Same pattern for table 2, which also carries a category and the reason for
                    // the change.
                    for (int i = 0; i < Ds.Tables[2].Rows.Count; i++)
                    {
                        writer.WriteStartElement("DATA");
                        TagPrint("NAME_SHARE_HOLDR", Ds.Tables[2].Rows[i]["ShareholderName"].ToString(), ref writer, false);
                        TagPrint("CATEGORY", Ds.Tables[2].Rows[i]["Category"].ToString(), ref writer, false);
                        TagPrint("NUM_SHARES", Ds.Tables[2].Rows[i]["NoOfSharesheldBeforeChange"].ToString(), ref writer, false);
                        TagPrint("CHANGE_SH", Ds.Tables[2].Rows[i]["ChangeInNoOfShareholding"].ToString(), ref writer, false);
                        TagPrint("NUM_SHARE_AFT", Ds.Tables[2].Rows[i]["NoOfSharesheldAfterChange"].ToString(), ref writer, false);
                        TagPrint("PER_SH_AFT_CH", Ds.Tables[2].Rows[i]["Shareholdingpcnt"].ToString(), ref writer, false);
                        TagPrint("REASON_CHANGE", Ds.Tables[2].Rows[i]["ChangeReason"].ToString(), ref writer, false);
                        TagPrint("NUM_SHARE_PLD", Ds.Tables[2].Rows[i]["NoOfSharesPledgedAfterChange"].ToString(), ref writer, false);



                        writer.WriteEndElement();

                    }
                    writer.WriteEndElement();
              }
           writer.WriteStartElement("ZMCA_NCA_MGT_10");

           TagPrint("CIN", Dr["CIN"].ToString(), ref writer,true);
           TagPrint("EMAIL_ID", Dr["Email"].ToString(), ref writer,true);
           // Curly single and double quotes in the stock exchange name are replaced with plain
           // ASCII quotes.
           TagPrint("NAME_STOCK_EXC", Dr["StockExchangeName"].ToString().Replace("‘", "'").Replace('“', '"').Replace('”', '"').Replace("’", "'"),ref writer,true);
           TagPrint("DATE_CHANGE_SH", XmlDate(Dr["ShareHoldingChangeDate"].ToString()), ref writer,true);
           // These counts come from the row counts of tables 1 and 2, and they are written even
           // when IsReg leaves the sections out.
           TagPrint("NUM_OF_PERSONS", Ds.Tables[1].Rows.Count.ToString(), ref writer,true);
           TagPrint("DET_SH_POS_PROM", Ds.Tables[2].Rows.Count.ToString(), ref writer,true);
           TagPrint("RESOLUTION_NUM", Dr["BoardResolutionNo"].ToString(), ref writer, true);
           TagPrint("DECLARATION_DATE", XmlDate(Dr["BoardResolutionDate"].ToString()),ref writer,true);
           TagPrint("DESIGNATION", Dr["Designation"].ToString(),ref writer,true);
           TagPrint("DIN_PAN_MEM_NUM", Dr["DINPANMEMBERSHIPNo"].ToString(),ref writer,true);
           // The signatory type is always written as "CS".
           TagPrint("RB_COM_SECRETARY", "CS", ref writer,true);
           TagPrint("RB_ASSOCIATE_FEL", Dr["AssociateFellow"].ToString(), ref writer,true);
           TagPrint("MEMBERSHIP_NUM", Dr["MembershipNo"].ToString(), ref writer, true);
           TagPrint("CERT_PRACTICE_NO", Dr["CertificationNo"].ToString(), ref writer, true);
           


           // Closes ZMCA_NCA_MGT_10; BO_FILLING_FLAG is then written as its sibling, after which
           // data and xfa:data are closed.
           writer.WriteEndElement();
           TagPrint("BO_FILLING_FLAG", "NO", ref writer,true);
           writer.WriteEndElement();
           writer.WriteEndElement();
           writer.WriteEndDocument();
           // Closing flushes the file; the PDF step reads it from disk afterwards.
           writer.Close();
           return true;
       }
       else
       {
           trMessage.Visible = true;
           
               // Shown when the stored procedure returns no header row for this client and year.
               ltMessage.Text = "Please fill General Information(400100) and MGT10  Form!";
           return false;
       }
       
   }

   protected void lnkHelpFile_Click(object sender, EventArgs e)
   {
       if (FormType == "MGT10")
       {
           // Sends the help PDF only for the MGT10 type.
           objMain.DownloadExcelTemplate("Form_MGT-10_help.pdf");
       }
   }
    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        // Each click builds new files under a fresh name instead of reusing an earlier one.
        if (Request.QueryString["Id"] != null)
        {
            bool _IsRegs = true;
            hst.Clear();
            if (Session["TaxonomyType"].ToString() == "New")
                hst.Add("Action", "MGT10New");
            else
                hst.Add("Action", "MGT10");
            hst.Add("uCompID", Session["CompID"].ToString());
            hst.Add("ClientId", Session["ClientId"].ToString());
            hst.Add("FinYear", Session["FinYear"].ToString());
            hst.Add("InsertBY", Session["UserId"].ToString());
            DataSet Ds = objMain.GetDataSet("spMGT10", CommandType.StoredProcedure, hst);
            string _Client = Session["ClientId"].ToString();
            // Single quotes in the company id are doubled for the SQL string literal.
            string _Comp = Session["CompID"].ToString().Replace("'", "''");
            // Ordered by sFinYear descending, so the CIN is taken from the latest year's row.
            DataSet _Dr=objMain.GetDataSet("select * from dbo.vwclientmaster CM LEFT join dbo.tblMCA610000 GM on CM.nClientId =GM.nClientId AND CM.uCompID=GM.uCompID  WHERE CM.nClientId=" + _Client + " AND CM.uCompID='" + _Comp + "' ORDER BY sFinYear desc ");
            if (_Dr.Tables[0].Rows.Count == 0)
            { return; }
            string _icin = _Dr.Tables[0].Rows[0]["sCIN"].ToString();
            string _financialyear = Session["FinYear"].ToString();
            string path = Server.MapPath("~");
            // Creates attachments under the application root when it is missing.
            if (!(System.IO.Directory.Exists((path + "/attachments"))))
            {
                System.IO.Directory.CreateDirectory(path + "/attachments");
            }
            // The name is the session year, then the CIN, then a timestamp and a unique suffix, for
            // example "2014-2015" + CIN + "05032015213015_" + 32 hex digits.
            string _FileName = _financialyear + _icin + System.DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + Guid.NewGuid().ToString("N");
            bool r = false;
            if (FormType == "MGT10")
            {
               r= CreateFormMGT10XMLFile(_FileName, _IsRegs);

            }
            // XML download is enabled only when the XML was written, and the PDF is attempted only
            // then, since the PDF fill reads that file.
            tbnDownloadXML.Enabled = r;
            if (r)
            {
                tbnDownloadPDF.Enabled = CreatePDFWithData(_FileName, FormType);
            }
            // The name is stored even when a step failed; the download buttons decide from their
            // enabled state.
            hfValue.Value = _FileName;
        }
        
    }

    protected void tbnDownloadXML_Click(object sender, EventArgs e)
    {
        bool _IsReg = false;
        // Only the result "Unregister" blocks the download; any other result allows it.
        if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
        {
            _IsReg = false;
        }
        else
        {
            _IsReg = true;
        }
        if (_IsReg == true)
        {
            // The hidden field comes back from the browser, so a name with invalid file-name
            // characters or ".." is refused silently.
            if (!IsPlainFileName(hfValue.Value))
            {
                return;
            }
            // Stored as XML_<name>.xml and offered to the user as XML_MGT10_<name>.xml.
            objMain.DownloadTemplate("XML_" + hfValue.Value + ".xml", "XML_MGT10_" + hfValue.Value + ".xml");
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "", "alert('Your software is unregister please register Your product to download report.');", true);
        }


    }
    protected void tbnDownloadPDF_Click(object sender, EventArgs e)
    {
        bool _IsReg = false;
        if (clsVersion.GetRegisterVersion(Session["RegProduct"].ToString(), Session["RegValue"].ToString()) == "Unregister")
        {
            _IsReg = false;
        }
        else
        {
            _IsReg = true;
        }
        if (_IsReg == true)
        {
            if (!IsPlainFileName(hfValue.Value))
            {
                return;
            }
            // Stored as PDF_<name>.pdf and offered to the user as PDF_MGT10_<name>.pdf.
            objMain.DownloadTemplate("PDF_" + hfValue.Value + ".pdf", "PDF_MGT10_" + hfValue.Value + ".pdf");
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "", "alert('Your software is unregistered please register your product to download report.');", true);
        }
    }
    private static bool IsPlainFileName(string name)
    {
        // True when the name has no character from Path.GetInvalidFileNameChars and no "..".
        return name == null || (name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && !name.Contains(".."));
    }
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {

        // Sends the blank MGT-10 form, the same file CreatePDFWithData reads from Downloads, only
        // for the MGT10 type.
        if (FormType == "MGT10")
        {
            objMain.DownloadExcelTemplate("Form_MGT-10.pdf");
        }

    }

}
