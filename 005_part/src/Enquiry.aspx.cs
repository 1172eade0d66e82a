/*
 * Runs an enquiry form with a captcha. On first load it configures the captcha control and
 * attaches its validation callback. On submit it checks the typed code and the page validators,
 * and asks General_BLL.Alert whether the lowercased email should stop the save. It then
 * HTML-encodes the fields into a parameter hashtable for Hot_BLL.Save and clears the inputs.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using System.Web.Mail;
using System.Net.Mail;
using MSCaptcha;

public partial class Enquiry : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session["BtnFlag"] = "";
            ccJoin.UserValidationCallback += new MSCaptcha.CaptchaControl.UserValidationHandler(ccJoin_UserValidationCallback);
            btnTrydifferentCode.Attributes.Add("style", "cursor:pointer");
            ccJoin.CaptchaBackgroundNoise = CaptchaImage.BackgroundNoiseLevel.None;
            ccJoin.CaptchaLineNoise = CaptchaImage.LineNoiseLevel.None;
            ccJoin.CaptchaMinTimeout = 5;
            ccJoin.CaptchaFontWarping = CaptchaImage.FontWarpFactor.Low;
        }
        Page.Title = "Northbay Health - Join Us";
    }
    protected void ccJoin_UserValidationCallback(object sender, MSCaptcha.ValidationEventArgs args)
    {
        // The comparison ignores case, and a new captcha is generated after every check, whether
        // it passed or failed.
        args.UserValidated = this.txtVerify.Text.Equals(this.ccJoin.UserValidationString, StringComparison.InvariantCultureIgnoreCase);
        ccJoin.RegenerateCaptcha();
    }
    protected void btnsave_Click(object sender, EventArgs e)
    {
        // This match against CaptchaText is exact and case-sensitive, and it must pass together
        // with the validators; otherwise focus returns to the name box.
        if (txtVerify.Text == ccJoin.CaptchaText && Page.IsValid)
        {
            Hot_BLL BLL = new Hot_BLL();
            Hashtable hash = new Hashtable();

            // A true result ends the handler before anything is saved or cleared, so the entered
            // values stay on the form.
            if (Alert(email.Text.Trim().ToLower()) == true)
            {
                return;
            }

            hash.Clear();
            // Values are HTML-encoded before storage, so "A & B" is saved as "A &amp; B".
            hash.Add("@name", HttpUtility.HtmlEncode(name.Text.ToString().Trim()));
            hash.Add("@comName", HttpUtility.HtmlEncode(comName.Text.ToString().Trim()));
            hash.Add("@email", HttpUtility.HtmlEncode(email.Text.Trim()));
            hash.Add("@phone", HttpUtility.HtmlEncode(phone.Text.Trim()));
            // The address is uppercased before encoding, so "main st" is stored as "MAIN ST".
            hash.Add("@Address", HttpUtility.HtmlEncode(Address.Text.Trim().ToUpper()));
            // Every save sends Branch as the string "0" and Flag as the character 'A'.
            hash.Add("@Branch", "0");
            hash.Add("@Flag", 'A');
            int Id = BLL.Save(hash);

            clear();
        }
        else
        {
            name.Focus();
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        clear();
    }

    /// <summary>
    /// Only the five input boxes are emptied; txtVerify keeps its text.
    /// </summary>
    public void clear()
    {
        name.Text = "";
        email.Text = "";
        phone.Text = "";
        comName.Text = "";
        Address.Text = "";
    }

    /// <summary>
    /// Passes the email unchanged to General_BLL.Alert and returns its answer.
    /// </summary>
    public bool Alert(string emailId)
    {
        string emailId1 = emailId;
        bool Flag;
        General_BLL Ge_BLL = new General_BLL();
        Flag = Ge_BLL.Alert(emailId1);
        return Flag;
    }
}
