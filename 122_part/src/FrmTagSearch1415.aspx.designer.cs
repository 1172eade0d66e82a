public partial class Forms_FrmTagSearch1415
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.DropDownList DDLtag;
    protected global::System.Web.UI.WebControls.Label lblsearch;
    protected global::System.Web.UI.WebControls.TextBox txtSearch;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator TagRequiredValidator;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender TagValidatorCallout;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.DropDownList DDLSearchwith;
    protected global::System.Web.UI.WebControls.Button BtnSearch;
    protected global::System.Web.UI.WebControls.HiddenField oldsearch;
    protected global::System.Web.UI.WebControls.GridView GrdFormSelection;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.Label lblGrdMsg;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell txtheader;
    protected global::System.Web.UI.WebControls.ImageButton btnClose;
    protected global::System.Web.UI.WebControls.Label lblElemntName;
    protected global::System.Web.UI.WebControls.Label lblDefn;
    protected global::System.Web.UI.WebControls.Label lblAbs;
    protected global::System.Web.UI.WebControls.Label lblPrefx;
    protected global::System.Web.UI.WebControls.Label lblDType;
    protected global::System.Web.UI.WebControls.Label lblBalType;
    protected global::System.Web.UI.WebControls.Label lblPerdType;
    protected global::System.Web.UI.WebControls.Label lblSubst;
    protected global::System.Web.UI.WebControls.LinkButton lnkaddslab;
    protected global::AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
    protected global::System.Web.UI.UpdatePanel updpopup;
}
