/*
 * Registration choice page: Next picks the next page from which radio button is checked and
 * whether a license is already stored for the current product name, and Back returns to
 * Login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Registrationnew1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {      

    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        WinReg.ClsMain objMain = new WinReg.ClsMain("REGISTRATION_KEY_PLACEHOLDER");
        string ProductName = clsVersion.GetProductName();
        string RegKey = objMain.GetLicense(ProductName);
        if (rdbNewReg.Checked)
        {
            // An empty license string starts a new registration at NLPRegMainScreen.aspx; any
            // other value, null included, goes to SoftwareRegistrationnew2.aspx, and with neither
            // button checked no redirect happens.
            if (RegKey == "")
            {
                Response.Redirect("NLPRegMainScreen.aspx");
            }
            else if (RegKey != "")
            {
                Response.Redirect("SoftwareRegistrationnew2.aspx");
            }
        }
        if (rdbOldReg.Checked)
        {
            Response.Redirect("Registration.aspx");
        }
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("Login.aspx");
    }
}
