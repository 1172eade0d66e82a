/*
 * Runs a company sign-up page. On every request, Page_Load reads the company type from the session
 * and uses it to set the name label, logo, EVROTEC panel and its validator. On first load it sends
 * the visitor to Login.aspx when CheckAvailability already reports a company; otherwise it fills
 * the state list. Picking a state refills the city list. Next copies the form into Prop through
 * setProperty, then either saves it and goes to Login.aspx or shows an alert that the company
 * exists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BLayer;
using System.Xml.Serialization;
using System.Web.SessionState;

public partial class UserInfo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    #region Declarations
    clsFillControl fillCtrl = new clsFillControl();

    clsFrmSignUp frmSignUp = new clsFrmSignUp();
    clsCPfrmSignUp Prop = new clsCPfrmSignUp();

    string sCompType = "";
    #endregion

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // This is set on every request, postbacks included, so btnNext_Click (which runs after
        // Page_Load) sees the same company type.
        sCompType = clsVersion.GetCompTypeSession();

        if (sCompType == "GALNELIO")
		{
			lblCompanyName.Text = "Company Name";
			Image1.ImageUrl = "images/eXB_giff.gif";

			EVROTEC.Visible = false;
			RequiredFieldValidator12.Enabled = false;
        }
        else 
		{
			lblCompanyName.Text = "Firm Name";
			RequiredFieldValidator1.ErrorMessage = "Please Enter Firm Name";

			Image1.ImageUrl = "images/eXB_giff.gif";

			EVROTEC.Visible = true;
			RequiredFieldValidator12.Enabled = true;
        }


        if (!IsPostBack)
        {
            if (frmSignUp.CheckAvailability(sCompType))
            {
                // A true result means a company is already registered for this type, so the form
                // is never shown.
                Response.Redirect("Login.aspx");
            }
            fillCtrl.fillStates(ddlState, "1");
        }
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        clsFrmSignUp objClsFrmSignUp = new clsFrmSignUp();
        try
        {
            // Prop is filled first. A non-numeric city or state value makes Convert.ToInt16 throw
            // here, which lands in the catch and appears as an alert.
            setProperty();

            if (!objClsFrmSignUp.CheckAvailability(this.sCompType))
            {
                objClsFrmSignUp.Save(Prop);
                Response.Redirect("Login.aspx");
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('company Already Exists!');", true);
            }
        }
        catch (Exception ex)
        {
            // JavaScriptStringEncode stops quotes in the message from breaking the alert string.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + " !');", true);
        }
    }
    #endregion

    #region Function

    private void setProperty()
    {
        Prop.sCompanyId = this.sCompType;
        Prop.sCompanyName = clsVersion.ToTitleCase(txtcname.Text);
        Prop.sUserFirstName = clsVersion.ToTitleCase(txtuname.Text);
        Prop.sUserLastName = "";
        Prop.sPhone = "";
        Prop.sMobile = txtcnumber.Text;
        Prop.sEmail = txtEmail.Text;
        Prop.sOfficeNo = "";
        Prop.sBuildingName = clsVersion.ToTitleCase(txtLine1.Text);
        Prop.sBuildingNo = "";
        Prop.sArea = clsVersion.ToTitleCase(txtArea.Text);
        Prop.nCityID = Convert.ToInt16(ddlCity.SelectedValue);
        Prop.nStateID = Convert.ToInt16(ddlState.SelectedValue);
        Prop.nCountryID = Convert.ToInt16("1");
        Prop.sPIN = "";
        Prop.sLoginId = "Administrator";
        Prop.sPassword = txtPassword.Text;
        Prop.nScrQestionId = Convert.ToInt16("1");
        Prop.sScrAnswer = "";
        Prop.FID = txtMSN.Text;
        Prop.CompanyType = sCompType;
        Prop.MID = "";
    }

    #endregion

    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedItem.Value);
        ddlCity.Focus();
    }
}
