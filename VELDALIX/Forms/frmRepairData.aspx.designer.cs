public partial class Forms_frmRepairData
{
    protected global::System.Web.UI.Timer Timer1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Label lable1;
    protected global::System.Web.UI.WebControls.Label lablel2;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
