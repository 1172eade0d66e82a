/*
 * Page code-behind that switches to an alternate master page when clsVersion.SAAStype() returns
 * "evrotec", compared case-insensitively; the load handler does nothing.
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
    /// <summary>
    /// The master page has to be chosen here, because ASP.NET rejects MasterPageFile changes after
    /// PreInit.
    /// </summary>
    protected void Page_preInit(object sender, EventArgs e)
    {        
        //To call EVROTECMasterPage.Master for EVROTEC Themeing
        if (clsVersion.SAAStype().ToLower() == "evrotec")
            MasterPageFile = "EVROTECMasterPage.Master";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
