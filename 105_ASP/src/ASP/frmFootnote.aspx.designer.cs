using System;
using System.Linq;

namespace ASP {
[System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1811:AvoidUncalledPrivateCode", Justification = "User is plenty smart and might need to call into these code pieces.")]
public class forms_frmfootnote_aspx : global::Forms_frmFootnote, global::System.Web.IHttpHandler {
    
    private static bool @__initialized;
    
    private static object @__stringResource;
    
    private static object @__fileDependencies;
    
    /// <summary>
    /// Initializes a new instance of the forms_frmfootnote_aspx class.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public forms_frmfootnote_aspx() {
        this.AppRelativeVirtualPath = "~/Forms/frmFootnote.aspx";
        if ((global::ASP.forms_frmfootnote_aspx.@__initialized == false)) {
            global::ASP.forms_frmfootnote_aspx.@__stringResource = this.ReadStringResource();
            global::System.String[] @__fileDependencies = new global::System.String[2];
            @__fileDependencies[0] = "~/Forms/frmFootnote.aspx";
            @__fileDependencies[1] = "~/Forms/frmFootnote.aspx.cs";
            global::ASP.forms_frmfootnote_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__fileDependencies);
            global::ASP.forms_frmfootnote_aspx.@__initialized = true;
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
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("dalsaNex"));
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
        global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
        @__ctrl.Href = "../css/style.css";
        ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
        ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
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
                    "  \r\n    </script>\r\n    "));
        global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.__BuildControl__control4();
        @__parser.AddParsedSubObject(@__ctrl3);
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
    private global::System.Web.UI.WebControls.Literal @__BuildControlltCaption() {
        global::System.Web.UI.WebControls.Literal @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Literal();
        this.ltCaption = @__ctrl;
        @__ctrl.TemplateControl = this;
        @__ctrl.ID = "ltCaption";
        @__ctrl.Text = "FootNote";
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.TextBox @__BuildControltxtFootNote() {
        global::System.Web.UI.WebControls.TextBox @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.TextBox();
        this.txtFootNote = @__ctrl;
        @__ctrl.TemplateControl = this;
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "txtFootNote";
        @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.MultiLine;
        @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(97D, global::System.Web.UI.WebControls.UnitType.Percentage);
        @__ctrl.EnableTheming = false;
        @__ctrl.Rows = 4;
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
        global::System.Web.UI.WebControls.Button @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Button();
        this.btnSave = @__ctrl;
        @__ctrl.TemplateControl = this;
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "btnSave";
        @__ctrl.Text = "Save";
        @__ctrl.Click += new global::System.EventHandler(this.btnSave_Click);
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.WebControls.Button @__BuildControlbtnDelete() {
        global::System.Web.UI.WebControls.Button @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.Button();
        this.btnDelete = @__ctrl;
        @__ctrl.TemplateControl = this;
        @__ctrl.ApplyStyleSheetSkin(this);
        @__ctrl.ID = "btnDelete";
        @__ctrl.Text = "Delete";
        @__ctrl.OnClientClick = "return confirm(\'Are you sure you want to Delete?\')";
        @__ctrl.Click += new global::System.EventHandler(this.btnDelete_Click);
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
    private global::System.Web.UI.WebControls.HiddenField @__BuildControlhfId() {
        global::System.Web.UI.WebControls.HiddenField @__ctrl;
        @__ctrl = new global::System.Web.UI.WebControls.HiddenField();
        this.hfId = @__ctrl;
        @__ctrl.TemplateControl = this;
        @__ctrl.ID = "hfId";
        @__ctrl.Value = "0";
        return @__ctrl;
    }
    
    /// <summary>
    /// Builds a control tree, an object model of a portion of a page that can be inspected by other classes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void @__BuildControl__control5(global::System.Web.UI.Control @__ctrl) {
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                <table width=\"100%\">\r\n                    <tr style=\"margin-top: 5px" +
                    "\">\r\n                        <td style=\"width: 90%\" class=\"heading\">\r\n          " +
                    "                  "));
        global::System.Web.UI.WebControls.Literal @__ctrl2 = this.@__BuildControlltCaption();
        @__parser.AddParsedSubObject(@__ctrl2);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                    <tr s" +
                    "tyle=\"margin-top: 5px; width: 100%\">\r\n                        <td style=\"width: 100" +
                    "%;\" align=\"center\" >\r\n                            "));
        global::System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControltxtFootNote();
        @__parser.AddParsedSubObject(@__ctrl3);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n " +
                    "                       <td align=\"center\">\r\n                            "));
        global::System.Web.UI.WebControls.Button @__ctrl4 = this.@__BuildControlbtnSave();
        @__parser.AddParsedSubObject(@__ctrl4);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        global::System.Web.UI.WebControls.Button @__ctrl5 = this.@__BuildControlbtnDelete();
        @__parser.AddParsedSubObject(@__ctrl5);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        global::System.Web.UI.WebControls.Button @__ctrl6 = this.@__BuildControlbtnClose();
        @__parser.AddParsedSubObject(@__ctrl6);
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
        global::System.Web.UI.WebControls.HiddenField @__ctrl7 = this.@__BuildControlhfId();
        @__parser.AddParsedSubObject(@__ctrl7);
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
        @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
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
    private void @__BuildControlTree(global::ASP.forms_frmfootnote_aspx @__ctrl) {
        @__ctrl.Theme = "SkinFile";
        @__ctrl.EnableTheming = true;
        @__ctrl.EnableEventValidation = false;
        @__ctrl.ViewStateEncryptionMode = global::System.Web.UI.ViewStateEncryptionMode.Always;
        this.InitializeCulture();
        global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
        @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://ww" +
                    "w.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.o" +
                    "rg/1999/xhtml\">\r\n"));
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
        this.SetStringResourcePointer(global::ASP.forms_frmfootnote_aspx.@__stringResource, 0);
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(global::ASP.forms_frmfootnote_aspx.@__fileDependencies);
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
        return -1753020208;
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
