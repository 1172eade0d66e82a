public partial class Admin_EventMaster
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
}
