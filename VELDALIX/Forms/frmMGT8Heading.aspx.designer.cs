
public partial class Forms_frmMGT8Heading
{
    protected global::System.Web.UI.WebControls.GridView grdeGalvevia1;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::System.Web.UI.WebControls.TextBox txtPlace;
    protected global::System.Web.UI.WebControls.TextBox txtfirmname;
    protected global::System.Web.UI.WebControls.TextBox txtCSname;
    protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
    protected global::System.Web.UI.WebControls.TextBox txtCPNo;
    protected global::System.Web.UI.WebControls.Button btnSavereport;
    protected global::System.Web.UI.WebControls.Label lblQuestionId;
    protected global::System.Web.UI.WebControls.LinkButton lnkClose;
    protected global::System.Web.UI.WebControls.GridView GrdSuggestions;
    protected global::System.Web.UI.WebControls.HiddenField hfdSuggestionId;
    protected global::System.Web.UI.WebControls.RadioButton rdbSelectedCompany;
    protected global::System.Web.UI.WebControls.RadioButton rdbAllCompany;
    protected global::System.Web.UI.WebControls.TextBox txtsuggestion;
    protected global::System.Web.UI.WebControls.Button btnNew;
    protected global::System.Web.UI.WebControls.Button btnsave;
    protected global::System.Web.UI.WebControls.Button btnCancelSuggestion;
    protected global::AjaxControlToolkit.ModalPopupExtender mpesuggestions;
}
