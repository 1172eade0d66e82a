public partial class Forms_frmCAROreport1415
{
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia1;
    protected global::System.Web.UI.WebControls.Button btnSavereport;
    protected global::System.Web.UI.WebControls.Label lblQuestionId;
    protected global::System.Web.UI.WebControls.LinkButton lnkClose;
    protected global::System.Web.UI.WebControls.GridView GrdCaroSuggestions;
    protected global::System.Web.UI.WebControls.HiddenField hfdSuggestionId;
    protected global::System.Web.UI.WebControls.RadioButton rdbSelectedCompany;
    protected global::System.Web.UI.WebControls.RadioButton rdbAllCompany;
    protected global::System.Web.UI.WebControls.TextBox txtsuggestion;
    protected global::System.Web.UI.WebControls.Button btnNew;
    protected global::System.Web.UI.WebControls.Button btnsave;
    protected global::System.Web.UI.WebControls.Button btnCancelSuggestion;
    protected global::System.Web.UI.WebControls.HiddenField hfdQuestionIdFornull;
    protected global::AjaxControlToolkit.ModalPopupExtender mpesuggestions;
    protected global::System.Web.UI.WebControls.GridView GrdSourceCompanies;
    protected global::AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::AjaxControlToolkit.ModalPopupExtender mpslabtwo;
    protected global::System.Web.UI.WebControls.GridView GridView1c;
    protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1c;
    protected global::System.Web.UI.WebControls.GridView GridView4;
    protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender4;
    protected global::System.Web.UI.WebControls.GridView GridView8;
    protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender8;
    protected global::System.Web.UI.WebControls.GridView GridView10;
    protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender10;
}
