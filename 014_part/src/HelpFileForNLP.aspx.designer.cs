public partial class HelpFileForNLP {
    
    /// <summary>
    /// divRegisterandactivatetheSoftwareOnline control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divRegisterandactivatetheSoftwareOnline;
    
    /// <summary>
    /// divRegisterandactivatethesoftwareonOfflineSystem control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divRegisterandactivatethesoftwareonOfflineSystem;
    
    /// <summary>
    /// divWhyINeedtoRegistermySoftware control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divWhyINeedtoRegistermySoftware;
    
    /// <summary>
    /// divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit;
    
    /// <summary>
    /// divIhaveSoftwareLicenseNo control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divIhaveSoftwareLicenseNo;
    
    /// <summary>
    /// divIwanttoselectSoftwareLicenseNo control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divIwanttoselectSoftwareLicenseNo;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
