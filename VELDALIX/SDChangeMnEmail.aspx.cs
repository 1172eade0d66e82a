/*
 * Code-behind for a page that collects a new mobile number or email address, chosen by the session
 * value buttonClicked. On first load it relabels the title, prompts and placeholder for the email
 * case. On Send it passes the entered text to clsIMS2SD in the argument slot that matches the
 * choice. Cancel returns to the profile page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Xml.Serialization;

public class SDChangeMnEmail : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlGenericControl pageTitle;
    protected Label lblOTPMessage;
    protected Label lblNewContactPrompt;
    protected TextBox txtMobileNoEmail;
    protected Button btnSendOTP;
    protected Button btnCancel;
    protected HtmlForm form1;

    clsIMS2SD ims2sd = new clsIMS2SD();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only on the first request; on postback the label texts and placeholder persist through
        // view state.
        if (!IsPostBack)
        {
            // The as cast yields null when the key is absent or holds no string, so neither branch
            // runs and the mobile-number text from the markup stays.
            string buttonClicked = Session["buttonClicked"] as string;

            if (buttonClicked == "MobileNo")
            {
                pageTitle.InnerText = "Verify Your Mobile No.";
                lblOTPMessage.Text = "An OTP will be sent on the new Mobile No provided below:";
                lblNewContactPrompt.Text = "Please provide the new Mobile No";
                txtMobileNoEmail.Attributes["placeholder"] = "Enter the Mobile Number";
            }
            else if (buttonClicked == "Email")
            {
                pageTitle.InnerText = "Verify Your Email ID.";
                lblOTPMessage.Text = "An OTP will be sent on the new email id provided below:";
                lblNewContactPrompt.Text = "Please provide the new email id";
                txtMobileNoEmail.Attributes["placeholder"] = "Enter the Email ID";
            }
        }
    }

    protected void btnSendOTP_Click(object sender, EventArgs e)
    {
        // Unlike Page_Load, this calls ToString, so a missing buttonClicked throws
        // NullReferenceException.
        string buttonClicked = HttpContext.Current.Session["buttonClicked"].ToString();
        string enteredValue = txtMobileNoEmail.Text.ToString();

        // A value other than MobileNo or Email matches no case, and nothing is sent.
        switch (buttonClicked)
        {
            case "MobileNo":
                // The mobile number goes first with an empty second argument; the Email case swaps
                // the two slots.
                ims2sd.sendOTPToUpdateMobileOrEmail(enteredValue, "");
                break;
            case "Email":
                ims2sd.sendOTPToUpdateMobileOrEmail("", enteredValue);
                break;
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("SDProfileSubscriptions.aspx");
    }
}
