
public partial class Forms_FrmDalsanex
{
    protected global::System.Web.UI.WebControls.HiddenField hffrmId;
    protected global::System.Web.UI.WebControls.HiddenField hfCYear;
    protected global::System.Web.UI.WebControls.HiddenField hfPYear;
    protected global::System.Web.UI.WebControls.Label lblFormName;
    protected global::System.Web.UI.WebControls.LinkButton lnkBack;
    protected global::System.Web.UI.WebControls.LinkButton lnkGoto;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.Literal ltYear;
    protected global::System.Web.UI.WebControls.DropDownList ddlYear;
    protected global::System.Web.UI.WebControls.Panel tb;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTag;
    protected global::System.Web.UI.WebControls.RadioButtonList rbList;
    protected global::System.Web.UI.HtmlControls.HtmlTable table1;
    protected global::System.Web.UI.WebControls.FileUpload txtfileValue;
    protected global::System.Web.UI.WebControls.Button btnAvailableShtAndChrt;
    protected global::System.Web.UI.WebControls.Label lblErrText;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr1;
    protected global::System.Web.UI.WebControls.DropDownList drpShtAndChrt;
    protected global::System.Web.UI.WebControls.Button btnDisplay;
    protected global::System.Web.UI.HtmlControls.HtmlTable table2;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlBottPane;
}
