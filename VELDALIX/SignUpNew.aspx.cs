/*
 * Takes a sign-up form, queues four rows that share one new company Guid on a single LINQ to SQL
 * data context, submits them together and sends the browser on with that Guid. On first load the
 * country list is filled with India selected, the state and city lists cascade from it through the
 * two selection handlers, and the plan list is loaded from the list table.
 */
using System;
using System.Web.UI;
using DbLayer;

/// <summary>
/// A new subscriber (Add Subscriber on SignUpSubscriberManager): its sign-up row, the plan it is given (the plan
/// history's 'insert' row the manager lists, valid 365 days), its registration (the plan SignUpPlanChange reads) and
/// its first, unpaid plan change (the date of creation UserInformation shows), then SignupAdditionalInfo for the rest
/// of its details.
/// </summary>
public partial class SignUpNew : System.Web.UI.Page
{
    DataClasses1DataContext dcdc = new DataClasses1DataContext();
    BLayer.clsFillControl FillCtrlObj = new BLayer.clsFillControl();
    clsDBOperation objMain = new clsDBOperation();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            FillCtrlObj.FillTxContory(ddlCountry, "India", false);
            // Passing nulls runs the country handler directly, so the state and city lists match
            // the default country before the first postback.
            ddlCountry_SelectedIndexChanged(null, null);
            objMain.FillDropDownList(ddlPlan, "SELECT nListItemId,sListItemName FROM tblListItem WHERE nListId=6", "sListItemName", "nListItemId", false);
        }
    }
    protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillCtrlObj.FillTxState(ddlState, ddlCountry.SelectedItem.Value, true);
        // Cities follow the state list that was just refilled above, so this line must run after
        // the state fill.
        FillCtrlObj.FillTxDistrict(ddlCity, ddlState.SelectedItem.Value, true);
    }
    protected void ddlState_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillCtrlObj.FillTxDistrict(ddlCity, ddlState.SelectedItem.Value, true);
    }
    protected void btnSignUp_Click(object sender, EventArgs e)
    {
        tblNewSignup signup = new tblNewSignup();
        signup.uCompId = Guid.NewGuid();
        signup.CompanyName = txtCompanyName.Text;
        signup.emailId = txtEmail.Text;
        signup.FirstName = txtFirstName.Text;
        signup.LastName = txtLastName.Text;
        // Convert.ToDecimal throws on empty or non-numeric text, and it does so before anything is
        // queued, so no row is written.
        signup.MobileNumber = Convert.ToDecimal(txtMobile.Text);
        signup.STDCode = Convert.ToDecimal(txtStdCode.Text);
        signup.PhoneNumber = Convert.ToDecimal(txtPhone.Text);
        signup.sCountry = ddlCountry.SelectedValue;
        signup.sState = ddlState.SelectedValue;
        signup.sCity = ddlCity.SelectedValue;
        signup.PlanName = ddlPlan.SelectedItem.Text;
        signup.sPassword = txtPassword.Text;
        signup.ConfirmPassword = txtConfirmPassword.Text;
        dcdc.tblNewSignups.InsertOnSubmit(signup);

        tblPlanHistory history = new tblPlanHistory();
        history.RefPlanId = Guid.NewGuid();
        history.CompanyId = signup.uCompId;
        // UserId and EditById get fresh random Guids, not the id of any signed-in user.
        history.UserId = Guid.NewGuid();
        history.EditById = Guid.NewGuid();
        history.Action = "insert";
        history.CurrentDate = DateTime.Now;
        history.ExpiryDate = DateTime.Now.AddDays(365);
        history.PlanId = Convert.ToInt32(ddlPlan.SelectedValue);
        history.Tcount = 1;
        dcdc.tblPlanHistories.InsertOnSubmit(history);

        tblRegistrationOnlineNEW reg = new tblRegistrationOnlineNEW();
        reg.uCompId = signup.uCompId;
        reg.PersonName = txtFirstName.Text + " " + txtLastName.Text;
        reg.CompanyName = txtCompanyName.Text;
        reg.ProductId = history.PlanId;
        dcdc.tblRegistrationOnlineNEWs.InsertOnSubmit(reg);

        tblSignUpPlanChange plan = new tblSignUpPlanChange();
        plan.CompanyId = signup.uCompId;
        // The chained assignment gives all three dates the same moment as the plan history's
        // CurrentDate.
        plan.ChequeDate = plan.DateofTransaction = plan.RenewSubscriptionDate = history.CurrentDate;
        dcdc.tblSignUpPlanChanges.InsertOnSubmit(plan);
        // One SubmitChanges writes all four queued rows, and LINQ to SQL wraps it in a transaction
        // when none is open, so a failure stores none of them.
        dcdc.SubmitChanges();

        Response.Redirect("~/SignupAdditionalInfo.aspx?nid=" + signup.uCompId);
    }
}
