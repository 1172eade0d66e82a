public partial class Forms_frmDALSANEX {
    protected global::System.Web.UI.WebControls.Literal ltTitle;
    protected global::System.Web.UI.WebControls.Button btnexbackup;
}
