public partial class Forms_frmCAExportDocx1415
{
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.WebControls.Literal ltTitle;
    protected global::System.Web.UI.WebControls.HiddenField hfValue;
    protected global::System.Web.UI.WebControls.Button btnWordExport;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.UpdateProgress UpdateProgress;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trBackup;
    protected global::System.Web.UI.UpdatePanel up1;
}
