/*
 * Shows the EmailID query-string value on the page, and sends the user to Login.aspx when the
 * finish button is clicked.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class NLPCongratulation : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    private NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    private WinReg.ClsMain cl = new WinReg.ClsMain("YOUR_KEY_HERE");

    protected void Page_Load(object sender, EventArgs e)
    {
        // Encoding stops markup in the query value from being rendered as HTML; if EmailID is
        // missing, the literal shows nothing.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"]);
    }

    protected void btnFinish_Click(object sender, EventArgs e)
    {
        Response.Redirect("Login.aspx");
    }
}
