/*
 * Lets a user with a company and client in session create a cost-audit or compliance export, as a
 * Word document or a PDF, and then download it. The query-string Id (PCOST, PCOM, WCOST or WCOM)
 * sets the page title on load and, on the export click, picks which exporter class runs. The
 * exporter's returned string is kept in the hidden field hfValue across postbacks. The download
 * click splits that string on '*' into two file names, checks both, and hands them to the download
 * routine. The export has to run first, or the download click finds nothing usable in hfValue.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Forms_frmCAExportDocx1415 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Without a company in session, the response only writes a script that reopens the start
        // page in the parent frame, and the rest of the load is skipped.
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
        // An Id other than the four codes below leaves ltTitle unchanged.
        string ID = Request.QueryString["Id"].ToString();
        if(ID=="PCOST")
        {
            ltTitle.Text = "Export PDF file (Cost Audit)";
        }
        else if (ID == "PCOM")
        {
            ltTitle.Text = "Export PDF file (Compliance)";
        }
        else if (ID == "WCOST")
        {
            ltTitle.Text = "Export Microsoft Word Document (Cost Audit)";
        }
        else if (ID == "WCOM")
        {
            ltTitle.Text = "Export Microsoft Word Document (Compliance)";
        }
        
        
    }
    protected void btnWordExport_Click(object sender, EventArgs e)
    {
        if (Session["CompID"] == null)
            return;
        if (Request.QueryString["Id"] != null)
        {

            string value = "";
            string FormType = Request.QueryString["Id"].ToString();
            // The leading letter (W or P) picks the format and is stripped before the call, so
            // WCOST reaches the exporter as COST. Because FormType is overwritten, none of the
            // later checks can match again, and only one exporter runs per click.
            if (FormType == "WCOST")
            {
                FormType = FormType.Substring(1);
                clsCAWordExport1415 objwordcreations = new clsCAWordExport1415();
                value = objwordcreations.CreateDocxCAW(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), FormType);
                // Button1 becomes usable only after an export, and hfValue carries the exporter's
                // result to the later download postback.
                Button1.Enabled = true;
                hfValue.Value = value;
            }
            if (FormType == "WCOM")
            {
                FormType = FormType.Substring(1);
                clsCAWordExport objwordcreation = new clsCAWordExport();
                value = objwordcreation.CreateDocxCAW(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), FormType);
                Button1.Enabled = true;
                hfValue.Value = value;
            }
            if (FormType == "PCOST")
            {
                FormType = FormType.Substring(1);
                clsCAPDFExport1415 objPDFcreation = new clsCAPDFExport1415();
                value = objPDFcreation.CreatePDFCA(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), FormType);
                Button1.Enabled = true;
                hfValue.Value = value;
            }
            if (FormType == "PCOM")
            {
                FormType = FormType.Substring(1);
                clsCAPDFExport objPDFcreation = new clsCAPDFExport();
                value = objPDFcreation.CreatePDFCA(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), FormType);
                Button1.Enabled =true;
                hfValue.Value = value;

            }
            
        }
    }
    protected void btnButton1_Click(object sender, EventArgs e)
    {

        clsDBOperation objDownload = new clsDBOperation();
        // The stored value must split into exactly two parts, e.g. a*b gives {a, b}, which are
        // passed in that order. An empty field or any other count does nothing.
        string[] values = hfValue.Value.Split('*');
        if (values.Count() == 2 && IsPlainFileName(values[0]) && IsPlainFileName(values[1]))
            objDownload.DownloadTemplate(values[0].ToString(), values[1].ToString());
    }
    /// <summary>
    /// Refuses null or empty names, any character listed by Path.GetInvalidFileNameChars (which
    /// includes the directory separators), and the . and .. entries, so a value such as ..\x or a/b
    /// is not passed on.
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
        return !string.IsNullOrEmpty(name)
            && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
            && name != "." && name != "..";
    }
}
