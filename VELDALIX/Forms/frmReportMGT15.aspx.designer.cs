public partial class Forms_frmReportMGT15
{
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.WebControls.Literal ltTitle;
    protected global::System.Web.UI.WebControls.CheckBox chkprefill;
    protected global::System.Web.UI.WebControls.LinkButton lnkDonwload;
    protected global::System.Web.UI.WebControls.LinkButton lnkHelpFile;
    protected global::System.Web.UI.WebControls.HiddenField hfValue;
    protected global::System.Web.UI.WebControls.Button btnGenerate;
    protected global::System.Web.UI.WebControls.Button tbnDownloadPDF;
    protected global::System.Web.UI.WebControls.Button tbnDownloadXML;
    protected global::System.Web.UI.UpdateProgress UpdProgress;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr1;
    protected global::System.Web.UI.UpdatePanel up1;
}
