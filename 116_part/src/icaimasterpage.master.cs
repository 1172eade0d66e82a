/*
 * Routes visitors by deployment type and login state, sending non-SAAS builds, other SAAS types
 * and logged-in sessions elsewhere.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;


public partial class MasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!clsVersion.IsSAAS())
        { Response.Redirect("ICAIwelcome.aspx"); return; }

        // The type name is lowercased before comparing, so any casing of it stays here.
        if (clsVersion.SAAStype().ToLower() != "evrotec")
            Response.Redirect("default.aspx");

        // Both IDs must be set; otherwise the company ID is cleared.
        if (Session["CompId"] != null && Session["UserId"] != null)
        {

            Response.Redirect("~/Forms/main.htm");
        }
        else
        {
            Session.Remove("CompID");
        }
    }
}
