public partial class Admin_DeleteFiles
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.TextBox txtHours;
}
