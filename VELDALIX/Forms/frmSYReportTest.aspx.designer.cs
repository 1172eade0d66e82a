public partial class Forms_frmSYReportTest
{
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected global::System.Web.UI.WebControls.Literal Literal1;
    protected global::System.Web.UI.WebControls.Label lblHeading;
    protected global::System.Web.UI.WebControls.Button btntxterror;
    protected global::System.Web.UI.WebControls.Button btnGenReport;
    protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;
}
