/*
 * Page code that turns away any user whose session taxonomy isn't CA, shows the current-year and
 * previous-year rows, and passes a download file to the database helper when the link is clicked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;


public partial class Forms_frmCAExcelImport : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Convert.ToString turns a missing session value into an empty string, so a session with
        // no taxonomy is also redirected.
        if (Convert.ToString(Session["Taxonomy"]) != "CA")
        {
            Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
            return;
        }

        String syear = Session["FinYear"].ToString();
        Curryear.Visible = true;
        Prvyear.Visible = true;
    }

    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        clsDBOperation db = new clsDBOperation();

        // Passes the physical Downloads folder under the site root, plus the file name, to the
        // helper.
        db.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
    }
}
