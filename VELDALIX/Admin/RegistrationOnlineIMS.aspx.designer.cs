public partial class RegistrationOnlineIMS
{
    protected global::System.Web.UI.WebControls.Label lblAvailable;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tblmsg;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.TextBox txtCompanyID;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId;

    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;

    protected global::System.Web.UI.WebControls.LinkButton btnGetSysId;

    protected global::System.Web.UI.WebControls.TextBox txtCompanyType;

    protected global::System.Web.UI.WebControls.TextBox txtCompanyGuid;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;

    protected global::System.Web.UI.WebControls.LinkButton btnSave;

    protected global::System.Web.UI.WebControls.LinkButton btnunregister;

    protected global::System.Web.UI.WebControls.LinkButton btnReset;

    protected global::System.Web.UI.WebControls.LinkButton btnCancel;

    protected global::System.Web.UI.WebControls.HiddenField hfCompanyGuid;

    protected global::System.Web.UI.WebControls.HiddenField hfRecordId;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
