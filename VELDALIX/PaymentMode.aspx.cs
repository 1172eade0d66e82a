/*
 * Shows the signed-in user, their company in brackets and a fixed plan name. Visitors without
 * CompID32 in session are sent back to default.aspx, and the master page is chosen before loading.
 */
using System;

public class PaymentMode : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.WebControls.Label LoginName;
    protected System.Web.UI.WebControls.Label PlanName;
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected ASP.global_asax ApplicationInstance {
        get {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// MasterPageFile can only be set at or before PreInit, so the evrotec master is swapped in
    /// here; the comparison ignores case.
    /// </summary>
    protected void Page_PreInit(object sender, System.EventArgs e) {
        if (clsVersion.SAAStype().ToLower() == "evrotec") {
            MasterPageFile = "EVROTECMasterPage.Master";
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
        if (Session["CompID32"] == null) {
            Response.Redirect("default.aspx");
            return;
        }
        BLayer.clsFrmSignUp signUp = new BLayer.clsFrmSignUp();
        // The label takes the form "user [company]", for example "U1 [C1]".
        LoginName.Text = signUp.getUser(Session["CompID32"].ToString(), Session["UserID"].ToString()) + " [" + signUp.getCompanyName(Session["CompID32"].ToString()) + "]";
        PlanName.Text = "Enterprise dalsaNex";
    }
    public PaymentMode() {
    }
}
