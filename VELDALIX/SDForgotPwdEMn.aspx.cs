/*
 * Starts password recovery by mobile number. A valid number is sent to the clsIMS2SD OTP service,
 * and on success the returned verification ID is stored in session before moving to OTP
 * verification.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;

using System.Data.SqlClient;
using DbLayer;

public partial class SDForgotPwdEMn : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btnSendOTP_Click(object sender, EventArgs e)
    {

        string mobileNo = txtMobileNo.Text.Trim();

        // The input must be exactly ten characters that parse as a long.
        if (mobileNo.Length == 10 && long.TryParse(mobileNo, out long dummy))
        {
            Session["mobile_no"] = mobileNo;
            clsIMS2SD SD = new clsIMS2SD();
            clsIMS2SD.submitAPIResult result = new clsIMS2SD.submitAPIResult(0, "");
            result = SD.getOTPForgotPassword(mobileNo);
            int StatusCode = result.StatusCode;
            string Message = result.Message;
            if (StatusCode == 1)
            {
                // When StatusCode is 1, Message carries the verification ID rather than text for
                // display.
                Session["otp_verification_id"] = Message;
                Response.Redirect("SDVerifyOTP.aspx");
            }
            else
            {
                // JavaScriptStringEncode escapes quotes and line breaks so the service message
                // stays inside the alert string.
                Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(Message) + "');</script>");
                return;
            }
            Response.Redirect("SDForgotPwdENp.aspx");
        }
        else
        {
            // Invalid input never reaches the OTP service.
            ClientScript.RegisterStartupScript(this.GetType(), "Error", "alert('Please enter a valid 10-digit mobile number.');", true);
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("login.aspx");
    }
}
