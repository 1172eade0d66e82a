/*
 * Resets a forgotten password after checking a captcha and the user's company id, login, secret
 * question, answer and email. On success, the new password from the sign-up business object is
 * emailed to the user. It is also sent by SMS when a mobile number is on file, and the browser
 * then returns to Default.aspx. On first load, the secret-question list is filled and an optional
 * status message from the query string is shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;

 public partial class frmForgetPassword : System.Web.UI.Page
    {
     /// <summary>
     /// A master page can only be changed during PreInit. The comparison is lower-cased, so any
     /// casing of the configured value matches.
     /// </summary>
     protected void Page_preInit(object sender, EventArgs e)
     {
         if (clsVersion.SAAStype().ToLower() == "evrotec")
         {
             this.MasterPageFile = "EVROTECMasterPage.Master";
         }
     }
        #region Variable Declaration
            BLayer.clsCPfrmSignUp Prop = new clsCPfrmSignUp();
            BLayer.clsFillControl fillCtrl = new clsFillControl();
            BLayer.clsFrmSignUp frmSignUp = new clsFrmSignUp();
            BLayer.clsCommonfunction clsComm = new clsCommonfunction();
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                fillControls();
                DisplayMessage();
            }
        }
        protected void btnsave_Click(object sender, EventArgs e)
        {
            String newPassword = string.Empty;
            try
            {
                // UserValidated is read right after ValidateCaptcha, so the validation call must
                // come first.
                ccJoin.ValidateCaptcha(txtVerify.Text);
                if (ccJoin.UserValidated)
                {
                    setProperty();
                    // The reset only goes ahead when this check returns true for the five entered
                    // values; otherwise the user gets a mismatch alert.
                    if (frmSignUp.CheckValidUserforForgetPassword(txtCompanyId.Text, txtUserName.Text, ddlSecreatQuestion.SelectedValue, txtAnswer.Text,txtEmail.Text) == true)
                    {
                        newPassword = frmSignUp.ResetPassword(txtCompanyId.Text, txtUserName.Text);
                        clsComm.SendEmail(MailFormat.getForgetPasswordMailSubject(), MailFormat.getForgetPasswordMailBody(txtCompanyId.Text, txtUserName.Text, newPassword), txtEmail.Text);
                        String mobile = frmSignUp.getMobile(txtCompanyId.Text, "Mobile");
                        // An empty mobile number skips the SMS, since the email has already been
                        // sent.
                        if(mobile!="")
                        clsComm.SendSMS(mobile,MailFormat.getForgetPasswordSMSText(txtCompanyId.Text, txtUserName.Text, newPassword));
                        Response.Redirect("Default.aspx");
                    }
                    else
                    {
                        // Clearing the verification box forces a fresh captcha entry after every
                        // failed attempt.
                        txtVerify.Text = "";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('User Information mis-match. Please verify & try again !');", true);
                    }
                }
                else
                {
                    txtVerify.Text = "";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please write correct word verification code !');", true);
                }
            }
            catch(Exception ex)
            {
                // Any exception lands here, including a non-numeric question id in setProperty or
                // one thrown by the business calls. Its message is shown in the label instead of
                // an alert.
                txtVerify.Text = "";
                lblMessage.Text = ex.Message.ToString();
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("Default.aspx");
        }
        #endregion

        #region Functions
        private void fillControls()
        {
            fillCtrl.FillSecreatQuestion(ddlSecreatQuestion);
        }
        private void setProperty()
        {
            Prop.sCompanyId = txtCompanyId.Text;
            Prop.sLoginId = txtUserName.Text;
            // Convert.ToInt16 throws on a non-numeric or out-of-range value, and btnsave_Click's
            // catch reports that error.
            Prop.nScrQestionId = (short)Convert.ToInt16(ddlSecreatQuestion.SelectedValue);
            Prop.sScrAnswer = txtAnswer.Text;
        }
    
        private void DisplayMessage()
        {
           if(Request.QueryString["Mesg"]!=null)
            {
                 String StrMesgFlag=Request.QueryString["Mesg"].ToString();
                 // Only the value Save maps to a resource text. Any other value blanks the label,
                 // and a missing Mesg key leaves the label untouched.
                 switch(StrMesgFlag)
                 {
                     case "Save":
                         lblMessage.Text = Resources.Message.Save;
                         break;
                     default:
                         lblMessage.Text = String.Empty;
                         break;
                 }
            }
        }
        #endregion
    }
