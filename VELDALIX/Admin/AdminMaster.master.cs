/*
 * Master page for admin pages: each load requires the SaaS build plus IsAdmin and sUserName
 * session values, shows the user name, then asks clsAdminUsers whether the current page path, with
 * any Reset query value, is permitted for the session's AdminUserID. Both sign-out handlers clear
 * and abandon the session before redirecting to the logout URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_AdminMaster : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS() == true)
        {
            if (Session["IsAdmin"] == null || (Session["sUserName"] == null))
            {
                // Response.Redirect without a second argument ends the request, so the label below
                // never reads a null user name.
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            // Outside SaaS the whole session is dropped before leaving, so no admin state carries
            // over.
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
        lblusername.Text = Session["sUserName"].ToString();
        //check for permission
        string url = "";
        string resetvalue = "";
        url = Request.AppRelativeCurrentExecutionFilePath.ToString();
        try
        {
            // A missing Reset parameter makes ToString throw on null; the empty catch treats that
            // as no reset and keeps the bare path.
            resetvalue = Request.QueryString["Reset"].ToString();
            if (resetvalue != "")
            {
                // For example, ~/Admin/Users.aspx with Reset=1 is checked as
                // ~/Admin/Users.aspx?Reset=1.
                url = url + "?Reset=" + resetvalue;
            }
        }
        catch
        {
        }
        clsAdminUsers objAu = new clsAdminUsers();
        if (objAu.CheckPermission(url, Session["AdminUserID"].ToString()) == false)
        {
            //no Permission
            Response.Redirect("ErrorMsg.aspx?Err=No",true);
        }
    }

    protected void lnkLogout_Click(object sender, EventArgs e)
    {
        Session.RemoveAll();
        Session.Abandon();
        Response.Redirect(clsAdminUsers.getLogoutURl());
    }
    /// <summary>
    /// Same sign-out as lnkLogout_Click, wired to a second control.
    /// </summary>
    protected void lblSignout_Click(object sender, EventArgs e)
    {
        Session.RemoveAll();
        Session.Abandon();
        Response.Redirect(clsAdminUsers.getLogoutURl());
    }
}
