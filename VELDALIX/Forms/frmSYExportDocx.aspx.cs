/*
 * Builds a Word or PDF profit-and-loss or balance-sheet export for the session's company, client
 * and financial year, chosen by the Id query value. Page_Load sets the title; the export button
 * generates the file, stores the returned path in hfValue and enables Button1, whose handler
 * splits that value on '*' and passes the two parts to DownloadTemplate.
 */
#region using
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
#endregion

public partial class Forms_frmSYExportDocx : System.Web.UI.Page
{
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

        // Only PPL, PBS, WPL and WBS set a title; any other Id leaves the title unchanged.
        string exportType = Request.QueryString["Id"].ToString();

        if (exportType == "PPL")
        {
            ltTitle.Text = "Export PDF file (Profit and Loss)";
        }
        else if (exportType == "PBS")
        {
            ltTitle.Text = "Export PDF file (Balance Sheet)";
        }
        if (exportType == "WPL")
        {
            ltTitle.Text = "Export Microsoft Word Document (Profit and Loss)";
        }
        else if (exportType == "WBS")
        {
            ltTitle.Text = "Export Microsoft Word Document (Balance Sheet)";
        }
    }

    protected void btnWordExport_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        if (Request.QueryString["Id"] != null)
        {
            // Id must consist of letters only, and an empty value also matches; anything else
            // redirects to the message page with an encoded NoRights id.
            Regex onlyLetters = new Regex("^[a-zA-Z]*$");

            if (onlyLetters.IsMatch(Request.QueryString["Id"]))
            {
                string exportType = Request.QueryString["Id"].ToString();

                if (exportType == "WPL" || exportType == "WBS")
                {
                    exportType = exportType.Substring(1); //exportType value will be PL or BS

                    clsWordExport objWordExport = new clsWordExport();
                    string path = objWordExport.CreateDocxSyW(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), exportType);
                    Button1.Enabled = true;
                    // The path is kept in hfValue so the later Button1 postback can find the
                    // generated file.
                    hfValue.Value = path;
                }
                else if (exportType == "PPL" || exportType == "PBS")
                {
                    exportType = exportType.Substring(1);
                    clsPDFExport objPDFExport = new clsPDFExport();
                    string path = objPDFExport.CreatePDFSY(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), exportType);
                    Button1.Enabled = true;
                    hfValue.Value = path;
                    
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
        clsDBOperation objclsDBOperation = new clsDBOperation();

        string[] key = hfValue.Value.Split('*');
        // Download runs only when the value splits into exactly two parts; an empty hfValue yields
        // one part and does nothing.
        if (key.Count()==2)
        {
          objclsDBOperation.DownloadTemplate(key[0].ToString(), key[1].ToString());
        }
    }
}
