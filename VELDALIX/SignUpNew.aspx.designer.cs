public partial class SignUpNew
{
    protected System.Web.UI.WebControls.TextBox txtCompanyName;
    protected System.Web.UI.WebControls.TextBox txtEmail;
    protected System.Web.UI.WebControls.TextBox txtFirstName;
    protected System.Web.UI.WebControls.TextBox txtLastName;
    protected System.Web.UI.WebControls.TextBox txtMobile;
    protected System.Web.UI.WebControls.TextBox txtStdCode;
    protected System.Web.UI.WebControls.TextBox txtPhone;
    protected System.Web.UI.WebControls.DropDownList ddlCountry;
    protected System.Web.UI.WebControls.DropDownList ddlState;
    protected System.Web.UI.WebControls.DropDownList ddlCity;
    protected System.Web.UI.WebControls.DropDownList ddlPlan;
    protected System.Web.UI.WebControls.TextBox txtPassword;
    protected System.Web.UI.WebControls.TextBox txtConfirmPassword;
    protected System.Web.UI.WebControls.Button btnSignUp;
}
