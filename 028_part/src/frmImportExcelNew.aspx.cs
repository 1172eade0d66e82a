/*
 * Shows one of two year panels based on the session's financial year, and hands the Downloads
 * folder path and a file name to clsDBOperation when the link is clicked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Forms_frmImportExcelNew : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string strPreFinYear = "";  
        // An empty string is used if Session["FinYear"] is missing.
        strPreFinYear = Convert.ToString(Session["FinYear"]);
        // Only the exact text "2010-2011" selects Prvyear; any other value, including the empty
        // string, shows Curryear.
        if (strPreFinYear == "2010-2011")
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
        clsDBOperation objDb = new clsDBOperation();
        // The folder path is the application root with "\Downloads" appended.
        objDb.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
    }
}
