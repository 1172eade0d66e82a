/*
 * Picks the company type by whether app.xml exists under ~/dbxml/, stores it in
 * Session["CompType"], and redirects to that type's welcome page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class EVROTEC : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/dbxml/") + "app.xml"))
        {
            Session["CompType"] = "EVROTEC";
            Response.Redirect("EVROTECWelcome.aspx");
        }
        else
        {
            // Without the file, the type falls back to KDK.
            Session["CompType"] = "KDK";
            Response.Redirect("welcome.aspx");
        }
    }
}
