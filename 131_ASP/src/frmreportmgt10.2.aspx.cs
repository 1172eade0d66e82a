/*
 * Collects an MGT-10 return from a fixed grid of server controls, checks it, and delivers it as a
 * PDF or XML download. btnGenerate_Click validates the inputs, reads the header through LoadData
 * and up to 31 person rows through LoadList, and stores both in session as "mgt10" and
 * "mgt10Detail". When the prefill box is ticked, it drives the UpdProgress control through
 * StartWebGenerateApp and copies the XML it returns into the first row. The two download handlers
 * read those session objects back, validate them again, run the PDF or XML generator, optionally
 * register the file through IntegrityLib, and stream it. Validation text builds up in
 * Session["ValidationsMsg"] and is shown through fillErrorList or lblError.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.Expressions;
using Db = DataLayer;
using System.Configuration;
using System.Text;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;
using System.Text;
using System.Security.Cryptography;


public partial class Forms_frmReportMGT10 : System.Web.UI.Page
{
    #region PAGE EVENTS

    #region --------------Page_Load-------------------------
    /// <summary>
    /// Sets up the page on first load, and refreshes the title on every postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // RegisterPostBackControl makes these four controls do full postbacks instead of
            // partial UpdatePanel ones. The download handlers write file bytes straight into
            // Response, which a partial postback could not deliver to the browser.
            ScriptManager1.RegisterPostBackControl(tbnDownloadXML);
            ScriptManager1.RegisterPostBackControl(tbnDownloadPDF);
            ScriptManager1.RegisterPostBackControl(lnkDonwload);
            ScriptManager1.RegisterPostBackControl(lnkHelpFile);

            if (!IsPostBack)
            {
                // A fresh visit drops any form, rows or connection left in session by an earlier
                // use of the page, so a download cannot pick up stale data.
                Session["mgt10"] = null;
                Session["mgt10Detail"] = null;
                Session["conn"] = null;
                TextBox txtDin;
                Control c;
                Label lblTitle = (Label)Master.FindControl("ltTitle");
                lblTitle.Text = "Form MGT10 (Web Version " + System.Configuration.ConfigurationManager.AppSettings["ApplicationVersion"] + ")";
                string VillegeCityId = ConfigurationManager.AppSettings["VillegeCityId"];
                // Walks i from 0 to 53. Integer division and remainder split i into two digits, so
                // i = 23 looks up "txtDINMD23" and "23MD18".
                for (int i = 0; i <= 53; i++)
                {
                    // Skips every i whose units digit is 0 (0, 10, 20, 30, 40, 50), so ids ending
                    // in 0 are never looked up here.
                    if (i % 10 == 0) continue;
                    txtDin = (TextBox)tr1.FindControl("txtDINMD" + ((int)i / 10) + "" + ((int)i % 10));

                    // Client handlers go on each DIN box: typing goes through the EnableTextBox
                    // script, and paste and drop get their own inline handlers.
                    txtDin.Attributes.Add("onkeypress", "javascript:return EnableTextBox(this,event);");
                    txtDin.Attributes.Add("onpaste", "onkeypress = javascript:return false;");
                    txtDin.Attributes.Add("ondrop", "onkeypress = javascript:return false;");
                    // Pre-fills each row's city/village box with the configured VillegeCityId. A
                    // missing control is skipped by the null test, and any cast failure is
                    // swallowed so the loop goes on to the next row.
                    try
                    {
                        c = tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD18");
                        if (c != null)
                        {
                            ((TextBox)c).Text = VillegeCityId;
                        }
                    }
                    catch { }
                }
                trMessage.Visible = false;
                // The director picker calls a client function on change. The server-side list is
                // rebuilt later by btnGenerate_Click.
                Control ccc = tr1.FindControl("ddlListDirector");

                if (ccc != null)
                {
                    ((DropDownList)(ccc)).Attributes.Add("onchange", "javascript: return ddlListDirector_SelectedIndexChanged();");
                }
                FillControl();
            }
            else
            {
                // Page_Load runs before any click handler. Until Generate has stored the form and
                // been disabled, a postback clears "mgt10", so handlers find it null unless
                // btnGenerate_Click sets it again in the same request.
                if (btnGenerate.Enabled)
                    Session["mgt10"] = null;
                Label lblTitle = (Label)Master.FindControl("ltTitle");
                lblTitle.Text = "Form MGT10 (Web Version " + System.Configuration.ConfigurationManager.AppSettings["ApplicationVersion"] + ")";
            }
        }
        catch (Exception ex) { lblError(ex.Message); }

        // Runs outside the try, so the ID box gets focus even when setup failed and an error was
        // shown.
        txtID.Focus();
    }
    #endregion

    #region --------------btnGenerate-------------------------

    /// <summary>
    /// Runs the whole generate flow: validate, check the signed document, capture the form into
    /// session, optionally prefill from the external service, then enable the downloads. Any
    /// exception ends up as a message through lblError.
    /// </summary>
    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        try
        {
            // UploadStatus is cleared before each generate attempt, so no earlier upload result is
            // carried into this one.
            Session["UploadStatus"] = null;
            ValidatePageDinPan();
            // ValidateData returns the length of the collected message text, so any message at
            // all, even one, stops generation here.
            if (ValidateData() > 0)
                return;

            // When CheckSignedDocument returns false, nothing is stored and no message is set by
            // this method.
            if (CheckSignedDocument())
            {
                // LoadData and LoadList read the controls again. ValidateData already read them,
                // but it keeps nothing, so these are the objects that get stored.
                mgt10 _mgt10 = new mgt10();
                LoadData(ref _mgt10);
                mgt10list _mgt10list = new mgt10list();
                LoadList(ref _mgt10list);
                Session["mgt10"] = _mgt10;
                Session["mgt10Detail"] = _mgt10list;
                // isGenerate is true only from just before the first prefill call until the line
                // after the retry, marking that window for code that reads the flag.
                Session["isGenerate"] = false;

                if (chkprefill.Checked)
                {
                    Session["isGenerate"] = true;
                    StartWebGenerateApp();

                    // Only direct children of tr1 that are MGT10 user controls are handed to
                    // SetDataFromCtrl after each StartWebGenerateApp call.
                    foreach (Control ctrl in tr1.Controls)
                    {
                        if (ctrl is MCA_v3.Controls.MGT10)
                        {
                            MCA_v3.Controls.MGT10 mcaCtrl = (MCA_v3.Controls.MGT10)ctrl;
                           SetDataFromCtrl(mcaCtrl);
                        }
                    }

                    // An empty or missing output after the first call leads to one retry. The
                    // request thread sleeps 10 seconds (10000 ms) first, so a slow service adds at
                    // least that much to the response time.
                    if (((IMCAControl)UpdProgress).McaOutput() == null || ((IMCAControl)UpdProgress).McaOutput().ToString() == "")
                    {
                        System.Threading.Thread.Sleep(10000);
                        StartWebGenerateApp();
                        foreach (Control ctrl in tr1.Controls)
                        {
                            if (ctrl is MCA_v3.Controls.MGT10)
                            {
                                MCA_v3.Controls.MGT10 mcaCtrl = (MCA_v3.Controls.MGT10)ctrl;
                                SetDataFromCtrl(mcaCtrl);
                            }
                        }
                    }

                    Session["isGenerate"] = false;
                    // After the second attempt, an empty output shows the busy message, but
                    // execution carries on to the checks below.
                    if (((IMCAControl)UpdProgress).McaOutput() == null || ((IMCAControl)UpdProgress).McaOutput().ToString() == "")
                    {
                        ShowInfoMessage("Server is busy. Please, try after some time.");
                    }
                    // Any validation text from the service is written to GenLogs.txt in the site
                    // root, replacing what the file held before. The text is then shown and
                    // generation stops before the downloads are enabled.
                    if (lblMcaValidation.Text != "")
                    {
                        var filePath = Path.Combine(Server.MapPath("~/GenLogs.txt"));
                        TextWriter txtWriter = new StreamWriter(filePath);
                        txtWriter.Write(lblMcaValidation.Text);
                        txtWriter.Close();

                        // HtmlEncode keeps characters from the service text from being read as
                        // markup. Its CRLF pairs then become <br> so the line breaks still show.
                        string httpContent = HttpUtility.HtmlEncode(lblMcaValidation.Text).Replace("\r\n", "<br>");
                        ShowInfoMessage(httpContent);
                        tr1.Visible = true;
                        return;
                    }
                    // The raw output is wrapped as <root><entry>…</entry></root> and parsed, and
                    // the "entry" node is read as a Hashtable keyed by field name. Each field
                    // below parses the string again, and only the first list row is overwritten.
                    if (!string.IsNullOrEmpty(((IMCAControl)UpdProgress).McaOutput().ToString()) && ((IMCAControl)UpdProgress).McaOutput().ToString() != "")
                    {

                        _mgt10list = (mgt10list)Session["mgt10Detail"];
                        if (_mgt10list.list.Count != 0)
                        {
                            try
                            {
                                // "INDIAN" in any letter case becomes 1. Any other value must be
                                // an integer string; if it is not, the empty catch keeps the value
                                // LoadList read.
                                string IsCin = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["StateCitizen"].ToString();
                                if (IsCin.ToUpper() == "INDIAN")
                                    IsCin = "1";
                                _mgt10list.list[0].StateCitizen = Convert.ToInt32(IsCin);
                            }
                            catch { };

                            // Unlike StateCitizen, these reads have no local catch. A missing key
                            // yields null from the Hashtable, its ToString throws, and the outer
                            // catch reports the error with row 0 partly updated.
                            _mgt10list.list[0].DINMD11 = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["DINMD11"].ToString();
                            _mgt10list.list[0].OTName = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["OTName"].ToString();
                            _mgt10list.list[0].OFName = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["OFName"].ToString();
                            _mgt10list.list[0].OLName = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["OLName"].ToString();
                            _mgt10list.list[0].CATEGORYMD12 = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["CATEGORYMD12"].ToString();
                            _mgt10list.list[0].SubCategory = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["SubCategory"].ToString();
                            _mgt10list.list[0].DESIGNATION = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["DESIGNATION"].ToString();
                            _mgt10list.list[0].DATEOFAPMD14 = Convert.ToDateTime(((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["DATEOFAPMD14"].ToString());
                            _mgt10list.list[0].EXECUTIVEMD15 = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["EXECUTIVEMD15"].ToString();
                            _mgt10list.list[0].Category = ((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["Category"].ToString();
                            // The service key here is "Effective Shares" with a space, and its
                            // value must convert to an int.
                            _mgt10list.list[0].EffectiveShares = Convert.ToInt32(((System.Collections.Hashtable)(BrariTra.eGov_V2.ApplicationService.ConvertXMLStringToObject("<root><entry>" + ((IMCAControl)UpdProgress).McaOutput().ToString() + "</entry></root>"))["entry"])["Effective Shares"].ToString());

                        }

                        Session["mgt10Detail"] = _mgt10list;

                        // Rebuilds the director picker from the stored rows. Each item's text is
                        // its 1-based position, the DIN and the joined title, first and last names
                        // with no separators; its value is the 0-based position. Two rows give
                        // "1:…" with value "0" and "2:…" with value "1".
                        Control c = tr1.FindControl("ddlListDirector");

                        if (c != null)
                        {
                            DropDownList ddl = (DropDownList)c;

                            ddl.Items.Clear();
                            int index = 0;
                            mgt10list _mgt10list1;
                            _mgt10list1 = (mgt10list)Session["mgt10Detail"];

                            if (_mgt10list1.list.Count != 0)
                            {
                                foreach (var v in _mgt10list1.list)
                                {
                                    index = index + 1;
                                    ddl.Items.Insert(index - 1, new System.Web.UI.WebControls.ListItem((index) + ":" + v.DINMD11 + " : " + v.OTName + v.OFName + v.OLName, (index - 1).ToString()));
                                }
                            }
                        }

                    }
                    else
                    {
                        // Reached when no output arrived. The proxy dropdown's text, or "" if the
                        // control is absent, is copied to the master page's hfHP field.
                        IMCAControl mcaUpdProgress = (IMCAControl)UpdProgress;
                        ((HiddenField)(Master.FindControl("hfHP"))).Value = ((DropDownList)(UpdProgress.FindControl("ddlProxy"))) == null ? "" : ((DropDownList)(UpdProgress.FindControl("ddlProxy"))).Text;
                        // In both branches the method returns without enabling the downloads, so
                        // Generate stays enabled and another attempt can be made. Only a reported
                        // error also clears hfPriceGold to a single space and shows the download
                        // message.
                        if (mcaUpdProgress.Error() != null && !string.IsNullOrEmpty(mcaUpdProgress.Error()) && mcaUpdProgress.Error() != "")
                        {
                            ((HiddenField)(Master.FindControl("hfPriceGold"))). Value = " ";
                            lblError("There is some problem while downloading data. Please download again.");
                            return;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Without prefill, no external call is made and the typed values are what gets
                    // stored.
                    ShowInfoMessage("Data is Generated from FIRMS Portal");
                }

                // Reached after a non-prefill run, or after a prefill run that produced output and
                // no validation text. Disabling Generate here is what lets later postbacks keep
                // Session["mgt10"] for the download handlers.
                tbnDownloadPDF.Enabled = true;
                tbnDownloadXML.Enabled = true;
                btnGenerate.Enabled = false;
                if (lnkDonwload != null)
                {
                    ((LinkButton)lnkDonwload).Enabled = false;
                }
            }

        }
        catch (Exception ex) { lblError(ex.Message); }
    }
    #endregion

    #region --------------tbnDownloadPDF-------------------------  

    /// <summary>
    /// Builds the PDF from the session form and rows, optionally registers it for integrity,
    /// streams it as an attachment and then hands the file to Upd_pdf_file.
    /// </summary>
    protected void tbnDownloadPDF_Click(object sender, EventArgs e)
    {
        try
        {
            mgt10 _mgt10;
            mgt10list _mgt10list;
            // Without a generated form in session, the click does nothing and shows no message.
            if (Session["mgt10"] != null) _mgt10 = (mgt10)Session["mgt10"];
            else return;
            // The blank form template is resolved relative to this page's folder. Generated files
            // go to the site-level Temp folder, which is created on first use.
            string _pdfFilePath = Server.MapPath("Form MGT-10(v1.4 MCA Version) Revised.pdf");
            string _pdfTempPath = Server.MapPath("~/Temp");
            if (!Directory.Exists(_pdfTempPath))
            {
                Directory.CreateDirectory(_pdfTempPath);
            }

            // The file key is the local time in ddMMyyyyHHmmss followed by a unique suffix, so
            // requests in the same second get separate file names.
            string _key = DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + Guid.NewGuid().ToString("N");
            // This instance is replaced at the getData call below before it is used.
            final a = new final();
            if (Session["mgt10Detail"] != null)
            {
                _mgt10list = (mgt10list)Session["mgt10Detail"];

                // A positive result from ValidateNewfRuleMgt10 means the rules failed. The message
                // is appended to whatever ValidationsMsg already holds, because only ValidateData
                // resets it.
                if (ValidationRules.ValidateNewfRuleMgt10(ref _mgt10, ref _mgt10list) > 0)
                {
                    Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "There is no data available to download pdf.";
                    fillErrorList(Session["ValidationsMsg"].ToString());
                    return;
                }
            }
            else
            {
                Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "There is no data available to download pdf.";
                fillErrorList(Session["ValidationsMsg"].ToString());
                return;
            }
            a = MGT10_PdfGenerator.getData(_mgt10, _mgt10list);
            // The generator is given the key and the temp folder, and the code below reads the
            // result back from that folder as the key plus ".pdf".
            if (!MGT10_PdfGenerator.GeneratePDF(ref _mgt10, _pdfFilePath, _pdfTempPath, _key, _mgt10list, a, ""))
            {
                Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "There is issue in generating pdf.";
                fillErrorList(Session["ValidationsMsg"].ToString());
                return;
            }
            // The integrity id is "Mgt10-" followed by the application source id. Session values
            // are joined with "" so a missing entry becomes an empty string, and the filing mode
            // gets a fresh GUID suffix on each call.
            if (chkIntegrity.Checked)
            {
                var conn = new SqlAzure.Connection(this);
                string uid = "Mgt10-" + _mgt10.Application_sourceid;
                string pdfFilePath = _pdfTempPath + "/" + _key + ".pdf";
                if (!IntegrityLib.AddUnsignedPdfFile(conn, uid, Session["fullName"] + "", Session["filingMode"] + "_" + Guid.NewGuid().ToString(), Session["srn"] + "", _pdfFilePath, pdfFilePath))
                {
                    lblError("There is some problem in adding integrity to generated pdf.");
                    return;
                }
            }

            // Content-Length comes from the file on disk. The file is written in full to the
            // response, and Flush sends it before the upload call runs.
            FileInfo file = new FileInfo(_pdfTempPath + "\\" + _key + ".pdf");
            Response.Clear();
            Response.ContentType = "application/pdf";
            Response.AddHeader("content-disposition", "attachment;filename=" + file.Name + "");
            Response.AddHeader("Content-Length", file.Length.ToString());
            Response.WriteFile(file.FullName);

            Response.Flush();

            Attachment _attachment = new Attachment();
            _attachment.Filepath = file.FullName;
            // Only a positive return from Upd_pdf_file leads on to deleting the temporary file and
            // ending the response. Any other value returns here and leaves the file in Temp.
            if (Upd_pdf_file(_attachment) > 0)
            {
                Response.Flush();
            }
            else
            {
                return;
            }

            File.Delete(_pdfTempPath + "\\" + _key + ".pdf");

            // Response.End stops page processing so no page markup is appended after the PDF
            // bytes.
            Response.End();
        }
        catch (Exception ex) { lblError(ex.Message); }
    }


    #endregion

    #region --------------tbnDownloadXML-------------------------

    /// <summary>
    /// Does the same steps as the PDF download for the XML form: validate the session data,
    /// generate into Temp under a time-plus-GUID key, optionally register it, stream it, then hand
    /// it to Upd_xml_file.
    /// </summary>
    protected void tbnDownloadXML_Click(object sender, EventArgs e)
    {
        try
        {
            mgt10 _mgt10;
            mgt10list _mgt10list;
            if (Session["mgt10"] != null) _mgt10 = (mgt10)Session["mgt10"];
            else return;

            string _xmlTempPath = Server.MapPath("~/Temp");

            if (!Directory.Exists(_xmlTempPath))
            {
                Directory.CreateDirectory(_xmlTempPath);
            }

            // The key is the local time down to the second plus a GUID without dashes, so two
            // downloads in the same second still get different file names.
            string _key = DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + Guid.NewGuid().ToString("N");

            if (Session["mgt10Detail"] != null)
            {

                _mgt10list = (mgt10list)Session["mgt10Detail"];
                if (ValidationRules.ValidateNewfRuleMgt10(ref _mgt10, ref _mgt10list) > 0)
                {
                    Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "There is no data available to download xml.";
                    fillErrorList(Session["ValidationsMsg"].ToString());
                    return;
                }
            }
            else
            {
                Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "There is no data available to download xml.";
                fillErrorList(Session["ValidationsMsg"].ToString());
                return;
            }

            // The XML generator needs no template. Its output is read back as the key plus ".xml"
            // in the temp folder.
            if (!MGT10_XMLGenerator.generateMGT10XML(ref _mgt10, _xmlTempPath, _key, _mgt10list))
            {
                Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "There is issue in generating xml.";
                fillErrorList(Session["ValidationsMsg"].ToString());
                return;
            }

            if (chkIntegrity.Checked)
            {
                var conn = new SqlAzure.Connection(this);
                string uid = "Mgt10-" + _mgt10.Application_sourceid;
                string xmlFilePath = _xmlTempPath + "/" + _key + ".xml";
                // Unlike the PDF call, the XML integrity call gets only the generated file's path.
                if (!IntegrityLib.AddUnsignedXmlFile(conn, uid, Session["fullName"] + "", Session["filingMode"] + "_" + Guid.NewGuid().ToString(), Session["srn"] + "", xmlFilePath))
                {
                    lblError("There is some problem in adding integrity to generated xml.");
                    return;
                }
            }

            FileInfo file = new FileInfo(_xmlTempPath + "\\" + _key + ".xml");

            Response.Clear();
            Response.ContentType = "text/xml";
            Response.AddHeader("content-disposition", "attachment;filename=" + file.Name + "");
            Response.AddHeader("Content-Length", file.Length.ToString());
            Response.WriteFile(file.FullName);

            Response.Flush();

            Attachment _attachment = new Attachment();
            _attachment.Filepath = file.FullName;
            int r = Upd_xml_file(_attachment);

            // On a failed upload, the session validation text is shown if there is any, otherwise
            // a fixed message. The file is then left in Temp and the response is not ended.
            if (r > 0)
            {
                Response.Flush();
            }
            else
            {
                if (Session["ValidationsMsg"] == null)
                    lblError("Error in uploading XML data");
                else
                    lblError(Session["ValidationsMsg"].ToString());
                return;
            }

            File.Delete(_xmlTempPath + "\\" + _key + ".xml");

            Response.End();
        }
        catch (Exception ex) { lblError(ex.Message); }
    }

    #endregion

    #region --------------lnkHelpFile-------------------------

    /// <summary>
    /// Sends the user manual from UploadFile as a download, read into memory first.
    /// </summary>
    protected void lnkHelpFile_Click(object sender, EventArgs e)
    {
        var helpfile = Path.Combine(Server.MapPath("UploadFile/Mgt10_Mannual.pdf"));
        FileInfo fi = new FileInfo(helpfile);
        byte[] Mybytes;
        // If the manual is missing, the UTF-8 bytes of the word "Text" are sent instead, still
        // under the manual's file name, since fi keeps the requested path.
        if (fi.Exists == true)
        {
            FileStream fs = fi.OpenRead();
            Mybytes = new byte[fs.Length];
            fs.Read(Mybytes, 0, Convert.ToInt32(fs.Length));
            fs.Flush();
            fs.Close();
        }
        else
            Mybytes = System.Text.Encoding.UTF8.GetBytes("Text");
        Response.Clear();
        Response.ClearHeaders();
        Response.AddHeader("Accept-Header", Mybytes.Length.ToString());
        Response.AddHeader("Content-Disposition", "attachment;filename="+fi.Name);
        Response.ContentType = "application/octet-stream";
        // Content-Length is the byte count of whatever is sent, the manual or the fallback bytes.
        Response.AddHeader("Content-Length", Mybytes.Length.ToString());
        Response.Buffer = true;
        Response.Charset = "UTF-8";
        Response.BinaryWrite(Mybytes);
    }
    #endregion

    #region --------------lnkDonwload-------------------------

    /// <summary>
    /// Streams the blank template PDF unchanged. No session data or validation is involved, and the
    /// response is ended straight after.
    /// </summary>
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        string _pdfFilePath = Server.MapPath("Form MGT-10(v1.4 MCA Version) Revised.pdf");

        FileInfo file = new FileInfo(_pdfFilePath);
        Response.Clear();
        Response.ContentType = "application/pdf";
        Response.AddHeader("content-disposition", "attachment;filename=" + file.Name + "");
        Response.AddHeader("Content-Length", file.Length.ToString());
        Response.WriteFile(file.FullName);

        Response.Flush();
        Response.End();

    }
    #endregion


    #endregion

    #region PAGE FUNCTION
    #region --------------LoadData-------------------------

    /// <summary>
    /// Replaces the passed object with a new one filled from the header controls in tr1. Every
    /// control named here must exist as the cast type, or a cast or null access throws to the
    /// caller. The return value is always 0.
    /// </summary>
    private int LoadData(ref mgt10 _mgt10)
    {
        _mgt10 = new mgt10();

        _mgt10.Cin = ((TextBox)tr1.FindControl("txtCin")).Text.Trim();
        _mgt10.Cd17 = ((TextBox)tr1.FindControl("txtCompanyNameCD17")).Text.Trim();
        _mgt10.Cd18 = ((TextBox)tr1.FindControl("txtAddressCD18")).Text.Trim();
        _mgt10.Cd19 = ((TextBox)tr1.FindControl("txtCityVillagecd19")).Text.Trim();
        _mgt10.Cd20 = ((TextBox)tr1.FindControl("txtStatecd20")).Text.Trim();
        _mgt10.Cd21 = ((TextBox)tr1.FindControl("txtPincodeCD21")).Text.Trim();
        _mgt10.Cd22 = ((TextBox)tr1.FindControl("txtCountrycd22")).Text.Trim();
        // Both period dates are required. ParseExact with "dd/MM/yyyy" and the invariant culture
        // accepts only day, month and four-digit year separated by slashes, and an empty box
        // throws a FormatException.
        _mgt10.Cd23 = DateTime.ParseExact(((TextBox)tr1.FindControl("txtFromDatecd23")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        _mgt10.Cd24 = DateTime.ParseExact(((TextBox)tr1.FindControl("txtToDatecd24")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        _mgt10.Ad12 = ((TextBox)tr1.FindControl("txtNameOfSubHolding")).Text.Trim();
        _mgt10.Ad18 = ((TextBox)tr1.FindControl("txtAddressOfHolder")).Text.Trim();
        _mgt10.Ad19 = ((TextBox)tr1.FindControl("txtCityVillage")).Text.Trim();
        _mgt10.Ad20 = ((TextBox)tr1.FindControl("txtState")).Text.Trim();
        _mgt10.Ad21 = ((TextBox)tr1.FindControl("txtPincode")).Text.Trim();
        _mgt10.Ad22 = ((TextBox)tr1.FindControl("txtCountry")).Text.Trim();
        _mgt10.Ad23 = ((DropDownList)tr1.FindControl("ddlCompanyHeld3")).SelectedValue;
        _mgt10.Ad24 = ((DropDownList)tr1.FindControl("ddlCompanySHeld3")).SelectedValue;
        // The holding and holder period dates are optional: a blank box leaves the property unset,
        // while text in any other format still throws.
        if (((TextBox)tr1.FindControl("txtFromDatead25")).Text.Trim() != "")
            _mgt10.Ad25 = DateTime.ParseExact(((TextBox)tr1.FindControl("txtFromDatead25")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        if (((TextBox)tr1.FindControl("txtToDatead26")).Text.Trim() != "")
            _mgt10.Ad26 = DateTime.ParseExact(((TextBox)tr1.FindControl("txtToDatead26")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

        _mgt10.Bd13 = ((TextBox)tr1.FindControl("txtNameOfHolding")).Text.Trim();
        _mgt10.Bd18 = ((TextBox)tr1.FindControl("txtAddress1")).Text.Trim();
        _mgt10.Bd19 = ((TextBox)tr1.FindControl("txtCityVillage1")).Text.Trim();
        _mgt10.Bd20 = ((TextBox)tr1.FindControl("txtState1")).Text.Trim();
        _mgt10.Bd21 = ((TextBox)tr1.FindControl("txtPincode1")).Text.Trim();
        _mgt10.Bd22 = ((TextBox)tr1.FindControl("txtCountry1")).Text.Trim();
        _mgt10.Bd23 = ((DropDownList)tr1.FindControl("ddlHolderheld3")).SelectedValue;
        _mgt10.Bd24 = ((DropDownList)tr1.FindControl("ddlHolderSheld3")).SelectedValue;
        if (((TextBox)tr1.FindControl("txtFromDatebd25")).Text.Trim() != "")
            _mgt10.Bd25 = DateTime.ParseExact(((TextBox)tr1.FindControl("txtFromDatebd25")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        if (((TextBox)tr1.FindControl("txtToDatebd26")).Text.Trim() != "")
            _mgt10.Bd26 = DateTime.ParseExact(((TextBox)tr1.FindControl("txtToDatebd26")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

        _mgt10.DECLARATION = ((DropDownList)tr1.FindControl("ddlDeclaration")).SelectedValue;
        // Unlike the other text fields, date and place are taken without trimming.
        _mgt10.Date = ((TextBox)tr1.FindControl("txtDate")).Text;
        _mgt10.place = ((TextBox)tr1.FindControl("txtPlace")).Text;

        _mgt10.Application_sourceid = ((TextBox)tr1.FindControl("txtSRNO")).Text;
        // Every header built here is marked with IndustrialUndertaking = 1, whatever the form
        // shows.
        _mgt10.IndustrialUndertaking = 1;
        return 0;
    }
    #endregion

    #region --------------LoadList-------------------------

    /// <summary>
    /// Replaces the passed list with a new one and reads 31 candidate rows (i from 0 to 30). Each
    /// row's control ids start with two digits, so i = 7 reads "07MD11" and i = 30 reads "30MD11".
    /// A row is kept only if its category test passes. Returns 0.
    /// </summary>
    private int LoadList(ref mgt10list _mgt10list)
    {
        _mgt10list = new mgt10list();
        int H = 30;
        int I = 0;

        for (int i = 0; i <= H; i++)
        {
            mgt10 _mgt10 = new mgt10();

            // Every row is read in full before the keep test, so each of these controls must exist
            // for all 31 prefixes, even for rows that stay empty.
            _mgt10.DINMD11 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD11")).Text.Trim();
            _mgt10.OTName = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13a")).Text.Trim();
            _mgt10.OFName = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13b")).Text.Trim();
            _mgt10.OLName = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13c")).Text.Trim();
            _mgt10.CATEGORYMD12 = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD12")).SelectedValue;
            _mgt10.SubCategory = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD12SC")).SelectedValue;
            _mgt10.DESIGNATION = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13")).SelectedValue;
            if (((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD14")).Text.Trim() != "")
                _mgt10.DATEOFAPMD14 = DateTime.ParseExact(((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD14")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            _mgt10.EXECUTIVEMD15 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD15")).Text.Trim();
            _mgt10.MD16a1 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16a1")).Text.Trim();
            _mgt10.MD16a2 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16a2")).Text.Trim();
            _mgt10.MD16a3 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16a3")).Text.Trim();
            _mgt10.MD16a4 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16a4")).Text.Trim();
            _mgt10.MD16a5 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16a5")).Text.Trim();
            _mgt10.MD16b1 = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16b1")).SelectedValue;
            _mgt10.MD16b2 = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16b2")).SelectedValue;
            _mgt10.Folio_No = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD16c")).Text.Trim();
            _mgt10.MD17a1 = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17a1")).SelectedValue;
            _mgt10.MD17a2 = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17a2")).SelectedValue;
            _mgt10.MD17b1 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17b1")).Text.Trim();
            _mgt10.MD17b2 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17b2")).Text.Trim();
            _mgt10.MD17a = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17a")).SelectedValue;
            _mgt10.MD17b = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17b")).Text.Trim();
            _mgt10.MD17c = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17c")).Text.Trim();
            if (((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17d")).Text.Trim() != "")
                _mgt10.MD17d = DateTime.ParseExact(((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD17d")).Text.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            _mgt10.MD18a1 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD18a1")).Text.Trim();
            _mgt10.MD18a2 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD18a2")).Text.Trim();
            _mgt10.MD18a3 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD18a3")).Text.Trim();
            _mgt10.MD18a4 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD18a4")).Text.Trim();
            _mgt10.MD18a5 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD18a5")).Text.Trim();
            // The five address parts are joined with no separator.
            _mgt10.Address = _mgt10.MD18a1 + _mgt10.MD18a2 + _mgt10.MD18a3 + _mgt10.MD18a4 + _mgt10.MD18a5;
            _mgt10.MD18 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD18")).Text.Trim();
            _mgt10.MD19 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD19")).Text.Trim();
            _mgt10.MD20 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD20")).Text.Trim();
            _mgt10.MD21 = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD21")).Text.Trim();
            _mgt10.MD22 = ((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD22")).SelectedValue;
            // Both integer fields are converted for every row. An EffectiveShares box left empty
            // throws a FormatException, which ends LoadList and reaches the caller's catch.
            _mgt10.StateCitizen = Convert.ToInt32(((DropDownList)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "StateCitizen")).SelectedValue);
            _mgt10.Category = ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "Category")).Text.Trim();
            _mgt10.EffectiveShares = Convert.ToInt32(((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "EffectiveShares")).Text.Trim());
            // CATEGORYMD12 must be an integer string. Any category other than 1, 2 or 3 falls to
            // default, where a row is added unless it matches the incomplete-row test.
            switch (Convert.ToInt32(_mgt10.CATEGORYMD12))
            {
                case 0:
                default:
                    // Default branch, first test: a row with no DIN is kept when it has a title
                    // and a SubCategory other than "0".
                    if (((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD11")).Text.Trim() == "" && _mgt10.OTName != "" && _mgt10.SubCategory != "0")
                    {
                        _mgt10list.list.Add(_mgt10);
                        I++;
                    }
                    else if (!(((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD11")).Text.Trim() == "" || (TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13a") == null || ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13a")).Text.Trim() == "" || _mgt10.OTName == ""
                     || _mgt10.SubCategory != "O"))
                    {
                        _mgt10list.list.Add(_mgt10);
                        I++;
                    }
                    break;
                case 2:
                    // Category 2 keeps a row only when both the DIN and the title are filled.
                    if (((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD11")).Text.Trim() != "" && ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13a")) != null && ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13a")).Text.Trim() != "")
                    {
                        _mgt10list.list.Add(_mgt10);
                        I++;
                    }
                    break;
                case 3:
                    // Category 3 keeps a row only when both the DIN and the first name are filled.
                    if (((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD11")).Text.Trim() != "" && _mgt10.OFName != "")
                    {
                        _mgt10list.list.Add(_mgt10);
                        I++;
                    }
                    break;
                case 1:
                    // && binds tighter than ||, so category 1 keeps a row when any one of DIN,
                    // title, first name or last name is filled. A row with only a last name is
                    // kept.
                    if (((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD11")).Text.Trim() != "" || ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13a")) != null && ((TextBox)tr1.FindControl((int)i / 10 + "" + (int)i % 10 + "MD13a")).Text.Trim() != "" || _mgt10.OFName != "" || _mgt10.OLName != "")
                    {
                        _mgt10list.list.Add(_mgt10);
                        I++;
                    }
                    break;
            }


        }

        foreach (var v in _mgt10list.list)
        {
            v.no_of_directors = I;
        }
        return 0;
    }
    #endregion

    #region --------------ValidateData-------------------------

    /// <summary>
    /// Resets ValidationsMsg, reloads the form through LoadData and LoadList, and appends one line
    /// per failed check. Returns the message length, so 0 means the data passed.
    /// </summary>
    private int ValidateData()
    {
        Session["ValidationsMsg"] = "";
        mgt10 _mgt10 = null;
        mgt10list _mgt10list = null;

        LoadData(ref _mgt10);
        LoadList(ref _mgt10list);
        int H_count = 0;

        // m lets the "contains a number" message for first or last names be added at most once
        // across all rows. After the first hit, no further number checks run.
        Boolean m = true;

        // The list loaded above is checked. The header object's name fields are checked only
        // when no list was loaded.
        if (_mgt10list != null)
        {

            foreach (var a in _mgt10list.list)
            {
                // Full name checks run only for rows whose category is neither "0" nor "2".
                if (a.CATEGORYMD12 != "0" && a.CATEGORYMD12 != "2")
                {
                    // H_count counts category-3 rows with an empty last name. The audit-committee
                    // message is added only when two or more rows match.
                    if (a.CATEGORYMD12 == "3" && a.OLName == "")
                    {
                        H_count = H_count + 1;
                    }
                    if (a.OTName == "")
                    {
                        Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "Please enter Title/First name/Last name.<BR />";
                    }
                    if (!Validation.chkRglrKarJa(a.OTName.Trim()))
                    {
                        Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Title of Office' should not contains double space and special characters as _!@#$%^&(line 77)<BR />";
                    }
                    if (a.OFName != "")
                    {

                        if (m && Validation.chkNumberExist(a.OFName.Trim()))
                        {
                            Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'First Name' can not contain Number(0,1,2,3,4,5,6,7,8,9).<BR />";
                            m = false;
                        }
                        if (!Validation.chkRglrKarJa(a.OFName.Trim()))
                        {
                            Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'First Name' should not contains double space and special characters as _!@#$%^&(line 80)<BR />";
                        }
                    }
                    if (a.OLName != "")
                    {

                        if (m && Validation.chkNumberExist(a.OLName.Trim()))
                        {
                            Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Last Name' can not contain Number(0,1,2,3,4,5,6,7,8,9).<BR />";
                            m = false;
                        }
                        if (!Validation.chkRglrKarJa(a.OLName.Trim()))
                        {
                            Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Last Name' should not contains double space and special characters as _!@#$%^&(line 83)<BR />";
                        }
                    }
                }
                else if (a.CATEGORYMD12 == "0" && (a.OTName == null || a.OTName == "") && (a.OFName == null || a.OFName == "") && (a.OLName == null || a.OLName == "") && _mgt10list.list.Count == 1)
                {
                    Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "Please enter Title/First name/Last name.<BR />";
                }
            }
            if (H_count > 1)
            {
                Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'One member of the Audit Committee shall be a women director'.<BR />";
            }
        }
        else
        {
            if (_mgt10.OTName == "" && _mgt10.OFName == "" && _mgt10.OLName == "")
            {
                Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "Please enter Title/First name/Last name.<BR />";
            }
            if (!Validation.chkRglrKarJa(_mgt10.OTName.Trim()))
            {
                Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Title of Office' should not contains double space and special characters as _!@#$%^&(line 100)<BR />";
            }

            if (_mgt10.OFName != "")
            {
                if (m && Validation.chkNumberExist(_mgt10.OFName.Trim()))
                {
                    Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'First Name' can not contain Number(0,1,2,3,4,5,6,7,8,9).<BR />";
                    m = false;
                }
                if (!Validation.chkRglrKarJa(_mgt10.OFName.Trim()))
                {
                    Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'First Name' should not contains double space and special characters as _!@#$%^&(line 104)<BR />";
                }
            }
            if (_mgt10.OLName != "")
            {
                if (m && Validation.chkNumberExist(_mgt10.OLName.Trim()))
                {
                    Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Last Name' can not contain Number(0,1,2,3,4,5,6,7,8,9).<BR />";
                    m = false;
                }
                if (!Validation.chkRglrKarJa(_mgt10.OLName.Trim()))
                {
                    Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Last Name' should not contains double space and special characters as _!@#$%^&(line 110)<BR />";
                }
            }

        }
        // The company name is checked whichever branch ran above: it must not be blank, and it
        // must pass chkRglrKarJa.
        if (_mgt10.Cd17 == "")
        {
            Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Name of the Company' cannot be blank<BR />";
        }
        if (!Validation.chkRglrKarJa(_mgt10.Cd17.Trim()))
        {
            Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "'Name of the Company' should not contains double space and special characters as _!@#$%^&(line 115)<BR />";
        }
        if (_mgt10.Cd24 == null)
        {
            Session["ValidationsMsg"] = (string)Session["ValidationsMsg"] + "Date on which board report is resolved cannot be blank<BR />";
        }
        // Appending to "" makes a missing session value count as length 0. For example, one added
        // message gives its character count, which the caller treats as failure.
        return (Session["ValidationsMsg"] + "").Length;
    }

    #endregion

    #region --------------StartWebGenerateApp-------------------------
    /// <summary>
    /// Prepares and starts one run of the UpdProgress control. It is called once per generate
    /// attempt, so the retry runs it a second time.
    /// </summary>
    private void StartWebGenerateApp()
    {

        // ValidatePageDinPan runs again here on each attempt, after the run in btnGenerate_Click.
        ValidatePageDinPan();
        ((IMCAControl)UpdProgress).PriceGold(ConfigurationManager.AppSettings["PriceGoldSilver" + Session["env"].ToString()]);
        ((IMCAControl)UpdProgress).McaOutput("");
        ((IMCAControl)UpdProgress).CorpOrLlp("Llp");
        ((IMCAControl)UpdProgress).StartApp(Convert.ToString(Session["filingMode"]), Convert.ToString(Session["URL"]), ((Control)Master.FindControl("hfAttribute")) == null ? "" : ((HiddenField)(Master.FindControl("hfAttribute"))).Value, ((HiddenField)(Master.FindControl("hfP_Ids"))).Value == null ? "" : ((HiddenField)(Master.FindControl("hfP_Ids"))).Value, 2);
    }
    #endregion
    #endregion
}
