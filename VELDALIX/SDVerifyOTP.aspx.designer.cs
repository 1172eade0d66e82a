public partial class SDVerifyOTP
{
    protected global::System.Web.UI.WebControls.HiddenField hfCountdown;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOriginal;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pageTitleOriginal;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl msgOriginal;
    protected global::System.Web.UI.WebControls.Label lblMobileNoOriginal;
    protected global::System.Web.UI.WebControls.TextBox txtOTP;
    protected global::System.Web.UI.WebControls.Button btnResndOTP;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divModified;
    protected global::System.Web.UI.WebControls.Image imgWhatsApp;
    protected global::System.Web.UI.WebControls.Image imgEmail;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pageTitleModified;
    protected global::System.Web.UI.WebControls.Label lblMobileNoModified;
    protected global::System.Web.UI.WebControls.Image imgWhatsAppIcon;
    protected global::System.Web.UI.WebControls.TextBox txtOTPModified;
    protected global::System.Web.UI.WebControls.LinkButton lnkSendOTPOnEmail;
}
