/*
 * Shows one of two download sections depending on the session's financial year, and when the
 * download link is clicked, passes the site's Downloads folder path and a file name to a database
 * helper.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net.Mail;

using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using iTextSharp.text.pdf;
using System.Windows.Forms;
public partial class Forms_frmImportExcelNew : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string fYear = "";
        // An empty string is used if the session has no FinYear.
        fYear = Convert.ToString(Session["FinYear"]);
        // Only the exact string "2010-2011" shows Prvyear; any other value, including the empty
        // default, shows Curryear.
        if (fYear == "2010-2011")
            {
                Prvyear.Visible = true;
            }
            else
            {
                Curryear.Visible = true;
            }
    }

    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        clsDBOperation objOP = new clsDBOperation();
        objOP.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
    }
}
