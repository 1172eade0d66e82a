using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASP
{
    /// <summary>
    /// mcaMandate class.
    /// </summary>
public class mcaMandate : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {

    /// <summary>
    /// Profile property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            // Cast throws if Context.Profile is not a DefaultProfile.
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    /// <remarks>
    /// Auto-generated property.
    /// </remarks>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Page_preInit method.
    /// </summary>
    protected void Page_preInit(object sender, System.EventArgs e) {
        // Runs in PreInit because MasterPageFile can only be set before Init; assigning it later
        // throws. ToLower makes the match case-insensitive. Any other edition keeps the master
        // page declared in the markup.
        if (clsVersion.SAAStype().ToLower()=="evrotec")
                {
                    // A relative path, so EVROTECMasterPage.Master must sit beside this page.
                    MasterPageFile = "EVROTECMasterPage.Master";
                };

    }

    /// <summary>
    /// Page_Load method.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
    }
}
}
