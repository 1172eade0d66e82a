/*
 * Shows one of two year controls on load, based on the session's financial year, and on a link
 * click hands the app's Downloads folder and a file name to clsDBOperation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

using ADODB;


public partial class Forms_frmImportExcelNew1415 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string finyear = "";
        // An empty string is used if Session["FinYear"] is missing.
        finyear = Convert.ToString(Session["FinYear"]);
        // Only the exact text 2010-2011 shows Prvyear; any other value shows Curryear.
        if (finyear == "2010-2011")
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
        clsDBOperation obj = new clsDBOperation();
        // Server.MapPath("~") yields the physical app root, so a root of C:\site gives
        // C:\site\Downloads.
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
