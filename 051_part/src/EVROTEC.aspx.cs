/*
 * Sends each visitor to one of two welcome pages, storing the matching company type in session,
 * depending on whether app.xml exists under dbxml.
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
        if (File.Exists(Server.MapPath("~/dbxml/") + "app.xml"))
        {
            // Session is set before Redirect because the redirect ends the response.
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
