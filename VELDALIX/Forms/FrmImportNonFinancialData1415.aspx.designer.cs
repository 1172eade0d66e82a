public partial class Forms_FrmImportNonFinancialData1415
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.CheckBox ChkWithPreYear;
    protected global::System.Web.UI.WebControls.CheckBox ChkWithCurrYear;
    protected global::System.Web.UI.WebControls.CheckBox ChkWithNewYear;
    protected global::System.Web.UI.WebControls.CheckBox chkWithLatestYear;
    protected global::System.Web.UI.WebControls.CheckBox CheckBoxNewFinYear;
    protected global::System.Web.UI.WebControls.DropDownList CmbClientNameTo;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
    protected global::System.Web.UI.WebControls.DropDownList ddlReportTypeTo;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
    protected global::System.Web.UI.WebControls.DropDownList CmbClientNameFrom;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected global::System.Web.UI.WebControls.DropDownList ddlReportTypeFrom;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected global::System.Web.UI.WebControls.CheckBoxList chkImportList;
    protected global::System.Web.UI.WebControls.Button BtnProceed;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Button BtnCancel;
}
