/*
 * Builds the control tree for ~/Forms/Mesage.aspx on top of Forms_Mesage: a centred table in the
 * master page's ContentPlaceHolder1 holding a message literal and two sign-out links that start
 * hidden. The constructor caches the string resource and the dependency list in static fields on
 * first use. FrameworkInitialize attaches them and runs __BuildControlTree, and the content
 * template fills the inherited ltMessage, lnkGoHome and lnkPermission fields when the master page
 * instantiates it.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// forms_mesage_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_mesage_aspx : global::Forms_Mesage, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time fill of the two static fields below.
        /// </summary>
        private static bool @__initialized;

        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// Every instance sets its virtual path; only the first reads the string resource and
        /// records the .aspx, the master page and both code-behind files as dependencies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_mesage_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Forms/Mesage.aspx";
            if ((global::ASP.forms_mesage_aspx.@__initialized == false)) {
                global::ASP.forms_mesage_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/Forms/Mesage.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/Mesage.aspx.cs";
                global::ASP.forms_mesage_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both static fields hold their values.
                global::ASP.forms_mesage_aspx.@__initialized = true;
            }
            // ScriptTimeout, in seconds, is set on every instance.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Plain Literal for the message; Forms_Mesage passes it to Permission.CheckMessage along
        /// with the filtered MessageId text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControlltMessage() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.ltMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ltMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// Registration link, hidden until Page_Load finds that MessageId decodes to Registration;
        /// cancelling the confirm returns false and stops the postback to lnkGoHome_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControllnkGoHome() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.lnkGoHome = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkGoHome";
            @__ctrl.Visible = false;
            @__ctrl.Text = "Please Click Here to Migrate/Register your version.";
            @__ctrl.OnClientClick = "return confirm(\'Do you want to Sign Out for registration/migration ?\')";
            @__ctrl.Click += new global::System.EventHandler(this.lnkGoHome_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Permission link, hidden until MessageId decodes to AccessPermission; it uses the same
        /// confirm-then-postback pattern, posting to lnkPermission_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControllnkPermission() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.lnkPermission = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkPermission";
            @__ctrl.Visible = false;
            @__ctrl.Text = "To provide permissions Click Here";
            @__ctrl.OnClientClick = "return confirm(\'Do you want to Sign Out ?\')";
            @__ctrl.Click += new global::System.EventHandler(this.lnkPermission_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content built entirely from inline literals, with no string resource: the message first,
        /// then the two links, in that order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl(@"
    <table id=""t"" align=""Center"" width=""100%"">
        <tr>
            <td align=""center"">
            </td>
        </tr>
        <tr>
            <td align=""center"">
                <br />
                "));
            global::System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControlltMessage();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControllnkGoHome();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl3 = this.@__BuildControllnkPermission();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                \r\n            </td>\r\n        </tr>\r\n    </table>\r\n"));
        }
        
        /// <summary>
        /// Same page settings as the mail configuration list: master page, skinfile theme, no event
        /// validation and always-encrypted view state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.forms_mesage_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder1", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// The resource pointer is set before the tree is built, and request validation is switched
        /// on last.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_mesage_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_mesage_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Constant that identifies this page type when posted view state is checked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 409907758;
        }
        
        /// <summary>
        /// Passes straight to Page.ProcessRequest, which runs the page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
