public partial class Admin_CompanyDetails
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.TextBox txtCompID;
    protected global::System.Web.UI.WebControls.TextBox txtCompany;
    protected global::System.Web.UI.WebControls.TextBox txtCompType;
    protected global::System.Web.UI.WebControls.TextBox txtAddress;
    protected global::System.Web.UI.WebControls.TextBox txtUser;
    protected global::System.Web.UI.WebControls.TextBox txtStatus;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtMobile;
    protected global::System.Web.UI.WebControls.TextBox txtSeqQues;
    protected global::System.Web.UI.WebControls.TextBox txtSeqAns;
    protected global::System.Web.UI.WebControls.HiddenField hfv;
    protected global::System.Web.UI.WebControls.LinkButton btnReset;
    protected global::System.Web.UI.WebControls.LinkButton btnMigration;
}
