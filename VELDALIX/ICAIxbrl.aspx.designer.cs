public partial class ICAIxbrl
{
    protected global::System.Web.UI.WebControls.RadioButton rbSaaS;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trSignup;
    protected global::System.Web.UI.WebControls.HyperLink hyLogin;
    protected global::System.Web.UI.WebControls.RadioButton rbPremise;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trDownload;
    protected global::System.Web.UI.WebControls.CheckBox chkshippingreq;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trCdKey;
    protected global::System.Web.UI.WebControls.Label lblCDkey;
    protected global::System.Web.UI.WebControls.Label lblLicKey;
    protected global::System.Web.UI.WebControls.HyperLink hyDownload;
    protected global::System.Web.UI.WebControls.Button btnNext;
}
