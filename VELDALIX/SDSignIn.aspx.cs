/*
 * Signs a user in. The submit handler passes the trimmed ID, the password, the remember-me flag
 * and a MAC address from clsIMS2SD to loginAPI. On success it marks the session authenticated and
 * redirects the browser to the main form; the other two buttons redirect after recording which was
 * clicked.
 */
using System;
using System.Web;

public partial class SDSignIn : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        
        // Failed required-field validators skip the login call entirely.
        if (Page.IsValid)
        {

            string userId = txtSigninId.Text.Trim();
            string password = txtPassword.Text.Trim();
            int rememberMe = chkRememberMe.Checked ? 1 : 0;

            clsIMS2SD objSD = new clsIMS2SD();
            string macAddress = objSD.getFirstMacAddress();
            // AuthenticateUser (username + password)
            bool isValidUser = objSD.loginAPI(userId, macAddress, "",password, 1, 1, rememberMe, "cmdLoginFlow");
            if (isValidUser)
            {
                Session["IsAuthenticated"] = true;
                hfvalue.Value = "vk";
                string script = "window.location.href = 'Forms/main.htm';";
                // The redirect runs in the browser after the page renders, not through
                // Response.Redirect.
                ClientScript.RegisterStartupScript(GetType(), "Redirect", script, true);
                return;
            }
            else
            {
                // The session flag stays unset on failure.
                objSD.showPopupMessage("Invalid login credentials. Please try again.","");
            }

        }
    }



    protected void btnSignUp_Click(object sender, EventArgs e)
    {
        // This is the same session key btnForgotPassword_Click writes; the last click wins.
        Session["buttonClicked"] = "SignUp";
        Response.Redirect("~/SDSignUp.aspx");
    }
    protected void btnForgotPassword_Click(object sender, EventArgs e)
    {

        Session["buttonClicked"] = "ForgotPassword";
        Response.Redirect("~/SDForgotPwdEMn.aspx");
    }

}
