using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UpdateVersion : System.Web.UI.Page
{
	private string sCompType = "";
	
    protected void Page_Load(object sender, EventArgs e)
    {
		sCompType = clsVersion.GetCompTypeSession();
		// Only the exact, case-sensitive value "KDK" shows rowsubmit; any other value, including
		// an empty session value, shows rowsubmitEVROTEC instead.
		if (sCompType == "KDK")
		{
			// Both branches set the same banner; only button-row visibility depends on company
			// type.
			Image1.ImageUrl = @"images/eXB_giff.gif";
			rowsubmit.Visible = true;
			rowsubmitEVROTEC.Visible = false;
		}
		else
		{
			Image1.ImageUrl = @"images/eXB_giff.gif";	
			rowsubmit.Visible = false;
			rowsubmitEVROTEC.Visible = true;
		}
    }
}
