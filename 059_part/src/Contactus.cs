/*
 * Page code that opts into session state and switches to an alternate master page for one
 * deployment type; loading does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Util;
using System.Web.Services;
using AjaxControlToolkit;


public partial class Contactus : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        // ToLower lets the check ignore the casing of whatever clsVersion.SAAStype returns.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            // Set in PreInit, when ASP.NET still allows changing the master.
            MasterPageFile = @"EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
