public partial class Forms_frmCAExcelImport
{
    protected global::System.Web.UI.WebControls.Literal Literal1;

    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;

    protected global::System.Web.UI.WebControls.Literal ltTitle;

    protected global::System.Web.UI.WebControls.LinkButton lnkDonwload;

    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

    protected global::System.Web.UI.WebControls.Button Button1;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Prvyear;

    protected global::System.Web.UI.WebControls.Button Button2;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow Curryear;
}
