using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;
using System.Web.Configuration;


public partial class PublicMasterPage : System.Web.UI.MasterPage
{
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Pages on this master are SAAS only: other editions go to welcome.aspx, and the EVROTEC
        // SAAS type goes to Index.aspx. The type check ignores case.
        if (!clsVersion.IsSAAS())
        {
            this.Response.Redirect("welcome.aspx");
            return;
        }
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.Response.Redirect("Index.aspx");
        }
    }
}
