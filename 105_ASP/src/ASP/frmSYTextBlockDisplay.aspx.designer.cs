using System;
using System.Linq;

namespace ASP {
[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1811:AvoidUncalledPrivateCode", Justification = "User is plenty smart and might need to call into these code pieces.")]
public class forms_frmsytextblockdisplay_aspx : global::Forms_frmSYTextBlockDisplay, global::System.Web.IHttpHandler {
    
    private static bool @__initialized;
    
    private static object @__stringResource;
    
    private static object @__fileDependencies;
    
    /// <summary>
    /// Initializes a new instance of the forms_frmsytextblockdisplay_aspx class.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public forms_frmsytextblockdisplay_aspx() {
        this.AppRelativeVirtualPath = "~/Forms/frmSYTextBlockDisplay.aspx";
        if ((global::ASP.forms_frmsytextblockdisplay_aspx.@__initialized == false)) {
            global::ASP.forms_frmsytextblockdisplay_aspx.@__stringResource = this.ReadStringResource();
            global::System.String[] @__fileDependencies = new global::System.String[2];
            @__fileDependencies[0] = "~/Forms/frmSYTextBlockDisplay.aspx";
            @__fileDependencies[1] = "~/Forms/frmSYTextBlockDisplay.aspx.cs";
            global::ASP.forms_frmsytextblockdisplay_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__fileDependencies);
            global::ASP.forms_frmsytextblockdisplay_aspx.@__initialized = true;
        }
        this.Server.ScriptTimeout = 30000000;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
        global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
        global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
        global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.__BuildControl__control3();
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(@__ctrl1);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <script type=\"text/javascript\">\r\n        function SendBack(id) {\r\n  " +
                    "          window.returnValue = \"\";\r\n            window.close();\r\n        } " +
                    "  \r\n    </script>\r\n"));
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.ScriptManager @__BuildControlScriptManagerPop() {
        global::System.Web.UI.ScriptManager @__ctrl;
        @__ctrl = new global::System.Web.UI.ScriptManager();
        this.ScriptManagerPop = @__ctrl;
        @__ctrl.ID = "ScriptManagerPop";
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.TextBox @__BuildControltxtBody() {
        global::System.Web.UI.WebControls.TextBox @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.TextBox();
        this.txtBody = @__ctrl;
        @__ctrl.TemplateControl = this;
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "txtBody";
        @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
        @__ctrl.EnableTheming = false;
        @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(98D, global::System.Web.UI.WebControls.UnitType.Percentage);
        @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(205D, global::System.Web.UI.WebControls.UnitType.Pixel);
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.Button @__BuildControlbtnClose() {
        global::System.Web.UI.WebControls.Button @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Button();
        this.btnClose = @__ctrl;
        @__ctrl.TemplateControl = this;
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "btnClose";
        @__ctrl.OnClientClick = "SendBack(this);";
        @__ctrl.Text = "Close";
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void @__BuildControl__control4(global::System.Web.UI.Control @__ctrl) {
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <table style=\"width: 100%; height: 300px;\" border=\"0\">\r\n             " +
                    "       <tr>\r\n                        <td align=\"center\">\r\n                      " +
                    "      "));
        global::System.Web.UI.WebControls.TextBox @__ctrl2 = this.@__BuildControltxtBody();
        @__parser.AddParsedSubObject(@__ctrl2);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                    <" +
                    "tr>\r\n                        <td align=\"center\">\r\n                            "));
        global::System.Web.UI.WebControls.Button @__ctrl3 = this.@__BuildControlbtnClose();
        @__parser.AddParsedSubObject(@__ctrl3);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                " +
                    "</table>\r\n            "));
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.UpdatePanel @__BuildControlupdate() {
        global::System.Web.UI.UpdatePanel @__ctrl;
        @__ctrl = new global::System.Web.UI.UpdatePanel();
        this.update = @__ctrl;
        @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control4));
        @__ctrl.ID = "update";
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
        this.form1 = @__ctrl;
        @__ctrl.ID = "form1";
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    <div style=\"width: 100%\">\r\n        "));
        global::System.Web.UI.ScriptManager @__ctrl2 = this.@__BuildControlScriptManagerPop();
        @__parser.AddParsedSubObject(@__ctrl2);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
        global::System.Web.UI.UpdatePanel @__ctrl3 = this.@__BuildControlupdate();
        @__parser.AddParsedSubObject(@__ctrl3);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </div>\r\n    "));
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void @__BuildControlTree(global::ASP.forms_frmsytextblockdisplay_aspx @__ctrl) {
        @__ctrl.EnableEventValidation = false;
        @__ctrl.Theme = "skinfile";
        @__ctrl.ViewStateEncryptionMode = global::System.Web.UI.ViewStateEncryptionMode.Always;
        this.InitializeCulture();
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://ww" +
                    "w.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w" +
                    "3.org/1999/xhtml\">\r\n"));
        global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControl__control2();
        @__parser.AddParsedSubObject(@__ctrl2);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl3 = this.@__BuildControlform1();
        @__parser.AddParsedSubObject(@__ctrl3);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }
    
    /// <summary>
    /// FrameworkInitialize method. Registers the ITemplate instances declared on the page, verifies the child
    /// controls are composed properly, and applies the Theme. This method is intended for generated code purposes only.
    ///  Do not call it directly from your code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1804:RemoveUnusedLocals", MessageId = "__ctrl", Justification = "Generated code, and __ctrl gives users an option to work with root control if they want")]
    protected override void FrameworkInitialize() {
        this.StyleSheetTheme = "skinfile";
        base.FrameworkInitialize();
        this.SetStringResourcePointer(global::ASP.forms_frmsytextblockdisplay_aspx.@__stringResource, 0);
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(global::ASP.forms_frmsytextblockdisplay_aspx.@__fileDependencies);
        this.Request.ValidateInput();
    }
    
    /// <summary>
    /// Calculates the hash code for this compiled type.
    /// </summary>
    /// <returns>
    /// The hashcode value.
    /// </returns>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetTypeHashCode() {
        return 77199402;
    }
    
    /// <summary>
    /// Cause the http handler to handle the processing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void ProcessRequest(global::System.Web.HttpContext context) {
        base.ProcessRequest(context);
    }
}
}
