/*
 * Guards a page to sessions whose taxonomy is CA, redirecting others to a no-rights message, then
 * shows the current- and previous-year controls; the download link hands the site's Downloads
 * folder and a file name to clsDBOperation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_frmCAExcelImport : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only users whose session taxonomy is "CA" may stay; a missing Session entry is
        // redirected as well.
        if(Convert.ToString(Session["Taxonomy"]) != "CA")
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
            return;
        }

        // Unlike the Convert.ToString check above, a missing FinYear entry throws here.
        string year = Session["FinYear"].ToString();
        Curryear.Visible = true;
        Prvyear.Visible = true;
    }
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        clsDBOperation clsDBOperation = new clsDBOperation();
        // Server.MapPath("~") gives the application's physical root, so the folder becomes that
        // root plus \Downloads.
        clsDBOperation.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
    }
}
