/*
 * Handles the enquiry form. After the word verification passes, it fills an HTML acknowledgement
 * with the enquirer's name and company and mails it to the address they typed. It then mails a
 * summary of every form field to a fixed internal inbox and redirects to the thanks message page.
 * As on the other info pages, PreInit switches to EVROTECMasterPage.Master when the SaaS type is
 * "evrotec".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;

public partial class Enquiry : System.Web.UI.Page
{
    /// <summary>
    /// One helper per page instance, used for both SendEmail calls in btnsave_Click.
    /// </summary>
    BLayer.clsCommonfunction clsComm = new BLayer.clsCommonfunction();

    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnsave_Click(object sender, EventArgs e)
    {
        // The verification text is checked first. On failure no mail is sent and the handler stops
        // after queuing the client scripts.
        ccJoin.ValidateCaptcha(txtVerify.Text);
        if (!ccJoin.UserValidated)
        {

            // The two startup scripts use different keys ("Alert" and an empty key) so that both
            // get registered. A second registration with the same type and key would be ignored.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('Please write correct word verification code !');", true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
            return;
        }
        // Acknowledgement template. #UserName# and #ComapnyName# are placeholders and must be
        // spelled exactly as the Replace calls below expect.
        string strbody = "<table width=\"600\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"background-color:#006baf; height:530px; padding:9px;\">" +
        "   <tr>" +
        "     <td>" +
        "<table width=\"583\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\"  style=\"background-color:#fff; height:534px; padding-left:18px; padding-right:25px; padding-top:29px; padding-bottom:15px;\">" +
        "   <tr>" +
        "     <td valign=\"top\">" +
        "<table width=\"541\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">" +
        "   <tr>" +
        "    <td style=\"height:34px; border-bottom:#d1d1d1 1px solid;\"><span style=\"font-family:Arial, Helvetica, sans-serif; color:#F90; font-size:30px; font-weight:bold;\"><em>e</em></span><span style=\" font-family:'Arial Black', Gadget, sans-serif; color:#006baf; font-size:30px; font-weight:bold;\">XB</span><span style=\"font-family:Arial, Helvetica, sans-serif; color:#00; font-size:30px; font-weight:bold;\">ace</span></td>" +
        "   </tr>" +
        "  <tr>" +
        "     <td style=\"font-family:Arial, Helvetica, sans-serif; color:#333; font-size:13px;\"><p><br />" +
        "         <br />" +
        "         Dear <span>#UserName#</span> (<span>#ComapnyName#</span>),<br />" +
        "     </p>" +
        "      <p>Thank you for connecting with us. </p>" +
        "<p>If you have any comments/questions/queries or required any help related with dalsaNex, please contact our support team in the below given details.</p>" +
        "                   <p><strong>Phone  :</strong> +00-000-0000000 (Multi Lines)<br />" +
        "         <strong>Email   :</strong> support@softwarevendor.example</p>" +
        "       <p>" +
        "        <br />" +
        "       </p></td>" +
        "   </tr>" +
        "   <tr>" +
        "     <td style=\"height:34px; border-top:#d1d1d1 1px solid; padding-top:15px;\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">" +
        "       <tr>" +
        "         <td width=\"12%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\"><img src=\"http://www.softwarevendor.example/images/logosml.jpg\" alt=\"\" width=\"55\" height=\"56\" /></td>" +
        "         <td width=\"57%\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\">Developed and Promoted by<br />" +
        "           <span style=\"font-family:Arial, Helvetica, sans-serif; color:#065c93; font-size:15px;\"><strong>Example Solutions Company</strong></span><br /> (An ISO 9001:2000 Certified IT Company)</td>" +
        "         <td width=\"31%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:12px;\"><a href=\"http://www.softwarevendor.example/\" target=\"_blank\">www.softwarevendor.example</a></td>" +
        "       </tr>" +
        "     </table></td>" +
        "   </tr>" +
        " </table> &nbsp;</td>" +
        "   </tr>" +
        " </table>" +
        " " +
            "</td>" +
        "   </tr>" +
        " </table>" +
        " ";

        // Values are HTML-encoded before insertion so that typed markup appears as text in the
        // mail. The name is trimmed here but not in the internal summary.
        strbody = strbody.Replace("#UserName#", HttpUtility.HtmlEncode(name.Text.Trim()));
        strbody = strbody.Replace("#ComapnyName#", HttpUtility.HtmlEncode(comName.Text));

        // Called with a subject, the filled template and the text of the email box, so the
        // acknowledgement goes to the enquirer.
        clsComm.SendEmail("dalsaNex Enquiry", strbody, email.Text);

        // strbody is reused for the internal summary, and each of the five form values is
        // HTML-encoded before it is added.
        strbody = "dalsaNex Enquiry Details:" +
        "<p>Name :" + HttpUtility.HtmlEncode(name.Text) +
         "<br />Company Name :" + HttpUtility.HtmlEncode(comName.Text) +
         "<br />Contact No :" + HttpUtility.HtmlEncode(phone.Text) +
        "<br />eMail :" + HttpUtility.HtmlEncode(email.Text) +
        "<br />Address :" + HttpUtility.HtmlEncode(Address.Text) + "</p>";

        // The raw phone text is appended to the subject, so phone 12345 gives the subject
        // "dalsaNex Enquiry-12345".
        clsComm.SendEmail("dalsaNex Enquiry-" + phone.Text, strbody, "info@softwarevendor.example");

        // Response.Redirect with one argument ends the response, so this is the last step of a
        // successful save.
        Response.Redirect("~/Mesage.aspx?MessageId=Thanks");



    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Cancel leaves the page without sending any mail.
        Response.Redirect("Default.aspx");
    }
}
