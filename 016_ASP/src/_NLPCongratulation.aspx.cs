/*
 * Shows the HTML-encoded EmailID from the query string on load, and the Finish button takes the
 * user to Login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Drawing.Imaging;
using System.Data.SqlClient;

using NLPWebService;
using WinReg;
using ICSharpCode.SharpZipLib.Zip;

public partial class NLPCongratulation : System.Web.UI.Page
{
    NLPWebService.NewNLPReg NLP = new NLPWebService.NewNLPReg();
    ClsMain cl = new ClsMain("YOUR_KEY_HERE");

    protected void Page_Load(object sender, EventArgs e)
    {
        litEmailID.Text = HttpUtility.HtmlEncode(Request.QueryString["EmailID"].ToString());
    }



    /// <summary>
    /// Finish only redirects; nothing from the page is saved first.
    /// </summary>
    protected void btnFinish_Click(object sender, EventArgs e)
    {
        Response.Redirect("Login.aspx");
    }
}
