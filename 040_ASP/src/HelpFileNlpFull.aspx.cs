/*
 * Backs a static help page whose head, form and text are all built by the generated page class.
 * Page_Load does nothing, and the fields Head1 and form1 tie this class to that tree.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

public class HelpFileNlpFull : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
