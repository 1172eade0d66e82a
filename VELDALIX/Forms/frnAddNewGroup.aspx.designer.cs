public partial class Forms_frnAddNewGroup
{
    protected global::System.Web.UI.WebControls.Label lblgroup;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.TextBox txtGroupName;
    protected global::System.Web.UI.WebControls.LinkButton lbkbtnCheckGroupId;
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.TextBox txtDesc;
    protected global::System.Web.UI.WebControls.ListBox lstboxGroup;
    protected global::System.Web.UI.WebControls.Button btnAdd;
    protected global::System.Web.UI.WebControls.Button btnAddAll;
    protected global::System.Web.UI.WebControls.Button btnRemove;
    protected global::System.Web.UI.WebControls.Button btnRemoveAll;
    protected global::System.Web.UI.WebControls.ListBox lstboxGroup1;
    protected global::System.Web.UI.WebControls.Repeater rptSettingPermission;
    protected global::System.Web.UI.WebControls.Repeater rptCompanyClient;
    protected global::System.Web.UI.WebControls.Repeater rptDescription;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnCancel;
}
