/*
 * Master page guard that sends non-SAAS installations to welcome.aspx and SAAS type "evrotec", in
 * any letter case, to Index.aspx, while other SAAS types stay on the requested page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class MasterPage : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!clsVersion.IsSAAS())
        {
            Response.Redirect("welcome.aspx");
            return;
        }

        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            Response.Redirect("Index.aspx");
        }
    }
}
