/// <summary>
/// Forms_frmImportSetting class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class Forms_frmImportSetting {
    
    /// <summary>
    /// ltMessage control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltMessage;
    
    /// <summary>
    /// trMessage control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
    
    /// <summary>
    /// ltTitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Literal ltTitle;
    
    /// <summary>
    /// txtServerName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtServerName;
    
    /// <summary>
    /// rfvServerName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvServerName;
    
    /// <summary>
    /// ValidatorCalloutExtender control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender;
    
    /// <summary>
    /// txtUserName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtUserName;
    
    /// <summary>
    /// txtPassword control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
    
    /// <summary>
    /// txtPort control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtPort;
    
    /// <summary>
    /// txtDatabaseName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox txtDatabaseName;
    
    /// <summary>
    /// rfvDatabaseName control.
    /// </summary>
    protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDatabaseName;
    
    /// <summary>
    /// ValidatorCalloutExtender1 control.
    /// </summary>
    protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
    
    /// <summary>
    /// btnSave control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnSave;
    
    /// <summary>
    /// btnCancel control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnCancel;
    
    /// <summary>
    /// trBackup control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trBackup;
}
