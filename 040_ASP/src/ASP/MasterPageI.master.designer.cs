namespace ASP {
    /// <summary>
    /// masterpagei_master class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class masterpagei_master : global::MasterPageI {

        private global::System.Web.UI.ITemplate @__Template_ContentPlaceHolder1;

        private static bool @__initialized;

        private static object @__stringResource;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public masterpagei_master() {
            this.AppRelativeVirtualPath = "~/MasterPageI.master";
            if ((global::ASP.masterpagei_master.@__initialized == false)) {
                global::ASP.masterpagei_master.@__stringResource = this.ReadStringResource();
                global::ASP.masterpagei_master.@__initialized = true;
            }
            this.ContentPlaceHolders.Add("contentplaceholder1");
        }

        /// <summary>
        /// Template_ContentPlaceHolder1 property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        [global::System.Web.UI.TemplateContainerAttribute(typeof(global::System.Web.UI.MasterPage))]
        public virtual global::System.Web.UI.ITemplate Template_ContentPlaceHolder1 {
            get {
                return this.__Template_ContentPlaceHolder1;
            }
            set {
                this.__Template_ContentPlaceHolder1 = value;
            }
        }
        
        /// <summary>
        /// __BuildControl__control3 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle __BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 2 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();

#line default
#line hidden
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 2 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("dalsaNex :: powered by XBRL | GALNELIO Softwares"));

#line default
#line hidden
            
#line 2 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControl__control4 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
#line 3 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();

#line default
#line hidden
            
            {
                System.Web.UI.IAttributeAccessor @__attrBldr = ((System.Web.UI.IAttributeAccessor)(((global::System.Web.UI.HtmlControls.HtmlMeta)(@__ctrl))));
                
#line 3 "MasterPageI.master"
                @__attrBldr.SetAttribute("Name", "Keywords");

#line default
#line hidden
                
#line 3 "MasterPageI.master"
                @__attrBldr.SetAttribute("Content", "dalsaNex, XBRL, XBRL Solutions, Financial Solution, GALNELIO Softwares, Outsourcing, Software Provider, Instance Documents, MCA Filing Software, XBRL Best Solution, XBRL Software India, xbrl filing software, xbrl filing mca, xbrl mca software");

#line default
#line hidden
                
            }
            
#line 3 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControl__control5 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlMeta __BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
#line 4 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();

#line default
#line hidden
            
            {
                System.Web.UI.IAttributeAccessor @__attrBldr = ((System.Web.UI.IAttributeAccessor)(((global::System.Web.UI.HtmlControls.HtmlMeta)(@__ctrl))));
                
#line 4 "MasterPageI.master"
                @__attrBldr.SetAttribute("Name", "Description");

#line default
#line hidden
                
#line 4 "MasterPageI.master"
                @__attrBldr.SetAttribute("Content", "dalsaNex is a solution for converting and filing Financial Information of the Company in XBRL Format as per MCA mandate.");

#line default
#line hidden
                
            }
            
#line 4 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControl__control6 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
#line 7 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

#line default
#line hidden
            
            {
                System.Web.UI.IAttributeAccessor @__attrBldr = ((System.Web.UI.IAttributeAccessor)(((global::System.Web.UI.HtmlControls.HtmlLink)(@__ctrl))));
                
#line 7 "MasterPageI.master"
                @__attrBldr.SetAttribute("rel", "SHORTCUT ICON");

#line default
#line hidden
                
#line 7 "MasterPageI.master"
                @__attrBldr.SetAttribute("href", "images/exbac2.ico");

#line default
#line hidden
                
            }
            
#line 7 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControl__control7 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink __BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
#line 8 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();

#line default
#line hidden
            
            {
                System.Web.UI.IAttributeAccessor @__attrBldr = ((System.Web.UI.IAttributeAccessor)(((global::System.Web.UI.HtmlControls.HtmlLink)(@__ctrl))));
                
#line 8 "MasterPageI.master"
                @__attrBldr.SetAttribute("rel", "stylesheet");

#line default
#line hidden
                
#line 8 "MasterPageI.master"
                @__attrBldr.SetAttribute("type", "text/css");

#line default
#line hidden
                
#line 8 "MasterPageI.master"
                @__attrBldr.SetAttribute("href", "css/style.css");

#line default
#line hidden
                
            }
            
#line 8 "MasterPageI.master"
            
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
        private global::System.Web.UI.HtmlControls.HtmlHead __BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
#line 1 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");

#line default
#line hidden
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 1 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControl__control3());

#line default
#line hidden
            
#line 2 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControl__control4());

#line default
#line hidden
            
#line 3 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControl__control5());

#line default
#line hidden
            
#line 4 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControl__control6());

#line default
#line hidden
            
#line 5 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControl__control7());

#line default
#line hidden
            
#line 6 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n	<script src=\"Script/jquery.js\" type=\"text/javascript\"></script>\r\n	<script type=\"text/ja" +
                        "vascript\">\r\n	    $(document).ready(function () {\r\n        $(\"#dvFirstTimeUserMsg\").sh" +
                        "ow();\r\n        $(\"#closeFirstTimeUserMsg\").click(function () {\r\n           " +
                        " $(\"#dvFirstTimeUserMsg\").hide();\r\n        });\r\n	    });\r\n	</script>\r\n"));

#line default
#line hidden
            
#line 14 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlScriptManager1 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ScriptManager __BuildControlScriptManager1() {
            global::System.Web.UI.ScriptManager @__ctrl;
#line 24 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.ScriptManager();

#line default
#line hidden
            
            this.ScriptManager1 = @__ctrl;
            
#line 24 "MasterPageI.master"
            @__ctrl.ID = "ScriptManager1";

#line default
#line hidden
            
#line 24 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlContentPlaceHolder1 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder __BuildControlContentPlaceHolder1() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
#line 29 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.WebControls.ContentPlaceHolder();

#line default
#line hidden
            
            this.ContentPlaceHolder1 = @__ctrl;
            
            @__ctrl.TemplateControl = this;
            
#line 29 "MasterPageI.master"
            @__ctrl.ID = "ContentPlaceHolder1";

#line default
#line hidden
            
#line 29 "MasterPageI.master"
            
            if ((this.ContentTemplates != null)) {
                this.__Template_ContentPlaceHolder1 = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["ContentPlaceHolder1"]));
            }
            if ((this.__Template_ContentPlaceHolder1 != null)) {
                this.__Template_ContentPlaceHolder1.InstantiateIn(@__ctrl);
            }
            else {
                global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            }
            
#line 35 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControl__control8 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control8(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 28 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));

#line default
#line hidden
            
#line 29 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControlContentPlaceHolder1());

#line default
#line hidden
            
#line 35 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));

#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlUpdateP old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel __BuildControlUpdateP() {
            global::System.Web.UI.UpdatePanel @__ctrl;
#line 27 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.UpdatePanel();

#line default
#line hidden
            
            this.UpdateP = @__ctrl;
            
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control8));
            
#line 27 "MasterPageI.master"
            @__ctrl.ID = "UpdateP";

#line default
#line hidden
            
#line 27 "MasterPageI.master"
            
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
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
#line 23 "MasterPageI.master"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();

#line default
#line hidden
            
            this.form1 = @__ctrl;
            
#line 23 "MasterPageI.master"
            @__ctrl.ID = "form1";

#line default
#line hidden
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 23 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div id=\"fixme\" style=\"width: 100%; text-align: center\">\r\n        "));

#line default
#line hidden
            
#line 24 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControlScriptManager1());

#line default
#line hidden
            
#line 24 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));

#line default
#line hidden
            
#line 27 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControlUpdateP());

#line default
#line hidden
            
#line 35 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));

#line default
#line hidden
            
#line 37 "MasterPageI.master"
            
            return @__ctrl;
    
#line default
#line hidden
        }
        
        /// <summary>
        /// __BuildControlTree old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.masterpagei_master @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 1 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                        ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/199" +
                        "9/xhtml\">\r\n"));

#line default
#line hidden
            
#line 13 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControl__control2());

#line default
#line hidden
            
#line 21 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));

#line default
#line hidden
            
#line 23 "MasterPageI.master"
            @__parser.AddParsedSubObject(this.__BuildControlform1());

#line default
#line hidden
            
#line 37 "MasterPageI.master"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));

#line default
#line hidden
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
        }
    }
}
