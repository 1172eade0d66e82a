/*
 * Builds the control tree for the Default3.aspx page on top of its Default3 code-behind class, and
 * serves that page as an HTTP handler. The constructor loads a string resource and a
 * file-dependency list into static fields the first time an instance is made. FrameworkInitialize
 * then points the page at that resource and calls __BuildControlTree, which creates the head and
 * the form and nests each control through a chain of __BuildControl methods. Each builder stores
 * its control in an inherited field and wires its Click handler, so the code-behind sees ready
 * controls. Children render in the order they are passed to AddParsedSubObject.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// default3_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class default3_aspx : global::Default3, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has filled the two static fields below; later instances skip
        /// that work and reuse the stored values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the string resource read in the constructor. CreateResourceBasedLiteralControl
        /// takes slices of it by offset and length once FrameworkInitialize has registered it with
        /// SetStringResourcePointer.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the files this page depends on. It is built from the four paths in the
        /// constructor and attached to each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public default3_aspx() {
            string[] dependencies;
            // AppRelativeVirtualPath is per-instance state, so it is assigned on every
            // construction, outside the one-time block.
            this.AppRelativeVirtualPath = "~/Default3.aspx";
            if ((global::ASP.default3_aspx.@__initialized == false)) {
                global::ASP.default3_aspx.@__stringResource = this.@ReadStringResource();
                // The array holds the page, its code-behind, the user control and that control's
                // code-behind. Its size of four has to change if an entry is added or removed.
                dependencies = new string[4];
                dependencies[0] = "~/Default3.aspx";
                dependencies[1] = "~/Default3.aspx.cs";
                dependencies[2] = "~/CONTROLS/GALNELIOText.ascx";
                dependencies[3] = "~/CONTROLS/GALNELIOText.ascx.cs";
                global::ASP.default3_aspx.@__fileDependencies = this.@GetWrappedFileDependencies(dependencies);
                global::ASP.default3_aspx.@__initialized = true;
            }
            // Runs on every construction, unlike the guarded block above. ScriptTimeout is in
            // seconds, so this allows 30,000,000 seconds, roughly 347 days, per request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.LiteralControl @__ctrl2;
            // The first two arguments pick a slice of the resource read in the constructor. The
            // slice can only be read after FrameworkInitialize has called
            // SetStringResourcePointer, which it does before building the tree.
            @__ctrl2 = this.@CreateResourceBasedLiteralControl(21376, 3283, true);
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.ScriptManager @__BuildControlD() {
            global::System.Web.UI.ScriptManager @__ctrl;
            @__ctrl = new global::System.Web.UI.ScriptManager();
            this.@D = @__ctrl;
            @__ctrl.ID = "D";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltb() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.@tb = @__ctrl;
            @__ctrl.ID = "tb";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 98%; text-align: left; margin-left: auto;\r\n                    " +
                    "margin-right: auto");
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                ");
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltb();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.@tr = @__ctrl;
            @__ctrl.ID = "tr";
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.@btnSave = @__ctrl;
            // Applying the stylesheet skin before setting ID, Text and the other values lets these
            // explicit settings override anything the skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            @__ctrl.Text = "save Record";
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Click += new global::System.EventHandler(this.@btnSave_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtncancel() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.@btncancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btncancel";
            @__ctrl.Text = "cancel";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.@btncancel_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText1() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.@GALNELIOText1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText1";
            @__ctrl.Enabled = true;
            @__ctrl.ReadOnly = false;
            // 100D with UnitType.Pixel gives a width of 100px. GALNELIOText2 to GALNELIOText4 set
            // no Width.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Pixel);
            // Across the four instances, Required is true, true, true, false and Type is Integer,
            // Integer, Email, Decimal, all in validation group "save".
            @__ctrl.Required = true;
            @__ctrl.ValidationGroup = "save";
            // Only GALNELIOText1 sets Enabled and PopupPosition, and only it and GALNELIOText2 set
            // ReadOnly. The others keep the user control's own defaults for these.
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.BottomLeft;
            @__ctrl.Type = global::GALNELIOValidationDataType.Integer;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText2() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.@GALNELIOText2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText2";
            @__ctrl.ReadOnly = false;
            @__ctrl.Required = true;
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Type = global::GALNELIOValidationDataType.Integer;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText3() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.@GALNELIOText3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText3";
            @__ctrl.Required = true;
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Type = global::GALNELIOValidationDataType.Email;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText4() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.@GALNELIOText4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText4";
            @__ctrl.Required = false;
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Type = global::GALNELIOValidationDataType.Decimal;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControlImageButton1() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            this.@ImageButton1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ImageButton1";
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.@ImageButton1_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.@form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new global::System.Web.UI.LiteralControl("\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.ScriptManager @__ctrl2;
            @__ctrl2 = this.@__BuildControlD();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3;
            // The table's opening tag is plain literal text and its closing tag comes in a later
            // literal. The server row tr therefore sits between two strings rather than inside a
            // server table control.
            @__ctrl3 = new global::System.Web.UI.LiteralControl("\r\n    <div>\r\n        <table>\r\n            ");
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4;
            @__ctrl4 = this.@__BuildControltr();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new global::System.Web.UI.LiteralControl("\r\n        </table>\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = new global::System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.WebControls.Button @__ctrl8;
            @__ctrl8 = this.@__BuildControlbtncancel();
            @__parser.AddParsedSubObject(@__ctrl8);
            global::System.Web.UI.LiteralControl @__ctrl9;
            @__ctrl9 = new global::System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl9);
            global::ASP.controls_kdktext_ascx @__ctrl10;
            @__ctrl10 = this.@__BuildControlGALNELIOText1();
            @__parser.AddParsedSubObject(@__ctrl10);
            global::System.Web.UI.LiteralControl @__ctrl11;
            @__ctrl11 = new global::System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl11);
            global::ASP.controls_kdktext_ascx @__ctrl12;
            @__ctrl12 = this.@__BuildControlGALNELIOText2();
            @__parser.AddParsedSubObject(@__ctrl12);
            global::System.Web.UI.LiteralControl @__ctrl13;
            @__ctrl13 = new global::System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl13);
            global::ASP.controls_kdktext_ascx @__ctrl14;
            @__ctrl14 = this.@__BuildControlGALNELIOText3();
            @__parser.AddParsedSubObject(@__ctrl14);
            global::System.Web.UI.LiteralControl @__ctrl15;
            @__ctrl15 = new global::System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl15);
            global::ASP.controls_kdktext_ascx @__ctrl16;
            @__ctrl16 = this.@__BuildControlGALNELIOText4();
            @__parser.AddParsedSubObject(@__ctrl16);
            global::System.Web.UI.LiteralControl @__ctrl17;
            @__ctrl17 = new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl17);
            global::System.Web.UI.WebControls.ImageButton @__ctrl18;
            @__ctrl18 = this.@__BuildControlImageButton1();
            @__parser.AddParsedSubObject(@__ctrl18);
            global::System.Web.UI.LiteralControl @__ctrl19;
            @__ctrl19 = new global::System.Web.UI.LiteralControl("\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl19);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.default3_aspx @__ctrl) {
            // With event validation off, postback and callback arguments are not checked against
            // values registered during rendering.
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            // Always encrypts view state, whatever the individual controls request.
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.@InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl1;
            // This literal places the jQuery script tag before the html element, so it is written
            // ahead of the head.
            @__ctrl1 = new global::System.Web.UI.LiteralControl("\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http" +
                    "://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<script src=\"Jquery" +
                    "/jquery-1.3.2.js\" type=\"text/javascript\"></script>\r\n<html xmlns=\"http://www.w" +
                    "3.org/1999/xhtml\">\r\n");
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new global::System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl4;
            @__ctrl4 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n");
            @__parser.AddParsedSubObject(@__ctrl5);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void @FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.@SetStringResourcePointer(global::ASP.default3_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.@AddWrappedFileDependencies(global::ASP.default3_aspx.@__fileDependencies);
            // ValidateInput marks the request's input collections for validation, so they are
            // checked when code later reads them.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A fixed constant, identical for every instance of this class.
            return -65110097;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
