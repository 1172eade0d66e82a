/*
 * Lets a customer review the registration details loaded from the web service for a key ID and
 * verify an email address and a mobile number before going on to NLPNew.aspx. Email verification
 * records a new GUID with the service, keeps it in Session["VerificationId"] and emails a
 * confirmation link. A timer then polls the service until that GUID reports status 1. Mobile
 * verification keeps a one-time code and the target number in session, sends the code by SMS, and
 * checks it on submit. The visibility of imgEmail and imgMobile is the verified state that Next
 * and Update test. ViewState keeps the loaded email, mobile and flags, and query-string values
 * (keyid, SystemID, mobileno, ismobile, linkdisable) carry state across the page's redirects to
 * itself.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Security.Cryptography;
using WinReg;
using System.Data.SqlClient;
using System.Web.Mail;
using DbLayer;


public partial class NLPUpdateCustomerInformation : System.Web.UI.Page
{

    clsDBOperation ObjOP = new clsDBOperation();
    clsGeneralInfo objGen = new clsGeneralInfo();
    Hashtable hstParameters = new Hashtable();
    DataSet ds = new DataSet();
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    WinReg.ClsMain cl = new ClsMain("REPLACE_WITH_REGISTRY_KEY");
    int Emailverified;
    int Mobileverified;
    /// <summary>
    /// Base address for the email confirmation link, rebuilt on every request.
    /// </summary>
    string url;
    protected void Page_Load(object sender, EventArgs e)
         {

      
            // Resolving "." against the request URL drops the page name and keeps the folder,
            // ending in a slash, so that "EmailConfirmation.aspx" can be appended directly.
            url = new Uri(Request.Url, ".").OriginalString;
            // Fields are filled only on the first request; on postbacks the controls and ViewState
            // keep the values the user has edited.
            if (!Page.IsPostBack)
            {
                // Both contact boxes stay locked until the matching edit link is clicked.
                txtMobileNo.Enabled = false; txtEmailID.Enabled = false;
                filldetail();

            }
       }

    /// <summary>
    /// Polling stops when Session["VerificationId"] is missing or an empty string, which is how a
    /// changed email address stops the check. Status 1 shows the email tick, turns the timer off
    /// and enables Next.
    /// </summary>
    protected void UpdateTimer_Tick(object sender, EventArgs e)
    {
        if (Session["VerificationId"] != null)
        {
            if (Session["VerificationId"].ToString() != "")
            {
                Guid utrgid = new Guid(Session["VerificationId"].ToString());
                int status;
                status = NLP.GetEmailverificationstatus(utrgid);
                if (status == 1)
                {
                    lnkEmailVerification.Visible = false;
                    lnkEmailVerification.Enabled = false;
                    imgEmail.Visible = true;
                    UpdateTimer.Enabled = false;
                    btnNext.Enabled = true;
                }
            }
        }
    }
    /// <summary>
    /// Draws four random bytes and maps their unsigned value into 100..9998, so the code has three
    /// or four digits; for example 10000 % 9899 = 101, giving "201".
    /// </summary>
    private static string GenerateOtp()
    {
        byte[] bytes = new byte[4];
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(bytes);
        }
        return (100 + (int)(BitConverter.ToUInt32(bytes, 0) % 9899)).ToString();
    }
    private void filldetail()
    {

        // The keyid query value must parse as a long, and the service result must have at least
        // one row, because row 0 is read without a check.
        DataSet ds = NLP.GetCustomerDetails(Convert.ToInt64(Request.QueryString["keyid"].ToString()));
        txtCompanyname.Text = ds.Tables[0].Rows[0]["CompanyName"].ToString();
        txtAddress.Text = ds.Tables[0].Rows[0]["Address2"].ToString();        
        txtCountry.Text = "INDIA";
        txtState.Text = ds.Tables[0].Rows[0]["StateName"].ToString();
        txtCity.Text = ds.Tables[0].Rows[0]["CityName"].ToString();
        txtFirstname.Text = ds.Tables[0].Rows[0]["FirstName"].ToString();
        txtMiddleName.Text = ds.Tables[0].Rows[0]["MiddleName"].ToString();
        txtLastName.Text = ds.Tables[0].Rows[0]["LastName"].ToString();
        // A mobileno value in the query string comes from this page's own redirects and keeps the
        // number the user typed instead of the stored one.
        if (Request.QueryString["mobileno"] != null)
        {
            txtMobileNo.Text = Request.QueryString["mobileno"].ToString(); ;
        }
        else
        {
            txtMobileNo.Text = ds.Tables[0].Rows[0]["Mobile1"].ToString();
        }
        txtAlternateNo.Text = ds.Tables[0].Rows[0]["Mobile2"].ToString();
        txtEmailID.Text = ds.Tables[0].Rows[0]["Email"].ToString();
        txtSystemID.Text = Request.QueryString["SystemID"].ToString();
        txtLicenseNo.Text = ds.Tables[0].Rows[0]["LicenseKey"].ToString();
        // The database flag is kept in ViewState because the page's handlers read it on later
        // postbacks.
        ViewState["Emailverified"] = Convert.ToInt16(ds.Tables[0].Rows[0]["IsEmailVerified"].ToString());
        // ismobile=1 is sent after a successful code check and ismobile=0 by the back button, and
        // either overrides the database flag.
        if (Request.QueryString["ismobile"] != null)
        {
           ViewState["Mobileverified"] = Convert.ToInt16(Request.QueryString["ismobile"].ToString());
        }
        else
        {
           ViewState["Mobileverified"] = Convert.ToInt16(ds.Tables[0].Rows[0]["IsMobileVerified"].ToString());
        }
        txtProductname.Text = ds.Tables[0].Rows[0]["ProductName"].ToString();
        // These are the stored values: invalid edits are reset to them, and comparing against them
        // shows whether the user changed an address.
        ViewState["Email"] = ds.Tables[0].Rows[0]["Email"].ToString();
        ViewState["Mobile"] = ds.Tables[0].Rows[0]["Mobile1"].ToString();
        if (Convert.ToInt16(ViewState["Emailverified"]) == 1)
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
        // Next is enabled only when both ticks are visible, which means both channels are
        // verified.
        if (imgEmail.Visible == true && imgMobile.Visible == true)
        {
            btnNext.Enabled = true;
        }
        else
        {
            btnNext.Enabled = false;
        }
        // linkdisable=0 keeps the email link visible but not clickable; any other value leaves the
        // state set above.
        if (Request.QueryString["linkdisable"] != null)
        {
            if (Request.QueryString["linkdisable"].ToString() == "0")
            {
                lnkEmailVerification.Enabled = false;
                lnkEmailVerification.Attributes.Add("disabled", "disabled");
            }
        }
    }
    /// <summary>
    /// The duplicate lookup runs before any validation. Checks then apply in order: a blank box
    /// ends the handler with an alert, a regex mismatch resets the stored email and ends the
    /// handler, and a duplicate resets the stored email and goes on. Only a valid, unique address
    /// locks the box.
    /// </summary>
    protected void txtemailid_TextChanged(object sender, EventArgs e)
    {
        long duplicate = NLP.DuplicateCheckEmail(Convert.ToInt64(Request.QueryString["keyid"].ToString()), txtEmailID.Text);
        System.Text.RegularExpressions.Regex reg =
    new System.Text.RegularExpressions.Regex(@"^\w+([\.-]?\w+)*@\w+([\.-]?\w+)*(\.\w{2,3})+$");
        System.Text.RegularExpressions.Match match
            = System.Text.RegularExpressions.Regex.Match
            (txtEmailID.Text, "^\\w+([\\.-]?\\w+)*@\\w+([\\.-]?\\w+)*(\\.\\w{2,3})+$");
        if (txtEmailID.Text.Trim() == "")
        {
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "Blankemail()", true);
            lnkEmailVerification.Enabled = false;
            lnkEmailVerification.Attributes.Add("disabled", "disabled");
            return;
        }
        else if (!match.Success)
        {
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "wrongemail()", true);
            lnkEmailVerification.Enabled = false;
            lnkEmailVerification.Attributes.Add("disabled", "disabled");
            txtEmailID.Text = ViewState["Email"].ToString();
            return;
        }
        else if (duplicate > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "alert(' Email ID. entered by you is already registered for another customer.Please enter another Email ID.')", true);
            txtEmailID.Text = ViewState["Email"].ToString();
        }
        else
        {
            txtEmailID.Enabled = false;
        }
        // The link is offered again when the address differs from the stored one or the stored one
        // was never verified. Next is then disabled and the verification id cleared, so the timer
        // stops polling the previous request.
        if (txtEmailID.Text.Trim() != ViewState["Email"].ToString() || Convert.ToInt16(ViewState["Emailverified"]) == 0)
        {
            lnkEmailVerification.Enabled = true;
            lnkEmailVerification.Visible = true;
            imgEmail.Visible = false;
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "enable()", true);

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
    /// A duplicate number, or one shorter than 10 characters or not starting with 6-9, is reset
    /// silently to the stored value. For example, "5123456789" is reset. Only a number that passes
    /// is locked in the box.
    /// </summary>
    protected void txtmobileno_TextChanged(object sender, EventArgs e)
    {
        long duplicate = NLP.DuplicateCheckMobile(Convert.ToInt64(Request.QueryString["keyid"].ToString()), txtMobileNo.Text);
        if (duplicate > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "alert(' Mobile No. entered by you is already registered for another customer.Please enter another mobile No.')", true);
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

        // As with email, a changed or unverified number needs the mobile link, and Next is
        // disabled until verification runs again.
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
    /// The code and the number it was sent to are both kept in session, so a code can't confirm a
    /// number that was edited afterwards. A copy goes by email only when an email address is
    /// present.
    /// </summary>
    protected void lnkmobileverification_Click(object sender, EventArgs e)
    {
        Guid utrgid = Guid.NewGuid();
        string PIN = GenerateOtp();
        Session["authcodeFinal"] = PIN;
        Session["authcodeMobile"] = txtMobileNo.Text;
        string messsage = "Your One Time Password (OTP) is " + PIN + ". Use this Password to verify your Mobile No. -GALNELIO Software";
        messsage = "Your One Time Password (OTP) is " + PIN + " -GALNELIO Software";
        NLP.SendSMS(messsage, txtMobileNo.Text, "SMS_TEMPLATE_ID");
        if (txtEmailID.Text.Trim() != "")
        {
            NLP.SendEmail("no-reply@kdksoftware.example", txtEmailID.Text.Trim(), "Verification Email", "Your One Time Password (OTP) is " + PIN + ". Please use this for your Mobile No. verification. -GALNELIO Software");
        }
        // Clicks the client element myButton2 in script after the postback.
        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "$('#myButton2').click();", true);

    }
    /// <summary>
    /// Sends the code already in session again when one exists, so a code sent earlier stays valid;
    /// a new one is made only when the session holds none.
    /// </summary>
    protected void lbResendCode_Click(object sender, EventArgs e)
    {
        Guid utrgid = Guid.NewGuid();
        string PIN;
        if (Session["authcodeFinal"] == null)
        {
            PIN = GenerateOtp();
        }
        else
        {
            PIN = System.Convert.ToString(Session["authcodeFinal"]);
        }

        string messsage = "Your One Time Password (OTP) is " + PIN + ". Use this Password to verify your Mobile No. -GALNELIO Software";
        messsage = "Your One Time Password (OTP) is " + PIN + " -GALNELIO Software";
        NLP.SendSMS(messsage, txtMobileNo.Text, "SMS_TEMPLATE_ID");
        if (txtEmailID.Text.Trim() != "")
        {
            NLP.SendEmail("no-reply@kdksoftware.example", txtEmailID.Text.Trim(), "Verification Email", "Your One Time Password (OTP) is " + PIN + ". Please use this for your Mobile No. verification. -GALNELIO Software");
        }
        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "$('#myButton2').click();", true);
    }
    /// <summary>
    /// Reloads the page with ismobile=0 and the typed mobile number. linkdisable is 1 or 0
    /// depending on whether the email link is clickable now, so the reload keeps that state.
    /// </summary>
    protected void btnback_Click(object sender, EventArgs e)
    {
        if (lnkEmailVerification.Enabled)
        {
            Response.Redirect("NLPUpdateCustomerInformation.aspx?linkdisable=1&keyid=" + Request.QueryString["keyid"].ToString() + "&ismobile=0" + "&SystemID=" + Request.QueryString["SystemID"].ToString() + "&mobileno=" + txtMobileNo.Text);
        }
        else
        {
            Response.Redirect("NLPUpdateCustomerInformation.aspx?linkdisable=0&keyid=" + Request.QueryString["keyid"].ToString() + "&ismobile=0" + "&SystemID=" + Request.QueryString["SystemID"].ToString() + "&mobileno=" + txtMobileNo.Text);
        }      
    }
    /// <summary>
    /// Reloads with the email link disabled and without mobileno or ismobile, so both come back
    /// from the service data.
    /// </summary>
    protected void btnback2_Click(object sender, EventArgs e)
    {
        Response.Redirect("NLPUpdateCustomerInformation.aspx?keyid=" + Request.QueryString["keyid"].ToString() + "&SystemID=" + Request.QueryString["SystemID"].ToString() + "&linkdisable=0");
    }
    /// <summary>
    /// The link is disabled first so a second click can't send another request. The new GUID is
    /// both the record key passed to InsertData and the UID in the emailed link. The timer polls
    /// the service for its status through the session copy.
    /// </summary>
    protected void lnkEmailVerification_Click(object sender, EventArgs e)
    {
        int mobstatus = 0;
        int ipadd = 0;
        lnkEmailVerification.Enabled = false;
        lnkEmailVerification.Attributes.Add("disabled", "disabled");
        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "$('#myButton').click();disable();", true);
        Guid utrgid = Guid.NewGuid();
        Session["VerificationId"] = utrgid;
        // Tells the service whether the mobile number is already verified, based on the tick shown
        // now; the value passed in ipadd is always 0.
        if (imgMobile.Visible == true)
        {
            mobstatus = 1;
        }
        else
        {
            mobstatus = 0;
        }
       
        NLP.InsertData(Convert.ToInt64(Request.QueryString["keyid"].ToString()), Request.QueryString["SystemID"].ToString(), (txtEmailID.Text.Trim()), (txtMobileNo.Text), (mobstatus), (ipadd), (utrgid));
        string path = url + "EmailConfirmation.aspx?UID=" + utrgid + "&EmailID=" + txtEmailID.Text.Trim();
        string str2 = string.Format("<a href=\"{0}\">click here To verify Your Email</a>", path);
        NLP.SendEmail("no-reply@kdksoftware.example", txtEmailID.Text, "Verification Email", str2);
    }
    /// <summary>
    /// The entered code must equal the session code, and the number in the box must equal the one
    /// the code was sent to.
    /// </summary>
    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        if (Session["authcodeFinal"].ToString() == txtauthenticationcode.Text.Trim() && Session["authcodeMobile"] != null && Session["authcodeMobile"].ToString() == txtMobileNo.Text)
        {
            NLP.UpdateMobileNo(Convert.ToInt64(Request.QueryString["keyid"].ToString()), txtMobileNo.Text);
            lnkmobileverification.Enabled = false;
            lnkmobileverification.Visible = false;
            imgMobile.Visible = true;
            // The session code and number are cleared after a match.
            Session["authcodeFinal"] = "";
            Session["authcodeMobile"] = null;
            ViewState["Mobile"] = txtMobileNo.Text.Trim();
            // Redirects with ismobile=1 so the reload shows the mobile tick whatever the database
            // flag says. linkdisable keeps the email link state, and because mobileno is omitted
            // the number is read from Mobile1 in the service data.
            if (lnkEmailVerification.Enabled)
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
            lblmsg.Text = "Code is Wrong please try again";
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "$('#myButton2').click();", true);
        }
    }
    /// <summary>
    /// Session["VerificationId"] must hold the GUID string set by the email link click; the same id
    /// is mailed again, so the timer keeps polling the same record.
    /// </summary>
    protected void btnresendlink_Click(object sender, EventArgs e)
    {
        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "msg", "$('#myButton').click();", true);
        Guid utrgid = new Guid(Session["VerificationId"].ToString());
        string path = url + "EmailConfirmation.aspx?UID=" + utrgid + "&EmailID=" + txtEmailID.Text.Trim();
        string str2 = string.Format("<a href=\"{0}\">click here To verify Your Email</a>", path);
        NLP.SendEmail("no-reply@kdksoftware.example", txtEmailID.Text, "Verification Email", str2);
    }
    /// <summary>
    /// Unlocks the mobile box; a change in it then runs txtmobileno_TextChanged.
    /// </summary>
    protected void lnkEditMobile_Click(object sender, EventArgs e)
    {
        txtMobileNo.Enabled = true;
        btnUpdate.Enabled = true;
    }
    protected void lnkEditEmail_Click(object sender, EventArgs e)
    {
        txtEmailID.Enabled = true;
        btnUpdate.Enabled = true;
    }
    /// <summary>
    /// Runs the client script updating() when both ticks are visible, otherwise updating2(); only
    /// the first case enables Next.
    /// </summary>
    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        if (imgEmail.Visible == true && imgMobile.Visible == true)
        {
            btnNext.Enabled = true;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "javascript", "javascript:updating();", true);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "javascript", "javascript:updating2();", true);
        }
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        if (imgEmail.Visible == true && imgMobile.Visible == true)
        {
            // QueryString lookups ignore case, so "KeyID" reads the keyid value set by the earlier
            // pages.
            Response.Redirect("NLPNew.aspx?EmailID=" + txtEmailID.Text + "&keyid=" + Request.QueryString["KeyID"].ToString()+ "&SystemID=" + Request.QueryString["SystemID"].ToString());
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "javascript", "javascript:updating2();", true);
        }
    }
    protected void btnremindmelater_Click(object sender, EventArgs e)
    {
        Response.Redirect("login.aspx");
    }
}
