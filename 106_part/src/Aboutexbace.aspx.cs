using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Aboutexbace : System.Web.UI.Page
{



    /// <summary>
    /// Runs at PreInit because ASP.NET only accepts a MasterPageFile change before the master is
    /// applied; setting it later throws. Any edition other than "evrotec" keeps the master declared
    /// in the markup.
    /// </summary>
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
