/*
 * Sign-up page that sends users who already have the userSmartDown cookie straight to
 * SmartDown.aspx. On submit, ValidateFormData checks the name, password and mobile number against
 * regular expressions. It returns one combined message string, and the click handler adds that
 * string to the form as a red label.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class SDSignUp : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.Cookies["userSmartDown"] != null)
        {
            Response.Redirect("~/SmartDown.aspx");
        }
    }

    protected void signUpBtn_Click(object sender, EventArgs e)
    {
        // Manually call the regular expression validation
        string result = ValidateFormData();

        // An empty string means every check passed, so nothing is shown.
        if (result != "")
        {
            // If there are validation errors, display them
            Label errorLabel = new Label();
            errorLabel.Text = result;
            errorLabel.ForeColor = System.Drawing.Color.Red;
            // Each failed submit adds a new label, and each message ends in a <br> so the messages
            // appear on separate lines.
            form1.Controls.Add(errorLabel);
            return;
        }
    }

    private string ValidateFormData()
    {
        string result = "";

        // The name must have at least one character, made of letters and whitespace only, so
        // digits or hyphens fail.
        if (!Regex.IsMatch(name.Text, "^[a-zA-Z\\s]+$"))
        {
            result += "Name can only contain alphabet characters.<br>";
        }

        // The password needs eight or more characters from letters, digits, dot, underscore,
        // whitespace, @, $ and ^.
        if (!Regex.IsMatch(password.Text, "^[a-zA-Z0-9._\\s@$^]{8,}$"))
        {
            result += "Password must have at least 8 characters and can contain: alphabet, number, _, ., $, @.<br>";
        }

        // Accepts ten digits grouped 3-3-4, with optional brackets around the first group and an
        // optional hyphen or space between groups. For example, "(555) 123-4567" and "5551234567"
        // both match.
        if (!Regex.IsMatch(mobileNumber.Text, @"^\(?([0-9]{3})\)?[- ]?([0-9]{3})[- ]?([0-9]{4})$"))
        {
            result += "Invalid phone number format.<br>";
        }

        return result;
    }

    protected void btnSignIn_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SmartDown.aspx");
    }
}
