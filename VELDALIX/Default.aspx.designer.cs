public partial class _Default
{
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trCompany;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyId;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr1;
    protected global::System.Web.UI.WebControls.Literal ltipaddress;
}
