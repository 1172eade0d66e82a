public partial class SDSignIn
{
    protected System.Web.UI.WebControls.Image compType;
    protected System.Web.UI.WebControls.TextBox txtSigninId;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected AjaxControlToolkit.ValidatorCalloutExtender vce;
    protected System.Web.UI.WebControls.TextBox txtPassword;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected System.Web.UI.WebControls.Label lblMessage;
    protected System.Web.UI.WebControls.HiddenField hfvalue;
    protected System.Web.UI.WebControls.CheckBox chkRememberMe;
    protected System.Web.UI.WebControls.Button btnSubmit;
    protected System.Web.UI.WebControls.Button btnForgotPassword;
    protected System.Web.UI.WebControls.Button btnSignUp;
    protected System.Web.UI.WebControls.Button ProfileSubs;
}
