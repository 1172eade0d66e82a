/*
 * Lets a user ask for an OTP to change their mobile number or email address, with the mode taken
 * from the session value "buttonClicked". On first load, the page text and input placeholder are
 * set for that mode. When the user sends, the value in the single text box goes to clsIMS2SD as
 * either the mobile or the email argument. Cancel returns to the profile page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class SDChangeMnEmail : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string buttonClicked = Session["buttonClicked"] as string;

            // Any other value, such as a missing entry or "SetPassword", leaves the markup's
            // default text in place.
            if (buttonClicked == "MobileNo")
            {
                pageTitle.InnerText = "Verify Your Mobile No."; // Change page title
                lblOTPMessage.Text = "An OTP will be sent on the new Mobile No provided below:";
                lblNewContactPrompt.Text = "Please provide the new Mobile No";
                txtMobileNoEmail.Attributes["placeholder"] = "Enter the Mobile Number";
            }
            else if (buttonClicked == "Email")
            {
                pageTitle.InnerText = "Verify Your Email ID."; // Change page title
                lblOTPMessage.Text = "An OTP will be sent on the new email id provided below:";
                lblNewContactPrompt.Text = "Please provide the new email id";
                txtMobileNoEmail.Attributes["placeholder"] = "Enter the Email ID";
            }
        }
    }

    /// <summary>
    /// ASP.NET creates a new page object for each request, so this instance lasts for one request
    /// only.
    /// </summary>
    clsIMS2SD ims2sd = new clsIMS2SD();
    protected void btnSendOTP_Click(object sender, EventArgs e)
    {
        // Retrieve the value from Session
        string buttonClicked = HttpContext.Current.Session["buttonClicked"].ToString();
        string inputText = txtMobileNoEmail.Text.ToString();
        // The same input is passed as the first argument for a mobile number or the second for an
        // email, and the other argument is left empty. Any other mode sends nothing.
        switch (buttonClicked)
        {
            case "MobileNo":
                ims2sd.sendOTPToUpdateMobileOrEmail(inputText, "");
                break;
            case "Email":
                ims2sd.sendOTPToUpdateMobileOrEmail("", inputText);
                break;
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("SDProfileSubscriptions.aspx");
    }
}
