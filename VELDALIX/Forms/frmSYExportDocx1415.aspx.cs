/*
 * Exports a financial statement for the client and year held in Session, as a Word or PDF file
 * chosen by the Id query string, then lets the user download it. Page_Load checks the session and
 * sets the title from Id. btnWordExport_Click builds the file through clsWordExport or
 * clsPDFExport and keeps the returned path in a hidden field and in Session["ExportFilePath"].
 * btnButton1_Click later splits that path and passes its two parts to
 * clsDBOperation.DownloadTemplate, so the export click must come first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using System.Text.RegularExpressions;
using System.Linq;


public partial class Forms_frmSYExportDocx1415 : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request. Without CompID it opens the default page with a session-false action
    /// in the parent window; without ClientId it redirects to client selection.
    /// </summary>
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
        // PPL and PBS get the PDF title and WPL and WBS get the Word title; any other Id leaves
        // the title unchanged.
        string id = Request.QueryString["Id"].ToString();
        if (id == "PPL")
        {
            ltTitle.Text = "Export PDF file (Financial Statement)";
            return;
        }
        if (id == "PBS")
        {
            ltTitle.Text = "Export PDF file (Financial Statement)";
            return;
        }
        if (id == "WPL")
        {
            ltTitle.Text = "Export Microsoft Word Document (Financial Statement)";
            return;
        }
        if (id == "WBS")
        {
            ltTitle.Text = "Export Microsoft Word Document (Financial Statement)";
        }
    }

    /// <summary>
    /// Builds the export for the current Id and returns at once when CompID is missing.
    /// </summary>
    protected void btnWordExport_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        if (Request.QueryString["Id"] != null)
        {
            // Only ASCII letters pass, and an empty Id also matches. Anything else redirects to
            // the message page with the encoded "NoRights" id.
            Regex regex = new Regex(@"^[a-zA-Z]*$");

            if (regex.IsMatch(Request.QueryString["Id"]))
            {
                string bsid = Request.QueryString["Id"].ToString();

                if (bsid == "WPL" || bsid == "WBS")
                {
                    bsid = bsid.Substring(1);
                    clsWordExport objWordExport = new clsWordExport();

                    // The trimmed id is replaced with "BS", so WPL and WBS both lead to the same
                    // export call.
                    bsid = "BS";// full Balance sheet will come from this function
                    // ClientId, FinYear and IsConsolidated are read with ToString, so all three
                    // must already be in the session.
                    var path = objWordExport.CreateDocxSyW1415(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), bsid);
                    // Enabling Button1 and storing the path lets the next click fetch this file.
                    Button1.Enabled = true;
                    hfValue.Value = path;
                    Session["ExportFilePath"] = path;
                    return;
                }

                // Same flow as the Word branch, through the PDF exporter, where PPL and PBS both
                // become "BS".
                if (bsid == "PPL" || bsid == "PBS")
                {
                    bsid = bsid.Substring(1);
                    bsid = "BS";// full Balance sheet will come from this function
                    clsPDFExport objPDFExport = new clsPDFExport();
                    var path = objPDFExport.CreatePDFSY1415(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), bsid);
                    Button1.Enabled = true;
                    hfValue.Value = path;
                    Session["ExportFilePath"] = path;
                    return;
                  
                }
            }
            else
            {
                Response.Redirect("~/forms/Mesage.aspx?MessageId=" + new Decode().QueryStringEncode("NoRights"));
            }
        }
    }

    protected void btnButton1_Click(object sender, EventArgs e)
    {
        clsDBOperation dbOperation = new clsDBOperation();
        if (Session["ExportFilePath"] == null)
        {
            return;
        }
        // The stored path must hold exactly two parts separated by '*'. Any other count ends the
        // click without a download.
        string[] pathParts = Session["ExportFilePath"].ToString().Split('*');

        if (pathParts.Count() == 2)
        {
            dbOperation.DownloadTemplate(pathParts[0].ToString(), pathParts[1].ToString());
        }
    }
}
