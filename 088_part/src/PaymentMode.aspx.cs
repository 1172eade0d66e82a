/*
 * Shows who is signed in and their plan. It applies the same evrotec master-page switch in
 * PreInit, then on load sends visitors without a company session key back to default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using BLayer;

public class PaymentMode : System.Web.UI.Page
{
    protected Label LoginName;
    protected Label PlanName;

    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["CompID32"] == null)
        {
            // Without CompID32 there is no company to look up, so the page bails out before
            // touching the labels.
            Response.Redirect("default.aspx");
            return;
        }
        clsFrmSignUp fn1 = new BLayer.clsFrmSignUp();

        // The label reads as the user's name followed by the company name in square brackets, both
        // fetched from clsFrmSignUp using the session IDs.
        LoginName.Text = fn1.getUser(Session["CompID32"].ToString(), Session["UserID"].ToString()) +
                                " [" + fn1.getCompanyName(Session["CompID32"].ToString()) + "]";


        // The plan label is a fixed literal and does not depend on the session.
        PlanName.Text = "Enterprise dalsaNex";
    }
}
