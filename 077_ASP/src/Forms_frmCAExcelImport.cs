    public partial class Forms_frmCAExcelImport {
        
        /// <summary>
        /// Literal1, trMessage and ltTitle are not referenced by the shown code-behind.
        /// </summary>
        protected global::System.Web.UI.WebControls.Literal Literal1;
        
        protected global::System.Web.UI.HtmlControls.HtmlTable trMessage;
        
        protected global::System.Web.UI.WebControls.Literal ltTitle;
        
        protected global::System.Web.UI.WebControls.LinkButton lnkDonwload;
        
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        
        protected global::System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        /// Prvyear and Curryear are the rows that Page_Load makes visible once the session's
        /// Taxonomy is CA.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Prvyear;
        
        protected global::System.Web.UI.WebControls.Button Button2;
        
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Curryear;
        
        /// <summary>
        /// Both properties hide the base members and cast the context's objects to the site's
        /// concrete types; the cast throws if those types differ.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected new global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
