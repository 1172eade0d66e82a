using System;
using System.IO;
using System.Web;


public partial class EVROTECWelcome : System.Web.UI.Page
    {
        string sCompType = "";
        private void Page_Load(object sender, EventArgs e)
        {
            // The SAAS edition does not use this page and is sent to default.aspx.
            if(clsVersion.IsSAAS())
            {
                this.Response.Redirect("default.aspx");
                return;
            }
            
            // The presence of app.xml under ~/dbxml/ marks a EVROTEC install; without it the
            // visitor is a GALNELIO user and goes to welcome.aspx.
            if (System.IO.File.Exists(HttpContext.Current.Server.MapPath("~/dbxml/") + "app.xml"))
            {
                Session["CompType"] = "EVROTEC";
            }
            else
            {
                Session["CompType"] = "GALNELIO";
                Response.Redirect("welcome.aspx");
            }
            // Response.Redirect ends the request by default, so this line runs only on the EVROTEC
            // path.
            Session["IsWelcome"] = true;
        }
    }
