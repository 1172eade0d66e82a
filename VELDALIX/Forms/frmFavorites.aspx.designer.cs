public partial class forms_frmfavorites
{
    protected global::System.Web.UI.WebControls.Label msglbl;
    protected global::System.Web.UI.WebControls.Panel pnlGrid;
    protected global::System.Web.UI.WebControls.GridView grdFavorites;
    protected global::System.Web.UI.WebControls.Panel pntran;
    protected global::System.Web.UI.WebControls.RadioButtonList rdbModule;
    protected global::System.Web.UI.WebControls.DropDownList ddllink;
    protected global::System.Web.UI.WebControls.DropDownList ddchedule;
    protected global::System.Web.UI.WebControls.Button btnsave;
    protected global::System.Web.UI.WebControls.Button btnedit;
    protected global::System.Web.UI.WebControls.Button btncancel;
}
