/*
 * Page code that only switches to an alternate master page when clsVersion.SAAStype() equals
 * "evrotec", ignoring case.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
public partial class Thankyou : System.Web.UI.Page
{
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            // This must be set in PreInit, because ASP.NET throws if MasterPageFile is changed
            // later.
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
