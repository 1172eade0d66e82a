public partial class Forms_frmSYFootnote
{
    protected global::System.Web.UI.WebControls.TextBox txtFootNote;
    protected global::System.Web.UI.WebControls.Button btnImportpYear;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.HiddenField hfId;
}
