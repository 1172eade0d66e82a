public partial class Forms_AuditorMaster
{
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.WebControls.Button btnAddNew;
    protected global::System.Web.UI.WebControls.Button btnROC;
    protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;
}
