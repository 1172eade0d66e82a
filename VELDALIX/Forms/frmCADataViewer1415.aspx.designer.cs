public partial class Forms_frmCADataViewer1415
{
    protected global::System.Web.UI.WebControls.DropDownList ddlForm;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;

    protected global::System.Web.UI.WebControls.GridView grdeGalvevia;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;

    protected global::System.Web.UI.WebControls.GridView gv;
}
