/*
 * Handles a forgotten-password form, where the user gives company id, user name, secret question
 * and answer, and email, and must pass a captcha. On the first load the question list is filled,
 * and a message named by the Mesg query value is shown. btnsave_Click checks the answers, resets
 * the password, and sends the new one by email. It also sends it by SMS when a mobile number is
 * found. Page_PreInit swaps in the EVROTEC master page for that SAAS type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;

public partial class frmForgetPassword : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Declarations
    clsCPfrmSignUp Prop = new clsCPfrmSignUp();
    clsFillControl fillCtrl = new clsFillControl();
    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    clsCommonfunction clsComm = new clsCommonfunction();


    #endregion

    protected void Page_PreInit(object sender, EventArgs e)
    {
        // MasterPageFile can only be set in PreInit, before the master page is applied; ToLower
        // makes the type match regardless of case.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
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
        try
        {
            string sNewPassword = string.Empty;
            // ValidateCaptcha stores its result in UserValidated, which the next line reads.
            ccJoin.ValidateCaptcha(txtVerify.Text);
            if (ccJoin.UserValidated)
            {
                // setProperty converts the selected question with Convert.ToInt16, which throws on
                // a non-numeric value; the catch below then shows that exception's text in
                // lblMessage.
                setProperty();
                if (frmSignUp.CheckValidUserforForgetPassword(txtCompanyId.Text, txtUserName.Text,
                    ddlSecreatQuestion.SelectedValue, txtAnswer.Text , txtEmail.Text))
                {
                    // The reset runs only after company id, user name, question, answer and email
                    // all pass CheckValidUserforForgetPassword, and the returned password is what
                    // gets mailed.
                    sNewPassword = frmSignUp.ResetPassword(txtCompanyId.Text, txtUserName.Text);
                    clsComm.SendEmail(MailFormat.getForgetPasswordMailSubject(), MailFormat.getForgetPasswordMailBody(txtCompanyId.Text, txtUserName.Text, sNewPassword), txtEmail.Text);
                    // The mobile lookup is keyed by the company id and the literal "Mobile"; an
                    // empty result skips the SMS.
                    string smobile = frmSignUp.getMobile(txtCompanyId.Text, "Mobile");
                    if (smobile != "")
                    {
                        clsComm.SendSMS(smobile, MailFormat.getForgetPasswordSMSText(txtCompanyId.Text, txtUserName.Text, sNewPassword));
                    }
                    Response.Redirect("Default.aspx");
                }
                else
                {
                    // Each failure path clears the verify box, so the user must enter the captcha
                    // text again.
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
            lblMessage.Text = ex.Message.ToString();
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }
    #endregion

    #region Function
    private void fillControls()
    {
        fillCtrl.FillSecreatQuestion(ddlSecreatQuestion);
    }
    private void setProperty()
    {
        Prop.sCompanyId = txtCompanyId.Text;
        Prop.sLoginId = txtUserName.Text;
        Prop.nScrQestionId = Convert.ToInt16(ddlSecreatQuestion.SelectedValue);
        Prop.sScrAnswer = txtAnswer.Text;
    }
    private void DisplayMessage()
    {
        // Only the key Save maps to a message; any other value blanks the label, and a missing key
        // leaves it as it was.
        if (Request.QueryString["Mesg"] != null)
        {
            string sMessageKey = Request.QueryString["Mesg"].ToString();
            switch (sMessageKey)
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
