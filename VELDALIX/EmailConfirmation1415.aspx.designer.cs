public partial class EmailConfirmation1415
{
    protected global::System.Web.UI.WebControls.Literal litEmailID;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
}
