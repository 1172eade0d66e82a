/*
 * Lets staff change a company's signup plan. On first load it reads the signup row named by the
 * "nid" query value, finds that company's online registration, fills the form from it and saves
 * the plan name back onto the signup. The company id travels to later postbacks in session, and
 * two new Guids kept in ViewState serve as user and editor ids. On Add, with a plan chosen, it
 * saves a plan-history row and the registration's new plan through one data context, then a
 * plan-change row with key and payment details through the page's shared context.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using BLayer;
using DbLayer;


public partial class SignUpPlanChange : System.Web.UI.Page 
{
    DataClasses1DataContext dcdc = new DataClasses1DataContext();
    tblNewSignup signup = new tblNewSignup();
    tblRegistrationOnlineNEW reg = new tblRegistrationOnlineNEW();
    clsDBOperation objMain = new clsDBOperation();
    clsFillControl fillctrl = new clsFillControl();
    private int nid;
    private Guid uCompId;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing "nid" converts to 0.
            nid = Convert.ToInt32(Request.QueryString["nid"]);
            objMain.FillDropDownList(ddlPlan, "SELECT nListItemId,sListItemName FROM tblListItem WHERE nListId=6", "sListItemName", "nListItemId");
            fillfields();
            ViewState["UserId"] = Guid.NewGuid();
            ViewState["EditById"] = Guid.NewGuid();
            // Must follow fillfields, which is what sets uCompId.
            Session["uCompId"] = uCompId;
        }
    }

    private void fillfields()
    {
        // SingleOrDefault gives null when no row matches and throws when more than one does.
        signup = dcdc.tblNewSignups.SingleOrDefault(objbd => objbd.nId == nid);
        uCompId = signup.uCompId;

        reg = new tblRegistrationOnlineNEW();
        reg = dcdc.tblRegistrationOnlineNEWs.SingleOrDefault(objreg => objreg.uCompId == uCompId);
       
        txtNoOfReturns.Text = reg.NoOfReturn.ToString();
        txtNoOfSubUsers.Text = reg.NoOfSubUsers.ToString();
        ddlPlan.SelectedValue = reg.ProductId.ToString();

        int PlanId = reg.ProductId;
        DataTable dt = new DataTable();
        dt = objMain.GetDataTable("select sListItemName from tblListItem where nListId=6 and nListItemId=" + PlanId + "");
        // The plan name is the first column of the first returned row.
        txtPlanName.Text = dt.Rows[0][0].ToString();
        txtpersonname.Text = reg.PersonName;
        txtcompanyname.Text = reg.CompanyName;

        ltMessage.Text = "";


        // signup was loaded through dcdc, so the context tracks it and SubmitChanges writes this
        // PlanName.
        signup.PlanName = txtPlanName.Text;
        dcdc.SubmitChanges();
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // The value "0" stands for no plan selected.
        if (ddlPlan.SelectedValue != "0")
        {
            try
            {
                using (DataClasses1DataContext db = new DataClasses1DataContext())
                {
                    tblPlanHistory history = new tblPlanHistory();
                    // The session Guid is stored as an object and rebuilt here from its string
                    // form.
                    uCompId = new Guid(Session["uCompId"].ToString());
                    reg = db.tblRegistrationOnlineNEWs.SingleOrDefault(objid => objid.uCompId == uCompId);

                    history.RefPlanId = Guid.NewGuid();
                    history.CompanyId = new Guid(Session["uCompId"].ToString());
                    history.UserId = new Guid(ViewState["UserId"].ToString());
                    history.EditById = new Guid(ViewState["EditById"].ToString());
                    history.Action = "Edit";
                    history.CurrentDate = DateTime.Now;
                    history.ExpiryDate = Convert.ToDateTime(txtRenew.Text);
                    history.NoOfReturns = reg.NoOfReturn;
                    history.NoOfSubUsers = reg.NoOfSubUsers;
                    // The selected plan goes to both the history row and the tracked registration,
                    // so the next SubmitChanges saves both.
                    history.PlanId = reg.ProductId = Convert.ToInt32(ddlPlan.SelectedValue);
                    history.Tcount = 1;
                    db.tblPlanHistories.InsertOnSubmit(history);
                    db.SubmitChanges();

                    tblSignUpPlanChange planChange = new tblSignUpPlanChange();
                    planChange.CompanyId = uCompId;

                    // User type 2 is Vendor unless the Employee button is checked, which gives 1.
                    int nUserType = 2; //--Vendor
                    if (rdbEmployee.Checked) nUserType = 1;//---Employee
                    planChange.UserType = nUserType;
                    planChange.KeysCurrent = txtCurrentkey.Text;
                    planChange.KeysAfter = txtkeyafterenabling.Text;
                    planChange.ApprovedBy = txtApprovedby.Text;
                    // Payment codes run cash 1, cheque 2, NEFT 3, net banking 4, credit card 5.
                    // The first checked button in that order wins, and cash is kept when none is
                    // checked.
                    Int32 payment = 1;//--cash
                    if (rdbCheque.Checked) payment = 2;//--Cheque
                    else if (rdbNeft.Checked) payment = 3;//--Neft
                    else if (rdbNetBanking.Checked) payment = 4;//--NetBanking
                    else if (rdbCreditCard.Checked) payment = 5;//--Credit Card
                    planChange.PaymentMode = payment;
                    planChange.Chq_DD_Tra_No = Convert.ToInt32(txtchequeno.Text);
                    planChange.ChequeDate = Convert.ToDateTime(txtChequeDate.Text);
                    planChange.DateofTransaction = Convert.ToDateTime(txtdatoftransfer.Text);
                    planChange.Amount = Convert.ToInt32(txtamount.Text);
                    planChange.RenewSubscriptionDate = Convert.ToDateTime(txtRenew.Text);
                    // This row goes through the page-level dcdc context, not the db context used
                    // for the history row.
                    dcdc.tblSignUpPlanChanges.InsertOnSubmit(planChange);
                    dcdc.SubmitChanges();

                    ltMessage.Text = "Signup plan Changed Successfully...";
                }
            }
            catch (Exception ex)
            {
            }
                               

            
        }
        else
        {
            ltMessage.Text = "Please Select Product";
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        // Leaves without saving.
        Response.Redirect("~/SignUpSubscriberManager.aspx");
    }
}
