public partial class Forms_frmReportAOC4
{
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.WebControls.Literal ltTitle;
    protected global::System.Web.UI.WebControls.CheckBox chkprefill;
    protected global::System.Web.UI.WebControls.HiddenField hfValue;
    protected global::System.Web.UI.WebControls.Button btnGenerate;
    protected global::System.Web.UI.WebControls.Button tbnDownloadPDF;
    protected global::System.Web.UI.WebControls.Button tbnDownloadXML;
}
