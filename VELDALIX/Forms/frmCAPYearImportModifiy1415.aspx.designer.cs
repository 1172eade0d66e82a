public partial class Forms_frmCAPYearImportModifiy1415
{
    protected global::System.Web.UI.WebControls.Label lblFormName;
    protected global::System.Web.UI.WebControls.Label lblLabel;
    protected global::System.Web.UI.WebControls.HiddenField hfDataType;
    protected global::System.Web.UI.WebControls.GridView GrdSourceCompanies;
}
