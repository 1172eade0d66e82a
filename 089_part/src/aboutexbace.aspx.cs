using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Aboutexbace : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
     {
         // The layout must be set in PreInit. Only the "evrotec" type, matched in any case,
         // switches to its master page.
         if (clsVersion.SAAStype().ToLower() == "evrotec")
         {
             this.MasterPageFile = "EVROTECMasterPage.Master";
         }
     }
     protected void Page_Load(object sender, EventArgs e)
     {
     }
}
