/*
 * Builds a Profit and Loss or Balance Sheet export, as PDF or Word, for the session's company,
 * client, year and consolidation flag, and then offers it for download. The Id query value chooses
 * both things: its first letter picks the builder, and the rest ("PL" or "BS") is passed to that
 * builder. btnWordExport_Click stores the builder's result in a hidden field. btnButton1_Click
 * later splits that value on '*' for DownloadTemplate, so the export must run before the download.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Forms_FrmExportDocx : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
        {

            // The script opens the default page in the parent browsing context instead of
            // redirecting this page.
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            return;
        }
        
        if (Session["ClientId"] == null)
        {
            Response.Redirect("frmSelectClientMaster.aspx");
            return;
        }
        // Id must be present, because ToString on a missing value throws; an unrecognised Id
        // leaves the title unchanged.
        string sId = Request.QueryString["Id"].ToString();
        if (sId == "PPL")
        {
            ltTitle.Text = "Export PDF file (Profit and Loss)";
        }
        else if (sId == "PBS")
        {
            ltTitle.Text = "Export PDF file (Balance Sheet)";
        }
        else if (sId == "WPL")
        {
            ltTitle.Text = "Export Microsoft Word Document (Profit and Loss)";
        }
        else if (sId == "WBS")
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
            string sId = Request.QueryString["Id"].ToString();
            if (sId == "WPL" || sId == "WBS")
            {
                // Drops the format letter, for example "WBS" becomes "BS".
                sId = sId.Substring(1);
                clsWordExport objWord = new clsWordExport();
                string strValue;
                strValue = objWord.CreateDocx(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), sId);
                Button1.Enabled = true;
                hfValue.Value = strValue;
            }
            else if (sId == "PPL" || sId == "PBS")
            {
                sId = sId.Substring(1);
                clsPDFExport objPdf = new clsPDFExport();
                string strValue;
                strValue = objPdf.CreatePDF(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), sId);
                Button1.Enabled = true;
                hfValue.Value = strValue;
            }

        }
    }
    protected void btnButton1_Click(object sender, EventArgs e)
    {
        clsDBOperation objOp = new clsDBOperation();
        string[] strdata = hfValue.Value.Split(new Char[] { '*' });
        // Only a value with exactly one '*' gives two parts. An empty field, as before any export,
        // splits into one part, so nothing is downloaded.
        if (strdata.Count() == 2)
        {
            objOp.DownloadTemplate(strdata[0].ToString(), strdata[1].ToString());
        }
    }
}
