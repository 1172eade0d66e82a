/*
 * Defines a user control at "~/CONTROLS/KDKText.ascx" and builds its contents: a text box, a digit
 * filter, a required-value validator with a callout, two hidden images, a hidden link and a
 * calendar popup, all placed inside table markup. The first instance reads a string resource into
 * a static field, and each later instance reuses it. On each instance, FrameworkInitialize points
 * the control at that resource and then builds the child tree in order. The child-building methods
 * store each child in a base-class field and set properties that refer to other children by their
 * ID strings. A small factory class at the end returns new instances of this control and two
 * related date controls.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using AjaxControlToolkit;
    
    
    /// <summary>
    /// Each builder method sets its child into a base-class field before configuring it, so code in
    /// CONTROLS_KDKText can reach the child by that field.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class controls_kdktext_ascx : global::CONTROLS_KDKText {
        
        /// <summary>
        /// Shared by all instances; set only after the resource is read, so every later constructor
        /// skips ReadStringResource.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public controls_kdktext_ascx() {
            // The virtual path must be set in the constructor so it is in place before
            // FrameworkInitialize runs.
            this.AppRelativeVirtualPath = "~/CONTROLS/KDKText.ascx";
            if ((global::ASP.controls_kdktext_ascx.@__initialized == false)) {
                global::ASP.controls_kdktext_ascx.@__stringResource = this.ReadStringResource();
                global::ASP.controls_kdktext_ascx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControlKDKText() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.KDKText = @__ctrl;
            // The skin is applied before the explicit settings below, so those settings override
            // any matching skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // Other children find this box through the string "KDKText", so renaming it here also
            // means changing every TargetControlID and ControlToValidate that uses it.
            @__ctrl.ID = "KDKText";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeydown", "checkEnterkey(event);");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.FilteredTextBoxExtender @__BuildControlflt() {
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.FilteredTextBoxExtender();
            this.flt = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "flt";
            // With FilterType Numbers plus Custom, ValidChars adds to the allowed set, so digits, the dot
            // and the minus sign pass and other keys are dropped in the browser. The filter does
            // not check placement, so a value like "1-2.3." can still be typed.
            @__ctrl.FilterType = AjaxControlToolkit.FilterTypes.Numbers | AjaxControlToolkit.FilterTypes.Custom;
            @__ctrl.ValidChars = "1234567890.-";
            // Starts switched off, so no keys are filtered until something sets Enabled to true
            // before rendering.
            @__ctrl.Enabled = false;
            // This must match the text box ID set in the KDKText builder, or the extender has no
            // target.
            @__ctrl.TargetControlID = "KDKText";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlReqValue() {
            // Starts disabled, so an empty box passes validation until it is enabled.
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.ReqValue = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ReqValue";
            @__ctrl.ControlToValidate = "KDKText";
            @__ctrl.Enabled = false;
            @__ctrl.ErrorMessage = "Please Enter Value!";
            @__ctrl.SetFocusOnError = true;
            // With Display None, nothing is shown inline next to the box, and the message appears
            // only through the callout that targets this validator.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorcalloutextender1() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.Validatorcalloutextender1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Validatorcalloutextender1";
            // Targets the validator, not the text box, so the callout can show only when ReqValue
            // is enabled and fails.
            @__ctrl.TargetControlID = "ReqValue";
            @__ctrl.Enabled = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image @__BuildControlImage1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.Image1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Image1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "cursor: pointer");
            @__ctrl.ImageUrl = "~/Images/calendar.gif";
            // Hidden by default. Its ID is still the popup button that chooserSpan refers to.
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image @__BuildControlimgFootnote() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.imgFootnote = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgFootnote";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "cursor: pointer");
            // A second hidden image. Nothing in this control sets its tooltip or events.
            @__ctrl.ImageUrl = "~/Images/tooltip.png";
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlhyp1() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            this.hyp1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "hyp1";
            @__ctrl.Visible = false;
            // Width and height are both fixed at 18 pixels, so the edit1.png icon is drawn as an
            // 18 by 18 square.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(18);
            @__ctrl.ToolTip = "Check the calulation field";
            // "_blank" opens the link in a new browser window or tab.
            @__ctrl.Target = "_blank";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(18);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "position:static; top:-5px;");
            @__ctrl.ImageUrl = "~/Images/edit1.png";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.CalendarExtender @__BuildControlchooserSpan() {
            AjaxControlToolkit.CalendarExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.CalendarExtender();
            this.chooserSpan = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chooserSpan";
            // The calendar writes its chosen date into the same text box that the filter and
            // validator use.
            @__ctrl.TargetControlID = "KDKText";
            @__ctrl.PopupButtonID = "Image1";
            // The pattern gives a two-digit day, a three-letter month name for the current culture
            // and a four-digit year, so the 7th of January becomes "07/Jan/" followed by the year.
            @__ctrl.Format = "dd/MMM/yyyy";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.controls_kdktext_ascx @__ctrl) {
            // Children are added in this exact order, and the literals between them supply the
            // closing and opening HTML tags. Moving a call therefore moves that control to another
            // table cell or outside the table.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The opening markup is read by offset and length from the string resource. This only
            // works after FrameworkInitialize has set the resource pointer.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(726, 282, true));
            System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControlKDKText();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl2 = this.@__BuildControlflt();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl3 = this.@__BuildControlReqValue();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl4 = this.@__BuildControlValidatorcalloutextender1();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Ends the text box cell and opens a second cell with no margin or padding for the
            // icons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td  style=\"margin: 0px; padding: 0px\">\r\n                "));
            System.Web.UI.WebControls.Image @__ctrl5 = this.@__BuildControlImage1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Image @__ctrl6 = this.@__BuildControlimgFootnote();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HyperLink @__ctrl7 = this.@__BuildControlhyp1();
            @__parser.AddParsedSubObject(@__ctrl7);
            // Closes the table and its div, so the calendar extender sits after the layout, not
            // inside a cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n</div>\r\n\r\n"));
            AjaxControlToolkit.CalendarExtender @__ctrl8 = this.@__BuildControlchooserSpan();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base initialization runs first so the page state it sets up is ready before the
            // children are built.
            base.FrameworkInitialize();
            // This must come before the tree is built, because the first literal reads from this
            // resource.
            this.SetStringResourcePointer(global::ASP.controls_kdktext_ascx.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
    }
}

namespace __ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using AjaxControlToolkit;
    
    
    /// <summary>
    /// Holds no state. The private constructor stops instances from being made, and each static
    /// method returns a new control typed as Object.
    /// </summary>
    internal class FastObjectFactory_app_web_qlnf16fy {
        
        private FastObjectFactory_app_web_qlnf16fy() {
        }
        
        private static System.Object @Create_ASP_controls_txtdate_ascx() {
            // A new instance is returned on every call. Nothing is cached or shared between calls.
            return new ASP.controls_txtdate_ascx();
        }
        
        private static System.Object @Create_ASP_controls_txtdatereq_ascx() {
            return new ASP.controls_txtdatereq_ascx();
        }
        
        /// <summary>
        /// This returns the control defined above, so its constructor runs and, on the first call
        /// only, loads the shared string resource.
        /// </summary>
        private static System.Object @Create_ASP_controls_kdktext_ascx() {
            return new ASP.controls_kdktext_ascx();
        }
    }
}
