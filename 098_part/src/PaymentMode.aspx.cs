using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using BLayer;

public class PaymentMode : System.Web.UI.Page
{
    protected Label LoginName;
    protected Label PlanName;

    /// <summary>
    /// Runs before the master page is applied, so the master page can still be swapped here. The
    /// comparison is lowercased, so any casing of the edition name selects the EVROTEC frame.
    /// </summary>
    protected void Page_preInit(object sender, EventArgs e)
    {
        if (clsVersion.SAAStype().ToLower()=="evrotec")
        {
            this.MasterPageFile = "EVROTECMasterPage.Master";
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a company in session the visitor is sent to the start page.
        if (Session["CompID32"] == null)
        {
            Response.Redirect("default.aspx");
        }
        else
        {
            clsFrmSignUp obSignUp = new clsFrmSignUp();

            // Reads UserID from session unchecked; only CompID32 was tested above.
            LoginName.Text = obSignUp.getUser(Session["CompID32"].ToString(), Session["UserID"].ToString())
                   + " [" + obSignUp.getCompanyName(Session["CompID32"].ToString()) + "]";

            PlanName.Text = "Enterprise dalsaNex";
        }
    }
}
