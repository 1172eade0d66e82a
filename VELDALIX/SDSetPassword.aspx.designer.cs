public partial class SDSetPassword
{
    protected global::System.Web.UI.WebControls.TextBox password;
    protected global::System.Web.UI.WebControls.Button btnUpdatePassword;
}
