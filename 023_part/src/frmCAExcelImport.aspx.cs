using System;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Web.SessionState;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
public partial class Forms_frmCAExcelImport : System.Web.UI.Page {

    protected void Page_Load(object sender, EventArgs e) {
        
        // Only the chartered-accountant taxonomy may use this page; any other session value is
        // sent to the no-rights message page. If the session has no taxonomy, the page is
        // redirected the same way.
        if (Convert.ToString(Session["Taxonomy"]) != "CA")  {
              Response.Redirect("~/forms/Mesage.aspx?MessageId=NoRights");
               return;
        }
        
        
        string FinYear = Session["FinYear"].ToString();
        #region setting Current and Prevouse years
        Curryear.Visible = true;
        Prvyear.Visible = true;
        #endregion
    }
    
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        clsDBOperation objdbOper = new clsDBOperation();
        // Records the download of MSSoap.exe from the site's Downloads folder.
        objdbOper.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
    }   
  }
