/*
 * Sets the page title by the company type from clsVersion, then sends a visitor whose session
 * already holds both CompId and UserId to the main page; otherwise it drops the stored company id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MasterPageI: System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.GetCompTypeSession() != "GALNELIO")
        {
            Page.Title = "XBRL Software " + clsVersion.GetVersionName();
        }
        else
        {
            Page.Title = "dalsaNex " + clsVersion.GetVersionName() + " :: powered by XBRL | GALNELIO Softwares";
        }
        // Both keys must be set to redirect; a session with only one of them falls through to the
        // removal below.
        if (Session["CompId"] != null && Session["UserId"] != null)
        {
            Response.Redirect("~/Forms/main.htm");
            return;
        }
        Session.Remove("CompID");   
    }
}
