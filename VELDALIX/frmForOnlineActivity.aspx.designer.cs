public partial class frmForOnlineActivity
{
    protected global::System.Web.UI.WebControls.TextBox txtUserId;
    protected global::System.Web.UI.WebControls.TextBox txtClientId;
    protected global::System.Web.UI.WebControls.TextBox txtCompID;
    protected global::System.Web.UI.WebControls.TextBox txtFinYear;
    protected global::System.Web.UI.WebControls.TextBox txtSignatoryDetails;
    protected global::System.Web.UI.WebControls.Button btnsave;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
