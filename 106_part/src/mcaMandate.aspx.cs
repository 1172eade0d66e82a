/*
 * Chooses the EVROTEC master for that edition before the master is applied; loading does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class mcaMandate : System.Web.UI.Page
{



    protected void Page_preInit(object sender, EventArgs e)
    {
        // Any other edition string keeps the master page declared in the markup.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }

    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
