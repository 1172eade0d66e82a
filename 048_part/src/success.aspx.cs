/*
 * Confirms a finished sign-up by showing the signed-in user and company name, and leads on to
 * payment. Visitors without CompID32 in session are sent to default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class choosePlan : System.Web.UI.Page
{
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only CompID32 is checked, so UserID must also be in session, or the ToString call below
        // throws.
        if (Session["CompID32"] == null)
        {
            Response.Redirect("default.aspx");
        }
        else
        {
            BLayer.clsFrmSignUp frmsignup = new BLayer.clsFrmSignUp();
            // The label shows the user name followed by the company name in brackets.
            LoginName.Text = frmsignup.getUser(Session["CompID32"].ToString(), Session["UserID"].ToString()) + " [" + frmsignup.getCompanyName(Session["CompID32"].ToString()) + "]";
        }
    }
    protected void Plan1_Click(object sender, EventArgs e)
    {
        Response.Redirect("Paymentmode.aspx");
    }
}
