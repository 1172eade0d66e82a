/*
 * Handles one-time-password verification for four flows, chosen by Session["buttonClicked"]:
 * forgot password, sign-up, mobile number change and email change. On first load it sets the
 * title, the message and the target number or address, and starts a client countdown. Verify looks
 * up the flow's target and verification ID in session, calls clsIMS2SD's verify API, and then
 * either continues the flow or shows the API's first error. Resend requests a new OTP for the same
 * flow and restarts the countdown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class SDVerifyOTP : System.Web.UI.Page

{
    /// <summary>
    /// Countdown length in seconds, handed to the client startCountdown function; 120 matches the
    /// two-minute validity stated in the message.
    /// </summary>
    protected HiddenField hfCountdown;
    protected HtmlGenericControl pageTitle;
    protected HtmlGenericControl msg1;
    protected Label lblMobileNo;
    protected TextBox txtOTP;
    protected Button btnVerifyOTP;
    protected Button btnResndOTP;
    protected HtmlForm form1;

    /// <summary>
    /// Instance used by the resend handler; the verify handler creates its own local one.
    /// </summary>
    clsIMS2SD ims2sd = new clsIMS2SD();

    protected void Page_Load(object sender, EventArgs e)
    {
        // This is read before the postback check, so every request, postbacks included, needs
        // Session["buttonClicked"]; a missing key throws on ToString.
        string btnClicked = HttpContext.Current.Session["buttonClicked"].ToString();
        if (!IsPostBack)
        {
            hfCountdown.Value = "120";
            ClientScript.RegisterStartupScript(GetType(), "startCountdown", $"startCountdown({hfCountdown.Value});", true);
            switch (btnClicked)
            {
                case "ForgotPassword":
                case "SignUp":
                    pageTitle.InnerText = "Verify Your Mobile No.";
                    msg1.InnerText = "An OTP (Valid for next 2 mins) has been sent to you on your Mobile Number";

                    // Only these flows show placeholder text when mobile_no is absent; the
                    // MobileNo and Email cases expect newMobileNo and newEmail to be present.
                    if (Session["mobile_no"] != null)
                    {
                        lblMobileNo.Text = Session["mobile_no"].ToString();
                    }
                    else
                    {
                        lblMobileNo.Text = "Mobile number not available.";
                    }
                    break;
                case "MobileNo":
                    pageTitle.InnerText = "Verify Your Mobile No.";
                    msg1.InnerText = "An OTP (Valid for next 2 mins) has been sent to you on your Mobile Number";
                    lblMobileNo.Text = Session["newMobileNo"].ToString();
                    break;
                case "Email":
                    pageTitle.InnerText = "Verify Your Email ID.";
                    msg1.InnerText = "An OTP (Valid for next 2 mins) has been sent to you on your Email Id";
                    lblMobileNo.Text = Session["newEmail"].ToString();
                    break;
            }

            ClientScript.RegisterStartupScript(GetType(), "startCountdown", $"startCountdown({hfCountdown.Value});", true);
            return;
        }

        string eventSource = Request.Form[postEventSourceID];
    }

    /// <summary>
    /// Verifies the entered OTP for the session's flow. MobileNo and Email first pass it through
    /// the input validator, then the flow's target and verification ID are looked up and
    /// verifyOTPAPI is called. On status 1 the flow continues; any other status is treated as a
    /// JSON error body.
    /// </summary>
    protected void btnVerifyOTP_Click(object sender, EventArgs e)
    {
        int status = -1;
        string message = string.Empty;
        string subscriberMobileOrEmail = string.Empty;
        string verificationID = string.Empty;

        clsIMS2SD ims2sd = new clsIMS2SD();

        string otpToVerify = txtOTP.Text;
        string ipAddress = ims2sd.getClientIpAddress();
        string deviceId = ims2sd.getFirstMacAddress();

        string buttonClicked = Session["buttonClicked"].ToString();
        if (buttonClicked == "MobileNo" || buttonClicked == "Email")
        {
            // Only the OTP slot of the validator is filled; an invalid value ends the handler here
            // without calling the verify API.
            bool isInputValid = ims2sd.validateInputValues("OTP", "", "", "", "", "", "", "", "", otpToVerify);
            if (!isInputValid)
            {
                return;
            }
        }

        // Each flow keeps its target and verification ID under its own session keys. Sign-up and
        // forgot password share mobile_no and otp_verification_id, which the resend handler also
        // refreshes. The change flows use the new value and a change-specific ID.
        switch (buttonClicked)
        {
            case "ForgotPassword":
            case "SignUp":
                subscriberMobileOrEmail = Session["mobile_no"].ToString();
                verificationID = Session["otp_verification_id"].ToString();
                break;
            case "MobileNo":
                subscriberMobileOrEmail = Session["newMobileNo"].ToString();
                verificationID = Session["MobileNoChangeOTPVerificationID"].ToString();
                break;
            case "Email":
                subscriberMobileOrEmail = Session["newEmail"].ToString();
                verificationID = Session["EmailChangeOTPVerificationID"].ToString();
                break;
        }

        clsIMS2SD.submitAPIResult result = new clsIMS2SD.submitAPIResult(0, "");
        result = ims2sd.verifyOTPAPI(buttonClicked, subscriberMobileOrEmail, verificationID, otpToVerify, ipAddress);

        status = result.StatusCode;
        message = result.Message;
        // An empty message ends the handler with no redirect or alert, whatever the status.
        if (!string.IsNullOrEmpty(message))
        {
            // On success the message is not text for the user but a value forwarded to the next
            // step: signUpAPI and updateMobileNoEmailAPI each take it as an argument.
            if (status == 1)
            {
                if (!string.IsNullOrEmpty(buttonClicked))
                {
                    switch (buttonClicked)
                    {
                        case "ForgotPassword":
                            Response.Redirect("SDForgotPwdENp.aspx");
                            break;
                        case "SignUp":
                            // Sign-up passes the session password for both password parameters,
                            // along with the device ID from the first MAC address and the client
                            // IP.
                            ims2sd.signUpAPI(message, Session["mobile_no"].ToString(), Session["email_id"].ToString(), Session["full_name"].ToString(), Session["pwd"].ToString(), Session["pwd"].ToString(), deviceId, Session["firm_name"].ToString(), Session["org_type"].ToString(), ipAddress, Session["pin_code"].ToString());
                            break;
                        case "MobileNo":
                            clsIMS2SD.submitAPIResult mobileResponse = ims2sd.updateMobileNoEmailAPI(buttonClicked, Session["MobileNoAlreadyMentioned"].ToString(), message, subscriberMobileOrEmail);

                            int status1 = mobileResponse.StatusCode;
                            string message1 = mobileResponse.Message;

                            // The local table is touched only when the update response has status
                            // 1, a non-empty JSON body and data.mobile_no_verified set to true.
                            if (!string.IsNullOrEmpty(message1) && status1 == 1)
                            {
                                JObject json2 = JObject.Parse(message1);

                                bool mobileNoVerifiedInJSON = (bool)json2["data"]["mobile_no_verified"];
                                string sCaseType = string.Empty;

                                // The new number goes in the mobile slot of the local update. The
                                // redirect to the profile page happens only when both the flag and
                                // that write succeed; otherwise the user stays here with no
                                // message.
                                if (mobileNoVerifiedInJSON && ims2sd.updateDataInLocalTable(buttonClicked, null, subscriberMobileOrEmail, null, null,""))
                                {
                                    if (sCaseType == "Update")
                                    {
                                        ims2sd.showPopupMessage("Mobile No updated successfully.", "");
                                    }
                                    else if (sCaseType == "Verify")
                                    {
                                        ims2sd.showPopupMessage("Mobile No verified successfully.", "");
                                    }
                                    Response.Redirect("SDProfileSubscriptions.aspx");

                                }
                            }
                            break;

                        case "Email":
                            clsIMS2SD.submitAPIResult emailResponse = ims2sd.updateMobileNoEmailAPI(buttonClicked, Session["EmailAlreadyMentioned"].ToString(), message, subscriberMobileOrEmail);

                            int status2 = emailResponse.StatusCode;
                            string message2 = emailResponse.Message;

                            if (!string.IsNullOrEmpty(message2) && status2 == 1)
                            {
                                JObject json1 = JObject.Parse(message2);

                                bool emailVerifiedInJSON = (bool)json1["data"]["email_verified"];
                                string sCaseType = string.Empty;

                                // This mirrors the mobile case, but it reads data.email_verified
                                // and passes the address in the email slot of the local update.
                                if (emailVerifiedInJSON && ims2sd.updateDataInLocalTable(buttonClicked, null, null, subscriberMobileOrEmail, null,""))
                                {
                                    if (sCaseType == "Update")
                                    {
                                        ims2sd.showPopupMessage("Email updated successfully.", "");
                                    }
                                    else if (sCaseType == "Verify")
                                    {
                                        ims2sd.showPopupMessage("Email verified successfully.", "");
                                    }

                                    Response.Redirect("SDProfileSubscriptions.aspx");
                                }
                            }
                            ims2sd.updateMobileNoEmailAPI(buttonClicked, Session["EmailAlreadyMentioned"].ToString(), message, subscriberMobileOrEmail);
                            break;
                    }
                }
            }
            else
            {
                // Failure responses are expected to be JSON with an errors array; a message that
                // is not JSON makes Parse throw.
                JObject jsonResponse = JObject.Parse(result.Message);

                JArray errorsArray = null;

                if (buttonClicked == "MobileNo" || buttonClicked == "Email")
                {
                    errorsArray = (JArray)jsonResponse["errors"];
                }
                else
                {
                    errorsArray = (JArray)jsonResponse["errors"];
                }

                if (errorsArray != null && errorsArray.Count > 0)
                {
                    // Only the first error is shown. Single quotes are backslash-escaped so the
                    // text stays inside the JavaScript string literal, so can't becomes can\'t.
                    string errorMessage = errorsArray[0].ToString().Trim();
                    string script = "alert('" + errorMessage.Replace("'", "\\'") + "');";
                    ClientScript.RegisterStartupScript(this.GetType(), "ErrorPopup", script, true);
                }
                else
                {
                    // An errors key that is absent or empty falls back to this generic alert.
                    string fallbackScript = "alert('An error occurred, but no specific error message was provided.');";
                    ClientScript.RegisterStartupScript(this.GetType(), "ErrorPopup", fallbackScript, true);
                }
            }
        }
    }

    /// <summary>
    /// Requests a fresh OTP for the current flow and restarts the countdown. Forgot password and
    /// sign-up store the returned message as the new verification ID, but only when the status is
    /// 1. The change flows send to the label's current value and ignore the result here.
    /// </summary>
    protected void btnResndOTP_Click(object sender, EventArgs e)
    {
        // Disabled before the request; nothing in this handler enables it again.
        btnResndOTP.Enabled = false;
        string btnClicked = Session["buttonClicked"].ToString();
        clsIMS2SD.submitAPIResult result = new clsIMS2SD.submitAPIResult(0, "");
        int status = -1;
        string resultMessage = "";
        try
        {
            switch (btnClicked)
            {
                case "ForgotPassword":
                    result = ims2sd.getOTPForgotPassword(lblMobileNo.Text.ToString().Trim());
                    status = result.StatusCode;
                    resultMessage = result.Message;
                    if (status == 1)
                    {
                        Session["otp_verification_id"] = resultMessage;
                    }
                    break;
                case "SignUp":
                    result = ims2sd.submitAPI(lblMobileNo.Text.ToString().Trim(), Session["email_id"].ToString().Trim());
                    status = result.StatusCode;
                    resultMessage = result.Message;
                    if (status == 1)
                    {
                        Session["otp_verification_id"] = resultMessage;
                    }
                    break;
                case "MobileNo":
                    ims2sd.sendOTPToUpdateMobileOrEmail((lblMobileNo.Text.ToString().Trim()), "");
                    break;
                case "Email":
                    ims2sd.sendOTPToUpdateMobileOrEmail("", lblMobileNo.Text.ToString().Trim());
                    break;
            }

            // Reached only when the send call did not throw, so the client countdown restarts only
            // in that case.
            hfCountdown.Value = "120";
            ClientScript.RegisterStartupScript(GetType(), "resetCountdown", $"startCountdown({hfCountdown.Value});", true);
        }
        catch (Exception ex)
        {
            // Any exception is shown as a popup with its message instead of propagating.
            ims2sd.showPopupMessage(ex.Message, "");
        }

        // This runs whether or not the send succeeded, so the hidden field holds 120 after every
        // resend even when the client countdown was not restarted.
        hfCountdown.Value = "120";
    }
}
