/*
 * Lets a customer, identified by the keyid query value, review their registration details and
 * verify their mobile number and email before moving on. On first load, filldetail reads the
 * customer through the web service. It also stores the original email, the mobile number and their
 * verified flags in ViewState, which the change handlers use as a baseline and fallback. Mobile
 * verification sends a one-time code and keeps the code and target number in Session;
 * btnsubmit_Click checks the typed code, saves the number and redirects back here with query flags
 * that carry the state. Email verification stores a new GUID in Session, records a pending entry
 * and mails a confirmation link, and UpdateTimer_Tick polls for that GUID. The Next button leads
 * onward only when both tick images are visible.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;

public partial class NLPUpdateCustomerInformation : System.Web.UI.Page
{
    int Emailverified;
    int Mobileverified;
    string url;

    clsDBOperation ObjOP = new clsDBOperation();
    clsGeneralInfo objGen = new clsGeneralInfo();
    Hashtable hstParameters = new Hashtable();
    DataSet ds = new DataSet();
    /// <summary>
    /// Web service proxy used for every read, duplicate check, message send and update on this
    /// page.
    /// </summary>
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    WinReg.ClsMain cl = new WinReg.ClsMain("YOUR_WINREG_KEY");
    protected void Page_Load(object sender, EventArgs e)
    {
        url = new System.Uri(Request.Url, ".").OriginalString;
        // Fill only on first load; on postbacks the controls keep their state through ViewState,
        // and refilling would overwrite edits and verification state. Both contact boxes stay
        // locked until an edit link unlocks them.
        if (!IsPostBack)
        {
            txtMobileNo.Enabled = false;
            txtEmailID.Enabled = false;
            filldetail();
        }
    }


    /// <summary>
    /// Runs on each timer tick and asks the service whether the emailed link for the GUID in
    /// Session has been confirmed. When the status is 1, it shows the email tick, stops the timer
    /// and enables Next.
    /// </summary>
    protected void UpdateTimer_Tick(object sender, EventArgs e)
    {
        // Skips polling when no verification is pending; txtemailid_TextChanged sets this value to
        // "" after the address changes.
        if (Session["VerificationId"] != null && Session["VerificationId"] != (object)"")
        {
            int VerifiedStatus;
            Guid UID = new Guid(Session["VerificationId"].ToString());
            VerifiedStatus = NLP.GetEmailverificationstatus(UID);

            if (VerifiedStatus == 1)
            {
                lnkEmailVerification.Visible = false;
                lnkEmailVerification.Enabled = false;
                imgEmail.Visible = true;
                UpdateTimer.Enabled = false;
                btnNext.Enabled = true;
            }
        }

    }
    /// <summary>
    /// Fills the form from the customer row for keyid. The mobileno and ismobile query values
    /// override the database values, so that a redirect after verification can carry the entered
    /// number and its status. ViewState Email and Mobile always come from the database row, even
    /// when mobileno overrides the text box.
    /// </summary>
    private void filldetail()

    {

        // Requires keyid and SystemID in the query, with keyid numeric, and at least one row in
        // the first table; otherwise the conversion or indexing throws.
        DataSet ds = NLP.GetCustomerDetails(Convert.ToInt64(Request.QueryString["keyid"].ToString()));
        txtCompanyname.Text = ds.Tables[0].Rows[0]["CompanyName"].ToString();
        txtAddress.Text = ds.Tables[0].Rows[0]["Address2"].ToString();
        txtCountry.Text = "INDIA";
        txtState.Text = ds.Tables[0].Rows[0]["StateName"].ToString();
        txtCity.Text = ds.Tables[0].Rows[0]["CityName"].ToString();
        txtFirstname.Text = ds.Tables[0].Rows[0]["FirstName"].ToString();
        txtMiddleName.Text = ds.Tables[0].Rows[0]["MiddleName"].ToString();
        txtLastName.Text = ds.Tables[0].Rows[0]["LastName"].ToString();
        if (Request.QueryString["mobileno"]!=null)
        {
            txtMobileNo.Text = Request.QueryString["mobileno"].ToString();
        }
        else
        {
            
        txtMobileNo.Text = ds.Tables[0].Rows[0]["Mobile1"].ToString();
        }
       
        txtAlternateNo.Text = ds.Tables[0].Rows[0]["Mobile2"].ToString();
        txtEmailID.Text = ds.Tables[0].Rows[0]["Email"].ToString(); 
        txtSystemID.Text = Request.QueryString["SystemID"].ToString();
        txtLicenseNo.Text = ds.Tables[0].Rows[0]["LicenseKey"].ToString();
        // Stored as 16-bit values; only 1 counts as verified in the checks below.
        ViewState["Emailverified"] = Convert.ToInt16(ds.Tables[0].Rows[0]["IsEmailVerified"].ToString());
        if(Request.QueryString["ismobile"] != null)
        {
            ViewState["Mobileverified"] = Convert.ToInt16(Request.QueryString["ismobile"].ToString());
        }
        else
        {
            ViewState["Mobileverified"] = Convert.ToInt16(ds.Tables[0].Rows[0]["IsMobileVerified"].ToString());
        }

        txtProductname.Text = ds.Tables[0].Rows[0]["ProductName"].ToString();
        ViewState["Email"] =ds.Tables[0].Rows[0]["Email"].ToString();
        ViewState["Mobile"] = ds.Tables[0].Rows[0]["Mobile1"].ToString();

        // Each contact shows either its verify link or its tick image, never both. Later handlers
        // read these image visibilities as the verification state.
        if (Convert.ToInt16(ViewState["Emailverified"])==1)
        {
            lnkEmailVerification.Visible = false;
            lnkEmailVerification.Enabled = false;
            imgEmail.Visible = true;
        }
        else
        {
            lnkEmailVerification.Visible = true;
            lnkEmailVerification.Enabled = true;
            imgEmail.Visible = false;
        }

        if (Convert.ToInt32(ViewState["Mobileverified"]) == 1)
        {
            lnkmobileverification.Visible = false;
            lnkmobileverification.Enabled = false;
            imgMobile.Visible = true;
        }
        else
        {
            lnkmobileverification.Visible = true;
            lnkmobileverification.Enabled = true;
            imgMobile.Visible = false;
        }

        // Next is allowed only when both contacts show a tick.
        if (imgEmail.Visible == true && imgMobile.Visible == true)
        {
            btnNext.Enabled = true;
        }
        else
        {
            btnNext.Enabled = false;
        }
        // linkdisable=0 comes from redirects made while the email link was disabled, so the link
        // stays disabled after the reload; any other value leaves the state set above.
        if (Request.QueryString["linkdisable"] != null)
        {
            if(Request.QueryString["linkdisable"].ToString() == "0")
            {
                lnkEmailVerification.Enabled = false;
                lnkEmailVerification.Attributes.Add("disabled", "disabled");
            }
        }
    }

    /// <summary>
    /// Returns minValue plus a cryptographic 32-bit value reduced modulo the range, so the result
    /// lies in [minValue, maxValue). With 100 and 9999 the range is 9899, so a raw value of 20000
    /// gives 100 + 202 = 302; codes can therefore have three or four digits.
    /// </summary>
    private static int NextSecureNumber(int minValue, int maxValue)
    {
        byte[] bytes = new byte[4];
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(bytes);
        }
        return minValue + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue));
    }
   

    /// <summary>
    /// Sends a new one-time code by SMS, and also by email when the address is non-blank. The code
    /// and the number it went to are both kept in Session, so btnsubmit_Click can refuse the code
    /// if the number changes afterwards. Afterwards the handler triggers a client-side click on
    /// #myButton2.
    /// </summary>
    protected void lnkmobileverification_Click(object sender, EventArgs e)
    {

        Guid UID;
        UID = System.Guid.NewGuid();
        string str;
        int rand_num = NextSecureNumber(100, 9999);
        str = rand_num.ToString();
        Session["authcodeFinal"] = str;
        Session["authcodeMobile"] = txtMobileNo.Text;


        string strBodyBody;
        strBodyBody  = "Your One Time Password (OTP) is " + str + ". Use this Password to verify your Mobile No. -GALNELIO Software";
        // Overwrites the previous assignment, so only this shorter text is sent.
        strBodyBody = "Your One Time Password (OTP) is " + str + " -GALNELIO Software";

        NLP.SendSMS(strBodyBody,txtMobileNo.Text, "YOUR_SMS_TEMPLATE_ID" );



        // A blank address skips the email copy; the SMS is still sent.
        if (txtEmailID.Text.Trim() != "")
        {
            NLP.SendEmail("no-reply@kdksoftware.com", txtEmailID.Text.Trim(), "Verification Email", "Your One Time Password (OTP) is " + str + ". Please use this for your Mobile No. verification. -GALNELIO Software");
        }

        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "$('#myButton2').click();", true);
    }

    /// <summary>
    /// Reuses the code already in Session when there is one, so the SMS sent earlier and this
    /// resend carry the same code; a fresh code is drawn only when none is stored.
    /// </summary>
    protected void lbResendCode_Click(object sender, EventArgs e)
    {
        Guid UID;
        UID = System.Guid.NewGuid();

        string str;
        if (Session["authcodeFinal"] == null)
        {
            int rand_num = NextSecureNumber(100, 9999);
            str = rand_num.ToString();
        }
        else
        {
            str = Convert.ToString(Session["authcodeFinal"]);
        }

        string strBodyBody;
        strBodyBody = "Your One Time Password (OTP) is " + str + ". Use this Password to verify your Mobile No. -GALNELIO Software";
        strBodyBody = "Your One Time Password (OTP) is " + str + " -GALNELIO Software";
        NLP.SendSMS(strBodyBody, txtMobileNo.Text, "YOUR_SMS_TEMPLATE_ID");


        if (txtEmailID.Text.Trim() != "")
        {
            NLP.SendEmail("no-reply@kdksoftware.com", txtEmailID.Text.Trim(), "Verification Email", "Your One Time Password (OTP) is " + str + ". Please use this for your Mobile No. verification. -GALNELIO Software");
        }

        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "$('#myButton2').click();", true);

    }

    /// <summary>
    /// Checks an edited email in this order: a blank value disables the link and stops; a value
    /// failing the pattern is replaced by the original and stops; a duplicate for another customer
    /// raises an alert and the original is restored. After any non-returning branch, Next is
    /// disabled and the pending GUID is cleared so the timer stops polling for the old address.
    /// </summary>
    protected void txtemailid_TextChanged(object sender, EventArgs e)
    {
        Int64 Count;
        // Queried before the blank and format checks, so the service sees the raw text even when
        // it is later rejected.
        Count = NLP.DuplicateCheckEmail(Convert.ToInt64(Request.QueryString["keyid"].ToString()), txtEmailID.Text);
        Regex r = new Regex("^\\w+([\\.-]?\\w+)*@\\w+([\\.-]?\\w+)*(\\.\\w{2,3})+$");
        Match m = Regex.Match(txtEmailID.Text, "^\\w+([\\.-]?\\w+)*@\\w+([\\.-]?\\w+)*(\\.\\w{2,3})+$");

        if (txtEmailID.Text.Trim() == "")
        {
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "Blankemail()", true);
            lnkEmailVerification.Enabled = false;
            lnkEmailVerification.Attributes.Add("disabled", "disabled");
            return;
        }
        if (!m.Success)
        {
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "wrongemail()", true);
            lnkEmailVerification.Enabled = false;
            lnkEmailVerification.Attributes.Add("disabled", "disabled");

            txtEmailID.Text = ViewState["Email"].ToString();
            return;
        }
        // Both branches fall through to the comparison below. After a restore, the text equals the
        // original, so the link state then depends only on the original verified flag.
        if (Count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "alert(' Email ID. entered by you is already registered for another customer.Please enter another Email ID.')", true);
            txtEmailID.Text = ViewState["Email"].ToString();
        }
        else
        {
            txtEmailID.Enabled = false;
        }

        // A changed address, or an original that was never verified, needs a new link
        // verification.
        if (txtEmailID.Text.Trim() != ViewState["Email"].ToString() || Convert.ToInt16(ViewState["Emailverified"]) == 0)
        {
            lnkEmailVerification.Enabled = true;
            lnkEmailVerification.Visible = true;
            imgEmail.Visible = false;

            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "enable()", true);
        }
        else
        {

            lnkEmailVerification.Enabled = false;
            lnkEmailVerification.Visible = false;
            imgEmail.Visible = true;
        }
        btnNext.Enabled = false;
        Session["VerificationId"] = "";
    }

    /// <summary>
    /// Checks an edited mobile number. A duplicate raises an alert and restores the original. A
    /// number shorter than 10 characters, or one not starting with 6 to 9, is silently restored:
    /// "5123456789" is restored and "9876543210" is accepted. Only an accepted number locks the box
    /// again.
    /// </summary>
    protected void txtmobileno_TextChanged(object sender, EventArgs e)
    {
        Int64 Count;
        Count = NLP.DuplicateCheckMobile(Convert.ToInt64(Request.QueryString["keyid"].ToString()), txtMobileNo.Text);

        if (Count > 0)
        {
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "alert(' Mobile No. entered by you is already registered for another customer.Please enter another mobile No.')", true);
            txtMobileNo.Text = ViewState["Mobile"].ToString();
        }
        else if (txtMobileNo.Text.ToString().Length < 10 || (txtMobileNo.Text.ToString().Substring(0, 1) != "9" && txtMobileNo.Text.ToString().Substring(0, 1) != "8" && txtMobileNo.Text.ToString().Substring(0, 1) != "7" && txtMobileNo.Text.ToString().Substring(0, 1) != "6"))
        {
            txtMobileNo.Text = ViewState["Mobile"].ToString();
        }
        else
        {
            txtMobileNo.Enabled = false;
        }

        // Any change from the original, or an unverified original, shows the verify link again.
        if (txtMobileNo.Text.Trim() != ViewState["Mobile"].ToString() || Convert.ToInt32(ViewState["Mobileverified"]) == 0)
        {
            lnkmobileverification.Enabled = true;
            lnkmobileverification.Visible = true;
            imgMobile.Visible = false;
        }
        else
        {

            lnkmobileverification.Enabled = false;
            lnkmobileverification.Visible = false;
            imgMobile.Visible = true;
        }
        btnNext.Enabled = false;
    }

    /// <summary>
    /// Reloads this page and keeps the typed mobile in the query. ismobile=0 makes the number show
    /// as unverified. linkdisable follows the current email link: 1 while it is enabled, 0 to keep
    /// it disabled.
    /// </summary>
    protected void btnback_Click(object sender, EventArgs e)
    {
        if (lnkEmailVerification.Enabled == true)
        {
            Response.Redirect("NLPUpdateCustomerInformation.aspx?linkdisable=1&keyid=" + Request.QueryString["keyid"].ToString() + "&ismobile=0&SystemID=" + Request.QueryString["SystemID"].ToString() + "&mobileno=" + txtMobileNo.Text);
        }
        else
        {
            Response.Redirect("NLPUpdateCustomerInformation.aspx?linkdisable=0&keyid=" + Request.QueryString["keyid"].ToString() + "&ismobile=0&SystemID=" + Request.QueryString["SystemID"].ToString() + "&mobileno=" + txtMobileNo.Text);
        }
    }

    /// <summary>
    /// Reloads without mobileno or ismobile, so filldetail takes both from the database, and the
    /// email link is disabled.
    /// </summary>
    protected void btnback2_Click(object sender, EventArgs e)
    {
        Response.Redirect("NLPUpdateCustomerInformation.aspx?keyid=" + Request.QueryString["keyid"].ToString() + "&SystemID=" + Request.QueryString["SystemID"].ToString() + "&linkdisable=0");
    }

    /// <summary>
    /// Starts email verification. It disables the link, runs the client script, and stores a new
    /// GUID in Session for UpdateTimer_Tick to poll. It then records a pending entry for keyid and
    /// SystemID through InsertData and emails a link that carries the GUID.
    /// </summary>
    protected void lnkEmailVerification_Click(object sender, EventArgs e)
    {
        int IsMobileVerified;
        int IsEmailVerified;
        IsMobileVerified = 0;
        IsEmailVerified = 0;
        lnkEmailVerification.Enabled = false;
        lnkEmailVerification.Attributes.Add("disabled", "disabled");

        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "$('#myButton').click();disable();", true);
        Guid UID;
        UID = System.Guid.NewGuid();
        Session["VerificationId"] = UID;

        if (imgMobile.Visible == true)
        {
            IsEmailVerified = 1;
        }
        else
        {
            IsEmailVerified = 0;
        }
        NLP.InsertData(Convert.ToInt64(Request.QueryString["keyid"].ToString()), Request.QueryString["SystemID"].ToString(), txtEmailID.Text.Trim(), txtMobileNo.Text, IsEmailVerified, IsMobileVerified, UID);





        string athurl;
        string href;

        athurl = url + "EmailConfirmation.aspx?UID=" + UID + "&EmailID=" + txtEmailID.Text.Trim();
        href = string.Format("<a href=\"{0}\">click here To verify Your Email</a>", athurl);
        NLP.SendEmail("no-reply@kdksoftware.com", txtEmailID.Text, "Verification Email", href);


    }

    /// <summary>
    /// Accepts the code only if it matches the one in Session and the box still holds the number
    /// the code was sent to. On success, it saves the number, clears both Session values so the
    /// code cannot be reused, and redirects with ismobile=1 so the reload shows the mobile as
    /// verified.
    /// </summary>
    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        if (Session["authcodeFinal"].ToString() == txtauthenticationcode.Text.Trim() && Session["authcodeMobile"] != null && Session["authcodeMobile"].ToString() == txtMobileNo.Text)
        {
            NLP.UpdateMobileNo(Convert.ToInt64(Request.QueryString["keyid"].ToString()), txtMobileNo.Text);

            lnkmobileverification.Enabled = false;
            lnkmobileverification.Visible = false;
            imgMobile.Visible = true;

            Session["authcodeFinal"] = "";
            Session["authcodeMobile"] = null;
            ViewState["Mobile"] = txtMobileNo.Text.Trim();
            // Carries the email link state across the redirect, as btnback_Click does.
            if (lnkEmailVerification.Enabled == true)
            {
                Response.Redirect("NLPUpdateCustomerInformation.aspx?linkdisable=1&keyid=" + Request.QueryString["keyid"].ToString() + "&SystemID=" + Request.QueryString["SystemID"].ToString() + "&ismobile=1");
            }
            else
            {
                Response.Redirect("NLPUpdateCustomerInformation.aspx?linkdisable=0&keyid=" + Request.QueryString["keyid"].ToString() + "&SystemID=" + Request.QueryString["SystemID"].ToString() + "&ismobile=1");
            }
        }
        else
        {
            // Fires the same client click as on sending, so the code can be entered again.
            lblmsg.Text = "Code is Wrong please try again";
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "$('#myButton2').click();", true);

        }
    }


    /// <summary>
    /// Re-sends the link for the pending GUID. new Guid throws if Session holds no GUID, for
    /// example after the address change sets it to "".
    /// </summary>
    protected void btnresendlink_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterClientScriptBlock(Page, GetType(), "msg", "$('#myButton').click();", true);

        Guid UID = new Guid(Session["VerificationId"].ToString());



        string athurl;
        string href;


        athurl = url + "EmailConfirmation.aspx?UID=" + UID + "&EmailID=" + txtEmailID.Text.Trim();

        href = string.Format("<a href=\"{0}\">click here To verify Your Email</a>", athurl);
        NLP.SendEmail("no-reply@kdksoftware.com", txtEmailID.Text, "Verification Email", href);

    }

    /// <summary>
    /// Unlocks the mobile box; txtmobileno_TextChanged locks it again once a value is accepted.
    /// </summary>
    protected void lnkEditMobile_Click(object sender, EventArgs e)
    {
        txtMobileNo.Enabled = true;
        btnUpdate.Enabled = true;
    }

    /// <summary>
    /// Unlocks the email box; txtemailid_TextChanged locks it again when the value is not a
    /// duplicate.
    /// </summary>
    protected void lnkEditEmail_Click(object sender, EventArgs e)
    {
        txtEmailID.Enabled = true;
        btnUpdate.Enabled = true;
    }
    /// <summary>
    /// Saves nothing itself. When both ticks show, it enables Next and calls the client function
    /// updating(); otherwise it calls updating2().
    /// </summary>
    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        if (imgEmail.Visible == true && imgMobile.Visible == true)
        {
            btnNext.Enabled = true;

            ScriptManager.RegisterStartupScript(Page, GetType(), "javascript", "javascript:updating();", true);
        }
        else
        {
            ScriptManager.RegisterStartupScript(Page, GetType(), "javascript", "javascript:updating2();", true);
        }
    }

    /// <summary>
    /// Re-checks both ticks on the server before moving on. The lookup uses "KeyID" while the rest
    /// uses "keyid"; this works because Request.QueryString keys are case-insensitive.
    /// </summary>
    protected void btnNext_Click(object sender, EventArgs e)
    {
        if (imgEmail.Visible == true && imgMobile.Visible == true)
        {
            Response.Redirect("NLPNew.aspx?EmailID=" + txtEmailID.Text + "&keyid=" + Request.QueryString["KeyID"].ToString() + "&SystemID=" + Request.QueryString["SystemID"].ToString());
        }
        else
        {
            ScriptManager.RegisterStartupScript(Page, GetType(), "javascript", "javascript:updating2();", true);
        }
    }

    /// <summary>
    /// Leaves for the login page without saving anything from the form.
    /// </summary>
    protected void btnremindmelater_Click(object sender, EventArgs e)
    {
        Response.Redirect("login.aspx");
    }
}
