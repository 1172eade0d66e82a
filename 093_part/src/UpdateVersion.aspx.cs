/*
 * Shows one of two submit rows by the session company type: one value shows rowsubmit, and every
 * other value, empty included, shows rowsubmitEVROTEC. Both branches set the same image.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;

public partial class UpdateVersion : System.Web.UI.Page
{
    private string sCompType = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        sCompType = clsVersion.GetCompTypeSession();

        if (sCompType == "GALNELIO")
        {
            Image1.ImageUrl = "images/eXB_giff.gif";
            rowsubmit.Visible = true;
            rowsubmitEVROTEC.Visible = false;
        }
        else
        {
            Image1.ImageUrl = "images/eXB_giff.gif";
            rowsubmit.Visible = false;
            rowsubmitEVROTEC.Visible = true;
        }
    }

    
}
