/*
 * Generates a Word or PDF export for the company, client and financial year held in session, then
 * lets the user download it in a separate step. Page_Load checks the session and sets the title
 * from the Id query value. btnWordExport_Click uses the same Id to pick one of four export classes
 * and stores the returned path in Session["ExportFilePath"]. btnButton1_Click reads that session
 * value and passes it to the download helper, so the export click must come before the download
 * click in the same session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Data.SqlClient;

public class Forms_frmCAExportDocx1415 : System.Web.UI.Page
{
    protected Literal ltMessage;
    protected HtmlTable trMessage;
    protected Literal ltTitle;
    protected Button btnWordExport;
    protected Button Button1;
    protected UpdateProgress UpdateProgress;
    protected HtmlTableRow trBackup;
    protected UpdatePanel up1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no CompID the session is treated as expired: the script reloads default.aspx in the
        // parent frame, and Response.End stops the page from processing further.
        if (Session["CompID"] == null)
        {
            Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
            Response.End();

        }
        else
        {
            if (Session["ClientId"] == null)
            {
                // The redirect ends processing here, so no title is set when no client has been
                // chosen.
                Response.Redirect("frmSelectClientMaster.aspx");
                return;

            }
            else
            {
                string isclickedShow = Convert.ToString(Request.QueryString["Id"]);

                // Any Id other than these four codes leaves ltTitle unchanged.
                if (isclickedShow == "PCOST")
                {
                    ltTitle.Text = "Export PDF file (Cost Audit)";
                }
                else if (isclickedShow == "PCOM")
                {
                    ltTitle.Text = "Export PDF file (Compliance)";
                }
                else if (isclickedShow == "WCOST")
                {
                    ltTitle.Text = "Export Microsoft Word Document (Cost Audit)";
                }
                else if (isclickedShow == "WCOM")
                {
                    ltTitle.Text = "Export Microsoft Word Document (Compliance)";
                }
            }
        }
    }
    protected void btnWordExport_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["Id"] != null)
        {
            string isclickedShow = Request.QueryString["Id"].ToString();

            if (isclickedShow == "WCOST")
            {
                // Substring(1) drops the leading format letter, so "WCOST" becomes "COST" and
                // "PCOM" becomes "COM", and the exporter receives only the report kind.
                isclickedShow = isclickedShow.Substring(1);
                clsCAWordExport1415 CAWordExport = new clsCAWordExport1415();
                // Each session value is read with ToString(), so CompID, ClientId, FinYear and
                // IsConsolidated must all be set, or this line throws.
                string filepath = CAWordExport.CreateDocxCAW(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), isclickedShow);
                // The download button is enabled only once an export path has been stored.
                Button1.Enabled = true;
                Session["ExportFilePath"] = filepath;
            }
            else if (isclickedShow == "WCOM")
            {
                isclickedShow = isclickedShow.Substring(1);
                clsCAWordExport CAWordExport = new clsCAWordExport();
                string filepath = CAWordExport.CreateDocxCAW(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), isclickedShow);
                Button1.Enabled = true;
                Session["ExportFilePath"] = filepath;
            }
            else if (isclickedShow == "PCOST")
            {
                isclickedShow = isclickedShow.Substring(1);
                clsCAPDFExport1415 CAPDFExport = new clsCAPDFExport1415();
                string filepath = CAPDFExport.CreatePDFCA(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), isclickedShow);
                Button1.Enabled = true;
                Session["ExportFilePath"] = filepath;
            }
            else if (isclickedShow == "PCOM")
            {
                isclickedShow = isclickedShow.Substring(1);
                clsCAPDFExport CAPDFExport = new clsCAPDFExport();
                string filepath = CAPDFExport.CreatePDFCA(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), isclickedShow);
                Button1.Enabled = true;
                Session["ExportFilePath"] = filepath;
            }
        }
    }
    protected void btnButton1_Click(object sender, EventArgs e)
    {
        clsDBOperation DBOperation = new clsDBOperation();
        string FilePath = Convert.ToString(Session["ExportFilePath"]);
        // The stored value must hold exactly two parts joined by '*'. For example, "a*b" splits to
        // {"a","b"}. Any other count does nothing, including an empty session value, which splits
        // to one empty element.
        string[] filePathnew = FilePath.Split('*');
        if (filePathnew.Count() == 2)
        {
            DBOperation.DownloadTemplate(filePathnew[0].ToString(), filePathnew[1].ToString());
        }
    }
}
