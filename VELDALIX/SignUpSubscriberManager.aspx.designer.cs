public partial class SignUpSubscriberManager
{
    protected System.Web.UI.WebControls.GridView grdWebexbace;
    protected System.Web.UI.HtmlControls.HtmlTableRow trHeader;
    protected System.Web.UI.HtmlControls.HtmlTableRow trFooter;
    protected System.Web.UI.WebControls.Button btnOption;
}
