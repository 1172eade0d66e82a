public partial class Forms_frmViewUsers
{
    protected global::System.Web.UI.WebControls.Label ltMessage;
    protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
}
