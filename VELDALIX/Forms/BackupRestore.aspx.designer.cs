public partial class Forms_BackupRestore
{
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.WebControls.Literal ltTitle;
    protected global::System.Web.UI.WebControls.Literal dbNameB;
    protected global::System.Web.UI.WebControls.Literal ServerB;
    protected global::System.Web.UI.WebControls.Button btnBackUpCLientScript;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trBackup;
    protected global::System.Web.UI.WebControls.Literal dbNameR;
    protected global::System.Web.UI.WebControls.Literal ServerR;
    protected global::System.Web.UI.WebControls.FileUpload fuBackupFile;
    protected global::System.Web.UI.WebControls.FileUpload FuBackupSelectClient;
    protected global::System.Web.UI.WebControls.HiddenField hfRestoreFile;
    protected global::System.Web.UI.WebControls.HiddenField hfNewFileName;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trRestore;
    protected global::System.Web.UI.WebControls.Literal LtCompanyName;
    protected global::System.Web.UI.WebControls.Literal LtsCIN;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tdover;
    protected global::AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
}
