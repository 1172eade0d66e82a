/*
 * Lets a visitor choose between a SaaS and an on-premise sign-up and sends them to the matching
 * form. The radio-button change events show or hide the table rows that describe each option. The
 * Next button redirects according to which radio button is checked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;


public partial class ICAIxbrl : System.Web.UI.Page
{
    BLayer.clsCPfrmSignUp Prop = new clsCPfrmSignUp();
    BLayer.clsFillControl fillCtrl = new clsFillControl();
    BLayer.clsFrmSignUp frmSignUp = new clsFrmSignUp();
    BLayer.clsCommonfunction clsComm = new clsCommonfunction();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Rows start hidden only on the first request; on later postbacks they keep whatever the
        // radio handlers last set, which view state carries between requests.
        if (!IsPostBack)
        {
            trSignup.Visible = false;
            trDownload.Visible = false;
            trCdKey.Visible = false;
        }
    }

    protected void btnNext_Click(object sender, EventArgs e)
    {
        if (rbSaaS.Checked)
        {
            Response.Redirect("frmSaasSignup.aspx");
        }
        else if (rbPremise.Checked)
        {
            // The fragment points the browser at the shipping section of the on-premise form.
            if (chkshippingreq.Checked == true)
                Response.Redirect("frmOnPremiseSignUp.aspx#shippingreq");
            else
                Response.Redirect("frmOnPremiseSignUp.aspx");
        }
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("Index.aspx");
    }
    protected void rbSaaS_CheckedChanged(object sender, EventArgs e)
    {
        trSignup.Visible = true;
        trSaasFeatures.Visible = false;
        trPremisefeatures.Visible = false;
        trCdKey.Visible = false;
        trDownload.Visible = false;
    }
    protected void rbPremise_CheckedChanged(object sender, EventArgs e)
    {
        trDownload.Visible = true;
        trCdKey.Visible = false;
        trSignup.Visible = true;
        trSaasFeatures.Visible = false;
        trPremisefeatures.Visible = true;
    }
    
}
