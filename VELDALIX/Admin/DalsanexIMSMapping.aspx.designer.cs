public partial class Admin_DalsanexIMSMapping
{
    protected global::System.Web.UI.WebControls.GridView gridMapping;
    protected global::System.Web.UI.WebControls.Button btnMapping;
}
