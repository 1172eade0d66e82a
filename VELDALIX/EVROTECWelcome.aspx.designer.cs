public partial class EVROTECWelcome
{
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected System.Web.UI.WebControls.Image Image1;
    protected System.Web.UI.UpdatePanel UpdateP;
    protected System.Web.UI.HtmlControls.HtmlForm FrmWelcome;
}
