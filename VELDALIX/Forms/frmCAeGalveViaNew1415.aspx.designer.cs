public partial class Forms_frmCAeGalveViaNew1415
{
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

    protected global::System.Web.UI.WebControls.RadioButtonList rbList;

    protected global::System.Web.UI.WebControls.Button btnOfficeOpen;

    protected global::System.Web.UI.WebControls.Button Button1;

    protected global::System.Web.UI.WebControls.HyperLink hpHelp;

    protected global::System.Web.UI.HtmlControls.HtmlTable table2;

    protected global::System.Web.UI.UpdatePanel uptable2;

    protected global::System.Web.UI.WebControls.FileUpload txtfileValue;

    protected global::System.Web.UI.WebControls.Button btnAvailableShtAndChrt;

    protected global::System.Web.UI.WebControls.DropDownList drpShtAndChrt;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr1;

    protected global::System.Web.UI.WebControls.Label lblErrText;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlBottPane;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr2;

    protected global::System.Web.UI.HtmlControls.HtmlTable table1;

    protected global::System.Web.UI.UpdatePanel uptable1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTag;

    protected global::System.Web.UI.WebControls.Label lblFormName;

    protected global::System.Web.UI.WebControls.ImageButton imgPrint;

    protected global::System.Web.UI.WebControls.Literal ltYear;

    protected global::System.Web.UI.WebControls.DropDownList ddlYear;

    protected global::System.Web.UI.WebControls.LinkButton lnkBack;

    protected global::System.Web.UI.HtmlControls.HtmlTableCell tb;

    protected global::System.Web.UI.HtmlControls.HtmlTableRow tr;

    protected global::System.Web.UI.WebControls.Button btnImportpYear22;

    protected global::System.Web.UI.WebControls.Button btnImportpYear;

    protected global::System.Web.UI.WebControls.Button btnOK;

    protected global::System.Web.UI.WebControls.Button btnSave;

    protected global::System.Web.UI.WebControls.Button btnReset;

    protected global::System.Web.UI.WebControls.Button btnDelete;

    protected global::System.Web.UI.WebControls.Button btnCancel;

    protected global::System.Web.UI.WebControls.HiddenField hfMasterInfo;

    protected global::System.Web.UI.WebControls.HiddenField hffrmId;

    protected global::System.Web.UI.WebControls.HiddenField hfcYearId;

    protected global::System.Web.UI.WebControls.HiddenField hfpYearId;

    protected global::System.Web.UI.WebControls.HiddenField hfinsertName;

    protected global::System.Web.UI.WebControls.HiddenField SessionYear;

    protected global::System.Web.UI.UpdatePanel up1;
}
