public partial class Forms_frmSYImportpYearInterClient1415
{
    protected global::System.Web.UI.WebControls.Label lblCompany;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
}
