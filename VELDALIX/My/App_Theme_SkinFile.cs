/*
 * Provides two kinds of web-application helpers. The My namespace exposes static accessors for a
 * server computer object, the web user, the ASP.NET log, and the current request and response. The
 * ASP namespace defines a page theme that sizes and styles TextBox, Button and LinkButton
 * controls. Computer, User and Log each get their object from a ThreadSafeObjectProvider, which
 * builds the object on first read and returns the stored one afterwards; Request and Response read
 * HttpContext.Current on every call. SkinFile's constructor maps each skin key to a delegate that
 * styles a control, and the factory class at the end constructs a SkinFile.
 */
namespace My {
    /// <summary>
    /// My.Computer provides easy access to commonly used functionality
    /// related to your computer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.ServerComputer {
        /// <summary>
        /// The empty public parameterless constructor lets MyComputer satisfy the new() constraint
        /// of ThreadSafeObjectProvider, whose GetInstance creates it with new T().
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer() {
        }
        
    }
    
    /// <summary>
    /// Static holder for the My accessors. The three providers below are created once, when the
    /// class is first used, and are shared by every caller; the objects they return are kept inside
    /// each provider's context value, not in these fields.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal sealed class MyProject {
        /// <summary>
        /// Readonly, so every read of Computer goes through this same provider and reuses whatever
        /// MyComputer it has already stored.
        /// </summary>
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        /// <summary>
        /// Same pattern for User. WebUser has a public parameterless constructor, as the new()
        /// constraint of the provider requires.
        /// </summary>
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.WebUser> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.WebUser>();
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Logging.AspLog> m_LogObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Logging.AspLog>();
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                // Nothing is created when MyProject loads; the first read of Computer that finds
                // no stored value builds one, as traced in GetInstance.
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.WebUser User {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Request")]
        internal static global::System.Web.HttpRequest Request {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                // HttpContext.Current is read fresh on each call, so the result follows whichever
                // request the calling code runs under. When there is no current HTTP context, the
                // property returns null instead of throwing, so callers must check before use.
                global::System.Web.HttpContext http_context = global::System.Web.HttpContext.Current;
                if ((http_context != null)) {
                    return http_context.Request;
                }
                else {
                    return null;
                }
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Response")]
        internal static global::System.Web.HttpResponse Response {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                // Same null rule as Request: with no current HTTP context the caller gets null and
                // must not write output through it.
                global::System.Web.HttpContext http_context = global::System.Web.HttpContext.Current;
                if ((http_context != null)) {
                    return http_context.Response;
                }
                else {
                    return null;
                }
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application.Log")]
        internal static global::Microsoft.VisualBasic.Logging.AspLog Log {
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            get {
                // The AspLog instance is created lazily on first use, in the same way as Computer
                // and User.
                return m_LogObjectProvider.GetInstance;
            }
        }
        
        /// <summary>
        /// Creates a T on demand and keeps it in a ContextValue&lt;T&gt;. Because of the new()
        /// constraint, GetInstance can call new T() with no arguments, so only types with a public
        /// parameterless constructor can be used here.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new() {
            /// <summary>
            /// Set once in the constructor and never replaced; only its Value changes after that.
            /// </summary>
            private readonly global::Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> m_Context;
            
            [global::System.Diagnostics.DebuggerHiddenAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider() {
                this.m_Context = new Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }
            
            internal T GetInstance {
                [global::System.Diagnostics.DebuggerHiddenAttribute()]
                get {
                    // Reads the stored value first. For the reference types used here, null means
                    // nothing has been stored yet. A new T is then built and written back, so
                    // later reads through the same context value return that same object.
                    T Value = this.m_Context.Value;
                    if ((Value == null)) {
                        Value = new T();
                        this.m_Context.Value = Value;
                    }
                    return Value;
                }
            }
        }
    }
}
namespace ASP {
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// Page theme whose skins are kept per instance in __controlSkins. The PageTheme base reaches
    /// them through the ControlSkins override and uses the entry whose control type and SkinID
    /// match a themed control.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class SkinFile : global::System.Web.UI.PageTheme {
        
        /// <summary>
        /// Maps a skin key to a ControlSkin. It is filled with 14 entries in the constructor and
        /// handed out unchanged by ControlSkins.
        /// </summary>
        private global::System.Collections.Specialized.HybridDictionary __controlSkins;
        
        /// <summary>
        /// Set to null in the constructor and never changed in the shown code, so LinkedStyleSheets
        /// reports no style sheets for this theme.
        /// </summary>
        private string[] __linkedStyleSheets;
        
        /// <summary>
        /// Static, so it is shared by every SkinFile instance. The first construction sets it to
        /// true, and nothing shown resets it.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Skin keys are static and built once from a control type and a SkinID. An empty SkinID,
        /// as here, makes this the default TextBox skin, used for TextBoxes that name no SkinID.
        /// </summary>
        private static object __BuildControl__control2_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.TextBox), "");
        
        /// <summary>
        /// A TextBox reaches a named skin only by setting its SkinID to the matching string. For
        /// example, SkinID largeTextBox selects the control3 delegate and its 500px width.
        /// </summary>
        private static object __BuildControl__control3_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.TextBox), "largeTextBox");
        
        private static object __BuildControl__control4_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.TextBox), "SmallTextBox");
        
        private static object __BuildControl__control5_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.TextBox), "largeHeightTextBox");
        
        private static object __BuildControl__control6_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.TextBox), "txtlowercase");
        
        private static object __BuildControl__control7_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.TextBox), "txtuppercase");
        
        /// <summary>
        /// Button has six named skins and one default (control12). A Button with SkinID BtnNew gets
        /// only the control8 settings, not the default ones as well.
        /// </summary>
        private static object __BuildControl__control8_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.Button), "BtnNew");
        
        private static object __BuildControl__control9_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.Button), "BtnBlue");
        
        private static object __BuildControl__control10_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.Button), "Btnbootstrap");
        
        private static object __BuildControl__control11_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.Button), "BigBtnbootstrap");
        
        private static object __BuildControl__control12_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.Button), "");
        
        private static object __BuildControl__control13_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.Button), "ButtenBig");
        
        /// <summary>
        /// The only LinkButton skin, and it is the default, so every LinkButton without a SkinID
        /// gets the control14 style.
        /// </summary>
        private static object __BuildControl__control14_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.LinkButton), "");
        
        /// <summary>
        /// Although declared after the LinkButton key, this is a Button skin. Field order does not
        /// affect lookup, because each type and SkinID pair here is different.
        /// </summary>
        private static object __BuildControl__control15_skinKey = global::System.Web.UI.PageTheme.CreateSkinKey(typeof(global::System.Web.UI.WebControls.Button), "BtnClientBackup");
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SkinFile() {
            // The initial capacity of 14 matches the number of entries added below.
            this.__controlSkins = new global::System.Collections.Specialized.HybridDictionary(14);
            this.__linkedStyleSheets = null;
            // Each entry pairs a control type with a delegate bound to this instance, and that
            // type has to match the cast inside the delegate; this TextBox entry points at a
            // method that casts ctrl to TextBox. Entries are set through the indexer, so a
            // repeated key would replace the earlier entry instead of throwing.
            this.__controlSkins[__BuildControl__control2_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.TextBox), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control2));
            this.__controlSkins[__BuildControl__control3_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.TextBox), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control3));
            this.__controlSkins[__BuildControl__control4_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.TextBox), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control4));
            this.__controlSkins[__BuildControl__control5_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.TextBox), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control5));
            this.__controlSkins[__BuildControl__control6_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.TextBox), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control6));
            this.__controlSkins[__BuildControl__control7_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.TextBox), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control7));
            this.__controlSkins[__BuildControl__control8_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.Button), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control8));
            this.__controlSkins[__BuildControl__control9_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.Button), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control9));
            this.__controlSkins[__BuildControl__control10_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.Button), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control10));
            this.__controlSkins[__BuildControl__control11_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.Button), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control11));
            this.__controlSkins[__BuildControl__control12_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.Button), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control12));
            this.__controlSkins[__BuildControl__control13_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.Button), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control13));
            // The only entry for LinkButton; its delegate casts to LinkButton to match.
            this.__controlSkins[__BuildControl__control14_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.LinkButton), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control14));
            this.__controlSkins[__BuildControl__control15_skinKey] = new global::System.Web.UI.ControlSkin(typeof(global::System.Web.UI.WebControls.Button), new global::System.Web.UI.ControlSkinDelegate(this.__BuildControl__control15));
            // The first SkinFile constructed sets the static flag to true; later constructions
            // find it already true and leave it.
            if ((global::ASP.SkinFile.__initialized == false)) {
                global::ASP.SkinFile.__initialized = true;
            }
        }
        
        protected override string AppRelativeTemplateSourceDirectory {
            get {
                // Returned unchanged on every call, as the app-relative directory the PageTheme
                // base associates with this theme.
                return "/trunk/App_Themes/SkinFile/";
            }
        }
        
        protected override global::System.Collections.IDictionary ControlSkins {
            get {
                // Returns the instance dictionary itself, not a copy, so any change made through
                // the returned dictionary changes this theme's skins.
                return this.__controlSkins;
            }
        }
        
        protected override string[] LinkedStyleSheets {
            get {
                // Returns the field as it is, which the constructor set to null.
                return this.__linkedStyleSheets;
            }
        }

        /// <summary>
        /// Default TextBox skin: 200px wide with a one-pixel solid border set as the raw Style
        /// attribute through IAttributeAccessor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control2(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.TextBox __ctrl;
            // The cast throws if a control of another type arrives; the matching ControlSkin entry
            // is registered with TextBox so that types line up.
            __ctrl = ((global::System.Web.UI.WebControls.TextBox)(ctrl));
            // Parsing with InvariantCulture turns "200px" into a pixel Unit of value 200, whatever
            // the server culture.
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("200px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "border: 1px solid #b6cede;");
            // Returns the same control it was given, now with its width and style set.
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// Same border as the default TextBox skin but 500px wide; a TextBox selects it with SkinID
        /// largeTextBox.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control3(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.TextBox)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("500px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "border: 1px solid #b6cede;");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// 100px-wide TextBox with the shared border, selected with SkinID SmallTextBox.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control4(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.TextBox)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "border: 1px solid #b6cede;");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// The only TextBox skin that sets a height: 500px wide by 100px tall, with the same
        /// border.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control5(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.TextBox)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("500px", global::System.Globalization.CultureInfo.InvariantCulture);
            // Gives a pixel Unit of value 100. Skins that do not set Height leave the control's
            // own height in place.
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("100px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "border: 1px solid #b6cede;");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// 200px wide with the shared border, plus CSS text-transform lowercase. This changes only
        /// how the text is shown in the browser; the value posted back keeps the case that was
        /// typed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control6(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.TextBox)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("200px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "border: 1px solid #b6cede; text-transform: lowercase;");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// Like the lowercase skin but with text-transform uppercase. It affects display only, so
        /// server code still receives the text in its typed case.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control7(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.TextBox __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.TextBox)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("200px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "border: 1px solid #b6cede; text-transform: uppercase;");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// Button skin BtnNew: a fixed size of 100 by 25 pixels, plus an inline style for Arial
        /// font, small font size and black text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control8(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.Button)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: Arial; font-size:Small; color: black");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// BtnBlue uses the same size and the same style string as BtnNew, so buttons with either
        /// SkinID render alike.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control9(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.Button)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: Arial; font-size:Small; color: black");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// Btnbootstrap sets only the size, 100 by 25 pixels, and no Style attribute, so any inline
        /// style the button already carries is left as it is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control10(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.Button)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("100px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// BigBtnbootstrap is 150 by 25 pixels and, like Btnbootstrap, sets no Style attribute.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control11(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.Button)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("150px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// Default Button skin: sets the 25px height and the shared style but no width, so buttons
        /// without a SkinID keep their own width.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control12(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.Button)(ctrl));
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: Arial; font-size:Small; color: black");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// ButtenBig is 120px wide with the shared Button style; height is not set here, so the
        /// button keeps its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control13(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.Button)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("120px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: Arial; font-size:Small; color: black");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// Default LinkButton skin: no size is set, only an inline style with Arial font, small
        /// text and a fixed colour value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control14(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.LinkButton __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.LinkButton)(ctrl));
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: Arial;font-size:Small; color: #0066CC");
            return __ctrl;
#pragma warning restore 1591
        }
        
        /// <summary>
        /// BtnClientBackup is 130 by 25 pixels, with the shared style for Arial font, small font
        /// size and black text.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.Control __BuildControl__control15(global::System.Web.UI.Control ctrl) {
#pragma warning disable 1591
            global::System.Web.UI.WebControls.Button __ctrl;
            __ctrl = ((global::System.Web.UI.WebControls.Button)(ctrl));
            __ctrl.Width = global::System.Web.UI.WebControls.Unit.Parse("130px", global::System.Globalization.CultureInfo.InvariantCulture);
            __ctrl.Height = global::System.Web.UI.WebControls.Unit.Parse("25px", global::System.Globalization.CultureInfo.InvariantCulture);
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("Style", "font-family: Arial; font-size:Small; color: black");
            return __ctrl;
#pragma warning restore 1591
        }
    }
}
namespace __ASP {
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Static-only factory: the private constructor prevents instances, and Create_ASP_SkinFile
    /// returns a new SkinFile typed as object.
    /// </summary>
    internal class FastObjectFactory_app_theme_skinfile {
        
        private FastObjectFactory_app_theme_skinfile() {
        }
        
        /// <summary>
        /// Each call runs the SkinFile constructor again, so each returned theme gets its own newly
        /// filled skin dictionary. Only the static skin keys and __initialized are shared between
        /// instances.
        /// </summary>
        public static object Create_ASP_SkinFile() {
            object theObject = new ASP.SkinFile();
            return theObject;
        }
    }
}
