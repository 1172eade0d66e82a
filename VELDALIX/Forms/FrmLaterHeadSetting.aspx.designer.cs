public partial class Forms_FrmLaterHeadSetting
{
    protected global::System.Web.UI.WebControls.DropDownList ddlreport;
    protected global::System.Web.UI.WebControls.DropDownList ddltemplate;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.GridView grdtemplate;
}
