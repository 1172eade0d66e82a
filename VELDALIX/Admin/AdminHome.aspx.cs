using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Admin_AdminHome : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS()) // Check is SAAS version or LICENSE.
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null) // This page is only for admin and not for user.
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            // Editions that are not SAAS never keep an admin session here; it is cleared and
            // abandoned before redirecting.
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
    }
}
