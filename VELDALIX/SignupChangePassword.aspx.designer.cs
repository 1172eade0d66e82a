public partial class SignupChangePassword
{
    protected System.Web.UI.WebControls.TextBox txtCurrentPassword;
    protected System.Web.UI.WebControls.TextBox txtNewPassword;
    protected System.Web.UI.WebControls.TextBox txtConfirmNewPassword;
}
