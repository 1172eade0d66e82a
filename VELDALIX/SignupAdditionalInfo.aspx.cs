/*
 * Lets a visitor finish a pending signup by adding address, security question and business type to
 * the signup row named by the "nid" query value. Page_Load parses that value into sid on every
 * request, and on the first request fills the lists and then loads the row's saved values. The
 * country and state handlers refill the dependent lists. On save, SaveRecord updates the row, then
 * SaveSignUpHistory logs an "Update" entry, with the two linked through a Guid kept in ViewState.
 * All database work goes through the one dcdc context.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using DbLayer;

public class SignupAdditionalInfo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected ImageButton imgBack;
    protected Literal ltFirstName;
    protected Literal ltLastName;
    protected Literal ltCompanyname;
    protected Literal ltEmailId;
    protected TextBox txtOfficeNo;
    protected RequiredFieldValidator RFOfficeNo;
    protected AjaxControlToolkit.ValidatorCalloutExtender vceOfficeNo;
    protected TextBox txtBuildingNo;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    protected TextBox txtBuildingName;
    protected RequiredFieldValidator rfvBuildingName;
    protected AjaxControlToolkit.ValidatorCalloutExtender vceBuildingName;
    protected TextBox txtArea;
    protected RequiredFieldValidator rfvArea;
    protected AjaxControlToolkit.ValidatorCalloutExtender vceArea;
    protected DropDownList ddlCountry;
    protected RequiredFieldValidator RequiredFieldValidator19;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender21;
    protected DropDownList ddlState;
    protected RequiredFieldValidator RequiredFieldValidator10;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender15;
    protected DropDownList ddlCity;
    protected RequiredFieldValidator RequiredFieldValidator11;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender16;
    protected TextBox txtPinCode;
    protected AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender8;
    protected RequiredFieldValidator rfvPinCode;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected DropDownList ddlSquestion;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected TextBox txtAnswer;
    protected RequiredFieldValidator rfvAnswer;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected DropDownList ddlBusinessType;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;
    protected Button btnChangePassword;
    protected Button btnAdd;
    protected HtmlTable tbLogin;

    /// <summary>
    /// One data context serves every query, update and insert on this page, so the row loaded in
    /// SaveRecord is tracked and written by its SubmitChanges.
    /// </summary>
    DbLayer.DataClasses1DataContext dcdc = new DbLayer.DataClasses1DataContext();
    BLayer.clsFillControl FillCtrlObj = new BLayer.clsFillControl();
    clsDBOperation objMain = new clsDBOperation();
    tblNewSignup signup = new tblNewSignup();
    DataSet ds = new DataSet();
   
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on postbacks too, because the click handlers need sid; the Guid constructor throws
        // if "nid" is absent or not a valid Guid.
        sid = new Guid(Request.QueryString["nid"]);
        if (!IsPostBack)
        {
            // The lists must be filled before fillfields, since setting SelectedValue needs the
            // item to exist already.
            filldropdown();
            fillfields();
        }
        
    }

  

    /// <summary>
    /// Set from the query string on each request, and used as the signup row's key and as the
    /// history entry's CompanyId.
    /// </summary>
    Guid sid;
    private void fillfields()
    {
        // SingleOrDefault yields null when no row matches, so the lines below expect a row to
        // exist for sid.
        tblNewSignup signupRow = dcdc.tblNewSignups.SingleOrDefault(n => n.uCompId == sid);

        ltCompanyname.Text = signupRow.CompanyName;
        ltEmailId.Text = signupRow.emailId;
        
        ltFirstName.Text = signupRow.FirstName;
        ltLastName.Text = signupRow.LastName;
        ddlCountry.SelectedValue = signupRow.sCountry.ToString();
        // The state list is rebuilt for the chosen country before the saved state is selected, and
        // the same goes for city after state, so each saved value is present in its list.
        ddlCountry_SelectedIndexChanged(null, null);
        ddlState.SelectedValue = signupRow.sState.ToString();
        ddlState_SelectedIndexChanged(null, null);
        ddlCity.SelectedValue = signupRow.sCity.ToString();

    }
    private void filldropdown()
    {
        // After the lists are filled, the country handler cascades the default country into
        // matching state and city lists.
        FillCtrlObj.FillTxContory(ddlCountry, "India", false);
        FillCtrlObj.FillSecreatQuestion(ddlSquestion);
        FillCtrlObj.FillItemList(ddlBusinessType, 3);
        ddlCountry_SelectedIndexChanged(null, null);

    }

    protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
    {

        FillCtrlObj.FillTxState(ddlState, ddlCountry.SelectedItem.Value, true);
        // The city list is rebuilt from whichever state is selected after the state refill, so it
        // never shows districts of a state from the previous country.
        FillCtrlObj.FillTxDistrict(ddlCity, ddlState.SelectedItem.Value, true);
        ddlState.Focus();
    }
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {

        FillCtrlObj.FillTxDistrict(ddlCity, ddlState.SelectedItem.Value, true);
        ddlCity.Focus();
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        SaveRecord();
        // This runs only once SaveRecord returns; if it throws, no redirect happens.
        Response.Redirect("~/Default.aspx");
       
    }

    private void SaveRecord()
    {
        // The row is loaded again on postback because the data context is created fresh for each
        // request.
        tblNewSignup signupRow = dcdc.tblNewSignups.SingleOrDefault(n => n.uCompId == sid);

        signupRow.OfficeNumber = txtOfficeNo.Text;
        signupRow.BuildingNumber = txtBuildingNo.Text;
        signupRow.BuildingName = txtBuildingName.Text;
        signupRow.Area = txtArea.Text;
        signupRow.sCountry = ddlCountry.SelectedValue;
        signupRow.sState = ddlState.SelectedValue;
        signupRow.sCity = ddlCity.SelectedValue;
        // Convert.ToDecimal throws on empty or non-numeric text, which stops the save before
        // SubmitChanges.
        signupRow.PinCode = Convert.ToDecimal(txtPinCode.Text);
        signupRow.SecurityQuestion = ddlSquestion.SelectedValue.ToString();
        signupRow.Answer = txtAnswer.Text;
        signupRow.BusinessType = ddlBusinessType.SelectedValue.ToString();
        // SaveSignUpHistory reads this value, so it must be set before that call; a new Guid is
        // made on each save.
        ViewState["UserId"] = Guid.NewGuid();
        // The row update is committed here, before the history insert is queued and saved by its
        // own SubmitChanges.
        dcdc.SubmitChanges();
       
        SaveSignUpHistory();
    }
    public void ClearData()
    {
        ltFirstName.Text = "";
        ltLastName.Text = "";
        ltEmailId.Text = "";
        ltCompanyname.Text = "";
        txtAnswer.Text = "";
        txtArea.Text = "";
        txtBuildingName.Text = "";
        txtBuildingNo.Text = "";
        txtOfficeNo.Text = "";
        txtPinCode.Text = "";
        ddlBusinessType.SelectedIndex = 0;
        ddlCity.SelectedIndex = 0;
        // Setting index 0 needs each list to have at least one item, or an exception is thrown.
        ddlCountry.SelectedIndex = 0;
        ddlSquestion.SelectedIndex = 0;
        ddlState.SelectedIndex = 0;
    }
    protected void btnChangePassword_Click(object sender, EventArgs e)
    {
        // Passes sid on under the same "nid" key that this page reads.
        Response.Redirect("~/SignupChangePassword.aspx?nid=" + sid);
    }

     private void SaveSignUpHistory()
    {
        tblsignUpHistory history = new tblsignUpHistory();
        history.RefSignUpId = Guid.NewGuid();
        history.CompanyId = sid;
        history.UserId = new Guid(ViewState["UserId"].ToString());
        history.Action = "Update";
        history.CurrentDate = DateTime.Now;
        // Each save adds a new history row, each with a count of 1, rather than raising a count on
        // an earlier row.
        history.TSCount = 1;
       

        dcdc.tblsignUpHistories.InsertOnSubmit(history);
        dcdc.SubmitChanges();

    }

   
    
}
