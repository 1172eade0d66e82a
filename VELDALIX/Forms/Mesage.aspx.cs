/*
 * Shows a message chosen by the MessageId query value and offers two sign-out paths. Page_Load
 * decodes MessageId, reveals the registration or permission link when the value matches, and
 * passes the decoded text through CheckHtml to CheckMessage, which fills ltMessage. Both link
 * handlers record a logout when a UserID is in session, then write a script that opens another
 * page in the parent frame.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Forms_Mesage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Literal ltMessage;
    protected LinkButton lnkGoHome;
    protected LinkButton lnkPermission;

    BLayer.clsfrmGroupPermissions Permission = new BLayer.clsfrmGroupPermissions();
    Decode objDecode = new Decode();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            lnkGoHome.Visible = false;
            // MessageId is decoded separately for each check; an exact match on Registration or
            // AccessPermission reveals the matching link, and any other value leaves both links
            // hidden.
            if (objDecode.QueryStringDecode(Request.QueryString["MessageId"]) == "Registration")
            {
                lnkGoHome.Visible = true;
            }
            if (objDecode.QueryStringDecode(Request.QueryString["MessageId"]) == "AccessPermission")
            {
                lnkPermission.Visible = true;
            }
            // The decoded text is filtered by CheckHtml before CheckMessage receives it, so angle
            // brackets and semicolons never reach it.
            Permission.CheckMessage(ltMessage, CheckHtml(objDecode.QueryStringDecode(Request.QueryString["MessageId"])));
        }
    }

    /// <summary>
    /// On Website Free Version Expired then user will Logged out and redirect to registration process
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void lnkGoHome_Click(object sender, EventArgs e)
    {
        // Logout Status Update
        clsLoginHistory objLoginHistory = new clsLoginHistory();
        // The logout is recorded only while a user id is still in session.
        if (Session["UserID"] != null)
        {
            objLoginHistory.setLogout(Session["UserID"].ToString(), Request.UserHostAddress);
        }

        // The SaaS check is tested before the SD workflow flag; the registration page opens only
        // when both are false.
        if (clsVersion.IsSAAS())
        {
            Response.Write("<script>window.open('../chooseplan.aspx?_action=_session_false','_parent');</script>");
        }
        else if (clsIMS2SD.isSDWorkFlow)
        {
            Response.Write("<script>window.open('../SDProfileSubscriptions.aspx?_action=_session_false','_parent');</script>");
        }
        else
        {
            Response.Write("<script>window.open('../Registration.aspx?_action=_session_false','_parent');</script>");
        }
    }

    protected void lnkPermission_Click(object sender, EventArgs e)
    {
        clsLoginHistory objLoginHistory = new clsLoginHistory();
        if (Session["UserID"] != null)
        {
            objLoginHistory.setLogout(Session["UserID"].ToString(), Request.UserHostAddress);
        }

        // In SaaS mode the handler returns after the logout, with no folder work and no redirect
        // script.
        if (clsVersion.IsSAAS())
        {
            return;
        }
        try
        {
            // Runs cacls through cmd.exe to give the current process identity full control of the
            // application root and its subfolders, then creates ~/attachments if it does not
            // exist.
            string strPath = Server.MapPath("~");
            string strIdentity = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            System.Diagnostics.Process.Start("cmd.exe", " /c echo y| cacls \"" + strPath + "\" /t /c /e /g \"" + strIdentity + ":F\"");
            if (!System.IO.Directory.Exists(MapPath("~/attachments")))
            {
                System.IO.Directory.CreateDirectory(MapPath("~/attachments"));
            }
        }
        catch { }
        // Written whether or not the steps above threw, because the empty catch swallows their
        // exceptions.
        Response.Write("<script>window.open('../default.aspx?_action=_session_false','_parent');</script>");
    }

    /// <summary>
    /// This Method Is Used For Html Validate
    /// </summary>
    /// <param name="p">string</param>
    /// <returns>string</returns>
    private string CheckHtml(string p)
    {
        // Replaces each <, > and ; with the fixed text %30, %40 and %50, so a<b>; becomes
        // a%30b%40%50. No replacement text contains a searched character, so the order of the
        // three calls does not change the result; a null p throws NullReferenceException.
        p = p.Replace("<", "%30");
        p = p.Replace(">", "%40");
        p = p.Replace(";", "%50");
        return p;
    }
}
