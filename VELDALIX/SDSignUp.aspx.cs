/*
 * Handles the sign-up form. On submit it reads the posted fields by their HTML names, keeps them
 * in session for later steps, and asks clsIMS2SD.submitAPI to send a one-time password for the
 * mobile number and e-mail. A status code of 1 means the request went through: the returned
 * message is stored as the OTP verification id and the user moves on to SDVerifyOTP.aspx. Any
 * other code shows the returned message in an alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public class SDSignUp : System.Web.UI.Page
{
    protected string fullName;
    protected string organizationName;
    protected string sMobileNumber;
    protected string emailAddress;
    protected string sPassword;
    protected string sConfirmPassword;
    protected string sPinCode;
    protected string organizationType;
    protected bool termsAgreed;

    protected HiddenField hfSendOTPOn;
    protected TextBox name;
    protected TextBox organization;
    protected TextBox mobileNumber;
    protected TextBox email;
    protected TextBox password;
    protected TextBox confirmpassword;
    protected TextBox pincode;
    protected RadioButton orgTypeProfessional;
    protected RadioButton orgTypeBusiness;
    protected CheckBox terms;
    protected Button btnSignUp;
    protected Button btnSignIn;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Set only on the first load; on postbacks the hidden field's value comes back with
            // the posted form, so the page keeps knowing where the OTP will be sent.
            hfSendOTPOn.Value = clsIMS2SD.sSendOTPOnWhatsAppOrOnEmail;
        }
    }

    private void ProcessFormData()
    {      
        // Validation for checked agreement
        if (!termsAgreed)
        {
            Response.Write("<script>alert('You must agree to the terms and conditions.');</script>");
            return;
        }
    }

    protected void signUpBtn_Click(object sender, EventArgs e)
    {
        fullName = Request.Form["name"];
        organizationName = Request.Form["organization"];
        sMobileNumber = Request.Form["mobileNumber"];
        emailAddress = Request.Form["email"];
        sPassword = Request.Form["password"];
        sConfirmPassword = Request.Form["confirmpassword"];
        sPinCode = Request.Form["pincode"];
        // If neither radio value matches, organizationType stays null, since a new page object is
        // created for each request.
        string sGetOrgType = Request.Form["orgType"];
        if (sGetOrgType == "orgTypeProfessional")
        {
            organizationType = "CA";
        }
        else if (sGetOrgType == "orgTypeBusiness")
        {
            organizationType = "CORPORATE";
        }
        // A browser does not post an unchecked box at all, so a missing value gives false.
        termsAgreed = Request.Form["terms"] == "on"; // Checkbox value


        Session["full_name"] = fullName;
        Session["firm_name"] = organizationName;
        Session["mobile_no"] = sMobileNumber;
        Session["email_id"] = emailAddress;
        Session["pwd"] = sPassword;
        Session["pin_code"] = sPinCode;
        Session["org_type"] = organizationType;
        Session["terms_agreed"] = termsAgreed;

        clsIMS2SD ims2sd = new clsIMS2SD();
        clsIMS2SD.submitAPIResult apiResult = ims2sd.submitAPI(sMobileNumber, emailAddress);
        int iStatusCode = apiResult.StatusCode;
        string sApiResult = apiResult.Message;



        // On success the message holds the verification id rather than display text.
        if (iStatusCode == 1)
        {
            // assign session or cookies
            Session["otp_verification_id"] = sApiResult;
            Response.Redirect("SDVerifyOTP.aspx");

        }
        else
        {
            // JavaScriptStringEncode escapes quotes and line breaks, so the message stays inside
            // the script's string literal.
            Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(sApiResult) + "');</script>");
        }

        
    }

    protected void btnSignIn_Click(object sender, EventArgs e)
    {
        Response.Redirect("login.aspx");
    }


}
