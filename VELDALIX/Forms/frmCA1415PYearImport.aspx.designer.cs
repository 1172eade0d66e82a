public partial class Forms_frmCA1415PYearImport
{
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.WebControls.DropDownList ddlFormName;
    protected global::System.Web.UI.WebControls.CheckBox chkAutoFill;
    protected global::System.Web.UI.WebControls.HiddenField hfId;
    protected global::System.Web.UI.WebControls.GridView GrdSourceCompanies;
    protected global::System.Web.UI.WebControls.Label lblGrdMsg;
}
