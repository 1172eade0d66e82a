/*
 * Routes visitors by whether ~/dbxml/app.xml exists, storing the company type in
 * Session["CompType"] before redirecting to the matching welcome page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class EVROTEC : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (System.IO.File.Exists(Server.MapPath("~/dbxml/") + "app.xml"))
        {
            // The session value is written first because Response.Redirect ends the response, so
            // nothing after it runs.
            Session["CompType"] = "EVROTEC";
            Response.Redirect("EVROTECWelcome.aspx");
        }
        else
        {
            Session["CompType"] = "GALNELIO";
            Response.Redirect("welcome.aspx");
        }
    }
}
