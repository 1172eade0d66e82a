public partial class FrmOption
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.CheckBoxList chkAutoUpdate;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.HtmlControls.HtmlTable tbUpper;
    protected global::System.Web.UI.WebControls.HiddenField hfId;
}
