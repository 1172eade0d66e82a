/*
 * Guards the SaaS layout. Non-SaaS builds go to ICAIwelcome.aspx, and SaaS builds of another type
 * go to default.aspx. A session holding both company and user IDs is sent into the application.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;


public partial class MasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!clsVersion.IsSAAS())
        {
            Response.Redirect("ICAIwelcome.aspx");
            return;
        }

        // The SaaS type is lowercased before comparing, so the match ignores case.
        if (clsVersion.SAAStype().ToLower() != "evrotec")
        {
            Response.Redirect("default.aspx");                            
        }


        if (Session["CompId"] != null && Session["UserId"] != null)
        { Response.Redirect("~/Forms/main.htm"); return; }
        // Reached only when company or user ID is missing, so any half-set company ID is cleared.
        Session.Remove("CompID");
    }
}
