/*
 * Routes the registration choice. For a new registration, whether a license is already stored for
 * this product picks the fresh registration screen or the second registration step. The
 * old-registration option goes to Registration.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WinReg;

public partial class Registrationnew1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        ClsMain objMain = new ClsMain("LICENSE_PASSPHRASE_PLACEHOLDER");
        string strPName = clsVersion.GetProductName();
        string OldKey = objMain.GetLicense(strPName);
        if (rdbNewReg.Checked == true)
        {
            // An empty stored key leads to NLPRegMainScreen.aspx and any other value to
            // SoftwareRegistrationnew2.aspx. Either redirect ends the request, so the
            // old-registration check below is not reached.
            if (OldKey == "")
                Response.Redirect("NLPRegMainScreen.aspx");

            else if (OldKey != "")
                Response.Redirect("SoftwareRegistrationnew2.aspx");
        }

        if (rdbOldReg.Checked == true)
            Response.Redirect("Registration.aspx");
    }
    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("Login.aspx");
    }
}
