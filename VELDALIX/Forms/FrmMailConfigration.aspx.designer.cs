public partial class Forms_FrmMailConfigration
{
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.TextBox txtDisplayname;
    protected global::System.Web.UI.WebControls.TextBox txtEmailAddress;
    protected global::System.Web.UI.WebControls.TextBox TxtIncomeMailServer;
    protected global::System.Web.UI.WebControls.TextBox txtPort;
    protected global::System.Web.UI.WebControls.CheckBox ChkUseSSL;
    protected global::System.Web.UI.WebControls.TextBox txtUserName;
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
}
