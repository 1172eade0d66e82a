/*
 * Shows a subscription-usage warning banner on first load, based on the limit status reported by
 * clsIMS2SD. The change-plan button hands the current page to the shared subscription handler with
 * the "ChangePlan" action, and the close button only hides the banner.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class SDChangePlan : System.Web.UI.Page
{
    private clsIMS2SD ims2sd = new clsIMS2SD();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The returned string picks the banner: "80Per" and "100Per" each show their own image
            // and message, and any other value hides it.
            string showPlanMsg = ims2sd.calculate80Per100PerLimitReached();

            if (showPlanMsg == "80Per")
            {
                imgWarning.ImageUrl = "~/Images/EightyPer.png";
                messageDiv.InnerHtml = "You have consumed 80% of your subscription limit!<br />Upgrade your plan now to avoid interruptions or contact customer care.";
                planWarningContainer.Style["display"] = "block";
            }
            else if (showPlanMsg == "100Per")
            {
                imgWarning.ImageUrl = "~/Images/100Per.png";
                messageDiv.InnerHtml = "Your subscription limit is fully utilized.<br />Upgrade now to continue using the software or contact customer care.";
                planWarningContainer.Style["display"] = "block";
            }
            else
            {
                planWarningContainer.Style["display"] = "none";
            }
        }
    }

    protected void btnChangePlan_Click(object sender, EventArgs e)
    {
        ims2sd.commonSubscriptionButtonHandler("ChangePlan", this.Page);
    }

    protected void btnClose_Click(object sender, EventArgs e)
    {
        planWarningContainer.Style["display"] = "none";
    }
}
