public partial class Welcome
{
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::System.Web.UI.UpdatePanel UpdateP;
    protected global::System.Web.UI.HtmlControls.HtmlForm FrmWelcome;
}
