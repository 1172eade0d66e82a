/*
 * Before the page is built, this code-behind switches to an alternate master page when the SAAS
 * type matches one value; otherwise the default stays, and Page_Load does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Aboutexbace : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        // The master page can only be set in PreInit. Lowercasing the returned type makes the
        // match ignore case.
        if (clsVersion.SAAStype().ToLower() == "evrotec") this.MasterPageFile = "EVROTECMasterPage.Master";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
