public partial class Admin_EventDetail
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::AjaxControlToolkit.HTMLEditor.Editor hEditor;
    protected global::Controls_txtDate expiryDate;
    protected global::System.Web.UI.WebControls.RadioButtonList rblStatus;
    protected global::System.Web.UI.WebControls.LinkButton btnSave;
}
