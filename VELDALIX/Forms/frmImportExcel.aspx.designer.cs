public partial class Forms_frmImportExcel
{
    protected global::System.Web.UI.WebControls.LinkButton lnkDonwload;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    protected global::System.Web.UI.WebControls.CheckBox chkOverwrite;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
    protected global::System.Web.UI.WebControls.Button btnImport;
}
