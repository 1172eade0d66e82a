
public partial class Forms_frmMR3
{
    protected global::System.Web.UI.WebControls.GridView gridActs;
    protected global::System.Web.UI.WebControls.GridView gridRegulations;
    protected global::System.Web.UI.WebControls.GridView gridOthers;
    protected global::System.Web.UI.WebControls.TextBox txtObservation;
    protected global::System.Web.UI.WebControls.TextBox txtReportingOnBoard;
    protected global::System.Web.UI.WebControls.GridView gridEvents;
    protected global::System.Web.UI.WebControls.TextBox txtDate;
    protected global::System.Web.UI.WebControls.TextBox txtNameofFirm;
    protected global::System.Web.UI.WebControls.TextBox txtPlace;
    protected global::System.Web.UI.WebControls.TextBox txtNameofCS;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox txtMembershipNo;
    protected global::System.Web.UI.WebControls.DropDownList ddlAssociateFellow;
    protected global::System.Web.UI.WebControls.TextBox txtCPNo;
    protected global::System.Web.UI.WebControls.Button btnSaveMain;
}
