public partial class Forms_frmAddNewUser
{
    protected global::System.Web.UI.WebControls.HiddenField hdnpassword;
    protected global::System.Web.UI.WebControls.HiddenField hdpass;
    protected global::System.Web.UI.WebControls.Label lblUSer;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.TextBox txtUserId;
    protected global::System.Web.UI.WebControls.LinkButton lbkbtnCheckComanyId;
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.TextBox txtFirstName;
    protected global::System.Web.UI.WebControls.TextBox txtLastName;
    protected global::System.Web.UI.WebControls.Label p1;
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
    protected global::System.Web.UI.WebControls.Label p2;
    protected global::System.Web.UI.WebControls.TextBox txtConfirmPass;
    protected global::System.Web.UI.WebControls.ListBox lstboxGroup;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnAddAll;
    protected global::System.Web.UI.WebControls.Button btnRemove;
    protected global::System.Web.UI.WebControls.Button btnRemoveAll;
    protected global::System.Web.UI.WebControls.ListBox lstboxGroup1;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnCancel;
}
