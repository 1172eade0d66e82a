public partial class Forms_FrmXmlViewer
{
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
    protected global::System.Web.UI.WebControls.Label LblError;
    protected global::System.Web.UI.WebControls.FileUpload ofdAttachment1;
    protected global::System.Web.UI.WebControls.Button BtnView;
    protected global::System.Web.UI.WebControls.DataGrid Datagrid1;
}
