public partial class Forms_frmSY400400_DirectorsSigningBoardReport
{
    protected global::System.Web.UI.WebControls.LinkButton lnk;
    protected global::System.Web.UI.WebControls.Literal ltDIN;
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltFirstName;
    protected global::System.Web.UI.WebControls.TextBox FirstNameOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltMiddleName;
    protected global::System.Web.UI.WebControls.TextBox MiddleNameOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltLastName;
    protected global::System.Web.UI.WebControls.TextBox LastNameOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltDesignation;
    protected global::System.Web.UI.WebControls.TextBox DesignationOfDirector;
    protected global::System.Web.UI.WebControls.Literal ltSigningDate;
    protected global::Controls_txtDateReq DateOfSigningBoardReport;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnDelete;
}
