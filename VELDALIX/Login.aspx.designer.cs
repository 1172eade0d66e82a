public partial class Login
{
    protected global::System.Web.UI.WebControls.Image compType;
    protected global::System.Web.UI.WebControls.Literal lblLoginId;
    protected global::System.Web.UI.WebControls.TextBox txtLoginId;
    protected global::System.Web.UI.WebControls.Literal lblPassword;
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
    protected global::System.Web.UI.WebControls.Label lblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow chkRememberMeRow;
    protected global::System.Web.UI.WebControls.CheckBox chkRememberMe;
    protected global::System.Web.UI.WebControls.Label lblDontHaveAccount;
    protected global::System.Web.UI.WebControls.Button btnSignUp;
    protected global::System.Web.UI.WebControls.Button btnForgotPassword;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
    protected global::System.Web.UI.WebControls.LinkButton Registration;
    protected global::System.Web.UI.WebControls.LinkButton changePlan;
    protected global::System.Web.UI.WebControls.LinkButton subscribeNow;
    protected global::System.Web.UI.WebControls.LinkButton renewNow;
}
