using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public class SDForgotPwdENp : System.Web.UI.Page
{
    protected TextBox password;
    protected TextBox confirmpassword;
    protected Button btnUpdatePassword;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void btnUpdatePassword_Click(object sender, EventArgs e)
    {
        // Each of these session values is set by an earlier step; if one is missing (the session
        // expired or the page was opened directly), the user goes back to the login.
        if (Session["otp_verification_id"] == null || Session["tenant_user_id"] == null || Session["mobile_no"] == null)
        {
            Response.Redirect("login.aspx");
            return;
        }
        string sOTPVerificationID = Session["otp_verification_id"].ToString();
        string sTenantUserID = Session["tenant_user_id"].ToString();
        string sMobileNo = Session["mobile_no"].ToString();
        string sPassword = password.Text;
        string sConfirmPassword = confirmpassword.Text;

        clsIMS2SD cls = new clsIMS2SD();
        clsIMS2SD.submitAPIResult result = cls.updateForgotPassAPI(sOTPVerificationID, sTenantUserID, sMobileNo, sPassword, sConfirmPassword);

        int iStatusCodeRes = result.StatusCode;
        string sMessage = result.Message;

        if (iStatusCodeRes == 1)
        {
            // The old user table is updated only after the back end reports status 1.
            cls.updatePasswordInOldUserTable(sPassword);

            // Show a popup with the success message and redirect
            string script = "alert('" + sMessage.Replace("'", "\\'") + "'); window.location='login.aspx';";
            ClientScript.RegisterStartupScript(this.GetType(), "SuccessPopup", script, true);
        }
        else
        {
            // Show a popup with the message returned by the back end
            string script = "alert('" + sMessage.Replace("'", "\\'") + "');";
            ClientScript.RegisterStartupScript(this.GetType(), "ErrorPopup", script, true);
        }
    }
}
