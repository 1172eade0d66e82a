/*
 * Lets a signed-in user export a profit-and-loss or balance-sheet report as a Word or PDF file
 * over two postbacks. The query-string Id sets the heading and picks the exporter: its first
 * letter chooses Word (W) or PDF (P), and the rest, PL or BS, is passed on. The export click
 * stores the exporter's returned string and enables the second button, which splits that string on
 * '*' and hands both parts to the download helper, so export must come first.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Forms_FrmExportDocx : System.Web.UI.Page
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

        // Id only chooses the heading here; any value other than the four codes leaves ltTitle as
        // it was.
        string vDocType = Request.QueryString["Id"].ToString();

        if (vDocType == "PPL")
        {
            ltTitle.Text = "Export PDF file (Profit and Loss)";
        }
        else if (vDocType == "PBS")
        {
            ltTitle.Text = "Export PDF file (Balance Sheet)";
        }
        else if (vDocType == "WPL")
        {
            ltTitle.Text = "Export Microsoft Word Document (Profit and Loss)";
        }
        else if (vDocType == "WBS")
        {
            ltTitle.Text = "Export Microsoft Word Document (Balance Sheet)";
        }
    }

    protected void btnWordExport_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Id"] != null)
        {

            string vDocType = Request.QueryString["Id"].ToString();

            if (vDocType == "WPL" || vDocType == "WBS")
            {
                // Substring(1) strips the format letter, so "WBS" becomes "BS" and both exporters
                // receive the same report code.
                vDocType = vDocType.Substring(1);
                clsWordExport objDocx = new clsWordExport();
                string result = objDocx.CreateDocx(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(),vDocType);

                // The hidden field carries the result into the later download postback, and
                // enabling Button1 is what lets that postback start.
                Button1.Enabled = true;
                hfValue.Value = result;

            }
            else if (vDocType == "PPL" || vDocType == "PBS")
            {

                vDocType = vDocType.Substring(1);
                clsPDFExport objPDF = new clsPDFExport();
                string result = objPDF.CreatePDF(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), vDocType);

                Button1.Enabled = true;
                hfValue.Value = result;


            }
        }
    }

    protected void btnButton1_Click(object sender, EventArgs e)
    {
        clsDBOperation _objDb = new clsDBOperation();
        string values = hfValue.Value;
        string[] words = values.Split('*');

        // A field that is still empty splits into one element [""], so no download happens until
        // an export has filled it.
        if (words.Count() == 2)
        {
            _objDb.DownloadTemplate(words[0].ToString(), words[1].ToString());
        }
    }
}
