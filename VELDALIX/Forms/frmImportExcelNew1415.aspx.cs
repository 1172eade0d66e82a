/*
 * Shows one of two table rows depending on the financial year stored in session, and lets the user
 * download a file from the site's Downloads folder through clsDBOperation. Page_Load chooses the
 * row on every request, and the download link hands the folder and file name to
 * DownloadableProduct_Tracking.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Forms_frmImportExcelNew1415 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Literal Literal1;
    protected HtmlTable trMessage;
    protected Literal ltTitle;
    protected LinkButton lnkDonwload;
    protected LinkButton LinkButton1;
    protected Button Button1;
    protected HtmlTableRow Prvyear;
    protected Button Button3;
    protected HtmlTableRow Curryear;

    protected void Page_Load(object sender, EventArgs e)
    {
        string year = "";
        // An empty string is used if the FinYear session value is missing.
        year = Convert.ToString(Session["FinYear"]);
        // Only the exact string "2010-2011" shows the previous-year row. Any other value,
        // including an empty one, shows the current-year row, so only one of the two rows is made
        // visible here.
        if (year == "2010-2011")
            Prvyear.Visible = true;
        else
            Curryear.Visible = true;

    }

    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        clsDBOperation obj = new clsDBOperation();
        // The folder is the application root mapped to disk plus "\Downloads".
        obj.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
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
