public partial class Forms_frmImportRocAuditor {
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.WebControls.RadioButtonList rblImportType;
    protected global::System.Web.UI.WebControls.Button btnImport;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;
}
