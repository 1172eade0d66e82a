/*
 * Serves a page that has no load logic and switches its master page when clsVersion.SAAStype()
 * matches, ignoring case.
 */
using System;
using System.Web;
using System.Web.SessionState;

public partial class Aboutexbace : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// The master page can only be changed during PreInit; ASP.NET rejects a later change.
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
