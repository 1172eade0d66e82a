/*
 * Page with no code-side logic beyond choosing its master page, switching to the EVROTEC master
 * when the SAAS type names that edition.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Aboutexbace : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lower-casing makes the match case-insensitive, so "EVROTEC" or "Evrotec" also switches
        // the master.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
