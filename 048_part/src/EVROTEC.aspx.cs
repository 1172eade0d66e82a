/*
 * Routes visitors by whether dbxml/app.xml exists under the application root, storing the company
 * type in session before redirecting to the matching welcome page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

public partial class EVROTEC : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (File.Exists(HttpContext.Current.Server.MapPath("~/dbxml/") + "app.xml"))
        {
            Session["CompType"] = "EVROTEC";
            // The session value is set before the redirect because Response.Redirect ends the
            // response.
            Response.Redirect("EVROTECWelcome.aspx");
        }
        else
        {
            Session["CompType"] = "GALNELIO";
            Response.Redirect("welcome.aspx");
        }
    }
}
