public partial class Forms_frmSYTableImport
{
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.WebControls.DropDownList ddlForm;
    protected global::System.Web.UI.WebControls.DropDownList DDLYear;
    protected global::System.Web.UI.WebControls.DropDownList DDLDestYr;
    protected global::System.Web.UI.WebControls.GridView Grdtupple;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
}
