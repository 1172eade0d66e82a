/*
 * Final step of online registration: shows the confirmed email address from the query string, and
 * the finish button leads to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;
using NLPWebService;

public partial class NLPCongratulation : System.Web.UI.Page
{
    private NewNLPReg NLP = new NewNLPReg();
    private ClsMain cl = new ClsMain("LICENSE_PASSPHRASE_PLACEHOLDER");
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // If EmailID is absent, ToString throws; otherwise the value is encoded before display.
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }
    protected void btnFinish_Click(object sender, EventArgs e)
    {
        Response.Redirect("Login.aspx");
    }
}
