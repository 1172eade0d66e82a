/*
 * Fills in a 23AC form for the client held in session and serves it, plus related files, as
 * downloads. Page_Load sends a user with no company to the login page, and a user with no client
 * or financial year to client selection, so the handlers can read those session values. One
 * handler stamps values from clsRawDataAllForm onto page 1 of a template PDF at fixed positions
 * and streams the result. Another asks the shared clsCorpReportN instance to generate the form and
 * then enables the PDF and XML download buttons, whose handlers export and stream files named from
 * the client and user ids.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class Forms_frmReport23 : System.Web.UI.Page
{
    /// <summary>
    /// Each page object gets its own instance, so the generate and download handlers of a single
    /// request share one.
    /// </summary>
    clsCorpReportN objCorp = new clsCorpReportN();    

    protected void Page_Load(object sender, EventArgs e)
    {

        // With no company in session, a script is written that opens the login page in the parent
        // frame, and then the response is ended, so no click handler that reads Session is
        // reached.
        if (Session["CompID"] == null)
        {

            Response.Write("<script>");
            Response.Write("window.open('../default.aspx?_action=_session_false','_parent')");
            Response.Write("</script>");

            Response.End();
            return;
        }


        // Response.Redirect with one argument ends the response, so the handlers below, which call
        // ToString on ClientId and FinYear, never run with either value missing.
        if (Session["ClientId"] == null || Session["FinYear"] == null)
        {

            Response.Redirect("frmSelectClientMaster.aspx");


        }



    }

    /// <summary>
    /// Fetches several lists of values and draws them onto page 1 of Form23ACSource.pdf, some in
    /// loops and most by fixed index. Each list must hold at least as many items as the highest
    /// index read from it, or the indexer throws before any file is sent.
    /// </summary>
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {


        clsRawDataAllForm ObjReport = new clsRawDataAllForm();
        System.Collections.Generic.List<clsRawDataAllForm.ResultClass> objRes = ObjReport.GetReportRawDataFor23AC();

        // The template and the output folder sit beside the page, and the folder is created on
        // first use.
        string sourceFilePath = Server.MapPath("Form23ACSource.pdf");
        string destDirectoryPath = Server.MapPath("UploadFile");
        string strDestFileName = string.Empty;

        if (!Directory.Exists(destDirectoryPath))
        {
            Directory.CreateDirectory(destDirectoryPath);
        }
        // The output path joins UploadFile, the client id and a string from BLLTemp.GetRandPwd
        // with its dashes removed. strtime is only extended with .pdf after strDestFileName is
        // built, so the file on disk has no extension, and the client sees the name from the
        // Content-Disposition header instead.
        string strtime = BLLTemp.GetRandPwd();
        strtime = strtime.Replace("-", "").Trim();
        strDestFileName = destDirectoryPath + "\\form23BlankForm_" + Session["ClientId"].ToString() + "_" + strtime;
        strtime = strtime + ".pdf";
        // The stamper copies the template to the output stream, and GetOverContent(1) gives a
        // layer drawn above page 1's existing content, so every value below lands on the first
        // page.
        PdfReader pdfReader = new PdfReader(sourceFilePath);
        PdfStamper pdfStamper = new PdfStamper(pdfReader, new FileStream(strDestFileName, FileMode.Create));
        PdfContentByte cb = pdfStamper.GetOverContent(1);
        // headers
        ColumnText ct = new ColumnText(cb);
        Font fontType = new Font(Font.FontFamily.HELVETICA, 8);

        for (int i = 0; i < objRes.Count; i++)
        {


            // SetSimpleColumn takes the phrase, a rectangle from lower-left (llx, lly) to
            // upper-right (urx, ury) in page units, a leading and an alignment, and Go lays the
            // text out from the top of that rectangle; here the box runs from (0,0) to (100,8.5).
            // Because the font is switched at the end of the body, only the first item is drawn at
            // 8 points: with three items, items 1 and 2 come out at 6 points.
            ct.SetSimpleColumn(new Phrase(objRes[i].Value + "  ", fontType), 0f, 0f, 100, 8.5f, 6f, Element.ALIGN_LEFT);
            // Replaces the leading of 6 passed just above with a fixed 8 before the text is laid
            // out.
            ct.SetLeading(8.0f, 0.0f);
            ct.Go();
            fontType = new Font(Font.FontFamily.HELVETICA, 6);
            ct.SetSimpleColumn(new Phrase("  ", fontType), 0f, 0f, 10, 11.5f, 0f, Element.ALIGN_LEFT);
            ct.Go();
        }

        // fontType is still the 6-point font left by the loop, or the 8-point one if the list was
        // empty.
        ct.SetSimpleColumn(new Phrase("1", fontType), 0f, 0f, 100, 11.7f, 10, Element.ALIGN_TOP);
        ct.Go();


        //-------- FOR Financial Year-------
        objRes = ObjReport.GetFinancialYearData(Session["FinYear"].ToString());
        // The financial-year list is read at fixed indexes 0 to 4, so it needs at least five
        // items. Boxes that share a ury sit on one row and differ only in their right edge, for
        // example 15 units wide against 30.
        ct.SetSimpleColumn(new Phrase(objRes[0].Value + "  ", fontType), 0f, 0f, 100, 28f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[1].Value + "  ", fontType), 0f, 0f, 15, 33f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[2].Value + "  ", fontType), 0f, 0f, 30, 33f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[3].Value + "  ", fontType), 0f, 0f, 15, 38f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[4].Value + "  ", fontType), 0f, 0f, 30, 38f, 10, Element.ALIGN_LEFT);
        ct.Go();


        //---------TO UPDATE FORM TYPE--------
        fontType = new Font(Font.FontFamily.HELVETICA, 10);
        // This is the only box with a nonzero left edge: x runs from 50 to 100, so the 10-point
        // digit has 50 units of width.
        ct.SetSimpleColumn(new Phrase("8", fontType), 50f, 0f, 100, 46.3f, 10, Element.ALIGN_TOP);
        ct.Go();


        //-------Details of the Company--------
        objRes = ObjReport.GetCompanyData(0);
        // Company data is read at fixed indexes 0 to 13, so GetCompanyData(0) must return at least
        // fourteen items. Narrow boxes, such as the 12-unit one for index 2, wrap longer values
        // onto further lines inside the same box.
        ct.SetSimpleColumn(new Phrase(objRes[0].Value + "  ", fontType), 0f, 0f, 100, 61f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[1].Value + "  ", fontType), 0f, 0f, 100, 66, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[2].Value + "  ", fontType), 0f, 0f, 12, 70.5f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[3].Value + "  ", fontType), 0f, 0f, 30, 70.5f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[4].Value + "  ", fontType), 0f, 0f, 12, 75, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[5].Value + "  ", fontType), 0f, 0f, 35, 75, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[6].Value + "  ", fontType), 0f, 0f, 12, 80.3f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[7].Value + "  ", fontType), 0f, 0f, 25, 80.3f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[8].Value + "  ", fontType), 0f, 0f, 100, 92.7f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[9].Value + "  ", fontType), 0f, 0f, 40, 92.7f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[10].Value + "  ", fontType), 0f, 0f, 15, 97.7f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[11].Value + "  ", fontType), 0f, 0f, 30, 97.7f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[12].Value + "  ", fontType), 0f, 0f, 12, 102.7f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[13].Value + "  ", fontType), 0f, 0f, 30, 102.7f, 10, Element.ALIGN_LEFT);



        ct.Go();



        // The 23AC list is fetched again, so from here objRes holds the first loop's source rather
        // than the company data.
        objRes = ObjReport.GetReportRawDataFor23AC();
        for (int i = 0; i < objRes.Count; i++)
        {
            // Every item goes into the same box, (0,0)-(50,101.7). The Phrase is built before the
            // font is switched, so the first item is drawn at 10 points and the rest at 6.
            ct.SetSimpleColumn(new Phrase(objRes[i].Value + "  ", fontType), 0f, 0f, 50, 101.7f, 10, Element.ALIGN_LEFT);
            ct.SetLeading(8.0f, 0.0f);
            fontType = new Font(Font.FontFamily.HELVETICA, 6);
            ct.Go();
        }

        //--- DATE & ROLE OF PRESENT AUDITOR ----
        fontType = new Font(Font.FontFamily.HELVETICA, 10);
        // The same list is then read at fixed indexes 0 to 4 at 10 points, so it needs at least
        // five items.
        ct.SetSimpleColumn(new Phrase(objRes[0].Value + "  ", fontType), 0f, 0f, 70, 114.5f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[1].Value + "  ", fontType), 0f, 0f, 10, 114.5f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[2].Value + "  ", fontType), 0f, 0f, 25, 114.5f, 10, Element.ALIGN_LEFT);
        ct.Go();

        //--- DATE ON WHICH FINANCIAL STATAMENTS ARE APPROVED ---
        ct.SetSimpleColumn(new Phrase(objRes[3].Value + "  ", fontType), 0f, 0f, 50, 127.3f, 10, Element.ALIGN_LEFT);
        ct.Go();
        //------ DATE GIVEN BY OUR FIRM ---------
        ct.SetSimpleColumn(new Phrase(objRes[4].Value + "  ", fontType), 0f, 0f, 50, 156f, 10, Element.ALIGN_LEFT);
        ct.Go();




        ct.SetSimpleColumn(new Phrase("2", fontType), 0f, 0f, 100, 132.8f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("3", fontType), 0f, 0f, 100, 141.6f, 10, Element.ALIGN_TOP);
        ct.Go();

        // Each item gets its own ColumnText over page 1, so these draws do not disturb ct.
        objRes = ObjReport.GetReportRawDataFor23AC_2and3and4();
        for (int i = 0; i < objRes.Count; i++)
        {
            ColumnText ct2;
            ct2 = new ColumnText(pdfStamper.GetOverContent(1));

            // All items share the box (0,0)-(20,142). fontType is already 10 points when the first
            // Phrase is built, so reassigning it in the body leaves every item at 10 points.
            ct2.SetSimpleColumn(new Phrase(objRes[i].Value + "  ", fontType), 0f, 0f, 20, 142f, 10, Element.ALIGN_LEFT);
            ct2.SetLeading(8.0f, 0.0f);
            fontType = new Font(Font.FontFamily.HELVETICA, 10);
            ct2.Go();
        }

        
        //----------- FINALY GIVEN  -------
        fontType = new Font(Font.FontFamily.HELVETICA, 10);
        // These lines read indexes 0 to 3 of the list from GetReportRawDataFor23AC_2and3and4, so
        // that list needs at least four items.
        ct.SetSimpleColumn(new Phrase(objRes[0].Value + "  ", fontType), 0f, 0f, 50, 182f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[1].Value + "  ", fontType), 0f, 0f, 30, 187.1f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[2].Value + "  ", fontType), 0f, 0f, 12, 192f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[3].Value + "  ", fontType), 0f, 0f, 22, 192f, 10, Element.ALIGN_LEFT);
        ct.Go();



        ct.SetSimpleColumn(new Phrase("6", fontType), 0f, 0f, 100, 173.7f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("7", fontType), 0f, 0f, 100, 179.4f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("8", fontType), 0f, 0f, 100, 184.7f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("9", fontType), 0f, 0f, 100, 190f, 10, Element.ALIGN_TOP);
        ct.Go();


        // The auditor list is read at fixed indexes 0 to 4, so it needs at least five items.
        objRes = ObjReport.GetAuditor23ACData_10and11();

        //---------- DETAILS OF AUDITOR -----------
        fontType = new Font(Font.FontFamily.HELVETICA, 10);
        ct.SetSimpleColumn(new Phrase(objRes[0].Value + "  ", fontType), 0f, 0f, 100, 197.5f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[1].Value + "  ", fontType), 0f, 0f, 100, 202.9f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[2].Value + "  ", fontType), 0f, 0f, 100, 208.5f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[3].Value + "  ", fontType), 0f, 0f, 100, 224.3f, 10, Element.ALIGN_LEFT);
        ct.Go();
        ct.SetSimpleColumn(new Phrase(objRes[4].Value + "  ", fontType), 0f, 0f, 100, 230.1f, 10, Element.ALIGN_LEFT);
        ct.Go();





        //------SOLVENCY CERTIFICATE ------
        ct.SetSimpleColumn(new Phrase("12", fontType), 0f, 0f, 100, 212.6f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("13", fontType), 0f, 0f, 100, 218.2f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("14", fontType), 0f, 0f, 100, 223.6f, 10, Element.ALIGN_TOP);
        ct.Go();
        //--------ATTACHMENT WITH THIS FORM -------
        ct.SetSimpleColumn(new Phrase("15(i)", fontType), 0f, 0f, 100, 236f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("15(ii)", fontType), 0f, 0f, 100, 242, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("15(iii)", fontType), 0f, 0f, 100, 247, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("15(iv)", fontType), 0f, 0f, 100, 253.6f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("16(i)", fontType), 0f, 0f, 100, 262.2f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("16(ii)", fontType), 0f, 0f, 100, 267.2f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("16(iii)", fontType), 0f, 0f, 100, 272.3f, 10, Element.ALIGN_TOP);
        ct.Go();
        ct.SetSimpleColumn(new Phrase("16(iv)", fontType), 0f, 0f, 100, 277.3f, 10, Element.ALIGN_TOP);


        ct.Go();
        // Closing the stamper writes out the finished PDF and closes the FileStream it was given.
        // This has to come before WriteFile, which would otherwise send an incomplete file.
        pdfStamper.Close();
        pdfReader.Close();


        // The download name is always form23BlankForm.pdf, whatever the name on disk, and
        // Response.End stops the page once the file is written.
        Response.ContentType = "application/PDF";
        //Write the Content-Disposition header, specifying that it is an attachment.
        Response.AddHeader("Content-Disposition", "attachment; filename=form23BlankForm.pdf");
        Response.WriteFile(strDestFileName);
        Response.End();
        
    }


    /// <summary>
    /// Shows the progress panel and runs one of two generators on objCorp, chosen by chkprefill;
    /// from the normal generator, an empty status string means success.
    /// </summary>
    protected void btnGenerate_Click(object sender, EventArgs e)
    {
        UpdProgress.Visible = true;
        UpdProgress.DisplayAfter = 10;

        try
        {


            string processStatus = "";
            string fileLocation = "";
            string MessageString = "";
            string newlogFilePath = "";
            // If the progress panel has no lblMessage, a detached Label takes its place, so the
            // assignments below do not throw but change nothing on screen.
            System.Web.UI.WebControls.Label lblMessage = (System.Web.UI.WebControls.Label)UpdProgress.FindControl("lblMessage") ?? new System.Web.UI.WebControls.Label();


            if (chkprefill.Checked)
            {
                processStatus = objCorp.GenerateFromBlankFormPrefill(out fileLocation);
                // The out file name joins the company, client and user ids with _2.OUT; for
                // example, company C, client 12 and user 5 give C_12_5_2.OUT.
                objCorp.CallProtoPrefill(Server.MapPath("UploadFile/"), Session["CompId"].ToString() + "_" + Session["ClientId"].ToString() + "_" + Session["UserId"].ToString() + "_2.OUT", out MessageString, out newlogFilePath);
            }
            else
            {
                processStatus = objCorp.GenerateFromBlankForm(out fileLocation);
                // Only an empty status enables both download buttons; any other value leaves them
                // as they were and shows a pending notice instead.
                if (processStatus == "")
                {
                    tbnDownloadPDF.Enabled = true;
                    tbnDownloadXML.Enabled = true;
                    ltMessage.Text = "Form Generated Successfully";
                    lblMessage.ForeColor = System.Drawing.Color.Blue;
                    lblMessage.Text = "Your 23AC Form Generated Successfully";
                    trMessage.Visible = true;

                }
                else
                {
                    lblMessage.ForeColor = System.Drawing.Color.CornflowerBlue;
                    lblMessage.Text = "Normal Form Generation Pending...";
                    trMessage.Visible = true;
                }

            }


        }
        catch (Exception ex)
        {
            // Only the exception's message is passed to clsCommon.ExceptionMessage; this handler
            // sets no page message of its own for the failure.
            clsCommon.ExceptionMessage(ex.Message, "NBFC", "CorpData");
        }
    }




    /// <summary>
    /// Has objCorp export the PDF into DownloadForm23AC, then streams it back under a name rebuilt
    /// from session ids.
    /// </summary>
    protected void tbnDownloadPDF_Click(object sender, EventArgs e)
    {


        try
        {

            string fName = Session["ClientId"].ToString() + "_" + Session["UserId"] + "_23ACDownloadFormPDF_.pdf";

            // The out parameter replaces the name built above, and the next line rebuilds it, so
            // the file read is always ClientId_UserId_23ACDownloadFormPDF_.pdf whatever name the
            // export reports; for example, client 12 and user 5 give
            // 12_5_23ACDownloadFormPDF_.pdf.
            objCorp.ExportBlankForm23ACPdf(out fName);
            fName = Session["ClientId"].ToString() + "_" + Session["UserId"] + "_23ACDownloadFormPDF_.pdf";
            FileInfo fileInfo = new FileInfo(Server.MapPath("DownloadForm23AC")+"\\"+fName);

            Response.Clear();

            // Charset is set to Shift_JIS here and set to empty further down, so only the later
            // empty value stands, while ContentEncoding stays Shift_JIS.
            Response.Charset = "Shift_JIS";
            Response.ContentEncoding = Encoding.GetEncoding("Shift_JIS");
            Response.Buffer = true;
            Response.ContentType = "Application/pdf";
            Response.AddHeader("Content-Disposition", string.Format("attachment;filename={0}", fileInfo.Name));

            Response.Charset = "";
            // No-cache keeps the browser from reusing an earlier copy of a file that is
            // regenerated on each request.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            this.EnableViewState = false;

            Response.WriteFile(fileInfo.FullName);
            Response.End();

        }
        catch (Exception ex)
        {
            clsCommon.ExceptionMessage(ex.Message, "NBFC", "CorpData");
        }
    }

    /// <summary>
    /// Follows the same flow as the PDF download but with the XML export. The file name keeps the
    /// PDF marker and only the extension differs, for example 12_5_23ACDownloadFormPDF_.XML.
    /// </summary>
    protected void tbnDownloadXML_Click(object sender, EventArgs e)
    {

        try
        {

            string fName = Session["ClientId"].ToString() + "_" + Session["UserId"] + "_23ACDownloadFormPDF_.XML";

            objCorp.ExportBlankFrom23ACXml(out fName);
            fName = Session["ClientId"].ToString() + "_" + Session["UserId"] + "_23ACDownloadFormPDF_.XML";
            FileInfo fileInfo = new FileInfo(Server.MapPath("DownloadForm23AC") + "\\" + fName);

            Response.Clear();

            Response.Charset = "Shift_JIS";
            Response.ContentEncoding = Encoding.GetEncoding("Shift_JIS");
            Response.Buffer = true;
            Response.ContentType = "Application/XML";
            Response.AddHeader("Content-Disposition", string.Format("attachment;filename={0}", fileInfo.Name));

            Response.Charset = "";
            Response.Cache.SetCacheability(HttpCacheability.NoCache);

            this.EnableViewState = false;

            Response.WriteFile(fileInfo.FullName);
            Response.End();

        }
        catch (Exception ex)
        {
            clsCommon.ExceptionMessage(ex.Message, "NBFC", "CorpData");
        }
    }
    protected void lnkHelpFile_Click(object sender, EventArgs e)
    {
        string path = "";
        // The help file is looked up in the uploadfile folder under a fixed name.
        path = Server.MapPath("uploadfile") + "\\" + "Help_File_For_23ac_23aca.pdf";
        FileInfo DnFile = new System.IO.FileInfo(path);
        // Existence is checked first, so a missing file leads to a page message rather than an
        // exception; Content-Length is taken from the FileInfo.
        if (DnFile.Exists)
        {
            Response.Clear();
            Response.AddHeader("Content-Disposition", "attachment; filename=\"Help_File_For_23ac_23aca.pdf\"");
            Response.AddHeader("Content-Length", DnFile.Length.ToString());
            Response.ContentType = "APPLICATION/OCTET-STREAM";
            Response.WriteFile(DnFile.FullName);
            Response.End();
        }
        else
        {
            ltMessage.Text = "File Doesnot Exist , Please Check Your Uploaded File";
            trMessage.Visible = true;
        }
    }
}
