public partial class Forms_frmSY400300_DirectorSigningBalanceSheet
{
    protected global::System.Web.UI.WebControls.ImageButton imgPrint;
    protected global::System.Web.UI.WebControls.DropDownList DirectorDropDown;
    protected global::System.Web.UI.WebControls.LinkButton BackLinkButton;
    protected global::System.Web.UI.HtmlControls.HtmlTable DirectorTable;
    protected global::System.Web.UI.WebControls.Literal DirectorNumberLiteral;
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    protected global::System.Web.UI.WebControls.Literal ltFirstName;
    protected global::System.Web.UI.WebControls.TextBox FirstNameOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltMiddleName;
    protected global::System.Web.UI.WebControls.TextBox MiddleNameOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltLastName;
    protected global::System.Web.UI.WebControls.TextBox LastNameOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltDesign;
    protected global::System.Web.UI.WebControls.TextBox DesignationOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltDateOfSigning;
    protected global::Controls_txtDateReq DateOfSigningOfBalanceSheetByDirector;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnReset;
    protected global::System.Web.UI.WebControls.Button btnDelete;
    protected global::System.Web.UI.WebControls.Button btnCancel;
    protected global::System.Web.UI.WebControls.HiddenField hfMasterInfo;
    protected global::System.Web.UI.WebControls.HiddenField hffrmId;
    protected global::System.Web.UI.WebControls.Panel SigningPanel;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
