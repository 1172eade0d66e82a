/*
 * Page code that opts into session state and picks its master page per deployment type; loading
 * adds nothing.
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

public partial class Aboutexbace : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lowercasing makes any casing of evrotec match, and MasterPageFile must be set during
        // PreInit, before the master applies.
        if (clsVersion.SAAStype().ToLower() == "evrotec")                     {                        MasterPageFile = @"EVROTECMasterPage.Master";                     }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
