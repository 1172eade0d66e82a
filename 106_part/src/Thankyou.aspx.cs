/*
 * Selects the EVROTEC master page for that edition; the page has no load-time logic.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Thankyou : System.Web.UI.Page
{


    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lower-casing makes the match case-insensitive, so "EVROTEC" or "Evrotec" also qualifies.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }


    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
