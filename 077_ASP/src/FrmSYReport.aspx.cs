using System;
using System.Data;
using DatabaseLayer;
using ControlsLayer;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web;

public partial class Forms_FrmSYReport : SYBBasePage
{
    #region VARIABLE DECLARATION
    #endregion

    #region EVENTS

    #region Event : Page_Load Event Handler

    /// <summary>
    ///  Used to declare page load event.if page is not postback then fill all 
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event argument</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Either a missing user id or an empty one sends the user to the error page; the rest of
        // the load still runs afterwards if that call returns.
        if (Session[RegistrationSessions.UserId] == null || Session[RegistrationSessions.UserId] == "")
            NavigateToErrorpage("Session is Expired");

        // The repeater is bound only on first load; on postbacks its rows come back from view
        // state, so the GOTO buttons keep their bound attributes.
        if (!IsPostBack)
        {
            // Assumes the master page holds a control named tblLogMaster; if it is absent,
            // FindControl returns null and this line throws.
            Master.FindControl("tblLogMaster").Visible = true;
            FillAOC4SREReport();
        }
    }

    #endregion

    #region Event : btnGenReport_Click Event Handler

    /// <summary>
    /// Used to declare btnGenReport_Click event
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event argument</param>
    protected void btnGenReport_Click(object sender, EventArgs e)
    {
        // Any failure while generating is published and shown as a connection error, whatever its
        // real cause.
        try
        {
            CreateReport();
        }
        catch (Exception ex)
        {
            ExceptionManager.Publish(ex);
            NavigateToErrorpage("Connection could not be established.");
        }
    }


    #endregion

    #region Event : lnkReportName_Click Event Handler

    /// <summary>
    /// Used to declare lnkReportName_Click event
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">event argument</param>
    protected void lnkReportName_Click(object sender, EventArgs e)
    {
        try
        {
            TextDownLoad1();
        }
        catch (Exception ex)
        {
            ExceptionManager.Publish(ex);
            NavigateToErrorpage("Connection could not be established.");
        }
    }


    #endregion

    #endregion

    #region USER DEFINED METHODS

    /// <summary>
    /// This method is used to FillAOC4SREReport.
    /// </summary>
    private bool FillAOC4SREReport()
    {
        DataSet ds = StartUp.StartUpInstance.SPGetSREReportData();
        // A null data set, no tables or an empty first table all fall through to the hidden,
        // unbound repeater below.
        if (ds != null && ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                rptOscarNominees.DataSource = ds.Tables[0];
                rptOscarNominees.DataBind();
                rptOscarNominees.Visible = true;
                return true;
            }
        }
        // Binding null clears any rows left from an earlier bind before the list is hidden.
        rptOscarNominees.DataSource = null;
        rptOscarNominees.DataBind();
        rptOscarNominees.Visible = false;
        return false;
    }

    private void CreateReport()
    {
        // A null result means nothing was saved; any non-null object counts as success.
        SRE.FILLSY SYGen = StartUp.StartUpInstance.CreateReport();
        if (SYGen != null)
        {
            ltMessage.ForeColor = System.Drawing.Color.DarkGreen;
            ltMessage.Text = "Document Save Succesfully.";
        }
        else
        {
            ltMessage.ForeColor = System.Drawing.Color.Red;
            ltMessage.Text = "Not Saved.";
        }
    }


    private void TextDownLoad1()
    {
        SRE.FILLSY SYTxt1 = new SRE.FILLSY();
        SYTxt1 = StartUp.StartUpInstance.TxtDown1();
        if (SYTxt1 != null)
        {
            string selectedText = SYTxt1.Data.ToString();
            // The download name is a generated unique name plus ".txt", so the report text never
            // becomes part of the file name.
            string FileName = Guid.NewGuid().ToString("N") + ".txt";
            string path = Server.MapPath("~/SRE/");

            if (FileName != null || FileName != "")
            {
                if (System.IO.File.Exists(path) == false)
                {
                    path = path + FileName;
                    // The file is written into the folder under ~/SRE/, so that folder must
                    // already exist and be writable.
                    System.IO.FileStream fs1 = System.IO.File.Create(path);
                    System.Text.Encoding unicode = System.Text.Encoding.Unicode;
                    System.Text.Encoding ascii = System.Text.Encoding.ASCII;
                    byte[] unicodeString = unicode.GetBytes(SYTxt1.Data.ToString());
                    // Characters with no ASCII form are replaced during conversion, so the saved
                    // text can differ from the generated report.
                    byte[] asciiBytes = System.Text.Encoding.Convert(unicode, ascii, unicodeString);
                    fs1.Write(asciiBytes, 0, asciiBytes.Length);
                    fs1.Close();

                    Response.ContentType = "text/text";
                    Response.AppendHeader("Content-Disposition", "attachment;filename=" + FileName);
                    // TransmitFile sends the file only when the response is flushed; after the
                    // flush the file is deleted and the request is completed without throwing.
                    Response.TransmitFile(path);
                    Response.Flush();
                    System.IO.File.Delete(path);
                    Response.SuppressContent = true;
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
            }
        }
        else
        {
            NavigateToErrorpage("Document not Generated.");
        }
    }



    #endregion
}
