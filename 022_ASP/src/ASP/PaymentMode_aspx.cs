/*
 * Serves the PaymentMode page as an HTTP handler. The first constructor call caches the page's
 * string resource and four file dependencies in static fields. FrameworkInitialize then sets the
 * theme, points the page at that cached resource, builds the control tree, registers the
 * dependencies and validates request input. The tree puts a content template into the master
 * page's ContentPlaceHolder1, where resource-backed HTML surrounds two labels for the user name
 * and the chosen plan. A factory class at the end creates this page and two others without
 * arguments.
 */
namespace ASP {
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class paymentmode_aspx : global::PaymentMode, System.Web.IHttpHandler {
        /// <summary>
        /// These statics are shared by every instance of the page, so the resource and dependency
        /// list are read only while __initialized is still false.
        /// </summary>
        private static bool @__initialized;
        private static object @__stringResource;
        private static object @__fileDependencies;
        [System.Diagnostics.DebuggerNonUserCode()]
        public paymentmode_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/PaymentMode.aspx";
            if ((global::ASP.paymentmode_aspx.@__initialized == false)) {
                global::ASP.paymentmode_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/PaymentMode.aspx";
                dependencies[1] = "~/MasterPage.master";
                dependencies[2] = "~/MasterPage.master.cs";
                dependencies[3] = "~/PaymentMode.aspx.cs";
                global::ASP.paymentmode_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.paymentmode_aspx.@__initialized = true;
            }
            // Runs on each construction, not just the first, so every request to this page gets
            // this script timeout.
            this.Server.ScriptTimeout = 30000000;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLoginName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // Storing the label in the inherited LoginName field lets the base page's code set its
            // text later. "User" below is only the text shown until then.
            this.LoginName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "LoginName";
            @__ctrl.Text = "User";
            return @__ctrl;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlPlanName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.PlanName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "PlanName";
            @__ctrl.Text = "Plan";
            return @__ctrl;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            // The two numbers are an offset and a length into the string resource that
            // FrameworkInitialize attaches. This literal depends on SetStringResourcePointer
            // having run first.
            @__ctrl1 = this.CreateResourceBasedLiteralControl(23669, 1341, true);
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControlLoginName();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                    </span></strong>,\r\n                    <br />\r\n                    Your account is created and you have selected '<strong><span style=\"color: #F30;\">");
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControlPlanName();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = this.CreateResourceBasedLiteralControl(25010, 361, true);
            @__parser.AddParsedSubObject(@__ctrl5);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.paymentmode_aspx @__ctrl) {
            // These settings come from the page directive. The master page file and theme must be
            // set here, during tree building, before the master page is applied.
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            // The template is stored by placeholder name and built only when the master page
            // instantiates ContentPlaceHolder1. It is not built immediately.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n");
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // StyleSheetTheme is set before base.FrameworkInitialize, and the string resource
            // pointer is set before the tree is built. This is because literal controls read from
            // that resource as they are created.
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.paymentmode_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.paymentmode_aspx.@__fileDependencies);
            // Input validation is turned on only after the tree exists, so request values are
            // checked when page code reads them.
            this.Request.ValidateInput();
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 473327567;
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    /// <summary>
    /// Each private static method returns a new instance of one page class, so pages can be created
    /// without reflection.
    /// </summary>
    internal class FastObjectFactory_app_web_mrskinjm {
        private FastObjectFactory_app_web_mrskinjm() {
        }
        private static object Create_ASP_aboutexbace_aspx() {
            return new ASP.aboutexbace_aspx();
        }
        private static object Create_ASP_userinfo_aspx() {
            return new ASP.userinfo_aspx();
        }
        private static object Create_ASP_paymentmode_aspx() {
            return new ASP.paymentmode_aspx();
        }
    }
}
