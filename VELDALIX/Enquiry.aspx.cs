/*
 * Handles a public enquiry form. After a captcha check, it emails an HTML acknowledgement to the
 * address the visitor entered and a plain summary of the form fields to a fixed inbox, then
 * redirects to a thank-you page. The master page is chosen in PreInit, before the page's controls
 * are built, from the value returned by clsVersion.SAAStype(). Both emails go through the shared
 * clsCommonfunction instance, and the cancel button returns to the default page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls.Expressions;
using System.Net.Mail;
using System.Web.Configuration;
using System.Web.Profile;
using BLayer;

public partial class Enquiry : System.Web.UI.Page
{
    /// <summary>
    /// One helper instance per page request, used only for the two SendEmail calls in
    /// btnsave_Click.
    /// </summary>
    private clsCommonfunction clsComm = new clsCommonfunction();

    protected void Page_PreInit(object sender, EventArgs e)
    {
        // The master page can only be set during PreInit, and setting it later raises an
        // exception. The comparison ignores case through ToLower. Any other value keeps the master
        // page declared in the markup.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btnsave_Click(object sender, EventArgs e)
    {
        // ValidateCaptcha sets UserValidated from the text typed in txtVerify. On a mismatch the
        // visitor gets an alert, the client-side Reset() function is called, and the method
        // returns before any email is sent.
        ccJoin.ValidateCaptcha(txtVerify.Text);
        if (ccJoin.UserValidated == false)
        {
            ScriptManager.RegisterStartupScript(this, GetType(), "Alert", "alert('Please write correct word verification code !');", true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "Reset();", true);
            return;
        }

        string sBody = "<table width=\"600\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"background-color:#006baf; height:530px; padding:9px;\">   <tr>     <td><table width=\"583\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\"  style=\"background-color:#fff; height:534px; padding-left:18px; padding-right:25px; padding-top:29px; padding-bottom:15px;\">   <tr>     <td valign=\"top\"><table width=\"541\" border=\"0\" align=\"center\" cellpadding=\"0\" cellspacing=\"0\">   <tr>    <td style=\"height:34px; border-bottom:#d1d1d1 1px solid;\"><span style=\"font-family:Arial, Helvetica, sans-serif; color:#F90; font-size:30px; font-weight:bold;\"><em>e</em></span><span style=\" font-family:'Arial Black', Gadget, sans-serif; color:#006baf; font-size:30px; font-weight:bold;\">XB</span><span style=\"font-family:Arial, Helvetica, sans-serif; color:#00; font-size:30px; font-weight:bold;\">ace</span></td>   </tr>  <tr>     <td style=\"font-family:Arial, Helvetica, sans-serif; color:#333; font-size:13px;\"><p><br />         <br />         Dear <span>#UserName#</span> (<span>#ComapnyName#</span>),<br />     </p>      <p>Thank you for connecting with us. </p><p>If you have any comments/questions/queries or required any help related with dalsaNex, please contact our support team in the below given details.</p>                   <p><strong>Phone  :</strong> +1-555-0100 (Multi Lines)<br />         <strong>Email   :</strong> support@vendor.example</p>       <p>        <br />       </p></td>   </tr>   <tr>     <td style=\"height:34px; border-top:#d1d1d1 1px solid; padding-top:15px;\"><table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">       <tr>         <td width=\"12%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\"><img src=\"http://www.vendor.example/images/logosml.jpg\" alt=\"\" width=\"55\" height=\"56\" /></td>         <td width=\"57%\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:11px;\">Developed and Promoted by<br />           <span style=\"font-family:Arial, Helvetica, sans-serif; color:#065c93; font-size:15px;\"><strong>Sample Systems Inc.</strong></span><br /> (An ISO 9001:2000 Certified IT Company)</td>         <td width=\"31%\" align=\"center\" style=\"font-family:Arial, Helvetica, sans-serif; color:#000; font-size:12px;\"><a href=\"http://www.vendor.example/\" target=\"_blank\">www.vendor.example</a></td>       </tr>     </table></td>   </tr> </table> &nbsp;</td>   </tr> </table> </td>   </tr> </table> ";

        // Replace swaps every occurrence of each token. The values are HTML-encoded so that markup
        // typed into the form appears as text in the email. Only the name is trimmed.
        sBody = sBody.Replace("#UserName#", HttpUtility.HtmlEncode(name.Text.Trim()));
        sBody = sBody.Replace("#ComapnyName#", HttpUtility.HtmlEncode(comName.Text));
        // The acknowledgement goes to whatever address was typed in the email field.
        clsComm.SendEmail("dalsaNex Enquiry", sBody, email.Text);

        // sBody is reused for the internal summary, with each form field HTML-encoded on its own
        // line.
        sBody = "dalsaNex Enquiry Details:<p>Name :" + HttpUtility.HtmlEncode(name.Text) + "<br />Company Name :" + HttpUtility.HtmlEncode(comName.Text) + "<br />Contact No :" + HttpUtility.HtmlEncode(phone.Text) + "<br />eMail :" + HttpUtility.HtmlEncode(email.Text) + "<br />Address :" + HttpUtility.HtmlEncode(Address.Text) + "</p>";

        clsComm.SendEmail("dalsaNex Enquiry-" + phone.Text, sBody, "info@vendor.example");

        // Response.Redirect ends the current response, so the thank-you page is reached only after
        // both SendEmail calls have returned.
        Response.Redirect("~/Thankyou.aspx");
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Default.aspx");
    }
}
