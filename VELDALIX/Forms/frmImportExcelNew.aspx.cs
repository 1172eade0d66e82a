using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Forms_frmImportExcelNew : System.Web.UI.Page
{

    /// <summary>
    /// Only one year section is made visible on each load; neither is ever hidden here, so the
    /// other row keeps whatever visibility the markup gives it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string finyear = "";
        // An empty string is used if the FinYear session entry is missing.
        finyear = Convert.ToString(Session["FinYear"]);
        // Any year other than exactly "2010-2011" shows the current year section.
        if (finyear == "2010-2011")
        {
            Prvyear.Visible = true;
        }
        else
        {
            Curryear.Visible = true;

        }
    }

    #region Events
    protected void lnkDonwload_Click(object sender, EventArgs e)
    {
        //code to download updated version of MSSOAP.exe
        clsDBOperation objDBOpr = new clsDBOperation();
        objDBOpr.DownloadableProduct_Tracking(Server.MapPath("~") + "\\Downloads", "MSSoap.exe");
    }
    #endregion
}
