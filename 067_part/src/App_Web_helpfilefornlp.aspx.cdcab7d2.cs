/*
 * Serves a help page whose sections are server-side div controls, and on each load shows the one
 * section named by the tagid query string value. The protected fields are bound to controls with
 * the same ID in the page markup. The Profile and ApplicationInstance properties give typed access
 * to objects held by the current request context. Warning 1591, for missing XML comments on
 * visible members, is off until the restore at the end.
 */
#pragma warning disable 1591

/// <summary>
/// HelpFileForNLP class.
/// </summary>
public class HelpFileForNLP : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    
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
    
    /// <summary>
    /// Profile property.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            // Casts the request's profile to DefaultProfile, so a profile object of any other type
            // makes the cast throw InvalidCastException.
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            // Applies the same typed cast to the application object, which fails if that object is
            // not of the global_asax class.
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// Shows the help section named by the "tagid" query string value.
    /// </summary>
    protected void Page_Load(object sender, global::System.EventArgs e) {
        // A missing tagid gives null, which matches no branch, so no section's visibility is
        // changed.
        string tagId = this.Request.QueryString["tagid"];
        // Each comparison is ordinal and case-sensitive, so tagid=divIhaveSoftwareLicenseNo shows
        // that div while divihavesoftwarelicenseno shows nothing. The six values all differ, so at
        // most one branch runs.
        if (tagId == "divRegisterandactivatetheSoftwareOnline") {
            this.divRegisterandactivatetheSoftwareOnline.Visible = true;
        }
        if (tagId == "divRegisterandactivatethesoftwareonOfflineSystem") {
            this.divRegisterandactivatethesoftwareonOfflineSystem.Visible = true;
        }
        if (tagId == "divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit") {
            this.divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit.Visible = true;
        }
        if (tagId == "divWhyINeedtoRegistermySoftware") {
            this.divWhyINeedtoRegistermySoftware.Visible = true;
        }
        if (tagId == "divIhaveSoftwareLicenseNo") {
            this.divIhaveSoftwareLicenseNo.Visible = true;
        }
        if (tagId == "divIwanttoselectSoftwareLicenseNo") {
            this.divIwanttoselectSoftwareLicenseNo.Visible = true;
        }
    }
}

#pragma warning restore 1591
