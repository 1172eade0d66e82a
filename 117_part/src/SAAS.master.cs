/*
 * Master page that, on each load, redirects to the default page unless clsVersion reports the SaaS
 * build, so pages using it open only there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class LoginMasterPage : System.Web.UI.MasterPage
{
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS()== false)
        {
            Response.Redirect("~/Default.aspx");
        }
    }

   
}
