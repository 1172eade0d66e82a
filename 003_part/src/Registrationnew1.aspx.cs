/*
 * Routes the user from a registration-choice screen. On Next it reads the stored license for the
 * current product, then redirects by the checked radio button and by whether a license is present,
 * to one of three registration pages. Back returns to the login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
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
        WinReg.ClsMain cl = new WinReg.ClsMain("SECURITY_KEY_PLACEHOLDER");
        string ProductName = clsVersion.GetProductName();
        string key = cl.GetLicense(ProductName);
        if (rdbNewReg.Checked == true)
        {
            if (key == "")
            {
                Response.Redirect("NLPRegMainScreen.aspx");
            }
            else if (key != "")
            {
                Response.Redirect("SoftwareRegistrationnew2.aspx");

            }
        }
        // Response.Redirect ends the request by default, so this branch is reached only when the
        // new-registration option is not checked.
        if (rdbOldReg.Checked == true)
        {
            Response.Redirect("Registration.aspx");
        }
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
        Response.Redirect("Login.aspx");
    }
}
