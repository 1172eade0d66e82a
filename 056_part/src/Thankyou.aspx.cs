/*
 * Thank-you page whose only code-side logic swaps in the EVROTEC master page for that SAAS type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Thankyou : System.Web.UI.Page
{
    /// <summary>
    /// The master page must be set during PreInit, because assigning MasterPageFile after that
    /// stage throws.
    /// </summary>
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
