/*
 * Picks a master page by SaaS type before init, then on load shows the signed-in user, company and
 * a fixed plan name, sending visitors without a company session to default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class PaymentMode : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label LoginName;
    protected System.Web.UI.WebControls.Label PlanName;

    protected void Page_preInit(object sender, EventArgs e)
    {
        // Lowercasing first lets any casing of the type match.
        if (clsVersion.SAAStype().ToLower() == "evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if(Session["CompID32"]==null)
        {
            Response.Redirect("default.aspx");
            // Returning keeps the session reads below from running without a company ID.
            return;
        }
        BLayer.clsFrmSignUp obj = new BLayer.clsFrmSignUp();
        LoginName.Text = obj.getUser(Session["CompID32"].ToString(), Session["UserID"].ToString()) + " [" + obj.getCompanyName(Session["CompID32"].ToString()) + "]";
        PlanName.Text = "Enterprise dalsaNex";
    }
}
