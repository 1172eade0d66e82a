/*
 * Checks a one-time password for five flows chosen by the session value "buttonClicked": MobileNo,
 * Email, SignUp, ForgotPassword and OTPInEmail. For the last three,
 * clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail also picks the panel, the label and the textbox. Page_Load
 * sets up the panels and a countdown kept in the hidden field hfCountdown, seeded from session
 * flags that earlier requests and the resend handler leave behind. btnVerifyOTP_Click sends the
 * code and the session's verification id to verifyOTPAPI, then redirects to password reset, signs
 * up, or updates the mobile or email; on failure it alerts the first JSON error. btnResndOTP_Click
 * stores a new verification id and restarts the timer at 120 seconds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;

public partial class SDVerifyOTP : System.Web.UI.Page
{
    /// <summary>
    /// Helper instance used by the resend handler; btnVerifyOTP_Click declares its own local
    /// instance with the same name instead.
    /// </summary>
    private clsIMS2SD ims2sd = new clsIMS2SD();
    /// <summary>
    /// Holds the session value "buttonClicked", which every handler reads again; the key must be
    /// set before this page is requested, or ToString throws on the null entry.
    /// </summary>
    private string action = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        action = System.Web.HttpContext.Current.Session["buttonClicked"].ToString();

        // A form post carrying setRedirectedFromCancel=true only records the flag, and
        // Response.End stops the request, so none of the setup below runs for it; the next
        // non-postback load restores the timer from sessionStorage.
        if (Request.Form["setRedirectedFromCancel"] == "true")
        {
            Session["RedirectedFromCancel"] = true;
            Response.End();
        }

        if (!IsPostBack)
        {
            // The cast needs the stored value to be a bool; the flag is cleared below so only the
            // first load after a cancel restores the saved countdown.
            if (Session["RedirectedFromCancel"] != null && (bool)Session["RedirectedFromCancel"])
            {
                // The script copies the browser's saved countdown into the hidden field and then
                // removes it from sessionStorage, so the saved value is used once.
                ClientScript.RegisterStartupScript(this.GetType(), "restoreTimer",
                    "if(sessionStorage.getItem('otpCountdownBeforeCancel')) { document.getElementById('" + hfCountdown.ClientID + "').value = sessionStorage.getItem('otpCountdownBeforeCancel');  sessionStorage.removeItem('otpCountdownBeforeCancel'); }",
                    true);
                Session["RedirectedFromCancel"] = false;
            }
            else if (Session["OTPResent"] != null && (bool)Session["OTPResent"])  // Keep 120 sec timer if OTP was resent
            {
                hfCountdown.Value = "120";
                // OTPResent is set by btnResndOTP_Click; clearing it here limits the forced 120
                // seconds to the first load after a resend.
                Session["OTPResent"] = false;
            }
            else
            {
                // Fallback order is the posted hfCountdown, then session otp_resend_timer, then
                // "120"; for example, no posted value and a session value of "75" gives 75.
                hfCountdown.Value = Request.Form["hfCountdown"];
                if (string.IsNullOrEmpty(hfCountdown.Value))
                {
                    hfCountdown.Value = Session["otp_resend_timer"] != null ? Session["otp_resend_timer"].ToString() : "120";
                }
            }
            // GetCountdownSeconds turns a missing or non-numeric hidden value into 120, so the
            // script always receives a whole number.
            ClientScript.RegisterStartupScript(this.GetType(), "startCountdown",
                "startCountdown(" + GetCountdownSeconds(hfCountdown.Value) + ");", true);

            // Contact-change flows use the narrow original panel and show the new value taken from
            // session newMobileNo or newEmail; both keys must be set, or ToString throws.
            if (action == "MobileNo" || action == "Email")
            {
                divOriginal.Visible = true;
                divModified.Visible = false;
                pageTitleOriginal.InnerText = action == "MobileNo" ? "Verify Your Mobile No." : "Verify Your Email ID.";
                msgOriginal.InnerText = action == "MobileNo" ? "An OTP (Valid for next 2 mins) has been sent to you on your Mobile Number"
                                                              : "An OTP (Valid for next 2 mins) has been sent to you on your Email Id";
                lblMobileNoOriginal.Text = action == "MobileNo" ? Session["newMobileNo"].ToString() : Session["newEmail"].ToString();
                divOriginal.Attributes["style"] = "width: 350px; margin: auto;";
            }
            else if (action == "SignUp" || action == "ForgotPassword" || action == "OTPInEmail")
            {
                // WhatsApp and OTPInEmail delivery use the wide modified panel and SMS uses the
                // original panel; for any other channel value neither branch runs and this code
                // does not change which panel is visible.
                if (clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "WhatsApp" ||
                clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "OTPInEmail")
                {
                    divOriginal.Visible = false;
                    divModified.Visible = true;
                    pageTitleModified.InnerText = action == "OTPInEmail" ? "Verify your account through registered email"
                                                                         : "Verify your account through Whatsapp no";
                    // Toggle email and WhatsApp icon
                    if (action == "OTPInEmail")
                    {
                        imgEmail.Visible = true;
                        imgWhatsApp.Visible = false;
                    }
                    else
                    {
                        imgEmail.Visible = false;
                        imgWhatsApp.Visible = true;
                    }
                    // The WhatsApp icon depends only on the channel, not on the action, so an
                    // OTPInEmail action with the WhatsApp channel shows both the email image and
                    // this icon.
                    imgWhatsAppIcon.Visible = clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "WhatsApp";

                    //user should not able to change username or password if user loggedIn through OTPInEmail, so link Send OTP on email true only when sSendOTPOnWhatsAppOrOnEmail == WhatsApp
                    if (action == "ForgotPassword")
                    {
                        if (clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "WhatsApp")
                        {
                            lnkSendOTPOnEmail.Visible = true;
                        }
                        else
                        {
                            lnkSendOTPOnEmail.Visible = false;
                        }
                    }
                    else
                    {
                        lnkSendOTPOnEmail.Visible = false;
                    }

                    divModified.Attributes["style"] = "width: 700px; margin: auto;";
                }
                else if (clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "SMS")
                {
                    divOriginal.Visible = true;
                    divModified.Visible = false;
                    pageTitleOriginal.InnerText = "Verify Your Mobile No.";
                    msgOriginal.InnerText = "An OTP (Valid for next 2 mins) has been sent to you on your Mobile Number";
                    // A missing mobile_no shows placeholder text instead of throwing.
                    lblMobileNoOriginal.Text = Session["mobile_no"] != null ? Session["mobile_no"].ToString() : "Mobile number not available.";
                    divOriginal.Attributes["style"] = "width: 350px; margin: auto;";
                }

                // Set labels
                if (action == "SignUp" || action == "ForgotPassword")
                {
                    // btnResndOTP_Click reads the number back from this label for ForgotPassword
                    // and SignUp, so the text set here is what a resend is sent to.
                    lblMobileNoModified.Text = Session["mobile_no"] != null ? Session["mobile_no"].ToString() : "Mobile number not available.";
                }
                else if (action == "OTPInEmail")
                {
                    // MaskedEmail is read from a static member of clsIMS2SD, not from session.
                    lblMobileNoModified.Text = clsIMS2SD.MaskedEmail != null ? clsIMS2SD.MaskedEmail : "Email not available.";
                }
            }

            // Dynamically set the page title based on the action
            switch (action)
            {
                case "MobileNo":
                    Page.Title = "Verify Your Mobile Number";
                    break;
                case "Email":
                    Page.Title = "Verify Your Email ID";
                    break;
                case "SignUp":
                    Page.Title = "Verify Your Account - Sign Up";
                    break;
                case "ForgotPassword":
                    Page.Title = "Verify Your Account - Forgot Password";
                    break;
                case "OTPInEmail":
                    Page.Title = "Verify Your Account via Email";
                    break;
                default:
                    Page.Title = "Verify Account";
                    break;
            }
            // Same type and key as the earlier registration, so ClientScript keeps only one
            // startCountdown call; both are built from the same hfCountdown value.
            ClientScript.RegisterStartupScript(this.GetType(), "startCountdown",
               "startCountdown(" + GetCountdownSeconds(hfCountdown.Value) + ");", true);
        }
        else
        {
            // On postback the session timer, when present, overrides the posted hidden value;
            // btnResndOTP_Click writes "120" there on success or keeps the current value on error.
            if (Session["otp_resend_timer"] != null)
            {
                hfCountdown.Value = Session["otp_resend_timer"].ToString();
            }
        }
    }


    /// <summary>
    /// Returns the parsed number or 120 when the text is null, empty or not an integer; "45" gives
    /// 45 and "abc" gives 120, and a negative number passes through unchanged.
    /// </summary>
    private static int GetCountdownSeconds(string value)
    {
        int seconds;
        return int.TryParse(value, out seconds) ? seconds : 120;
    }

    protected void btnVerifyOTP_Click(object sender, EventArgs e)
    {
        int nStatusCode = -1;
        string sMessage = string.Empty;
        // Local instance; the field of the same name is not used in this handler.
        clsIMS2SD ims2sd = new clsIMS2SD();
        string sOtp = string.Empty;
        action = Session["buttonClicked"].ToString();
        string sMobileNo = string.Empty;
        string sOTPVerificationId = string.Empty;

        // Determine which OTP TextBox to use based on action
        if (action == "MobileNo" || action == "Email")
        {
            sOtp = txtOTP.Text;
        }
        else if (action == "SignUp" || action == "ForgotPassword" || action == "OTPInEmail")
        {
            if (clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "WhatsApp" ||
                clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "OTPInEmail")
            {
                sOtp = txtOTPModified.Text;
            }
            else if (clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail == "SMS")
            {
                sOtp = txtOTP.Text;
            }
        }

        string clientIp = ims2sd.getClientIpAddress();
        string macAddress = ims2sd.getFirstMacAddress();

        bool bIsValid;
        // Only the contact-change flows are checked with validateInputValues, and a failed check
        // returns with no message from this handler.
        if (action == "MobileNo" || action == "Email")
        {
            bIsValid = ims2sd.validateInputValues(
            "OTP", "", "", "", "", "", "", "", "",
            sOtp
            );

            if (!bIsValid)
            {
                return;
            }
        }

        // Each action must have its session keys set, or ToString throws. SignUp, ForgotPassword
        // and OTPInEmail share otp_verification_id, which the resend handler rewrites. For Email,
        // sMobileNo holds the new email address.
        switch (action)
        {
            case "ForgotPassword":
            case "SignUp":
                sMobileNo = Session["mobile_no"].ToString();
                sOTPVerificationId = Session["otp_verification_id"].ToString();
                break;
            case "MobileNo":
                sMobileNo = Session["newMobileNo"].ToString();
                sOTPVerificationId = Session["MobileNoChangeOTPVerificationID"].ToString();
                break;
            case "Email":
                sMobileNo = Session["newEmail"].ToString();
                sOTPVerificationId = Session["EmailChangeOTPVerificationID"].ToString();
                break;
            case "OTPInEmail":
                sMobileNo = Session["mobile_no"].ToString();
                sOTPVerificationId = Session["otp_verification_id"].ToString();
                break;
        }

        clsIMS2SD.submitAPIResult verifyOTPResult = new clsIMS2SD.submitAPIResult(0, "");
        // The Message meaning depends on the status: on 1 it is the value passed to the next step
        // (user id, sign-up argument or update argument), otherwise it is a JSON body with an
        // errors array.
        verifyOTPResult = ims2sd.verifyOTPAPI(action, sMobileNo, sOTPVerificationId, sOtp, clientIp);
        nStatusCode = verifyOTPResult.StatusCode;
        sMessage = verifyOTPResult.Message;

        // An empty message ends the handler with no feedback, whatever the status code.
        if (!string.IsNullOrEmpty(sMessage))
        {
            if (nStatusCode == 1)
            {
                if (!string.IsNullOrEmpty(action))
                {
                    switch (action)
                    {
                        case "ForgotPassword":
                        case "OTPInEmail":
                            // Response.Redirect with no second argument ends the response, so the
                            // break after it is not reached. The verified answer names the user
                            // whose password SDForgotPwdENp resets.
                            Session["tenant_user_id"] = sMessage;
                            Response.Redirect("SDForgotPwdENp.aspx");
                            break;
                        case "SignUp":
                            // The signUpAPI result is not read here and no redirect follows, so
                            // the page is rendered again after sign-up.
                            ims2sd.signUpAPI(sMessage, Session["mobile_no"].ToString(), Session["email_id"].ToString(),
                                Session["full_name"].ToString(), Session["pwd"].ToString(), Session["pwd"].ToString(),
                                macAddress, Session["firm_name"].ToString(), Session["org_type"].ToString(), clientIp,
                                Session["pin_code"].ToString());
                            break;
                        case "MobileNo":
                            clsIMS2SD.submitAPIResult updateMobileResult = new clsIMS2SD.submitAPIResult(0, "");
                            // The update's message is parsed as JSON, and data.mobile_no_verified
                            // must be present as a boolean for the cast to succeed.
                            updateMobileResult = ims2sd.updateMobileNoEmailAPI(action, Session["MobileNoAlreadyMentioned"].ToString(), sMessage, sMobileNo);

                            int mobileStatusCode = updateMobileResult.StatusCode;
                            string mobileMessage = updateMobileResult.Message;

                            if (!string.IsNullOrEmpty(mobileMessage) && mobileStatusCode == 1)
                            {
                                JObject jsonResponse = JObject.Parse(mobileMessage);
                                bool bmobile_no_verified = (bool)jsonResponse["data"]["mobile_no_verified"];
                                string sMsg = string.Empty;

                                if (bmobile_no_verified)
                                {
                                    // The new mobile number goes in the third argument here, and
                                    // the email goes in the fourth argument in the Email case. The
                                    // redirect to the profile page happens only when the local
                                    // update returns true; otherwise the page renders again.
                                    if (ims2sd.updateDataInLocalTable(action, null, sMobileNo, null, null, ""))
                                    {
                                        if (sMsg == "Update")
                                        {
                                            ims2sd.showPopupMessage("Mobile No updated successfully.", "");
                                        }
                                        else if (sMsg == "Verify")
                                        {
                                            ims2sd.showPopupMessage("Mobile No verified successfully.", "");
                                        }
                                        Response.Redirect("SDProfileSubscriptions.aspx");
                                    }
                                }
                            }

                            break;
                        case "Email":
                            clsIMS2SD.submitAPIResult updateEmailResult = new clsIMS2SD.submitAPIResult(0, "");
                            // Same pattern as the mobile case, using the EmailAlreadyMentioned
                            // flag and the email_verified field of the update's JSON.
                            updateEmailResult = ims2sd.updateMobileNoEmailAPI(action, Session["EmailAlreadyMentioned"].ToString(), sMessage, sMobileNo);

                            int emailStatusCode = updateEmailResult.StatusCode;
                            string emailMessage = updateEmailResult.Message;

                            if (!string.IsNullOrEmpty(emailMessage) && emailStatusCode == 1)
                            {
                                JObject jsonResponse = JObject.Parse(emailMessage);
                                bool bEmail_verified = (bool)jsonResponse["data"]["email_verified"];
                                string sMsg = string.Empty;

                                if (bEmail_verified)
                                {
                                    if (ims2sd.updateDataInLocalTable(action, null, null, sMobileNo, null, ""))
                                    {
                                        if (sMsg == "Update")
                                        {
                                            ims2sd.showPopupMessage("Email updated successfully.", "");
                                        }
                                        else if (sMsg == "Verify")
                                        {
                                            ims2sd.showPopupMessage("Email verified successfully.", "");
                                        }
                                        Response.Redirect("SDProfileSubscriptions.aspx");
                                    }
                                }
                            }
                            ims2sd.updateMobileNoEmailAPI(action, Session["EmailAlreadyMentioned"].ToString(), sMessage, sMobileNo);


                            break;

                    }
                }
            }
            else
            {
                // The failure message must be valid JSON, or JObject.Parse throws; the errors
                // token must be an array or missing for the cast to succeed.
                JObject json = JObject.Parse(verifyOTPResult.Message);
                JArray errors = null;
                if (action == "MobileNo" || action == "Email")
                {
                    errors = (JArray)json["errors"];
                }
                else
                {
                    errors = (JArray)json["errors"];
                }

                if (errors != null && errors.Count > 0)
                {
                    // Only the first error is shown. It is trimmed, and each single quote is
                    // escaped so the JavaScript string literal stays intact; for example, can't
                    // becomes can\'t inside alert('...').
                    string errorMessage = errors[0].ToString().Trim();
                    string script = "alert('" + errorMessage.Replace("'", "\\'") + "');";
                    ClientScript.RegisterStartupScript(this.GetType(), "ErrorPopup", script, true);
                    return;
                }
                else
                {
                    // Reached when errors is missing or empty, so the user still gets an alert.
                    string script = "alert('An error occurred, but no specific error message was provided.');";
                    ClientScript.RegisterStartupScript(this.GetType(), "ErrorPopup", script, true);
                }
            }
        }
    }


    protected void btnResndOTP_Click(object sender, EventArgs e)
    {
        // The button is turned off for the response to this click, before any API call is made.
        btnResndOTP.Enabled = false;
        string action = Session["buttonClicked"].ToString();

        clsIMS2SD.submitAPIResult getOTPResult = new clsIMS2SD.submitAPIResult(0, "");
        int nStatusCode = -1;
        string sMessage = "";

        try
        {
            switch (action)
            {
                case "ForgotPassword":
                    // A new verification id is stored only on status 1, and btnVerifyOTP_Click
                    // reads it from otp_verification_id on the next attempt.
                    getOTPResult = ims2sd.getOTPForgotPassword(lblMobileNoModified.Text.ToString().Trim());
                    nStatusCode = getOTPResult.StatusCode;
                    sMessage = getOTPResult.Message;
                    if (nStatusCode == 1)
                    {
                        Session["otp_verification_id"] = sMessage;
                    }

                    break;

                case "SignUp":
                    getOTPResult = ims2sd.submitAPI(lblMobileNoModified.Text.ToString().Trim(), Session["email_id"].ToString().Trim());
                    nStatusCode = getOTPResult.StatusCode;
                    sMessage = getOTPResult.Message;
                    if (nStatusCode == 1)
                    {
                        Session["otp_verification_id"] = sMessage;
                    }

                    break;
                case "MobileNo":
                    // The return value of this call is not kept, so nStatusCode stays -1 for
                    // MobileNo and Email, and the timer restart below does not run for them.
                    ims2sd.sendOTPToUpdateMobileOrEmail(lblMobileNoOriginal.Text.ToString().Trim(), "");
                    break;

                case "Email":
                    ims2sd.sendOTPToUpdateMobileOrEmail("", lblMobileNoOriginal.Text.ToString().Trim());
                    break;
                case "OTPInEmail":
                    // Takes no arguments here; the new id is stored the same way as for
                    // ForgotPassword.
                    getOTPResult = ims2sd.sendOTPInEmailForgotPassword();
                    nStatusCode = getOTPResult.StatusCode;
                    sMessage = getOTPResult.Message;
                    if (nStatusCode == 1)
                    {
                        Session["otp_verification_id"] = sMessage;
                    }
                    break;
            }
            //if the OTP was sent successfully, restart the timer
            if (nStatusCode == 1)
            {
                Session["otp_resend_timer"] = "120";
                hfCountdown.Value = "120";
                Session["OTPResent"] = true;
                ClientScript.RegisterStartupScript(this.GetType(), "resetCountdown", $"startCountdown(120);", true);
            }
        }
        catch (Exception ex)
        {
            // Keeps the current countdown in session so the next postback in Page_Load restores it
            // instead of starting again.
            Session["otp_resend_timer"] = hfCountdown.Value; // Preserve state even on error
            ims2sd.showPopupMessage(ex.Message, "");
        }
    }

    protected void lnkSendOTPOnEmail_Click(object sender, EventArgs e)
    {
        // The script runs when the page renders after the click. It copies otpCountdown into
        // otpCountdownBeforeEmail and goes to SDSendOTPOnEmail.aspx after 500 ms. When
        // otpCountdown is absent, the empty else branch leaves the user on this page.
        string script = @"
        if (sessionStorage.getItem('otpCountdown')) {
            sessionStorage.setItem('otpCountdownBeforeEmail', sessionStorage.getItem('otpCountdown'));

            // Alert to show the value before redirection
            //alert('Stored Before Email: ' + sessionStorage.getItem('otpCountdownBeforeEmail'));

            // Delay redirection to ensure sessionStorage is saved
            setTimeout(function() {
                window.location.href = 'SDSendOTPOnEmail.aspx';
            }, 500); // Increased delay for safety
        } else {
            //alert('otpCountdown not found in sessionStorage');
        }";

        ClientScript.RegisterStartupScript(this.GetType(), "saveTimerBeforeEmail", script, true);
    }

}
