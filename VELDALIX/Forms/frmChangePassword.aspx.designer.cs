public partial class Forms_frmChangePassword
{
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.WebControls.TextBox txtOldPass;
    protected global::System.Web.UI.WebControls.TextBox txtNewPass;
    protected global::System.Web.UI.WebControls.TextBox txtConfirmPass;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
}
