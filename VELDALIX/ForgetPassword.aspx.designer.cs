public partial class frmForgetPassword
{
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyId;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtUserName;
    protected global::System.Web.UI.WebControls.DropDownList ddlSecreatQuestion;
    protected global::System.Web.UI.WebControls.TextBox txtAnswer;
    protected global::MSCaptcha.CaptchaControl ccJoin;
    protected global::System.Web.UI.WebControls.TextBox txtVerify;
}
