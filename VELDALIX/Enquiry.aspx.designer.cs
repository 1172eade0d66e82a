public partial class Enquiry
{
    protected global::System.Web.UI.WebControls.TextBox name;
    protected global::System.Web.UI.WebControls.TextBox comName;
    protected global::System.Web.UI.WebControls.TextBox phone;
    protected global::System.Web.UI.WebControls.TextBox email;
    protected global::System.Web.UI.WebControls.TextBox Address;
    protected global::MSCaptcha.CaptchaControl ccJoin;
    protected global::System.Web.UI.WebControls.TextBox txtVerify;
}
