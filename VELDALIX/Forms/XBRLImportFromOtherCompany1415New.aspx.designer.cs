public partial class Forms_XBRLImportFromOtherCompany1415New
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label lblerror;
    protected global::System.Web.UI.UpdatePanel upHeaderMsg;
    protected global::System.Web.UI.WebControls.DropDownList ddlClientList;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
    protected global::System.Web.UI.WebControls.DropDownList ddlReportType;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    protected global::System.Web.UI.WebControls.FileUpload fuProfitandLoss;
    protected global::System.Web.UI.WebControls.FileUpload fuBalanceSheet;
    protected global::System.Web.UI.WebControls.Button btnImport;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.WebControls.Button btnOK;
    protected global::System.Web.UI.WebControls.Button btnClose;
    protected global::System.Web.UI.UpdatePanel updinsert;
    protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    protected global::System.Web.UI.WebControls.LinkButton lnkaddslab;
    protected global::AjaxControlToolkit.ModalPopupExtender mpdaddSlab;
}
