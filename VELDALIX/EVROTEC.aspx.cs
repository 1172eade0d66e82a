using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class EVROTEC : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The marker file's presence alone picks the edition; its contents are never read, so an
        // empty app.xml still selects EVROTEC.
        if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/dbxml/") + "app.xml") == true)
        {
            // The session value is set before the redirect because Response.Redirect ends the
            // request.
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
