/*
 * Redirects visitors on every page load: non-SAAS builds go to welcome.aspx, and the evrotec SAAS
 * type goes to Index.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class MasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS() ==false)
        {
            Response.Redirect("welcome.aspx");
            return;
        }
        
         // Lowercasing first makes the match case-insensitive, so "Evrotec" also redirects.
         if(clsVersion.SAAStype().ToLower()=="evrotec")
            Response.Redirect("Index.aspx");
        
    }
}
