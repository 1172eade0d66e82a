/*
 * Swaps the master page during PreInit, the only stage where MasterPageFile may be set, when
 * clsVersion.SAAStype() returns the tested value.
 */
using System;
using System.Web;
using System.Web.UI;

public partial class mcaMandate : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
