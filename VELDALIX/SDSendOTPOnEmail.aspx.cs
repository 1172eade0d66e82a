/*
 * Lets a user request a one-time password by email. The first load shows the masked address held
 * in clsIMS2SD's static MaskedEmail. The send button records the choice in session and in a static
 * field, then calls sendOTPInEmailForgotPassword. Only status 1 stores the verification id and a
 * 120-second resend timer, but both outcomes go on to SDVerifyOTP.aspx. Cancel sends a script that
 * saves the client countdown and tells SDVerifyOTP it came from cancel before navigating there.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class SDSendOTPOnEmail : System.Web.UI.Page
{
    clsIMS2SD ims2sd = new clsIMS2SD();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // This is set only on first load; on postbacks the label keeps its text through view
            // state.
            lblMaskedEmail.Text = clsIMS2SD.MaskedEmail;
        }
    }

    protected void btnSendOTPOnEMail_Click(object sender, EventArgs e)
    {

        string result = "";
        int statusCode = -1; 

        Session["buttonClicked"] = "OTPInEmail";
        clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail = "OTPInEmail";

        clsIMS2SD.submitAPIResult objResult = new clsIMS2SD.submitAPIResult(0, "");
        objResult = ims2sd.sendOTPInEmailForgotPassword();

        statusCode = objResult.StatusCode;
        result = objResult.Message;

        if (statusCode == 1)
        {
            Session["otp_verification_id"] = result;
            Session["otp_resend_timer"] = "120";

            Response.Redirect("SDVerifyOTP.aspx");
        }
        else
        {
            // On any status other than 1 the session keys are not set by this click, yet the user
            // still reaches the verify page.
            Response.Redirect("SDVerifyOTP.aspx");
        }
   
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // The 500 ms delay gives the POST time to go out before navigating. With no saved
        // countdown, the script navigates at once.
        string script = @"
        if (sessionStorage.getItem('otpCountdown')) {
            sessionStorage.setItem('otpCountdownBeforeCancel', sessionStorage.getItem('otpCountdown'));

            var xhr = new XMLHttpRequest();
            xhr.open('POST', 'SDVerifyOTP.aspx', true);
            xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
            xhr.send('setRedirectedFromCancel=true');

            setTimeout(function() {
                window.location.href = 'SDVerifyOTP.aspx';
            }, 500);
        } else {
            window.location.href = 'SDVerifyOTP.aspx';
        }";
        // Passing true wraps the script in script tags, so it runs when the postback response
        // loads in the browser.
        ClientScript.RegisterStartupScript(GetType(), "saveTimerBeforeCancel", script, true);

    }
}
