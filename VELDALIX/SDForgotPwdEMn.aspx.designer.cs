public partial class SDForgotPwdEMn
{
    protected global::System.Web.UI.WebControls.TextBox txtMobileNo;
    protected global::System.Web.UI.WebControls.Button btnSendOTP;
    protected global::System.Web.UI.WebControls.Button btnCancel;
}
