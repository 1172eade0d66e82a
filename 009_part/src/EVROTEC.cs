/*
 * Routes each visitor by whether dbxml/app.xml exists under the site root, storing the matching
 * company type in Session["CompType"] and redirecting to the corresponding welcome page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Profile;

public partial class EVROTEC : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (System.IO.File.Exists(Server.MapPath("~/dbxml/") + "app.xml"))
        {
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
