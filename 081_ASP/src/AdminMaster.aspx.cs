/*
 * Acts as the master page for the admin screens, checking access on every load and handling
 * sign-out. Page_Load runs its checks in order: deployment mode and session presence, then the
 * user-name label, then a permission lookup on the requested path. Any failed check ends the
 * request with a redirect. The session keys IsAdmin, sUserName and AdminUserID must already hold
 * values when a page loads. Both click handlers clear the session and send the browser to the
 * logout URL from clsAdminUsers.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ClsAdminUsers;

public class Admin_AdminMaster : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder head;
    protected HtmlHead Head1;
    protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManagereGalveVia;
    protected OfficeWebUI.Manager Manager1;
    protected OfficeWebUI.Ribbon.BackstagePage BackstagePage1;
    protected OfficeWebUI.Ribbon.LargeItem AdminHome;
    protected OfficeWebUI.Ribbon.GroupZone GroupZone1;
    protected OfficeWebUI.Ribbon.RibbonGroup GroupHome;
    protected OfficeWebUI.Ribbon.LargeItem UserMaster;
    protected OfficeWebUI.Ribbon.LargeItem ChangePassword;
    protected OfficeWebUI.Ribbon.LargeItem ResetLoginFailed;
    protected OfficeWebUI.Ribbon.GroupZone GroupZone12;
    protected OfficeWebUI.Ribbon.RibbonGroup GroupMaster;
    protected OfficeWebUI.Ribbon.LargeItem RegistrationOnline;
    protected OfficeWebUI.Ribbon.LargeItem RegistrationOnlineIMS;
    protected OfficeWebUI.Ribbon.LargeItem RegistrationDetail;
    protected OfficeWebUI.Ribbon.LargeItem IMSMapping;
    protected OfficeWebUI.Ribbon.GroupZone GroupZone3;
    protected OfficeWebUI.Ribbon.RibbonGroup GroupLicense;
    protected OfficeWebUI.Ribbon.LargeItem SQLQuery;
    protected OfficeWebUI.Ribbon.LargeItem OnlineBackup;
    protected OfficeWebUI.Ribbon.GroupZone GroupZone4;
    protected OfficeWebUI.Ribbon.RibbonGroup GroupDatabase;
    protected OfficeWebUI.Ribbon.LargeItem LoginHistory;
    protected OfficeWebUI.Ribbon.LargeItem LoginHistoryReset;
    protected OfficeWebUI.Ribbon.LargeItem FileHistory;
    protected OfficeWebUI.Ribbon.LargeItem NewsEvents;
    protected OfficeWebUI.Ribbon.GroupZone GroupZone5;
    protected OfficeWebUI.Ribbon.RibbonGroup GroupAdvanced;
    protected OfficeWebUI.Ribbon.LargeItem GetCompanyDetails;
    protected OfficeWebUI.Ribbon.LargeItem GetCompanyDetailsReset;
    protected OfficeWebUI.Ribbon.LargeItem CompanyMigration;
    protected OfficeWebUI.Ribbon.LargeItem ChangeUserCIN;
    protected OfficeWebUI.Ribbon.GroupZone GroupZone2;
    protected OfficeWebUI.Ribbon.RibbonGroup GroupCompany;
    protected OfficeWebUI.Ribbon.RibbonTab TabGeneral;
    protected OfficeWebUI.Ribbon.RibbonContext RibbonContext1;
    protected OfficeWebUI.OfficeRibbon OfficeRibbon1;
    protected Label lblusername;
    protected LinkButton LinkButton1;
    protected HtmlGenericControl Span2;
    protected Panel pnlTop;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected HtmlForm oForm;

    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // In SAAS mode, only a missing admin flag or user name forces logout. Any other mode
        // always clears the session and redirects, so admin pages load only under SAAS.
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null)
            {
                // Single-argument Response.Redirect ends the response, so the code below runs only
                // when the session check passed.
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
        //Setting User Name
        lblusername.Text = Session["sUserName"].ToString();

        //Check Permission to access page
        string sPath = "";
        string sQS = "";
        // The permission lookup uses the app-relative path, such as ~/Admin/LoginHistory.aspx, so
        // a page opened with a Reset value is checked as a distinct path.
        sPath = Request.AppRelativeCurrentExecutionFilePath.ToString();
        try
        {
            // When Reset is absent, the indexer returns null and ToString throws, and the empty
            // catch leaves sPath bare. With Reset=1 the path becomes
            // ~/Admin/LoginHistory.aspx?Reset=1.
            sQS = Request.QueryString["Reset"].ToString();
            if (sQS != "")
            {
                sPath = sPath + "?Reset=" + sQS;
            }
        }
        catch { }

        ClsAdminUsers.clsAdminUsers objClsAdminUsers = new ClsAdminUsers.clsAdminUsers();

        // A denied check goes to the error page, and the true argument stops the request there.
        if (!objClsAdminUsers.CheckPermission(sPath, Session["AdminUserID"].ToString()))
        {
            Response.Redirect("ErrorMsg.aspx?Err=No", true);
        }
    }
    #endregion

    #region Logout Button Click Event
    /// <summary>
    /// Both sign-out handlers empty and abandon the session before redirecting, so no session
    /// values outlive the logout.
    /// </summary>
    protected void lnkLogout_Click(object sender, EventArgs e)
    {
        Session.RemoveAll();
        Session.Abandon();
        Response.Redirect(clsAdminUsers.getLogoutURl());
    }
    #endregion

    #region Logout link Button Click
    protected void lblSignout_Click(object sender, EventArgs e)
    {
        Session.RemoveAll();
        Session.Abandon();
        Response.Redirect(clsAdminUsers.getLogoutURl());
    }
    #endregion
}
