/*
 * Swaps in the EVROTEC master page during PreInit when the version's SAAS type is "evrotec",
 * compared case-insensitively.
 */
using System;
using System.Web.UI;

public partial class xbrlIntro : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
{
    if (clsVersion.SAAStype().ToLower() == "evrotec")
    {
        // ASP.NET only accepts a master page change during PreInit, before the page tree is built.
        MasterPageFile = "EVROTECMasterPage.Master";
    }
}

protected void Page_Load(object sender, EventArgs e)
{
}
}
