public partial class Forms_frmSYMergeData
{
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
    protected global::System.Web.UI.WebControls.DropDownList DstCompany;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender9;
    protected global::System.Web.UI.WebControls.DropDownList DDLYear;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected global::System.Web.UI.WebControls.DropDownList DstCompanyRptType;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender7;
    protected global::System.Web.UI.WebControls.CheckBox chkOverwrite;
    protected global::System.Web.UI.WebControls.GridView GrdSourceCompanies;
    protected global::System.Web.UI.UpdatePanel upGrid1;
    protected global::System.Web.UI.WebControls.GridView GrdFormSelection;
    protected global::System.Web.UI.WebControls.Button BtnMerging;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Button BtnCancel;
}
