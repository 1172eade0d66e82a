/*
 * Sets the browser title from the session company type and version name. A session holding both
 * company and user IDs is then sent into the application, and otherwise the company ID is cleared.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;

public partial class MasterPageI : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Any type other than this one value, including an empty one, gets the generic title.
        if (clsVersion.GetCompTypeSession() != "GALNELIO")
        {
            Page.Title = "XBRL Software " + clsVersion.GetVersionName();
        }
        else
        {
            Page.Title = "dalsaNex " + clsVersion.GetVersionName() + " :: powered by XBRL | GALNELIO Softwares";
        }
        if (Session["CompId"] != null && Session["UserId"] != null)
        { Response.Redirect("~/Forms/main.htm"); return; }
        Session.Remove("CompID");
    }
}
