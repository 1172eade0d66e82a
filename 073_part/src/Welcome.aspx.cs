/*
 * Welcome page for non-SAAS installs: SAAS installs go to default.aspx, and whether dbxml/app.xml
 * exists sets the session company type to EVROTEC or GALNELIO.
 */
using System;
using System.Web.UI;
using System.IO;

public partial class EVROTECWelcome : System.Web.UI.Page
{
    string sCompType = "";

    private void Page_Load(object sender, System.EventArgs e)
    {
     
        if (clsVersion.IsSAAS())
        {
            Response.Redirect("default.aspx");
            return;
        }

        if (File.Exists(Server.MapPath("~/dbxml/") + "app.xml"))
        {
            Session["CompType"] = "EVROTEC";
        }
        else 
        {
            Session["CompType"] = "GALNELIO";
            Response.Redirect("welcome.aspx");
        }



       
           // Reached only when app.xml exists, because Response.Redirect ends the request by
           // default.
           Session["IsWelcome"] = true;
    
    }


}
