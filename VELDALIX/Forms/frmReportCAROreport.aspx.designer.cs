public partial class Forms_frmReportCAROreport
{
    protected global::System.Web.UI.WebControls.HiddenField hfValue;
    protected global::System.Web.UI.WebControls.Button btnReport;
    protected global::System.Web.UI.WebControls.Button Button1;
}
