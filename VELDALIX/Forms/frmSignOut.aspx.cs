/*
 * Ends the user's session by clearing all session values and the forms-authentication sign-in,
 * then redirects to the default page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;

public partial class Forms_frmSignOut : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        HttpContext.Current.Session.RemoveAll();
        FormsAuthentication.SignOut();
        Response.Redirect("../default.aspx");
    }
}
