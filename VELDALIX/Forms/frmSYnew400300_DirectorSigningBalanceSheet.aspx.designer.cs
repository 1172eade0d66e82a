public partial class Forms_frmSYnew400300_DirectorSigningBalanceSheet
{
    protected global::System.Web.UI.WebControls.LinkButton lnk;
    protected global::System.Web.UI.WebControls.Panel pan;
    protected global::System.Web.UI.WebControls.Literal ltDIN;
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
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
    protected global::System.Web.UI.WebControls.Button btnDelete;
}
