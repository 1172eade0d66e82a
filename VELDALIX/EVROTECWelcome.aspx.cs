/*
 * Runs only outside SAAS mode: SAAS requests go to default.aspx, and otherwise the app.xml file
 * under ~/dbxml/ decides whether the session's CompType is EVROTEC or GALNELIO, with GALNELIO sent
 * on to welcome.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class  EVROTECWelcome : System.Web.UI.Page
{
    private string sCompType = "";
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            Response.Redirect("default.aspx");
            return;
        }

        if (File.Exists(System.Web.HttpContext.Current.Server.MapPath("~/dbxml/") + "app.xml"))
        {
            Session["CompType"] = "EVROTEC";
        }
        else
        {
            Session["CompType"] = "GALNELIO";
            Response.Redirect("welcome.aspx");
        }

        // Redirect(string) ends the response, so this flag is set only when the EVROTEC branch was
        // taken.
        Session["IsWelcome"] = true;
    }
}
