/*
 * On load, in SaaS mode, a request missing either admin session value is sent to the logout URL;
 * outside SaaS mode, the session is always cleared and the request redirected there.
 */
using System;
using PowerLMS;
using System.Web;

public partial class Admin_AdminHome : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{


        if (clsVersion.IsSAAS())  
        {
            // Both values must be present, so a null in either one is enough to redirect.
            if(Session["IsAdmin"] == null || Session["sUserName"] == null)
			{
				Response.Redirect(clsAdminUsers.getLogoutURl());
				return;
			}
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
  
        }


        
    }
}
