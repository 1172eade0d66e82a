/*
 * Shows either the Prvyear or the Curryear control depending on the session's financial year, and
 * hands a download request for MSSoap.exe to clsDBOperation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;

public partial class Forms_frmImportExcelNew1415 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string FinYear = "";

        // A missing FinYear in session gives an empty string.
        FinYear = Convert.ToString(Session["FinYear"]);
        // Only the exact value "2010-2011" shows Prvyear; any other value, empty included, shows
        // Curryear. The other control's visibility is left as the markup sets it.
        if (FinYear == "2010-2011")
            Prvyear.Visible = true;
        else
            Curryear.Visible = true;
    }
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        clsDBOperation objdb = new clsDBOperation();
        // Builds the folder path by mapping the application root to disk and appending
        // "\Downloads".
        objdb.DownloadableProduct_Tracking(Server.MapPath("~") + @"\Downloads", "MSSoap.exe");
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
    protected void Button2_Click(object sender, EventArgs e)
    {

    }
    protected void Button3_Click(object sender, EventArgs e)
    {

    }
}
