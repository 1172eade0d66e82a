/*
 * Shows the signed-in user and company on a plan-choice page and sends visitors without a company
 * in session back to default.aspx. The Plan1 click leads to the payment-mode page, and the master
 * page switches for the evrotec SAAS type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BLayer;

public class choosePlan : System.Web.UI.Page 
{
    protected Label LoginName;
    protected Button Plan1;
    protected Button Plan2;
    protected Button Plan3;
    protected Button Plan4;

    protected void Page_PreInit(object sender, EventArgs e)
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
            Response.Redirect("default.aspx");
        }
        else 
        {
            BLayer.clsFrmSignUp frmSignupWPD = new BLayer.clsFrmSignUp();

            // Builds a label such as "name [company]". Session must hold UserID whenever it holds
            // CompID32, or ToString on the null value throws.
            LoginName.Text = frmSignupWPD.getUser(Session["CompID32"].ToString(), Session["UserID"].ToString()) + " [" + frmSignupWPD.getCompanyName(Session["CompID32"].ToString()) + "]";
        }
    }
    protected void Plan1_Click(object sender, EventArgs e)
    {
        Response.Redirect("Paymentmode.aspx");
    }
}
