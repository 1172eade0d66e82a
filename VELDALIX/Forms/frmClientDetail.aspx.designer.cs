public partial class Forms_frmClientDetail
{
    protected global::System.Web.UI.WebControls.Label lblHeader;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgShowMessage;
    protected global::System.Web.UI.WebControls.Label lblMSg;
    protected global::System.Web.UI.WebControls.TextBox txtCompanyName;
    protected global::System.Web.UI.WebControls.LinkButton lnkGetRecord;
    protected global::System.Web.UI.WebControls.DropDownList ddlCountryName;
    protected global::System.Web.UI.WebControls.TextBox txtCinNumber;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.HiddenField hfId;
    protected global::System.Web.UI.WebControls.HiddenField hfPId;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;
}
