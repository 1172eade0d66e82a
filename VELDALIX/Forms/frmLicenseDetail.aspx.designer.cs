public partial class Forms_frmLicenseDetail
{
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Label lblYear;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trRegYear;
    protected global::System.Web.UI.WebControls.Label lblLicenseType;
    protected global::System.Web.UI.WebControls.Label lblEfilling;
    protected global::System.Web.UI.WebControls.Label lblREfilling;
    protected global::System.Web.UI.WebControls.Label lblremainEfilling;
    protected global::System.Web.UI.WebControls.Label lblUserAllowed;
    protected global::System.Web.UI.WebControls.Label lblRUser;
    protected global::System.Web.UI.WebControls.Label lblremainUser;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trUserAllowed;
    protected global::System.Web.UI.WebControls.Label lblMailFacility;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trMailFacility;
    protected global::System.Web.UI.WebControls.Label lblURM;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trUserGroupManagement;
    protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;
}
