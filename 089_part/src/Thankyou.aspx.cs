/*
 * Thank-you page with no load logic. In PreInit it switches to the EVROTEC master page when the
 * SaaS type, in any case, is evrotec.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Thankyou : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
   {
       if (clsVersion.SAAStype().ToLower() == "evrotec")
       {
           this.MasterPageFile = "EVROTECMasterPage.Master";
       }
   }
   protected void Page_Load(object sender, EventArgs e)
    {

    }
}
