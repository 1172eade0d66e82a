namespace ASP {
    
    
    /// <summary>
    /// admin_adminhome_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class admin_adminhome_aspx : global::Admin_AdminHome, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public admin_adminhome_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Admin/AdminHome.aspx";
            if ((global::ASP.admin_adminhome_aspx.@__initialized == false)) {
                global::ASP.admin_adminhome_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/Admin/AdminHome.aspx";
                dependencies[1] = "~/Admin/AdminMaster.master";
                dependencies[2] = "~/Admin/AdminMaster.master.cs";
                dependencies[3] = "~/Admin/AdminHome.aspx.cs";
                global::ASP.admin_adminhome_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.admin_adminhome_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 7 "Admin\AdminHome.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            #line 34 "Admin\AdminHome.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<link href=\"../assets/css/bootstrap-responsive.css\" rel=\"Stylesheet\" " +
                        "type=\"text/css\" />\r\n<link href=\"../assets/css/bootstrap.css\" rel=\"Stylesheet" +
                        "\" type=\"text/css\" />\r\n"));
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.admin_adminhome_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 35 "Admin\AdminHome.aspx"
            @__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 1 "Admin\AdminHome.aspx"
            @__ctrl.MasterPageFile = "~/Admin/AdminMaster.master";
            
            #line default
            #line hidden
            
            #line 32 "Admin\AdminHome.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 34 "Admin\AdminHome.aspx"
            @__ctrl.Theme = "skinfile";
            
            #line default
            #line hidden
            
            #line 1 "Admin\AdminHome.aspx"
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            
            #line default
            #line hidden
            this.InitializeCulture();
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent2));
            
            #line 32 "Admin\AdminHome.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            #line default
            #line hidden
            
            #line 51 "Admin\AdminHome.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.admin_adminhome_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.admin_adminhome_aspx.@__fileDependencies);
            #line 1 "Admin\AdminHome.aspx"
            this.Request.ValidateInput();
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1654561052;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
