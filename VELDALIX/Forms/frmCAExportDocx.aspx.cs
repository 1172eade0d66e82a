/*
 * Exports the session client's compliance or cost-audit data as a Word or PDF file, chosen by the
 * Id query value: WCOM, WCOST, PCOM or PCOST. Page_Load only sets the title. The export button
 * builds the file, stores the returned value in hfValue and enables Button1. Button1 then splits
 * that value on '*' and downloads the file. So the export click must come before the download
 * click on the same page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Forms_frmCAExportDocx : System.Web.UI.Page
{
    #region PageEvents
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

        // Id must be present or ToString throws. An unmatched value leaves the title as set in the
        // markup.
        string param = Request.QueryString["Id"].ToString();
        switch (param)
        {
            case "PCOST":
                ltTitle.Text = "Export PDF file (Cost Audit)";
                break;
            case "PCOM":
                ltTitle.Text = "Export PDF file (Compliance)";
                break;
            case "WCOST":
                ltTitle.Text = "Export Microsoft Word Document (Cost Audit)";
                break;
            case "WCOM":
                ltTitle.Text = "Export Microsoft Word Document (Compliance)";
                break;
        }
    }
    #endregion

    protected void btnWordExport_Click(object sender, EventArgs e)
    {
        // On an expired session the click simply does nothing.
        if (Session["CompID"] == null)
            return;
        if (Request.QueryString["Id"] != null)
        {
            string param = Request.QueryString["Id"].ToString();
            if (param == "WCOM" || param == "WCOST")
            {
                // Dropping the first letter leaves the report kind, e.g. "WCOST" becomes "COST"
                // and "WCOM" becomes "COM", which is what the builder receives.
                param = param.Substring(1);

                clsCAWordExport clsWord = new clsCAWordExport();
                string FileName = clsWord.CreateDocxCAW(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), param);
                Button1.Enabled = true;
                hfValue.Value = FileName;
            }
            else if (param == "PCOST" || param == "PCOM")
            {
                param = param.Substring(1);
                clsCAPDFExport clsPdf = new clsCAPDFExport();
                string FileName = clsPdf.CreatePDFCA(Session["CompID"].ToString(), Session["ClientId"].ToString(), Session["FinYear"].ToString(), Session["IsConsolidated"].ToString(), param);
                Button1.Enabled = true;
                hfValue.Value = FileName;
            }
        }
    }
    protected void btnButton1_Click(object sender, EventArgs e)
    {
        clsDBOperation clsOp = new clsDBOperation();
        // The value must split into exactly two parts, which are passed to DownloadTemplate in
        // order. Before any export hfValue has no '*', gives one part, and the click does nothing.
        string[] sPath = hfValue.Value.Split('*');
        if (sPath.Count() == 2)
        {
            clsOp.DownloadTemplate(sPath[0].ToString(), sPath[1].ToString());
        }
    }
}
