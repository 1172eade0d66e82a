public partial class Forms_frmEditAdmintI
{
    protected global::System.Web.UI.WebControls.Label ltMessage;
    protected global::System.Web.UI.WebControls.Label lblCompanyName;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
    protected global::System.Web.UI.WebControls.TextBox txtFirstName;
    protected global::System.Web.UI.WebControls.TextBox txtMobile;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtBuildingName;
    protected global::System.Web.UI.WebControls.TextBox txtArea;
    protected global::System.Web.UI.WebControls.DropDownList ddlState;
    protected global::System.Web.UI.WebControls.DropDownList ddlCity;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr3;
    protected global::System.Web.UI.HtmlControls.HtmlInputFile ofdAttachment1;
}
