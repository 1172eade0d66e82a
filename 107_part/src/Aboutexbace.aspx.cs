/*
 * Switches to the EVROTEC master page when the SAAS type, in any letter case, is "evrotec";
 * otherwise the markup's master page stays, and loading adds nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;

public class Aboutexbace : System.Web.UI.Page
{
    /// <summary>
    /// The master page can only be changed in PreInit, before the page's controls are built.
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
