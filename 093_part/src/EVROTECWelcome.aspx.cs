/*
 * Picks the welcome flow for a non-SaaS installation. SaaS builds go to default.aspx. Otherwise
 * the presence of dbxml/app.xml chooses the company type stored in session, and the other type is
 * sent on to welcome.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;


public partial class EVROTECWelcome : System.Web.UI.Page
{
    private string sCompType = "";

    private void Page_Load(object sender, EventArgs e)
    {

        if (clsVersion.IsSAAS())
        {
            Response.Redirect("default.aspx");
            return;
        }

        if (System.IO.File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/dbxml/") + "app.xml") == true)
        {
            Session["CompType"] = "EVROTEC";
        }
        else
        {
            Session["CompType"] = "GALNELIO";
            Response.Redirect("welcome.aspx");
        }
        // Response.Redirect(url) ends the request by default, so this line is reached only in the
        // app.xml branch and SaaS builds never get it.
        Session["IsWelcome"] = true;
    }
}
