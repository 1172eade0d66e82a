/*
 * Contact page that uses an alternate master page when the SaaS type is "evrotec"; its load
 * handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Contactus : System.Web.UI.Page
{
    /// <summary>
    /// The master page can only be changed in PreInit, before the page builds its controls.
    /// </summary>
    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lowercasing lets "EVROTEC" match too; any other value keeps the master page set in the
        // markup.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }

    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
