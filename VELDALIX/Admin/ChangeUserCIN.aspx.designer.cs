public partial class Admin_ChangeUserCIN
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyID;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected global::System.Web.UI.WebControls.LinkButton btnGetClients;
    protected global::System.Web.UI.WebControls.DropDownList ddlClientList;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected global::System.Web.UI.WebControls.TextBox txtCIN;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected global::System.Web.UI.WebControls.TextBox txtNewCIN;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected global::System.Web.UI.WebControls.LinkButton btnUpdateCIN;
}
