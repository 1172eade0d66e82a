/*
 * When the deployment is SaaS and an admin session exists, the first load of this page passes each
 * unflagged user's stored password through clsAdminUsers.PasswordEncrypt, writes the result back
 * and sets PwdFlag to 1. Non-SaaS requests have their session cleared and are redirected to
 * logout.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_passwordencrypt : System.Web.UI.Page
{
    clsDBOperation objMain = new clsDBOperation();
    string passValue = "";
    string temp = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (clsVersion.IsSAAS())
        {
            // All three session keys must be present; if any one is missing, the request is
            // redirected to logout.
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
        // Encryption runs only on the initial request, so postbacks do not trigger it again.
        if (!(IsPostBack)){
            if (clsVersion.IsSAAS()){
                EncryptPassword();
            }
        }
    }
    private void EncryptPassword()
    {
        String id;
        String passValue;
        // Selecting only rows whose PwdFlag is NULL or 0 keeps already-encrypted passwords from
        // being encrypted twice.
        DataTable dt = objMain.GetDataTable("SELECT * FROM TBLUSERS WHERE PwdFlag IS NULL OR PwdFlag=0");
        if( dt.Rows.Count > 0) 
        {
            foreach(DataRow dr in dt.Rows)
            {
                passValue = "";
                passValue = clsAdminUsers.PasswordEncrypt(dr["sPassword"].ToString());
                id = dr["nUserId"].ToString();
                // Single quotes are doubled so the values fit inside the SQL string literals.
                objMain.ExecuteNonQuery("UPDATE tblUsers set sPassword='" + (passValue ?? "").Replace("'", "''") + "', PwdFlag = 1  WHERE nUserId = '" + id.Replace("'", "''") + "'");
            }
        }
      
        // This message is set even when no rows matched.
        lblflag.Text = "Successfully completed";
    }
}
