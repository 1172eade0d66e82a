/*
 * Page whose only behaviour is picking its master page from the SaaS type; loading does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class messageReq : System.Web.UI.Page
{
    protected void Page_preInit(Object sender, EventArgs e)
    {
        // Lowercasing makes the match case-insensitive; a master page can only be swapped this
        // early, before controls are built.
        if(clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    
    
}
