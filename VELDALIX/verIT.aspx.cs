/*
 * Writes the version name returned by clsVersion.GetVersionName into the page's HTTP response when
 * the page loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class verIT : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Write(clsVersion.GetVersionName());
    }
}
