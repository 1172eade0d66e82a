/*
 * An ASP.NET page that needs session state: on every load it queues a client call to error(), and
 * it exposes the request's profile and application objects, with missing-XML-comment warnings
 * suppressed.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    ///Forms_Decode 的类。
    ///</summary>
    /// <remarks>
    ///自动生成的类。
    ///</remarks>
    public class Forms_Decode : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        ///Page_Load 的声明。
        ///</summary>
        protected void Page_Load(object sender, global::System.EventArgs e) {
            // The key is the UpdatePanel type plus "Stop", so a repeat registration in the same
            // request is emitted once; true adds the script tags.
            global::System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(global::System.Web.UI.UpdatePanel), "Stop", " error();", true);
        }
        
        /// <summary>
        ///Profile 的属性。
        ///</summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast throws if the context's profile is not a DefaultProfile.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///ApplicationInstance 的属性。
        ///</summary>
        protected global::System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }
    }
}


#pragma warning restore 1591
