/// <summary>
/// Forms_frmSYNew400400_DirectorsSigningBoardReport class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class Forms_frmSYNew400400_DirectorsSigningBoardReport {
    
    /// <summary>
    /// imgPrint control.
    /// </summary>
    protected global::System.Web.UI.WebControls.ImageButton imgPrint;
    
    /// <summary>
    /// ddl control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddl;
    
    /// <summary>
    /// lnk control.
    /// </summary>
    protected global::System.Web.UI.WebControls.LinkButton lnk;
    
    /// <summary>
    /// tbl control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlTable tbl;
    
    /// <summary>
    /// ltDIN control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltDIN;
    
    /// <summary>
    /// DirectorIdentificationNumberOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList DirectorIdentificationNumberOfDirector;
    
    /// <summary>
    /// RequiredFieldValidator1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
    
    /// <summary>
    /// ValidatorCalloutExtender control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    
    /// <summary>
    /// ltFirstName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltFirstName;
    
    /// <summary>
    /// FirstNameOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox FirstNameOfDirector;
    
    /// <summary>
    /// ltMiddleName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltMiddleName;
    
    /// <summary>
    /// MiddleNameOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox MiddleNameOfDirector;
    
    /// <summary>
    /// ltLastName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltLastName;
    
    /// <summary>
    /// LastNameOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox LastNameOfDirector;
    
    /// <summary>
    /// ltDesignation control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltDesignation;
    
    /// <summary>
    /// DesignationOfDirector control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox DesignationOfDirector;
    
    /// <summary>
    /// ltSigningDate control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltSigningDate;
    
    /// <summary>
    /// DateOfSigningBoardReport control.
    /// </summary>
    protected global::ASP.controls_txtdatereq_ascx DateOfSigningBoardReport;
    
    /// <summary>
    /// btnSave control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnSave;
    
    /// <summary>
    /// btnReset control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnReset;
    
    /// <summary>
    /// btnDelete control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnDelete;
    
    /// <summary>
    /// btnCancel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnCancel;
    
    /// <summary>
    /// pan control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pan;
    
    /// <summary>
    /// hfMasterInfo control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hfMasterInfo;
    
    /// <summary>
    /// hffrmId control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hffrmId;
    
    /// <summary>
    /// UpdatePanel1 control.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
