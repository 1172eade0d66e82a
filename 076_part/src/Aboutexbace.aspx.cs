/*
 * Swaps in the EVROTEC master page when the SAAS type reads evrotec, before the page builds its
 * controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Aboutexbace : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        // ToLower makes "EVROTEC" or "Evrotec" match too; any other value keeps the page's
        // declared master.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
