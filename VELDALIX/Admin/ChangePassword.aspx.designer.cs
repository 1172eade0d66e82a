public partial class Admin_ChangePassword
{
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected global::System.Web.UI.WebControls.DropDownList ddlUser;
    protected global::System.Web.UI.WebControls.TextBox txtCurrentPwd;
    protected global::System.Web.UI.WebControls.LinkButton btn;
    protected global::System.Web.UI.WebControls.TextBox txtNewPwd;
    protected global::System.Web.UI.WebControls.TextBox txtConfirmPwd;
    protected global::System.Web.UI.WebControls.HiddenField hfgetpassword;
}
