public partial class Forms_FrmMailCompose
{
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.WebControls.DropDownList CmbMailFrom;
    protected global::System.Web.UI.WebControls.TextBox txtmailTo;
    protected global::System.Web.UI.WebControls.TextBox txtSubject;
    protected global::System.Web.UI.WebControls.TextBox txtMessage;
    protected global::System.Web.UI.WebControls.FileUpload ofdAttachment1;
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
}
