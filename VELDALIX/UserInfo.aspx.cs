/*
 * Collects sign-up details for a company and saves them as an administrator account. Page_Load
 * reads the company type from session and sets labels and validators for it. On the first request
 * it sends the user to Login.aspx when CheckAvailability reports true for that type; otherwise it
 * fills the state list. Choosing a state fills the city list. btnNext_Click copies the form into
 * Prop and saves it unless the same check now reports true.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class UserInfo : System.Web.UI.Page 
{
    BLayer.clsFillControl fillCtrl=new BLayer.clsFillControl ();
    BLayer.clsFrmSignUp  frmSignUp =new BLayer.clsFrmSignUp();
    /// <summary>
    /// setProperty fills this object and Save receives it; like the page itself, it is created anew
    /// for each request.
    /// </summary>
    BLayer.clsCPfrmSignUp Prop =new BLayer.clsCPfrmSignUp ();
    string sCompType="";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Page_Load runs before postback event handlers, so btnNext_Click and setProperty read the
        // type set here; without it they would see an empty string.
        sCompType = clsVersion.GetCompTypeSession();

        // Runs on every request, postbacks included, so the label and the validator setting on the
        // EVROTEC row are reapplied each time.
        if (sCompType == "KDK")
        {
            lblCompanyName.Text = "Company Name";
            Image1.ImageUrl = "images/eXB_giff.gif";
            EVROTEC.Visible = false ;
            RequiredFieldValidator12.Enabled = false;
        }
        else
        {
            lblCompanyName.Text = "Firm Name";
            RequiredFieldValidator1.ErrorMessage = "Please Enter Firm Name";
            
            Image1.ImageUrl = "images/eXB_giff.gif";
            EVROTEC.Visible = true ;
            RequiredFieldValidator12.Enabled = true;
        }
        if (!IsPostBack )
        {
            if (frmSignUp.CheckAvailability(sCompType))
            {
                Response.Redirect("Login.aspx"); return;
            }

        // Filled only on the first request, so a postback does not reset the chosen state.
        fillCtrl.fillStates(ddlState, "1");
        }
    }
    protected void btnNext_Click(object sender, EventArgs e)
    {
        BLayer.clsFrmSignUp objSignup = new BLayer.clsFrmSignUp();
        try
        {
            setProperty();

            // Save runs only when the check reports false; a true result leaves the data unsaved
            // and shows an alert instead.
            if (!objSignup.CheckAvailability(sCompType))
            {
                objSignup.Save(Prop);

                Response.Redirect("Login.aspx");
            }

            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('company Already Exists!');", true);
            }

            
        }
        catch (Exception ex)
        {
            // JavaScriptStringEncode escapes quotes and line breaks so the message stays inside
            // the alert's string literal; conversion errors from setProperty also end up here.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Alert", "alert('" + HttpUtility.JavaScriptStringEncode(ex.Message) + " !');", true);
            
        }
    }
    private void setProperty()
    {
        Prop.sCompanyId = sCompType;
        Prop.sCompanyName = clsVersion.ToTitleCase(txtcname.Text); ;
        Prop.sUserFirstName = clsVersion.ToTitleCase(txtuname.Text); ;
        Prop.sUserLastName = "";
        Prop.sPhone = "";
        Prop.sMobile = txtcnumber.Text;
        Prop.sEmail = txtEmail.Text;
        Prop.sOfficeNo ="";
        Prop.sBuildingName = clsVersion.ToTitleCase(txtLine1.Text);
        Prop.sBuildingNo ="";
        Prop.sArea = clsVersion.ToTitleCase(txtArea.Text);
        // Convert.ToInt16 throws on an empty, non-numeric or out-of-range value, such as no city
        // being chosen, and btnNext_Click reports that as an alert.
        Prop.nCityID =Convert.ToInt16 (ddlCity.SelectedValue);
        Prop.nStateID = Convert.ToInt16(ddlState.SelectedValue);
        Prop.nCountryID =Convert.ToInt16 ("1");
        Prop.sPIN = "";
        Prop.sLoginId ="Administrator";
        Prop.sPassword =txtPassword.Text;
        Prop.nScrQestionId =Convert.ToInt16("1");
        Prop.sScrAnswer = "";
        Prop.FID = txtMSN.Text;
        Prop.CompanyType = sCompType;
        Prop.MID = "";


    }
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Runs on postback after Page_Load and refills the city list for the chosen state's value.
        fillCtrl.fillDistrict(ddlCity, ddlState.SelectedItem.Value);
        ddlCity.Focus();
    }
}
