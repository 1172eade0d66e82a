public partial class Forms_frmSYTextBlockDisplay1415
{
    protected global::System.Web.UI.WebControls.TextBox txtBody;
}
