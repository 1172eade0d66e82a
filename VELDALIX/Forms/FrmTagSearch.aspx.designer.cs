public partial class Forms_FrmTagSearch
{
    protected global::System.Web.UI.WebControls.DropDownList DDLtag;
    protected global::System.Web.UI.WebControls.TextBox txtSearch;
    protected global::System.Web.UI.WebControls.DropDownList DDLSearchwith;
    protected global::System.Web.UI.WebControls.HiddenField oldsearch;
    protected global::System.Web.UI.WebControls.GridView GrdFormSelection;
    protected global::System.Web.UI.WebControls.Label lblGrdMsg;
    protected global::System.Web.UI.WebControls.Label lblElemntName;
    protected global::System.Web.UI.WebControls.Label lblDefn;
    protected global::System.Web.UI.WebControls.Label lblAbs;
    protected global::System.Web.UI.WebControls.Label lblPrefx;
    protected global::System.Web.UI.WebControls.Label lblDType;
    protected global::System.Web.UI.WebControls.Label lblBalType;
    protected global::System.Web.UI.WebControls.Label lblPerdType;
    protected global::System.Web.UI.WebControls.Label lblSubst;
    protected global::AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
}
