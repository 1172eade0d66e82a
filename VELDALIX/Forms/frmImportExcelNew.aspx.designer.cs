public partial class Forms_frmImportExcelNew
{
    protected System.Web.UI.WebControls.Literal Literal1;
    protected System.Web.UI.HtmlControls.HtmlTable trMessage;
    protected System.Web.UI.WebControls.Literal ltTitle;
    protected System.Web.UI.WebControls.LinkButton lnkDonwload;
    protected System.Web.UI.WebControls.LinkButton LinkButton1;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.HtmlControls.HtmlTableRow Prvyear;
    protected System.Web.UI.WebControls.Button Button2;
    protected System.Web.UI.HtmlControls.HtmlTableRow Curryear;
}
