public partial class Forms_frmCATextBlock1415
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.ScriptManager ScriptManagerPop;
    protected global::System.Web.UI.WebControls.TextBox txtBody;
    protected global::System.Web.UI.WebControls.Button btnImportpYear;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnClose;
    protected global::System.Web.UI.WebControls.HiddenField hfId;
    protected global::System.Web.UI.UpdatePanel update;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
