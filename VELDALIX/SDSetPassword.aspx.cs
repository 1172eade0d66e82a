/*
 * Sets a new password for the mobile number held in session, under "mobile_no" or else
 * "mobileNumber". The typed password is trimmed and checked by clsIMS2SD's "Pwd" validation. If it
 * passes, updatePassword is called with the number, an encoded value generated from that number,
 * and the new password. On success, a startup script moves the browser to Forms/main.htm.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography;

public partial class SDSetPassword : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btnUpdatePassword_Click(object sender, EventArgs e)
    {
        clsIMS2SD ims2sd = new clsIMS2SD();
        bool isValidInput = true;
        bool errFlag = true;

        // New password
        string newPwd = password.Text.Trim();

        // Marks the flow as SetPassword in session, a value that neither branch of
        // SDChangeMnEmail's load and send handlers matches.
        Session["buttonClicked"] = "SetPassword";

        // The number the user signed up with; a signed-in user's own number otherwise.
        string mobileNo = (Session["mobile_no"] ?? Session["mobileNumber"]).ToString();

        string invalidInputMessage = "Please enter new password in required format.";
        string errMessageText = string.Empty;

        // Validate password input
        isValidInput = ims2sd.validateInputValues("Pwd", "", "", "", "", "", "", "", newPwd, "");
        if (!isValidInput)
        {
            errMessageText += errMessageText.Length > 0 ? "\n" + invalidInputMessage : invalidInputMessage;
        }

        // Proceed if validation passed
        if (isValidInput)
        {
            if (errFlag)
            {
                // Update the password
                bool result = ims2sd.updatePassword(mobileNo, ims2sd.generateBase64EncodedPasswordForAutoSignIn(mobileNo), !string.IsNullOrEmpty(newPwd) ? newPwd : "");

                // A false result registers no script, so the page re-renders with no message.
                if (result)
                {
                    // Redirect to main page
                    string redirectScript = "window.location.href = 'Forms/main.htm';";
                    ClientScript.RegisterStartupScript(this.GetType(), "Redirect", redirectScript, true);
                }
            }
        }
    }
}
