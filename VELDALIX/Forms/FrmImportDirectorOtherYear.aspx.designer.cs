public partial class Forms_FrmImportDirectorOtherYear
{
    protected global::System.Web.UI.WebControls.DropDownList ddlDestinationYear;
    protected global::System.Web.UI.WebControls.DropDownList ddlSourceYear;
    protected global::System.Web.UI.WebControls.ListBox lstDirectors;
    protected global::System.Web.UI.WebControls.Button btnImport;
}
