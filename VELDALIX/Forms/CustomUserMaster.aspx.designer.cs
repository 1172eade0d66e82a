public partial class Forms_CustomUserMaster
{
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
}
