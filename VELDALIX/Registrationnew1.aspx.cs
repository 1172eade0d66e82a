/*
 * Routes the user between registration pages. Next picks a page from the selected radio button
 * and, for a new registration, from whether a license string is stored for the current product
 * name. Back returns to login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class Registrationnew1 : System.Web.UI.Page
{
    protected RadioButton rdbOldReg;
    protected RadioButton rdbNewReg;
    protected Button btnNext;
    protected Button btnBack;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        WinReg.ClsMain objWinReg = new WinReg.ClsMain("REPLACE_WITH_REGISTRY_KEY");

        // The license is looked up before the radio buttons are checked, so it is read even when
        // the old-registration option is chosen.
        string productcode = clsVersion.GetProductName();
        string licenseString = objWinReg.GetLicense(productcode);
        if (rdbNewReg.Checked)
        {
            // An empty license string goes to the main registration screen. Any other value goes
            // to the second registration page.
            if (licenseString == "")
            {

                Response.Redirect("NLPRegMainScreen.aspx");
            }
            else if (licenseString != "")
            {
                Response.Redirect("SoftwareRegistrationnew2.aspx");
            }
        }
        // Response.Redirect ends the response, so this only runs when new registration is
        // unchecked. If neither button is checked, the page simply reloads.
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
