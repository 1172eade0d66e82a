public partial class Forms_ImportTallySettingModify
{
    protected global::System.Web.UI.WebControls.Label lblGroupName;
    protected global::System.Web.UI.WebControls.Label lblAccountName;
    protected global::System.Web.UI.WebControls.Label lblMsg;
    protected global::System.Web.UI.WebControls.DropDownList ddlFormName;
    protected global::System.Web.UI.WebControls.DropDownList ddlLabelName;
}
