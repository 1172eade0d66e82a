/*
 * Shows the e-mail address from the EmailID query-string value on a confirmation page, and its
 * Finish button sends the user to Login.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NLPWebService;
using WinReg;

public class NLPCongratulation : System.Web.UI.Page
{
    protected Literal litEmailID;
    protected Button btnFinish;
    protected HtmlForm form1;

    NewNLPReg NLP = new NewNLPReg();
    ClsMain cl = new ClsMain("CLSMAIN_KEY_PLACEHOLDER");
    protected void Page_Load(object sender, EventArgs e)
    {
        // HtmlEncode makes the address render as plain text rather than markup inside the literal.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }
    protected void btnFinish_Click(object sender, EventArgs e)
    {
        Response.Redirect("Login.aspx");
    }
}
