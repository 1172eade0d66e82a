/*
 * Converts stored user passwords in a SaaS build. On the first load, and only when the admin
 * session keys are set, each user row whose PwdFlag is null or 0 has its sPassword passed through
 * clsAdminUsers.PasswordEncrypt and written back with PwdFlag 1. Any other build clears the
 * session and redirects to logout.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;

using System.Drawing.Imaging;
using System.Net.Mail;

public class Admin_passwordencrypt : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label lblflag;

    clsDBOperation objMain = new clsDBOperation();
    String passValue = "";
    String sQuery = "";
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            if (Session["IsAdmin"] == null || Session["sUserName"] == null || Session["AdminUserID"] == null)
            {
                Response.Redirect(clsAdminUsers.getLogoutURl());
            }
        }
        else
        {
            Session.RemoveAll();
            Session.Abandon();
            Response.Redirect(clsAdminUsers.getLogoutURl());
        }
        if (!IsPostBack)
        {
            if (clsVersion.IsSAAS())
            {
                EncryptPassword();
            }
        }
    }

    private void EncryptPassword()
    {
        DataTable dt = new DataTable();
        // PwdFlag marks rows already converted, so a reload skips them instead of encrypting an
        // encrypted value again.
        sQuery = "SELECT * FROM TBLUSERS WHERE PwdFlag IS NULL OR PwdFlag=0";
        dt = objMain.GetDataTable(sQuery);
        if (dt.Rows.Count > 0)
        {
            String userId = "";
            foreach (DataRow dr in dt.Rows)
            {
                passValue = "";
                passValue = clsAdminUsers.PasswordEncrypt(dr["sPassword"].ToString());
                userId = dr["nUserId"].ToString();
                // Single quotes are doubled inside both SQL literals, and a null encryption result
                // is written as an empty string.
                objMain.ExecuteNonQuery("UPDATE tblUsers set sPassword='" + (passValue ?? "").Replace("'", "''") + "', PwdFlag = 1  WHERE nUserId = '" + userId.Replace("'", "''") + "'");
            }
        }

        // The label is set even when no row needed converting.
        lblflag.Text = "Successfully completed";
    }   
}
