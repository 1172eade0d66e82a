public partial class Forms_frmSYTextBlock1415
{
    protected global::System.Web.UI.WebControls.TextBox txtBody;
    protected global::System.Web.UI.WebControls.Button btnImportpYear;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.HiddenField hfId;
}
