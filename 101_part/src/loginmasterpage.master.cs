/*
 * Stops any page using this login master from loading unless clsVersion.IsSAAS() returns true,
 * redirecting the request to Default.aspx instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class LoginMasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS() == false)
        {
           // This Redirect overload also ends the response, so the content page does not go on to
           // render.
           Response.Redirect("~/Default.aspx");        
        }    
    
    }
}
