public partial class EVROTECMasterPage
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    protected global::System.Web.UI.UpdatePanel UpdateP;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
