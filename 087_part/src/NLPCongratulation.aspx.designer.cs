public partial class NLPCongratulation
{
    protected global::System.Web.UI.WebControls.Literal litEmailID;
    protected global::System.Web.UI.WebControls.Button btnFinish;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
