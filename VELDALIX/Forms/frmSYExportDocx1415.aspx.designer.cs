public partial class Forms_frmSYExportDocx1415
{
    protected global::System.Web.UI.WebControls.Literal ltTitle;
    protected global::System.Web.UI.WebControls.HiddenField hfValue;
    protected global::System.Web.UI.WebControls.Button btnWordExport;
    protected global::System.Web.UI.WebControls.Button Button1;
}
