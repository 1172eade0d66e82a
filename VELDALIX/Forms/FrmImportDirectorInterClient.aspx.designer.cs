public partial class Forms_FrmImportDirectorInterClient
{
    protected global::System.Web.UI.WebControls.DropDownList ddlSourceCompany;
    protected global::System.Web.UI.WebControls.DropDownList ddlDestinationCompany;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trDirectors;
    protected global::System.Web.UI.WebControls.ListBox lstDirectors;
    protected global::System.Web.UI.WebControls.Button btnImport;
}
