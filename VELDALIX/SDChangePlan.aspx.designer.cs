public partial class SDChangePlan
{
    protected global::System.Web.UI.WebControls.Image imgWarning;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl messageDiv;
    protected global::System.Web.UI.WebControls.Button btnChangePlan;
    protected global::System.Web.UI.WebControls.Button btnClose;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl planWarningContainer;
    protected global::System.Web.UI.HtmlControls.HtmlForm form2;
}
