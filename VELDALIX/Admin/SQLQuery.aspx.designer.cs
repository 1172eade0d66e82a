public partial class SQLQuery
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.TextBox txtQuery;
    protected global::System.Web.UI.WebControls.HiddenField hdnQuery;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
}
