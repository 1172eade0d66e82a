/*
 * Picks the master page at PreInit: EVROTECMasterPage.Master when clsVersion.SAAStype() is
 * "evrotec" in any letter case, else the markup's default.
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
    /// <summary>
    /// MasterPageFile may only be set in PreInit; assigning it at a later stage throws.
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
