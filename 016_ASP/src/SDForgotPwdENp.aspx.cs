/*
 * Completes a forgotten-password reset using three values read from session: the OTP verification
 * id, the tenant user id and the mobile number. The new and confirmed passwords go to clsIMS2SD's
 * reset API. On status 1, the password is also written to the older user table, and an alert then
 * sends the browser to login. Any other status shows the API's message in an alert and keeps the
 * user on this page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;

public partial class SDForgotPwdENp : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void btnUpdatePassword_Click(object sender, EventArgs e)
    {
        // The reset cannot be addressed without all three values, so the user goes back to login
        // instead.
        if (Session["otp_verification_id"] == null || Session["tenant_user_id"] == null || Session["mobile_no"] == null)
        {
            Response.Redirect("login.aspx");
            return;
        }
        string otp_verification_id = Session["otp_verification_id"].ToString();
        string tenant_user_id = Session["tenant_user_id"].ToString();
        string userid = Session["mobile_no"].ToString();
        string new_pwd = password.Text;
        string confirm_new_pwd = confirmpassword.Text;

        clsIMS2SD ims2sd = new clsIMS2SD();

        // Call updateForgotPassAPI method in clsIMS2SD class
        clsIMS2SD.submitAPIResult result = ims2sd.updateForgotPassAPI(otp_verification_id, tenant_user_id, userid, new_pwd, confirm_new_pwd);

        int statusCode = result.StatusCode;
        string message = result.Message;

        if (statusCode == 1)
        {
            ims2sd.updatePasswordInOldUserTable(new_pwd);
            // Successful password update
            string script = "alert('" + HttpUtility.JavaScriptStringEncode(message) + "'); window.location='login.aspx';";
            ClientScript.RegisterStartupScript(this.GetType(), "SuccessPopup", script, true);

        }
        else
        {
            string script = "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');";
            ClientScript.RegisterStartupScript(this.GetType(), "ErrorPopup", script, true);
        }
    }
}
