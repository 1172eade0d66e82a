/*
 * A page that, when it loads, sends the browser to default.aspx if clsVersion.IsSAAS() is true;
 * otherwise it stores a company type of "KDK" and a welcome flag in the session.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Welcome : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    private string sCompType = "";
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::System.Web.UI.UpdatePanel UpdateP;
    protected global::System.Web.UI.HtmlControls.HtmlForm FrmWelcome;

    /// <summary>
    /// The cast throws InvalidCastException if the request's application object is not a
    /// global_asax.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            Response.Redirect("default.aspx");
            // Returning here means a redirected request never sets the session values below.
            return;
        }

        Session["CompType"] = "KDK";
        Session["IsWelcome"] = true;
    }
}
