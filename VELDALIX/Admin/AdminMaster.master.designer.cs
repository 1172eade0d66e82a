public partial class Admin_AdminMaster
{
    protected global::System.Web.UI.WebControls.Label lblusername;
}
