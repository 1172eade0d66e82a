public partial class AdminDefault
{
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.TextBox txtLoginId;
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
}
