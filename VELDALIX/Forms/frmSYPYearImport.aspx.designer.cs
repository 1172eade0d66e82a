public partial class Forms_frmSYPYearImport
{
    protected global::System.Web.UI.WebControls.DropDownList ddlFormName;
    protected global::System.Web.UI.WebControls.GridView GrdSourceCompanies;
}
