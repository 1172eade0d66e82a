/*
 * Builds the page at ~/Admin/UserView.aspx, a form for entering a user's name, login, password and
 * password confirmation, an Active/Inactive status and a tree of checkable nodes, with Save, Reset
 * and Cancel buttons routed to handlers in Admin_UserView. The first instance loads static state
 * that every later instance shares: a string resource holding large blocks of markup, and a
 * wrapped list of file dependencies. FrameworkInitialize sets the theme, points the page at that
 * string resource and calls __BuildControlTree, which registers one content template for each of
 * the master page's "head" and "ContentPlaceHolder1" placeholders. When a template is
 * instantiated, its builder calls the per-control builders in markup order. Each builder stores
 * its control in an Admin_UserView field and returns it, so the parent can add it and the base
 * class can reach it by name.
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
    using AjaxControlToolkit.HTML;
    using System.Data.Linq;
    
    
    /// <summary>
    /// Admin_UserView supplies the control fields assigned below and the three click handlers.
    /// IHttpHandler lets the runtime dispatch a request straight to an instance, whose
    /// ProcessRequest hands off to the page lifecycle.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class admin_userview_aspx : global::Admin_UserView, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time static setup in the constructor. Once it is true, later instances
        /// skip ReadStringResource and the dependency list and reuse the two static objects below.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds what ReadStringResource returned. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and each CreateResourceBasedLiteralControl call in
        /// __BuildControl__control1 then reads its markup from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// The wrapped form of the four paths listed in the constructor. FrameworkInitialize adds
        /// it to every instance, not only to the first one.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public admin_userview_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Admin/UserView.aspx";
            if ((admin_userview_aspx.@__initialized == false)) {
                admin_userview_aspx.@__stringResource = this.ReadStringResource();
                // The four entries are the page markup, its master page and the code files of
                // both, so the runtime can track changes to any of them for this page.
                dependencies = new string[4];
                dependencies[0] = "~/Admin/UserView.aspx";
                dependencies[1] = "~/Admin/AdminMaster.master";
                dependencies[2] = "~/Admin/AdminMaster.master.cs";
                dependencies[3] = "~/Admin/UserView.aspx.cs";
                admin_userview_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both statics are assigned, so an instance that finds
                // it true finds both of them filled.
                admin_userview_aspx.@__initialized = true;
            }
            // This line sits outside the guard, so the timeout is assigned again for every
            // instance and every request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Fills the "head" content template with one literal style block that defines the .style1
        /// class. The block holds no server controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <style type=\"text/css\">\r\n        .style1\r\n        {\r\n            height: 29p" +
                    "x;\r\n        }\r\n    </style>\r\n"));
        }
        
        /// <summary>
        /// Creates the label that shows the form's status text and stores it in lblMessage so the
        /// base class can set its text. The skin is applied before the ID and other properties are
        /// set, so any property assigned afterwards overrides the skin's value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessage() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the message box as a server-side div that starts with Visible false. Neither the
        /// div nor lblMessage inside it renders until code sets tblmsg.Visible to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltblmsg() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.tblmsg = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tblmsg";
            @__ctrl.Visible = false;
            // The "clientidmode" entry goes into Attributes, so it is written out as a literal
            // HTML attribute on the div rather than setting the control's ClientIDMode property.
            @__ctrl.Attributes.Add("style", "width: 96%; text-align: left;");
            @__ctrl.Attributes.Add("clientidmode", "Static");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The whitespace literals before and after the label keep the markup's indentation
            // when the page renders.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblMessage();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the heading label. It starts with the text "Add New User", which code using the
        /// Label1 field can replace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Add New User";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the user-name box. Its CssClass is an empty string, while txtLogin and the two
        /// password boxes use "span3".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtUserName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtUserName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtUserName";
            @__ctrl.CssClass = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// A blank txtUserName fails this check. Display None keeps the message from rendering
        /// inline, so the only place it appears is ValidatorCalloutExtender1. SetFocusOnError moves
        /// focus to the box when the check fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator1";
            // ControlToValidate is resolved by control ID, so this string must stay equal to the
            // ID assigned in __BuildControltxtUserName.
            @__ctrl.ControlToValidate = "txtUserName";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ErrorMessage = "User Name cannot be blank";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows RequiredFieldValidator1's message as a popup to the right of the field.
        /// TargetControlID must match that validator's ID, so renaming one of the two means
        /// renaming the other.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender1() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender1";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the login box, styled with "span3". RequiredFieldValidator2 refers to it by its
        /// ID "txtLogin".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtLogin() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtLogin = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtLogin";
            @__ctrl.CssClass = "span3";
            return @__ctrl;
        }
        
        /// <summary>
        /// A blank txtLogin fails this check. It follows the same pattern as
        /// RequiredFieldValidator1: Display None, focus on error, and the message shown only
        /// through a callout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator2";
            @__ctrl.ControlToValidate = "txtLogin";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ErrorMessage = "LoginId cannot be blank";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        /// <summary>
        /// Callout for RequiredFieldValidator2, bound to it by the ID string in TargetControlID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender2() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender2";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the password caption. The lblPasswrd field lets code change the caption text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblPasswrd() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPasswrd = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPasswrd";
            @__ctrl.Text = "Password";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the password row's left cell with the "control-label" class. The cell holds
        /// lblPasswrd followed by a red asterisk that marks the field as required.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes.Add("class", "control-label");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblPasswrd();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span style=\"color: Red\">*</span>\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// TextMode Password renders a password input, so the typed value is masked.
        /// CompareValidator1 refers to this box by its ID "txtPaswrd" as the value to compare
        /// against.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPaswrd() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPaswrd = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtPaswrd";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.CssClass = "span3";
            return @__ctrl;
        }
        
        /// <summary>
        /// A blank txtPaswrd fails this check, and its message reaches the user only through
        /// ValidatorCalloutExtender3.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator3() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator3";
            @__ctrl.ControlToValidate = "txtPaswrd";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ErrorMessage = "Password cannot be blank";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        /// <summary>
        /// Callout for RequiredFieldValidator3, bound to it through the ID string in
        /// TargetControlID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender3() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender3";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the password row's right cell: the box, then its validator, then the callout. The
        /// whitespace literals between them keep the markup layout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtPaswrd();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl2;
            @__ctrl2 = this.@__BuildControlRequiredFieldValidator3();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl3;
            @__ctrl3 = this.@__BuildControlValidatorCalloutExtender3();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the label cell first and the input cell second. The order of the Add calls is the
        /// column order in the rendered row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// The password row is a server-side row with an ID, so code can reach it through
        /// trPassword and toggle Visible. It starts visible. Its cells come from
        /// __BuildControl__control2, which fills its Cells collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrPassword() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.trPassword = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trPassword";
            @__ctrl.Visible = true;
            this.@__BuildControl__control2(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the confirm-password caption. The lblConPwd field lets code change the caption
        /// text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblConPwd() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblConPwd = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblConPwd";
            @__ctrl.Text = "Confirm Password";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirm row's left cell with the caption and a required-field asterisk. The
        /// literal breaks the span tag across lines, which has no effect on the rendered HTML.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes.Add("class", "control-label");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControllblConPwd();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<span\r\n                            style=\"color: Red\">*</span>\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates a second masked input. CompareValidator1 validates this box and
        /// RequiredFieldValidator4 checks that it is not blank.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtConfirmPassword() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtConfirmPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtConfirmPassword";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            @__ctrl.CssClass = "span3";
            return @__ctrl;
        }
        
        /// <summary>
        /// A blank confirm box fails this check. CompareValidator1 does not evaluate an empty
        /// input, so the blank case is reported only by this validator.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator4() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator4";
            @__ctrl.ControlToValidate = "txtConfirmPassword";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ErrorMessage = "Confirm Password cannot be blank";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        /// <summary>
        /// Compares txtConfirmPassword with txtPaswrd using the default Equal operator on strings.
        /// For example, "abc" against "abc" passes, while "abc" against "abd" fails and shows the
        /// mismatch message through ValidatorCalloutExtender5.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CompareValidator @__BuildControlCompareValidator1() {
            System.Web.UI.WebControls.CompareValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CompareValidator();
            this.CompareValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CompareValidator1";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ControlToCompare = "txtPaswrd";
            @__ctrl.ControlToValidate = "txtConfirmPassword";
            @__ctrl.ErrorMessage = "Password and Confirm Password should be same";
            return @__ctrl;
        }
        
        /// <summary>
        /// Callout for the blank-confirm message. It is bound to RequiredFieldValidator4 by ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender4() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender4";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator4";
            return @__ctrl;
        }
        
        /// <summary>
        /// A second callout on the same field, bound to CompareValidator1, so the blank message and
        /// the mismatch message each have their own popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender5() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender5";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "CompareValidator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the confirm row's right cell: the box, both validators and then both callouts,
        /// each separated by whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl2;
            @__ctrl2 = this.@__BuildControlRequiredFieldValidator4();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.CompareValidator @__ctrl3;
            @__ctrl3 = this.@__BuildControlCompareValidator1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl4;
            @__ctrl4 = this.@__BuildControlValidatorCalloutExtender4();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl5;
            @__ctrl5 = this.@__BuildControlValidatorCalloutExtender5();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the confirm row's caption cell and then its input cell, in column order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Like trPassword, this row is reachable as trConfirmPassword and starts visible. Code can
        /// hide it independently of the password row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrConfirmPassword() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.trConfirmPassword = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trConfirmPassword";
            @__ctrl.Visible = true;
            this.@__BuildControl__control6(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// The "Active" option with value "1". It is marked Selected, so on a first load
        /// rblStatus.SelectedValue is "1".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Value = "1";
            @__ctrl.Text = "Active";
            return @__ctrl;
        }
        
        /// <summary>
        /// The "Inactive" option with value "0". It is not preselected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0";
            @__ctrl.Text = "Inactive";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds Active before Inactive. The order of the Add calls is the order the buttons appear
        /// in.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Creates the status radio list and lays its two options out side by side. Its items come
        /// from __BuildControl__control9, which fills the Items collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RadioButtonList @__BuildControlrblStatus() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            this.rblStatus = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rblStatus";
            @__ctrl.CssClass = "span2";
            @__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            this.@__BuildControl__control9(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the tree and declares no nodes, so it starts empty. ShowCheckBoxes All gives
        /// every node a checkbox, whether it is a root, a parent or a leaf, once nodes are added
        /// through the TreeView1 field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TreeView @__BuildControlTreeView1() {
            System.Web.UI.WebControls.TreeView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TreeView();
            this.TreeView1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TreeView1";
            @__ctrl.ShowCheckBoxes = System.Web.UI.WebControls.TreeNodeTypes.All;
            @__ctrl.CssClass = "control-group";
            return @__ctrl;
        }
        
        /// <summary>
        /// SkinID is set before ApplyStyleSheetSkin so that the "Btnbootstrap" skin is the one
        /// applied. CausesValidation keeps its default of true, so every validator on the page runs
        /// before btn_SaveUser_Click, and the handler can read Page.IsValid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtn_SaveUser() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btn_SaveUser = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "Btnbootstrap";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btn_SaveUser";
            @__ctrl.CssClass = "btn btn-info";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal becomes the link's inner content: an icon element followed by the word
            // Save.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <i class=\"icon-ok icon-white\"></i>\r\n                             " +
                    "   Save\r\n                        "));
            // The handler is attached here to the Admin_UserView method, so Save clicks reach it
            // on postback.
            @__ctrl.Click += new System.EventHandler(this.btn_SaveUser_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// CausesValidation is false, so Reset reaches btnReset_Click even when the required fields
        /// are empty or the passwords differ.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnReset() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnReset = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "Btnbootstrap";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReset";
            @__ctrl.CausesValidation = false;
            @__ctrl.CssClass = "btn btn-info";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <i class=\"icon-refresh icon-white\"></i>\r\n      " +
                    "                          Reset\r\n                        "));
            @__ctrl.Click += new System.EventHandler(this.btnReset_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel also skips validation, so an incomplete form does not block btn_Cancel_Click from
        /// running.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtn_Cancel() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btn_Cancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "Btnbootstrap";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btn_Cancel";
            @__ctrl.CausesValidation = false;
            @__ctrl.CssClass = "btn btn-info";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <i class=\"icon-home icon-white\"></i>\r\n    " +
                    "                            Cancel\r\n                        "));
            @__ctrl.Click += new System.EventHandler(this.btn_Cancel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the "ContentPlaceHolder1" template. The AddParsedSubObject calls run in markup
        /// order, and that order is the render order. Resource-based literals carry the longer
        /// static markup between the controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Reads a block of markup from the shared string resource, given as offset and length.
            // This depends on SetStringResourcePointer having already run in FrameworkInitialize.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7356, 3486, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControltblmsg();
            @__parser.AddParsedSubObject(@__ctrl1);
            // This literal opens the form table. The heading label follows inside its first cell.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <table style=\"width: 100%; text-align: left;\" cellspacing=\"4\">\r\n           " +
                    " <tr>\r\n                <td class=\"heading\">\r\n                    "));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10842, 425, true));
            System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControltxtUserName();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl5;
            @__ctrl5 = this.@__BuildControlValidatorCalloutExtender1();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11267, 266, true));
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControltxtLogin();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl7;
            @__ctrl7 = this.@__BuildControlRequiredFieldValidator2();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl8;
            @__ctrl8 = this.@__BuildControlValidatorCalloutExtender2();
            @__parser.AddParsedSubObject(@__ctrl8);
            // Closes the login row's cell and row before the two server-side rows for the password
            // fields are added.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl9;
            @__ctrl9 = this.@__BuildControltrPassword();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl10;
            @__ctrl10 = this.@__BuildControltrConfirmPassword();
            @__parser.AddParsedSubObject(@__ctrl10);
            // The Status row is plain markup. Only the radio list inside its second cell is a
            // server control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <tr>\r\n                    <td class=\"control-label\">\r\n           " +
                    "             Status\r\n                    </td>\r\n                    <td>\r\n  " +
                    "                      "));
            System.Web.UI.WebControls.RadioButtonList @__ctrl11;
            @__ctrl11 = this.@__BuildControlrblStatus();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11533, 400, true));
            System.Web.UI.WebControls.TreeView @__ctrl12;
            @__ctrl12 = this.@__BuildControlTreeView1();
            @__parser.AddParsedSubObject(@__ctrl12);
            // The static markup around the tree and the buttons comes from the resource. The three
            // buttons that follow are separated only by whitespace literals.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11933, 332, true));
            System.Web.UI.WebControls.LinkButton @__ctrl13;
            @__ctrl13 = this.@__BuildControlbtn_SaveUser();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.LinkButton @__ctrl14;
            @__ctrl14 = this.@__BuildControlbtnReset();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.LinkButton @__ctrl15;
            @__ctrl15 = this.@__BuildControlbtn_Cancel();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12265, 856, true));
        }
        
        /// <summary>
        /// Applies the page directive settings before any content is built. ViewStateEncryptionMode
        /// Always encrypts view state on every request, and event validation is turned off for this
        /// page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(admin_userview_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Admin/AdminMaster.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // InitializeCulture runs before the content templates are registered, so controls
            // built later see the culture it sets.
            this.InitializeCulture();
            // The keys "head" and "ContentPlaceHolder1" must match placeholder IDs in
            // AdminMaster.master. Each template holds a builder method that runs when the master
            // instantiates that placeholder.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control3)));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // These two newline literals are the whitespace outside the content blocks, added
            // directly to the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// StyleSheetTheme is set before base.FrameworkInitialize, and the string resource pointer
        /// is set before the tree is built. The file dependencies are then attached, and
        /// ValidateInput turns on validation for request collections such as form, query string and
        /// cookies when they are read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(admin_userview_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(admin_userview_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value. The page framework uses it as this page type's hash code.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -520804663;
        }
        
        /// <summary>
        /// Passes the request straight to the base page, which runs the full lifecycle: init, load,
        /// postback events such as the three button clicks, and render.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
