public partial class SignUpPlanChange
{
    protected System.Web.UI.WebControls.Literal ltMessage;
    protected System.Web.UI.WebControls.DropDownList ddlPlan;
    protected System.Web.UI.WebControls.TextBox txtPlanName;
    protected System.Web.UI.WebControls.TextBox txtNoOfReturns;
    protected System.Web.UI.WebControls.TextBox txtNoOfSubUsers;
    protected System.Web.UI.WebControls.TextBox txtpersonname;
    protected System.Web.UI.WebControls.TextBox txtcompanyname;
    protected System.Web.UI.WebControls.RadioButton rdbEmployee;
    protected System.Web.UI.WebControls.RadioButton rdbVendor;
    protected System.Web.UI.WebControls.TextBox txtCurrentkey;
    protected System.Web.UI.WebControls.TextBox txtkeyafterenabling;
    protected System.Web.UI.WebControls.TextBox txtApprovedby;
    protected System.Web.UI.WebControls.RadioButton rdbCash;
    protected System.Web.UI.WebControls.RadioButton rdbCheque;
    protected System.Web.UI.WebControls.RadioButton rdbNeft;
    protected System.Web.UI.WebControls.RadioButton rdbNetBanking;
    protected System.Web.UI.WebControls.RadioButton rdbCreditCard;
    protected System.Web.UI.WebControls.TextBox txtchequeno;
    protected System.Web.UI.WebControls.TextBox txtChequeDate;
    protected System.Web.UI.WebControls.TextBox txtdatoftransfer;
    protected System.Web.UI.WebControls.TextBox txtamount;
    protected System.Web.UI.WebControls.TextBox txtRenew;
}
