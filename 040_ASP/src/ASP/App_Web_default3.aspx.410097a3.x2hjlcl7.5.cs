/*
 * Builds the Default3 page's control tree, which holds a head, a script manager, a one-cell table
 * row, save and cancel buttons, four text user controls with validation settings and an image
 * button. The first instance of this type loads the page's string resource and its wrapped file
 * dependencies into static fields, and every later instance reuses them. FrameworkInitialize sets
 * the stylesheet theme, attaches the shared string resource and calls __BuildControlTree, which
 * calls each builder from the outside in. It then registers the file dependencies and switches on
 * request input validation. Each builder creates one control, stores it in the matching protected
 * field that Default3 declares, sets its properties and hooks its events to Default3's handlers.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Telerik.Web.UI;
    using Telerik.Web.UI.Calendar;
    using Telerik.Web.UI.Skins;
    
    
    /// <summary>
    /// Serves requests for ~/Default3.aspx and inherits its fields and event handlers from
    /// Default3, so every ID and handler name used below must exist there.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class default3_aspx : global::Default3, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by all instances of this page type; it guards the one-time load
        /// in the constructor.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Literal markup read once with ReadStringResource and attached to each instance in
        /// FrameworkInitialize through SetStringResourcePointer.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the source files this page depends on, built once and added to every
        /// instance by AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public default3_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Default3.aspx";
            // Only the first instance, while the flag is still false, fills the statics; the flag
            // is set last, after both values are stored.
            if ((global::ASP.default3_aspx.@__initialized == false)) {
                global::ASP.default3_aspx.@__stringResource = this.ReadStringResource();
                // Four entries: the page markup and its code file, plus the user control markup
                // and code file behind the four text controls.
                dependencies = new string[4];
                dependencies[0] = "~/Default3.aspx";
                dependencies[1] = "~/Default3.aspx.cs";
                dependencies[2] = "~/CONTROLS/GALNELIOText.ascx";
                dependencies[3] = "~/CONTROLS/GALNELIOText.ascx.cs";
                global::ASP.default3_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.default3_aspx.@__initialized = true;
            }
            // Runs for every instance, unlike the block above, and sets the request's script
            // timeout in seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates an empty title element with no ID, so no field refers to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Head holding the title, followed by literal markup taken from the shared string resource
        /// by offset and length; this only works because FrameworkInitialize calls
        /// SetStringResourcePointer before the tree is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(28388, 3283, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Script manager kept in field D and placed first in the form, ahead of the controls whose
        /// validator callout positions are set below.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.ScriptManager @__BuildControlD() {
            System.Web.UI.ScriptManager @__ctrl;
            @__ctrl = new System.Web.UI.ScriptManager();
            this.D = @__ctrl;
            @__ctrl.ID = "D";
            return @__ctrl;
        }
        
        /// <summary>
        /// Cell "tb" carries only an inline style and whitespace here; Default3.bindcontr adds a
        /// text control to it during Page_Load, so this field must already be set by then.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltb() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tb = @__ctrl;
            @__ctrl.ID = "tb";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", @"width: 98%; text-align: left; margin-left: auto;
                    margin-right: auto");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single "tb" cell to the row's cell collection, which is how the row gets its
        /// children, instead of through AddParsedSubObject.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControltb();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Row stored in field tr; its only content is the one cell added through Cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr = @__ctrl;
            @__ctrl.ID = "tr";
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// ApplyStyleSheetSkin runs before ID and Text are set, so these local values win over the
        /// skin. The "save" validation group means a click validates only that group: the four text
        /// controls here and the one bindcontr adds. btnSave_Click runs after that.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSave";
            @__ctrl.Text = "save Record";
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// CausesValidation false lets this button post back to btncancel_Click without running any
        /// validator.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtncancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btncancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btncancel";
            @__ctrl.Text = "cancel";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btncancel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl ties the new user control to this page before its properties are
        /// set. This one is required text in group "save", 100 pixels wide, and its callout opens
        /// at the bottom left.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText1() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.GALNELIOText1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText1";
            @__ctrl.Enabled = true;
            @__ctrl.ReadOnly = false;
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(100);
            @__ctrl.Required = true;
            @__ctrl.ValidationGroup = "save";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.BottomLeft;
            @__ctrl.Type = GALNELIOValidationDataType.Text;
            return @__ctrl;
        }
        
        /// <summary>
        /// Like the first text control, but Width, Enabled and PopupPosition are not set, so they
        /// keep the control's own defaults.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText2() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.GALNELIOText2 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText2";
            @__ctrl.ReadOnly = false;
            @__ctrl.Required = true;
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Type = GALNELIOValidationDataType.Text;
            return @__ctrl;
        }
        
        /// <summary>
        /// Required, Date-typed entry in group "save"; ReadOnly and Enabled are left at their
        /// defaults.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText3() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.GALNELIOText3 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText3";
            @__ctrl.Required = true;
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Type = GALNELIOValidationDataType.Date;
            return @__ctrl;
        }
        
        /// <summary>
        /// Number-typed and the only one of these four that is not required, though it still
        /// belongs to group "save".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::ASP.controls_kdktext_ascx @__BuildControlGALNELIOText4() {
            global::ASP.controls_kdktext_ascx @__ctrl;
            @__ctrl = new global::ASP.controls_kdktext_ascx();
            this.GALNELIOText4 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "GALNELIOText4";
            @__ctrl.Required = false;
            @__ctrl.ValidationGroup = "save";
            @__ctrl.Type = GALNELIOValidationDataType.Number;
            return @__ctrl;
        }
        
        /// <summary>
        /// Image button with no image URL set here; a click goes to ImageButton1_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlImageButton1() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.ImageButton1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ImageButton1";
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.ImageButton1_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Children are added in render order: the script manager, an opening div and table, the
        /// row, the table close, both buttons, the four text controls, the div close, and then the
        /// image button outside the div.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.ScriptManager @__ctrl1 = this.@__BuildControlD();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n        <table>\r\n            "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2 = this.@__BuildControltr();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </table>\r\n        "));
            System.Web.UI.WebControls.Button @__ctrl3 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.WebControls.Button @__ctrl4 = this.@__BuildControlbtncancel();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.controls_kdktext_ascx @__ctrl5 = this.@__BuildControlGALNELIOText1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.controls_kdktext_ascx @__ctrl6 = this.@__BuildControlGALNELIOText2();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.controls_kdktext_ascx @__ctrl7 = this.@__BuildControlGALNELIOText3();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::ASP.controls_kdktext_ascx @__ctrl8 = this.@__BuildControlGALNELIOText4();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));
            System.Web.UI.WebControls.ImageButton @__ctrl9 = this.@__BuildControlImageButton1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets page-wide options first (no event validation, the "skinfile" theme, view state
        /// always encrypted) and runs InitializeCulture before any child control exists. It then
        /// adds the doctype, script and html opening text, the head, the body with the form, and
        /// the closing tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.default3_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<script src=""Jquery/jquery-1.3.2.js"" type=""text/javascript""></script>
<html xmlns=""http://www.w3.org/1999/xhtml"">
"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The stylesheet theme is assigned before the tree is built, because each builder that
        /// calls ApplyStyleSheetSkin reads it from the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Must run before __BuildControlTree, because the head builder reads its literal
            // through this pointer.
            this.SetStringResourcePointer(global::ASP.default3_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.default3_aspx.@__fileDependencies);
            // ValidateInput makes the request check form, query string and cookie values when they
            // are later read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page type reports the same hash.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -65110097;
        }
        
        /// <summary>
        /// Passes the request straight to the inherited Page.ProcessRequest, which runs the page
        /// lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
