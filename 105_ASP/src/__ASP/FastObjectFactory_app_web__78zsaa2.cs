/*
 * A non-instantiable holder of private static creator methods, one for each page or master page
 * class listed. Each method takes no arguments and returns a new instance, typed as object,
 * through that class's parameterless constructor. The factory itself keeps no state.
 */
namespace __ASP {
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Management;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Configuration;
    using System.Data.SqlClient;
    using ASP;
    using AjaxControlToolkit;
    using AjaxControlToolkit.HTMLEditor;
    using System.Web.Routing;
    
    
    internal class FastObjectFactory_app_web__78zsaa2 {
        
        /// <summary>
        /// Private and empty, so no instance of the factory can be made from outside the class.
        /// </summary>
        private FastObjectFactory_app_web__78zsaa2() {
        }
        
        /// <summary>
        /// Each Create_ method in this class follows the same pattern. Every call yields a separate
        /// object with its own controls, but static state such as each page's __initialized flag is
        /// shared across all instances of that page.
        /// </summary>
        private static object Create_ASP_forms_helponlineactivity_aspx() {
            return new ASP.forms_helponlineactivity_aspx();
        }
        
        private static object Create_ASP_forms_frmsytextblockdisplay1415_aspx() {
            return new ASP.forms_frmsytextblockdisplay1415_aspx();
        }
        
        private static object Create_ASP_forms_frmsytextblock_aspx() {
            return new ASP.forms_frmsytextblock_aspx();
        }
        
        private static object Create_ASP_forms_frmcatextblock1415_aspx() {
            return new ASP.forms_frmcatextblock1415_aspx();
        }
        
        private static object Create_ASP_forms_frmtagerrorlist_aspx() {
            return new ASP.forms_frmtagerrorlist_aspx();
        }
        
        private static object Create_ASP_forms_tableconverter_aspx() {
            return new ASP.forms_tableconverter_aspx();
        }
        
        private static object Create_ASP_forms_frmsyfootnote1415_aspx() {
            return new ASP.forms_frmsyfootnote1415_aspx();
        }
        
        private static object Create_ASP_forms_frmcafootnote_aspx() {
            return new ASP.forms_frmcafootnote_aspx();
        }
        
        private static object Create_ASP_forms_popup_aspx() {
            return new ASP.forms_popup_aspx();
        }
        
        private static object Create_ASP_forms_frmsytextblockdisplay_aspx() {
            return new ASP.forms_frmsytextblockdisplay_aspx();
        }
        
        private static object Create_ASP_forms_frmsytextblock1415_aspx() {
            return new ASP.forms_frmsytextblock1415_aspx();
        }
        
        private static object Create_ASP_forms_frmcatextblock_aspx() {
            return new ASP.forms_frmcatextblock_aspx();
        }
        
        private static object Create_ASP_forms_homeblank_aspx() {
            return new ASP.forms_homeblank_aspx();
        }
        
        private static object Create_ASP_forms_frmsession_aspx() {
            return new ASP.forms_frmsession_aspx();
        }
        
        private static object Create_ASP_forms_taghelp_aspx() {
            return new ASP.forms_taghelp_aspx();
        }
        
        private static object Create_ASP_forms_frmsignupdifferentuser_aspx() {
            return new ASP.forms_frmsignupdifferentuser_aspx();
        }
        
        private static object Create_ASP_forms_frmsyfootnote_aspx() {
            return new ASP.forms_frmsyfootnote_aspx();
        }
        
        private static object Create_ASP_forms_header_aspx() {
            return new ASP.forms_header_aspx();
        }
        
        private static object Create_ASP_forms_frmfootnote_aspx() {
            return new ASP.forms_frmfootnote_aspx();
        }
        
        private static object Create_ASP_forms_testtest_aspx() {
            return new ASP.forms_testtest_aspx();
        }
        
        /// <summary>
        /// The master page is created the same way as the pages.
        /// </summary>
        private static object Create_ASP_forms_masterpage_master() {
            return new ASP.forms_masterpage_master();
        }
        
        /// <summary>
        /// Creates the text-block page. Its constructor runs the one-time static setup for that
        /// class on the first call.
        /// </summary>
        private static object Create_ASP_forms_textblock_aspx() {
            return new ASP.forms_textblock_aspx();
        }
        
        /// <summary>
        /// Creates the footnote popup page, which also runs its one-time static setup on the first
        /// call.
        /// </summary>
        private static object Create_ASP_forms_frmcafootnote1415_aspx() {
            return new ASP.forms_frmcafootnote1415_aspx();
        }
    }
}
