/*
 * Resets a forgotten password after checking the captcha and the user's company id, user name,
 * secret question, answer and email. On first load the page fills the secret-question list and
 * shows any message passed in the query string. When the save button is clicked and both checks
 * pass, the new password is emailed, also sent by SMS if a mobile number is found, and the user is
 * sent back to Default.aspx. Otherwise the captcha box is cleared and an alert or error text is
 * shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class frmForgetPassword : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }

    /// <summary>
    /// These business-layer helpers are created with each page instance, so they hold no state
    /// between postbacks.
    /// </summary>
    BLayer.clsCPfrmSignUp Prop = new BLayer.clsCPfrmSignUp();
    BLayer.clsFillControl fillCtrl = new BLayer.clsFillControl();
    BLayer.clsFrmSignUp frmSignUp = new BLayer.clsFrmSignUp();
    BLayer.clsCommonfunction clsComm = new BLayer.clsCommonfunction();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The controls are filled only on the first request, so the user's question choice is kept
        // on postback.
        if (!IsPostBack)
        {
            fillControls();
            DisplayMessage();
        }
    }

    protected void btnsave_Click(object sender, EventArgs e)
    {
        try
        {
            string password = string.Empty;
            // ValidateCaptcha sets UserValidated, which is read next, so this call must come
            // first.
            ccJoin.ValidateCaptcha(txtVerify.Text);
            if (ccJoin.UserValidated)
            {
                this.setProperty();
                // All five entered values must match the stored account before anything changes.
                if (frmSignUp.CheckValidUserforForgetPassword(txtCompanyId.Text, txtUserName.Text, ddlSecreatQuestion.SelectedValue, txtAnswer.Text, txtEmail.Text))
                {
                    // The reset password is returned here and passed unchanged to both the email
                    // and the SMS text.
                    password = frmSignUp.ResetPassword(txtCompanyId.Text, txtUserName.Text);
                    clsComm.SendEmail(MailFormat.getForgetPasswordMailSubject(), MailFormat.getForgetPasswordMailBody(txtCompanyId.Text, txtUserName.Text, password), txtEmail.Text);
                    // The mobile number is looked up by company id alone, and an empty result
                    // skips the SMS.
                    string mobile = frmSignUp.getMobile(txtCompanyId.Text, "Mobile");
                    if (mobile != "")
                    {
                        clsComm.SendSMS(mobile, MailFormat.getForgetPasswordSMSText(txtCompanyId.Text, txtUserName.Text, password));
                    }
                    Response.Redirect("Default.aspx");
                }
                else
                {
                    // The captcha box is cleared on every failure path so a new code must be
                    // typed.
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
        catch (Exception ex)
        {
            txtVerify.Text = "";
            // Any exception, including a non-numeric question value in setProperty, ends here and
            // its message is shown on the page.
            lblMessage.Text = ex.Message.ToString();
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }

    #region User Defined Function
    /// <summary>
    /// Fill User Controls  
    /// </summary>
    private void fillControls()
    {
        fillCtrl.FillSecreatQuestion(ddlSecreatQuestion);
    }

    /// <summary>
    /// Set Property 
    /// </summary>
    private void setProperty()
    {
        Prop.sCompanyId = txtCompanyId.Text;
        Prop.sLoginId = txtUserName.Text;
        // Convert.ToInt16 throws unless the selected value is a number in the Int16 range.
        Prop.nScrQestionId = Convert.ToInt16(ddlSecreatQuestion.SelectedValue);
        Prop.sScrAnswer = txtAnswer.Text;
    }
    private void DisplayMessage()
    {
        // Only the value "Save" shows text; any other value clears the label, and a missing
        // parameter leaves it unchanged.
        if (Request.QueryString["Mesg"] != null)
        {
            switch (Request.QueryString["Mesg"].ToString())
            {
                case "Save":
                    lblMessage.Text = Resources.Message.Save;
                    break;
                default:
                    lblMessage.Text = string.Empty;
                    break;
            }
        }
    }
    #endregion
}
