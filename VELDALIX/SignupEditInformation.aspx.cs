/*
 * Loads one signup record picked by the nid query-string value into text boxes and cascading
 * country, state and city lists, then writes the edits back through a LINQ to SQL data context. On
 * first load the lists are filled before the fields, so the stored values can be selected. Saving
 * updates the record, then inserts an "Update" history row keyed by the company id kept in
 * ViewState. Both submits go through the same dcdc instance.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.Web.SessionState;
using System.Linq;
public partial class SignupEditInformation : System.Web.UI.Page, IRequiresSessionState 
{
    DataSet ds = new DataSet();
    clsDBOperation objMain = new clsDBOperation();

    /// <summary>
    /// One data context serves both the lookup that the record edit relies on and the later history
    /// insert.
    /// </summary>
    DbLayer.DataClasses1DataContext dcdc = new DbLayer.DataClasses1DataContext();
    BLayer.clsFillControl FillCtrlObj = new BLayer.clsFillControl();
    DbLayer.tblNewSignup signup = new DbLayer.tblNewSignup();
    
    int nid;
 
    int stateId;

    Guid uCompId;

  
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // This is read on every request, postbacks included, because btnAdd_Click looks the record
        // up again by it; a missing value converts to 0.
        nid = Convert.ToInt32(Request.QueryString["nid"]);
        if (!IsPostBack)
        {
            FillDropDown();
            FillFields();
        }
    }
    #region Method
    private void FillFields()
    {
        // SingleOrDefault yields the single row with this nid; the lines below copy its columns
        // into the form controls.
        DbLayer.tblNewSignup signup = dcdc.tblNewSignups.SingleOrDefault(objbd => objbd.nId == nid);

        txtCompanyName.Text = signup.CompanyName;
        txtEmail.Text =signup.emailId;
        txtFirstName.Text = signup.FirstName;
        txtLastName.Text = signup.LastName;
        txtMobile.Text = Convert.ToString(signup.MobileNumber);
        txtStdCode.Text = Convert.ToString(signup.STDCode); 
        txtPhone.Text = Convert.ToString(signup.PhoneNumber);
        txtOfficeNo.Text = signup.OfficeNumber;

        txtBuildingNo.Text = signup.BuildingNumber;
        txtBuildingName.Text = signup.BuildingName ;
        txtArea.Text = signup.Area;
        // The order matters here: setting the country and running its handler rebuilds the state
        // list, and setting the state and running its handler rebuilds the city list. Only then
        // does the stored city value exist to select.
        ddlCountry.SelectedValue = signup.sCountry.ToString() ;
        ddlCountry_SelectedIndexChanged(null, null);
        ddlState.SelectedValue = signup.sState.ToString(); 
        ddlState_SelectedIndexChanged(null, null);
        ddlCity.SelectedValue =signup.sCity.ToString();
        ddlSquestion.SelectedValue= signup.SecurityQuestion.ToString();
        ddlBusinessType.SelectedValue = signup.BusinessType.ToString();
        txtPinCode.Text = signup.PinCode.ToString();
        txtAnswer.Text = signup.Answer;
        // This is kept across postbacks for btnChangePassword_Click and SaveSignUpHistory.
        ViewState["uCompId"] = signup.uCompId;
       


    }
  
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillCtrlObj.FillTxDistrict(ddlCity, ddlState.SelectedItem.Value, true);
        ddlCity.Focus();
    }
    protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
    {
        
        FillCtrlObj.FillTxState(ddlState, ddlCountry.SelectedItem.Value, true);
        // Cities are refilled from whatever state is selected after the state list is rebuilt,
        // which keeps the two lists matched.
        FillCtrlObj.FillTxDistrict(ddlCity, ddlState.SelectedItem.Value, true);

        ddlState.Focus();
    
    }
    protected void FillDropDown()
    {
        FillCtrlObj.FillTxContory(ddlCountry, "India", false);

        FillCtrlObj.FillItemList(ddlBusinessType,3);

        FillCtrlObj.FillSecreatQuestion(ddlSquestion);
        // Running the country handler here fills the state and city lists for the initially
        // selected country.
        ddlCountry_SelectedIndexChanged(null, null);
       

    }
     #endregion
    
    #region ButtonEvents
     protected void btnAdd_Click(object sender, EventArgs e)
     {
         DbLayer.tblNewSignup signup = dcdc.tblNewSignups.SingleOrDefault(objbd => objbd.nId == nid);
         signup.CompanyName = txtCompanyName.Text;
         signup.emailId = txtEmail.Text;
         signup.FirstName = txtFirstName.Text;
         signup.LastName = txtLastName.Text;
         signup.MobileNumber = Convert.ToDecimal(txtMobile.Text);
         // STD code and phone are optional: an empty box stores null, while other text is parsed,
         // so "22" becomes 22.
         signup.STDCode = txtStdCode.Text == "" ? (decimal?)null : Convert.ToDecimal(txtStdCode.Text);
         signup.PhoneNumber = txtPhone.Text == "" ? (decimal?)null : Convert.ToDecimal(txtPhone.Text);
         signup.OfficeNumber = txtOfficeNo.Text;

         signup.BuildingNumber = txtBuildingNo.Text;
         signup.BuildingName = txtBuildingName.Text;
         signup.Area = txtArea.Text;
         signup.sCountry = ddlCountry.SelectedValue.ToString();
         signup.sState = ddlState.SelectedValue.ToString();
         signup.sCity = ddlCity.SelectedValue.ToString();
         signup.PinCode = Convert.ToDecimal(txtPinCode.Text);
         signup.SecurityQuestion =ddlSquestion.SelectedValue.ToString();
         signup.Answer = txtAnswer.Text;
         signup.BusinessType = ddlBusinessType.SelectedValue.ToString();

         // This persists the edited tracked record before the history row is built.
         dcdc.SubmitChanges();
         ViewState["uCompId"] = signup.uCompId;

         // A fresh GUID is created for each save, and SaveSignUpHistory reads it back as the
         // history UserId.
         ViewState["UserId"] = System.Guid.NewGuid();
         SaveSignUpHistory();
     }
    protected void btnChangePassword_Click(object sender, EventArgs e)
    {
        // The uCompId saved by FillFields on first load, or by a later save, is passed as the nid
        // value.
        Response.Redirect("~/SignupChangePassword.aspx?nid="  + ViewState["uCompId"]);
    }
     private void SaveSignUpHistory()
     {
         DbLayer.tblsignUpHistory history = new  DbLayer.tblsignUpHistory();
         history.RefSignUpId = System.Guid.NewGuid();
         // ViewState values are turned back into strings and parsed into Guid objects.
         history.CompanyId = new Guid(ViewState["uCompId"].ToString());
         history.UserId = new Guid(ViewState["UserId"].ToString());
         history.Action = "Update";
         history.CurrentDate = System.DateTime.Now;
         history.TSCount = 1;
         dcdc.tblsignUpHistories.InsertOnSubmit(history);
         dcdc.SubmitChanges();

     }
    /// <summary>
    /// This leaves the page without saving any edits.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/SignUpSubscriberManager.aspx");
    }
     #endregion
    
   
}
