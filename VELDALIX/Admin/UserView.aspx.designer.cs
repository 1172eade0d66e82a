public partial class Admin_UserView
{
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.TextBox txtUserName;
    protected global::System.Web.UI.WebControls.TextBox txtLogin;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trPassword;
    protected global::System.Web.UI.WebControls.TextBox txtPaswrd;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trConfirmPassword;
    protected global::System.Web.UI.WebControls.TextBox txtConfirmPassword;
    protected global::System.Web.UI.WebControls.RadioButtonList rblStatus;
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.LinkButton btn_SaveUser;
}
