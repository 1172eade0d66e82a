public partial class Forms_frmEditAdmint
{
    protected global::System.Web.UI.WebControls.Label ltMessage;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyId;
    protected global::System.Web.UI.WebControls.TextBox txtFirstName;
    protected global::System.Web.UI.WebControls.TextBox txtLastName;
    protected global::System.Web.UI.WebControls.TextBox txtMobile;
    protected global::System.Web.UI.WebControls.TextBox txtPhone;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtOfficeNo;
    protected global::System.Web.UI.WebControls.TextBox txtBuildingNo;
    protected global::System.Web.UI.WebControls.TextBox txtBuildingName;
    protected global::System.Web.UI.WebControls.TextBox txtArea;
    protected global::System.Web.UI.WebControls.DropDownList ddlCountry;
    protected global::System.Web.UI.WebControls.DropDownList ddlState;
    protected global::System.Web.UI.WebControls.DropDownList ddlCity;
    protected global::System.Web.UI.WebControls.TextBox txtPin;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender20;
    protected global::System.Web.UI.WebControls.DropDownList ddlSecreatQuestion;
    protected global::System.Web.UI.WebControls.TextBox txtAnswer;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
}
