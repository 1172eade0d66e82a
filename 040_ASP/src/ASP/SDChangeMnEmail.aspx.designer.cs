namespace ASP {
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class sdchangemnemail_aspx : global::SDChangeMnEmail, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sdchangemnemail_aspx() {
            this.AppRelativeVirtualPath = "~/SDChangeMnEmail.aspx";
            if ((global::ASP.sdchangemnemail_aspx.@__initialized == false)) {
                global::ASP.sdchangemnemail_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/SDChangeMnEmail.aspx";
                dependencies[1] = "~/SDChangeMnEmail.aspx.cs";
                global::ASP.sdchangemnemail_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.sdchangemnemail_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// __BuildControl__control3 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 2 "SDChangeMnEmail.aspx"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();

#line default
#line hidden
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 2 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Verify Mobile No."));

#line default
#line hidden
            
#line 2 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControl__control2 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
#line 1 "SDChangeMnEmail.aspx"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");

#line default
#line hidden
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 1 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControl__control3());

#line default
#line hidden
            
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control2));
            
#line 2 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }
        
        private void __Render__control2(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            parameterContainer.Controls[0].RenderControl(__w);
            this.WriteUTF8ResourceString(__w, 6209, 3478, true);
            __w.Write(this.txtMobileNoEmail.ClientID);
            this.WriteUTF8ResourceString(__w, 9687, 258, true);
            __w.Write(this.txtMobileNoEmail.ClientID);
            __w.Write("').focus();\r\n                return false;\r\n            }\r\n\r\n            // If validation passes\r\n            return true;\r\n        }\r\n\r\n        function validateEmail() {\r\n            const emailField = document.getElementById('");
            __w.Write(this.txtMobileNoEmail.ClientID);
            this.WriteUTF8ResourceString(__w, 9945, 737, true);
            __w.Write(this.Session["buttonClicked"]);
            this.WriteUTF8ResourceString(__w, 10682, 411, true);
        }

        /// <summary>
        /// __BuildControlpageTitle old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpageTitle() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("h1");

#line default
#line hidden
            
            this.pageTitle = @__ctrl;
            
            @__ctrl.ID = "pageTitle";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 8 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Verify Your Mobile No."));

#line default
#line hidden
            
#line 8 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControllblOTPMessage old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblOTPMessage() {
            global::System.Web.UI.WebControls.Label @__ctrl;
#line 12 "SDChangeMnEmail.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Label();

#line default
#line hidden
            
            this.lblOTPMessage = @__ctrl;
            
#line 12 "SDChangeMnEmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

#line default
#line hidden
            
            @__ctrl.ID = "lblOTPMessage";
            
            @__ctrl.Text = "An OTP will be sent on the new Mobile No provided below:";
            
#line 12 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControllblNewContactPrompt old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblNewContactPrompt() {
            global::System.Web.UI.WebControls.Label @__ctrl;
#line 14 "SDChangeMnEmail.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Label();

#line default
#line hidden
            
            this.lblNewContactPrompt = @__ctrl;
            
#line 14 "SDChangeMnEmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

#line default
#line hidden
            
            @__ctrl.ID = "lblNewContactPrompt";
            
            @__ctrl.Text = "Please provide the new Mobile No";
            
            @__ctrl.AssociatedControlID = "txtMobileNoEmail";
            
#line 14 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControltxtMobileNoEmail old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtMobileNoEmail() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
#line 16 "SDChangeMnEmail.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.TextBox();

#line default
#line hidden
            
            this.txtMobileNoEmail = @__ctrl;
            
#line 16 "SDChangeMnEmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

#line default
#line hidden
            
            @__ctrl.ID = "txtMobileNoEmail";
            
            @__ctrl.CssClass = "form-control mobile-number-input";
            
            {
                System.Web.UI.IAttributeAccessor @__attrBldr = ((System.Web.UI.IAttributeAccessor)(((global::System.Web.UI.WebControls.TextBox)(@__ctrl))));
                
#line 16 "SDChangeMnEmail.aspx"
                @__attrBldr.SetAttribute("placeholder", "Enter the Mobile Number");

#line default
#line hidden
                
            }
            
#line 16 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlbtnSendOTP old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSendOTP() {
            global::System.Web.UI.WebControls.Button @__ctrl;
#line 24 "SDChangeMnEmail.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Button();

#line default
#line hidden
            
            this.btnSendOTP = @__ctrl;
            
#line 24 "SDChangeMnEmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

#line default
#line hidden
            
            @__ctrl.ID = "btnSendOTP";
            
            @__ctrl.Text = "SEND";
            
            @__ctrl.CssClass = "btn btn-send";
            
            @__ctrl.OnClientClick = "return validateMobileNumberOrEmail();";
            
            @__ctrl.Click += new System.EventHandler(this.btnSendOTP_Click);
            
#line 24 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlbtnCancel old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            global::System.Web.UI.WebControls.Button @__ctrl;
#line 25 "SDChangeMnEmail.aspx"
            
            @__ctrl = new System.Web.UI.WebControls.Button();

#line default
#line hidden
            
            this.btnCancel = @__ctrl;
            
#line 25 "SDChangeMnEmail.aspx"
            @__ctrl.ApplyStyleSheetSkin(this);

#line default
#line hidden
            
            @__ctrl.ID = "btnCancel";
            
            @__ctrl.Text = "CANCEL";
            
            @__ctrl.CssClass = "btn btn-cancel";
            
            @__ctrl.Click += new System.EventHandler(this.btnCancel_Click);
            
#line 25 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlform1 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();

#line default
#line hidden
            
            this.form1 = @__ctrl;
            
            @__ctrl.ID = "form1";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 7 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControlpageTitle());

#line default
#line hidden
            
#line 11 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControllblOTPMessage());

#line default
#line hidden
            
#line 13 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControllblNewContactPrompt());

#line default
#line hidden
            
#line 16 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControltxtMobileNoEmail());

#line default
#line hidden
            
#line 23 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControlbtnSendOTP());

#line default
#line hidden
            
#line 26 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControlbtnCancel());

#line default
#line hidden
            
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderform1));
            
#line 7 "SDChangeMnEmail.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }
        
        private void __Renderform1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n        <div class=\"container\">\r\n            ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\r\n            ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n\r\n            <br />\r\n\r\n            <div class=\"form-row\">\r\n                <div class" +
                    "=\"form-group\">\r\n                    <div class=\"inline-label\">\r\n                 " +
                    "       ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                        <span class=\"required\">*</span>\r\n                    </d" +
                    "iv>\r\n                    <div class=\"input-container\">\r\n                        <" +
                    "div class=\"flag-container\">\r\n                            <img src=\"");
            __w.Write(this.ResolveUrl("~/Images/flag.ico"));
            __w.Write("\" alt=\"India Flag\" class=\"flag-icon\" />\r\n                        </div>\r\n      " +
                    "                  ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n    " +
                    "        <div class=\"button-container\">\r\n                ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n                ");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n            </div>\r\n        </div>\r\n    ");
        }
        
        /// <summary>
        /// __BuildControlTree old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.sdchangemnemail_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            
            @__ctrl.Theme = "skinfile";
            
            @__ctrl.ViewStateEncryptionMode = global::System.Web.UI.ViewStateEncryptionMode.Always;
            
            @__ctrl.InitializeCulture();
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 1 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html>\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));

#line default
#line hidden
            
#line 8 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControl__control2());

#line default
#line hidden
            
#line 27 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));

#line default
#line hidden
            
#line 29 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(this.__BuildControlform1());

#line default
#line hidden
            
#line 48 "SDChangeMnEmail.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));

#line default
#line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1201179242;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
