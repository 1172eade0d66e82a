    /// <summary>
    /// Forms_frmViewAllGroups 的類別。
    /// </summary>
    /// <remarks>
    /// 自動產生的欄位。
    /// 若要修改，請將該欄位的宣告從 the Designer 檔案
    /// 轉移到程式碼後置檔案。
    /// </remarks>
    public partial class Forms_frmViewAllGroups {
        
        /// <summary>
        /// Label1 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將該欄位的宣告從 the Designer 檔案
        /// 轉移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        /// ltMessage 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將該欄位的宣告從 the Designer 檔案
        /// 轉移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label ltMessage;
        
        /// <summary>
        /// tblMessage 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將該欄位的宣告從 the Designer 檔案
        /// 轉移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlTable tblMessage;
        
        /// <summary>
        /// btnAddGroup 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將該欄位的宣告從 the Designer 檔案
        /// 轉移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnAddGroup;
        
        /// <summary>
        /// rptOscarNominees 控制項。
        /// </summary>
        /// <remarks>
        /// 自動產生的欄位。
        /// 若要修改，請將該欄位的宣告從 the Designer 檔案
        /// 轉移到程式碼後置檔案。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater rptOscarNominees;
        
        /// <summary>
        /// Profile 屬性。
        /// </summary>
        /// <remarks>
        /// 自動產生的屬性。
        /// </remarks>
        protected new System.Web.Profile.DefaultProfile Profile {
            // Casts the context profile to the default profile type, so it assumes the site
            // configures no custom profile class.
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance 屬性。
        /// </summary>
        /// <remarks>
        /// 自動產生的屬性。
        /// </remarks>
        protected new global::ASP.global_asax ApplicationInstance {
            // Casts to the compiled application class, so this holds only when the site's
            // global.asax class is the running application instance.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
