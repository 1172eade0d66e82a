public partial class Admin_GetCompanyDetails
{
    protected global::System.Web.UI.WebControls.Label lblAvailable;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;
    protected global::System.Web.UI.WebControls.TextBox txtCompany;
    protected global::System.Web.UI.WebControls.TextBox txtCompName;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.TextBox txtFName;
    protected global::System.Web.UI.WebControls.TextBox txtMobile;
    protected global::System.Web.UI.WebControls.GridView rptOscarNominees;
}
