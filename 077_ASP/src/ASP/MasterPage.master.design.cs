/*
 * Builds the control tree of an edit form for an administrator record and runs it as the request
 * handler for "~/Forms/frmEditAdmintI.aspx", inside the master page's "ContentPlaceHolder1". The
 * form has company, user name, mobile, email, address, state and city inputs, four rows that start
 * hidden, and Update, Reset and Cancel buttons. Each builder method creates one control, sets its
 * properties and, where it has an ID, stores it in the page field of that name so event handlers
 * can reach it. The builders nest as container, row, cell, control. FrameworkInitialize starts the
 * whole build after the string resource and theme are in place. The form content sits in an
 * UpdatePanel template, and its controls are created only when that template is instantiated.
 */
namespace ASP {
    
    
    /// <summary>
    /// Concrete page type served for the edit form. It inherits the field declarations and the
    /// handlers wired below (ddlState_SelectedIndexChanged, btnsave_Click, btnReset_Click,
    /// btnCancel_Click) from Forms_frmEditAdmintI, and it implements IHttpHandler so the request
    /// pipeline can call ProcessRequest on it directly.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmeditadminti_aspx : global::Forms_frmEditAdmintI, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of the page. It is false until the first constructor run has
        /// filled the two static fields below, and later constructions skip that setup.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Static markup blob read once from the page's string resource. FrameworkInitialize hands
        /// it to SetStringResourcePointer so that CreateResourceBasedLiteralControl can cut literal
        /// markup out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four source-file paths listed in the constructor.
        /// FrameworkInitialize attaches it to each request's page as its set of file dependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path on each instance. On the first instance only, it loads
        /// the shared string resource and the dependency list into static fields. It then raises
        /// the script timeout for every request this instance serves.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public forms_frmeditadminti_aspx() {
            // Fixes the path the page reports as its own. Relative URLs inside the page, such as
            // the "../Images/" icon in the message row, resolve against the "~/Forms/" folder.
            this.AppRelativeVirtualPath = "~/Forms/frmEditAdmintI.aspx";
            // One-time static setup. Without the flag, each request would read the string resource
            // again and rebuild the dependency list.
            if ((global::ASP.forms_frmeditadminti_aspx.@__initialized == false)) {
                global::ASP.forms_frmeditadminti_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Four entries: the page markup and its code-behind, plus the master page markup
                // and its code-behind. The array size must match the number of paths that follow.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/frmEditAdmintI.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/frmEditAdmintI.aspx.cs";
                // Converts the raw path array into the form that AddWrappedFileDependencies
                // expects, so FrameworkInitialize can attach it without rebuilding the list per
                // request.
                global::ASP.forms_frmeditadminti_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.forms_frmeditadminti_aspx.@__initialized = true;
            }
            // HttpServerUtility.ScriptTimeout is measured in seconds. 30,000,000 seconds is about
            // 347 days (30,000,000 / 86,400 ≈ 347.2), so a request on this page runs for a very
            // long time before the runtime times it out. The assignment sits outside the one-time
            // guard, so it is applied on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// First cell of the message row: a narrow, vertically centred, left-aligned td that holds
        /// only a static info icon image and its surrounding whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "middle";
            @__ctrl.Width = "16";
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Plain literal markup, so the icon is written out as-is and is not a server control.
            // The relative path "../Images/" works because the page lives one folder below the
            // application root.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        <img border=\"0\" src=\"../Images/icon_" +
                        "info.gif\" alt=\'\' />\r\n                                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the bold label that carries the status message text. The page stores it in
        /// ltMessage so code-behind can set its Text and show the message row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlltMessage() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // The field is assigned before any property is set. Any later code that reads
            // ltMessage therefore gets this exact instance.
            this.ltMessage = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            // The stylesheet-theme skin is applied first. Any property set explicitly after this
            // call overrides the skin's value for the same property.
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ltMessage";
            // Label has no Mode property, so the value goes into the control's free-form attribute
            // bag. It is rendered as an extra HTML attribute on the label's output element.
            @__ctrl.Attributes["Mode"] = "Transform";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "font-weight: bold;");
            return @__ctrl;
        }
        
        /// <summary>
        /// Second cell of the message row. It holds two non-breaking spaces followed by the
        /// ltMessage label, so the text appears just to the right of the icon cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control7() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        &nbsp;&nbsp;\r\n                                  " +
                        "      "));
            System.Web.UI.WebControls.Label @__ctrl2;
            // The label is created inside this cell's build. ltMessage is therefore only set once
            // the message table itself has been built.
            @__ctrl2 = this.@__BuildControlltMessage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the message row's cell collection in display order: the icon cell first, then the
        /// text cell. Swapping the two Add calls would swap them on screen.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control5(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Creates the single row of the message table and hands its Cells collection to the method
        /// that fills it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control5(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one row built by control4 to the message table's Rows collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control3(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the full-width message table (class "msgStyle") and stores it in tblMessage. Its
        /// row is filled through control3, control4 and control5, ending with the icon and
        /// ltMessage cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltblMessage() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.tblMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tblMessage";
            @__ctrl.Width = "100%";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "msgStyle");
            // Hidden on every first render. A server control with Visible false writes no markup
            // at all, so code-behind must set tblMessage.Visible to true before ltMessage's text
            // can reach the browser.
            @__ctrl.Visible = false;
            // Rows are added after the table's own properties are set. Hiding the table also hides
            // everything in these rows.
            this.@__BuildControl__control3(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// Second message label, rendered in red. It is stored in lblMessage and sits in a separate
        /// static block of the form, apart from the tblMessage table.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMessage() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessage = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessage";
            // The red colour is set after ApplyStyleSheetSkin, so it wins over any ForeColor a
            // stylesheet-theme skin gives to labels.
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption label for the company name row. Its text is fixed here, and the literal after it
        /// in the form adds a red asterisk to mark the field as required.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblCompanyName() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblCompanyName = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCompanyName";
            @__ctrl.Text = "Company Name";
            return @__ctrl;
        }
        
        /// <summary>
        /// Input for the company name, stored in txtCompanyName. RequiredFieldValidator1 finds it
        /// through the ID "txtCompanyName", so renaming the ID means updating the validator's
        /// ControlToValidate as well.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCompanyName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCompanyName = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCompanyName";
            // The browser stops typing after 100 characters. This is the only text box on the form
            // with a limit of 100; the others use 75 or 11.
            @__ctrl.MaxLength = 100;
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails validation when txtCompanyName is empty or only whitespace after trimming. It
        /// belongs to group "VG", so only the Update button, whose ValidationGroup is also "VG",
        /// triggers it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator1";
            // With Display None the validator writes no inline error text. Its ErrorMessage is
            // shown only through ValidatorCalloutExtender, which targets this validator.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ValidationGroup = "VG";
            @__ctrl.ErrorMessage = "Please enter Company Name";
            @__ctrl.ControlToValidate = "txtCompanyName";
            // When this check fails on the client, focus moves to the company name box so the user
            // lands on the field that needs input.
            @__ctrl.SetFocusOnError = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Pops up RequiredFieldValidator1's error message beside the company name box instead of
        /// inline text. The popup is placed to the left of the field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            // The target is the validator, not the text box. The callout reacts to that
            // validator's result and shows its ErrorMessage.
            @__ctrl.TargetControlID = "RequiredFieldValidator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Input stored in txtFirstName. RequiredFieldValidator5 checks it with the message "Please
        /// Enter User Name", so on the form this box serves as the user name field. Input is capped
        /// at 75 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtFirstName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtFirstName = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtFirstName";
            @__ctrl.CssClass = "textbox";
            @__ctrl.MaxLength = 75;
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires a non-blank value in txtFirstName for group "VG". Like the other validators
        /// here it has Display None and relies on ValidatorCalloutExtender4 to show the message.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator5() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator5 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator5";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please Enter User Name";
            @__ctrl.ControlToValidate = "txtFirstName";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "VG";
            return @__ctrl;
        }
        
        /// <summary>
        /// Left-positioned popup for RequiredFieldValidator5. It shows "Please Enter User Name"
        /// next to the txtFirstName box when that box is empty on Update.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender4() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender4 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender4";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Mobile or phone number input stored in txtMobile. Three controls work on it:
        /// RequiredFieldValidator8 requires it, ValidatorCalloutExtender6 shows that error, and
        /// FilteredTextBoxExtender2 limits keystrokes to digits.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtMobile() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMobile = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtMobile";
            @__ctrl.CssClass = "textbox";
            // Together with the digits-only filter, this allows at most 11 digits. For example,
            // typing a twelfth digit into "12345678901" is refused by the browser.
            @__ctrl.MaxLength = 11;
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires txtMobile to be non-blank for group "VG". No validator here checks the number's
        /// length or format, only that something was entered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator8() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator8 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator8";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please Enter Mobile/Phone No";
            @__ctrl.ControlToValidate = "txtMobile";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "VG";
            return @__ctrl;
        }
        
        /// <summary>
        /// Left-positioned popup that shows "Please Enter Mobile/Phone No" when
        /// RequiredFieldValidator8 fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender6() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender6 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender6";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Attaches a keystroke filter to txtMobile in the browser. It is found through
        /// TargetControlID "txtMobile", so it must stay in step with that text box's ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.FilteredTextBoxExtender @__BuildControlFilteredTextBoxExtender2() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.FilteredTextBoxExtender();
            this.FilteredTextBoxExtender2 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "FilteredTextBoxExtender2";
            @__ctrl.TargetControlID = "txtMobile";
            // Numbers lets only the characters 0 to 9 through. Letters, spaces, "+" and "-" are
            // dropped as the user types.
            @__ctrl.FilterType = AjaxControlToolkit.FilterTypes.Numbers;
            return @__ctrl;
        }
        
        /// <summary>
        /// Email input stored in txtEmail, capped at 75 characters. Two validators check it:
        /// RequiredFieldValidator10 for presence and regexpName for format.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtEmail() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtEmail = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtEmail";
            @__ctrl.CssClass = "textbox";
            @__ctrl.MaxLength = 75;
            return @__ctrl;
        }
        
        /// <summary>
        /// Needed alongside regexpName because a RegularExpressionValidator counts an empty input
        /// as valid. Without this check a blank email would pass Update.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator10() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator10 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator10";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please enter Email";
            @__ctrl.ControlToValidate = "txtEmail";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "VG";
            return @__ctrl;
        }
        
        /// <summary>
        /// Popup for RequiredFieldValidator10. No PopupPosition is set, so it uses the extender's
        /// default position, unlike the other callouts on this form, which are set to Left.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender8() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender8 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender8";
            @__ctrl.TargetControlID = "RequiredFieldValidator10";
            return @__ctrl;
        }
        
        /// <summary>
        /// Checks the email format in group "VG". Despite its name it validates txtEmail, not a
        /// name field, and it has its own callout, ValidatorCalloutExtender19. It only runs on
        /// non-empty input.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlregexpName() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            this.regexpName = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "regexpName";
            @__ctrl.ErrorMessage = "Please Enter valid Mail Id !";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ControlToValidate = "txtEmail";
            @__ctrl.ValidationGroup = "VG";
            // The pattern is a local part of letters, digits, "_", "-" or ".", then "@". Next come
            // either "[" plus three dotted numbers of 1 to 3 digits, or one or more
            // letter/digit/hyphen labels each followed by a dot. It ends with 2 to 4 letters or 1
            // to 3 digits, and an optional "]". For example, local "a.b", labels "mail.host." and
            // ending "info" match, but an ending of five letters fails at "$".
            @__ctrl.ValidationExpression = "^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-" +
                "]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        /// <summary>
        /// Left-positioned popup that shows "Please Enter valid Mail Id !" when regexpName rejects
        /// the email text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender19() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender19 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender19";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "regexpName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Building name input stored in txtBuildingName, capped at 75 characters. No validator on
        /// this form points at it, so it may be left empty when saving.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtBuildingName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtBuildingName = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtBuildingName";
            @__ctrl.CssClass = "textbox";
            @__ctrl.MaxLength = 75;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtArea() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtArea = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtArea";
            @__ctrl.CssClass = "textbox";
            @__ctrl.MaxLength = 75;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator4() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator4 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator4";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please Enter Line 2";
            @__ctrl.ControlToValidate = "txtArea";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "VG";
            return @__ctrl;
        }
        
        /// <summary>
        /// Left-positioned popup for RequiredFieldValidator4, shown beside txtArea.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender3() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender3 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender3";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator4";
            return @__ctrl;
        }
        
        /// <summary>
        /// State drop-down stored in ddlState. No items are defined here, so its list must be
        /// filled at run time. Two validators guard it, and changing it posts back to
        /// ddlState_SelectedIndexChanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlState() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlState = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlState";
            @__ctrl.CssClass = "_comboboxList";
            // AutoPostBack posts the form as soon as the selection changes. Because ddlState is
            // also an async trigger of UpdatePanel1, that post is a partial update that refreshes
            // the panel's content, such as the city list, without reloading the page.
            @__ctrl.AutoPostBack = true;
            // Wires the change event to the handler inherited from the base page. The handler runs
            // on the postback that AutoPostBack causes.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlState_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails when ddlState's selected value, trimmed, equals "0". For example, a placeholder
        /// item with value "0" still selected makes this validator report "Please Select State".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator15() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator15 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator15";
            @__ctrl.ControlToValidate = "ddlState";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please Select State";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "VG";
            // The comparison is against the selected value, not the text. The list's placeholder
            // item must therefore carry the value "0" exactly for this check to catch it.
            @__ctrl.InitialValue = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender13() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender13 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender13";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator15";
            return @__ctrl;
        }
        
        /// <summary>
        /// A second state check with the same message but an InitialValue of "". It catches the
        /// case the "0" check misses, for example when the list has no items and the selected value
        /// is the empty string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator16() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator16 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator16";
            @__ctrl.ControlToValidate = "ddlState";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please Select State";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "VG";
            // With an empty InitialValue this behaves like a plain required check: it fails only
            // when the selected value trims to "".
            @__ctrl.InitialValue = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Left-positioned popup for RequiredFieldValidator16. Both state validators have their own
        /// callout, so each failure case shows the same message in its own popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender14() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender14 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender14";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator16";
            return @__ctrl;
        }
        
        /// <summary>
        /// City drop-down stored in ddlCity. It has no items or change handler here and does not
        /// post back on change; its contents come from code that runs at request time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlCity() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlCity = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlCity";
            @__ctrl.CssClass = "_comboboxList";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fails when the selected city value, trimmed, is "0". Unlike the state list there is no
        /// second check for an empty value, so a city list with no items is not caught by this
        /// validator.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator17() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator17 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator17";
            @__ctrl.ControlToValidate = "ddlCity";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please Select City";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "VG";
            // As with state, the placeholder item's value, not its text, must be "0" for this rule
            // to block saving.
            @__ctrl.InitialValue = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Left-positioned popup that shows "Please Select City" when RequiredFieldValidator17
        /// fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender15() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender15 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.TemplateControl = this;
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender15";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator17";
            return @__ctrl;
        }
        
        /// <summary>
        /// Left spacer cell, 10% wide, holding only whitespace. It appears at the start of each of
        /// the four hidden rows to indent their content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Width = "10%";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Heading cell spanning three columns. It shows the static text "Branding" in the
        /// "heading" class at a small font size.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 3;
            @__ctrl.Align = "left";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "heading");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "font-size: small");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <span>Branding</span>\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills Tr1 with its spacer cell followed by the three-column heading cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control8(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Row for the "Branding" heading, stored in Tr1 so code-behind can show it. It is the
        /// first of four rows, Tr1 to Tr4, that start hidden.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlTr1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.Tr1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Tr1";
            // Hidden on every first render, so the heading writes no markup unless code-behind
            // sets Tr1.Visible to true.
            @__ctrl.Visible = false;
            this.@__BuildControl__control8(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell for the product name row, identical in layout to control9.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Width = "10%";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell with the fixed text "Product Name" in the "formtxt" class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control13() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formtxt");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            Product Name\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Product name input stored in TextBox1, capped at 75 characters. No validator on the form
        /// checks it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox1() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox1 = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "TextBox1";
            @__ctrl.CssClass = "textbox";
            @__ctrl.MaxLength = 75;
            return @__ctrl;
        }
        
        /// <summary>
        /// Input cell for the product name row. It spans two columns at 56% width and wraps
        /// TextBox1 in whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control14() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            @__ctrl.Width = "56%";
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlTextBox1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills Tr2 in order: spacer, caption, input cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control11(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Product name row stored in Tr2. It starts hidden, so TextBox1 is neither rendered nor
        /// posted until code-behind makes the row visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlTr2() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.Tr2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Tr2";
            // With the row hidden, TextBox1 still exists on the server but sends no markup, so any
            // value read from it comes from code, not user input.
            @__ctrl.Visible = false;
            this.@__BuildControl__control11(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell for the logo upload row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control16() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Width = "10%";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell with the fixed text "Product Logo".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formtxt");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            Product Logo\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// File input stored in ofdAttachment1 for uploading a logo. It is an HTML server control,
        /// so unlike the web controls here it is not skinned by the stylesheet theme.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlInputFile @__BuildControlofdAttachment1() {
            System.Web.UI.HtmlControls.HtmlInputFile @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlInputFile();
            this.ofdAttachment1 = @__ctrl;
            @__ctrl.ID = "ofdAttachment1";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "file");
            @__ctrl.Size = 20;
            // Only hints to the browser which files to offer in its picker; it does not restrict
            // what the server receives. The visible "GIF File only" note in the next cell says the
            // same to the user.
            @__ctrl.Accept = "*.gif";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "checkFile()");
            return @__ctrl;
        }
        
        /// <summary>
        /// Upload cell spanning two columns. It places ofdAttachment1 followed by the static "GIF
        /// File only" note.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control18() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            @__ctrl.Width = "56%";
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.HtmlControls.HtmlInputFile @__ctrl2;
            @__ctrl2 = this.@__BuildControlofdAttachment1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            GIF File only\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills Tr3 in order: spacer, caption, upload cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control15(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Logo upload row stored in Tr3. It starts hidden, so no file input reaches the browser
        /// until code-behind sets Tr3.Visible to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlTr3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.Tr3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Tr3";
            @__ctrl.Visible = false;
            this.@__BuildControl__control15(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Spacer cell for the logo preview row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control20() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Width = "10%";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Caption cell with the fixed text "Logo Preview".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "formtxt");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            Logo Preview\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Preview cell stored in logo. Apart from whitespace it is empty here, so any preview
        /// image must be added to this cell or its attributes at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControllogo() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.logo = @__ctrl;
            @__ctrl.ColSpan = 2;
            @__ctrl.Width = "56%";
            @__ctrl.Align = "left";
            @__ctrl.ID = "logo";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills Tr4 in order: spacer, caption, and the logo preview cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control19(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl4;
            @__ctrl4 = this.@__BuildControllogo();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Logo preview row stored in Tr4. It is the last of the four rows that render only after
        /// code-behind makes them visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlTr4() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.Tr4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Tr4";
            @__ctrl.Visible = false;
            this.@__BuildControl__control19(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Update button stored in btnsave. Clicking it validates group "VG" and then calls
        /// btnsave_Click. UpdatePanel1 also registers it as a full-postback trigger.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnsave() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnsave = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            // SkinID must be set before ApplyStyleSheetSkin. The skin lookup uses it, and without
            // it the default Button skin would be applied instead of "BtnBlue".
            @__ctrl.SkinID = "BtnBlue";
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnsave";
            @__ctrl.Text = "Update";
            // Limits validation on click to the "VG" validators. Every validator on this form is
            // in "VG", so all of them run, and btnsave_Click runs only after they all pass on the
            // client.
            @__ctrl.ValidationGroup = "VG";
            // Wires the click to the base page's handler. It runs on the server after the full
            // postback that the PostBackTrigger forces.
            @__ctrl.Click += new System.EventHandler(this.btnsave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reset button stored in btnReset, skinned "BtnBlue". It calls btnReset_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReset() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReset = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnBlue";
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReset";
            @__ctrl.Text = "Reset";
            // Skips validation, so Reset posts back even while required fields are empty or
            // invalid.
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btnReset_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button stored in btnCancel, skinned "BtnBlue". It calls btnCancel_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCancel = @__ctrl;
            System.Web.UI.Control @__parentControl = ((System.Web.UI.Control)(@__ctrl));
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnBlue";
            @__parentControl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnCancel";
            @__ctrl.Text = "Cancel";
            // Skips validation, so Cancel works on a half-filled form.
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btnCancel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the UpdatePanel's content: the whole form, in display order. Static markup blocks
        /// alternate with the controls built above. Each control is added right after the markup
        /// that opens its cell, so control order here sets on-screen order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Static markup is cut from the shared string resource by offset and length. The
            // slices are back to back: 43198 + 325 = 43523, the next offset, and the same holds
            // down to 47901 + 516 = 48417.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(43198, 325, true));
            System.Web.UI.HtmlControls.HtmlTable @__ctrl2;
            // The message table comes first in the form. tblMessage and ltMessage are only set
            // once this template has been instantiated into the panel.
            @__ctrl2 = this.@__BuildControltblMessage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(43523, 374, true));
            System.Web.UI.WebControls.Label @__ctrl3;
            @__ctrl3 = this.@__BuildControllblMessage();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(43897, 696, true));
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControllblCompanyName();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Inline literal that closes the caption cell with a red asterisk and opens the input
            // cell for txtCompanyName.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" <span style=\"color: Red\">*</span>\r\n                        </td>\r\n               " +
                        "         <td colspan=\"2\" width=\"56%\" align=\"left\">\r\n                            "));
            System.Web.UI.WebControls.TextBox @__ctrl5;
            @__ctrl5 = this.@__BuildControltxtCompanyName();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6;
            // Each validator is added after the input it checks, and each callout after its
            // validator. IDs are resolved within the same naming container, so all of them must
            // stay inside this one template.
            @__ctrl6 = this.@__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl7;
            @__ctrl7 = this.@__BuildControlValidatorCalloutExtender();
            @__parser.AddParsedSubObject(@__ctrl7);
            // The next static block leads into the user name row, and txtFirstName follows it.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(44593, 404, true));
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControltxtFirstName();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl9;
            @__ctrl9 = this.@__BuildControlRequiredFieldValidator5();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl10;
            @__ctrl10 = this.@__BuildControlValidatorCalloutExtender4();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(44997, 410, true));
            System.Web.UI.WebControls.TextBox @__ctrl11;
            @__ctrl11 = this.@__BuildControltxtMobile();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl12;
            @__ctrl12 = this.@__BuildControlRequiredFieldValidator8();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl13;
            @__ctrl13 = this.@__BuildControlValidatorCalloutExtender6();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.FilteredTextBoxExtender @__ctrl14;
            @__ctrl14 = this.@__BuildControlFilteredTextBoxExtender2();
            @__parser.AddParsedSubObject(@__ctrl14);
            // Static block leading into the email row. txtEmail and both of its validators follow.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(45407, 432, true));
            System.Web.UI.WebControls.TextBox @__ctrl15;
            @__ctrl15 = this.@__BuildControltxtEmail();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl16;
            @__ctrl16 = this.@__BuildControlRequiredFieldValidator10();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl17;
            @__ctrl17 = this.@__BuildControlValidatorCalloutExtender8();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl18;
            @__ctrl18 = this.@__BuildControlregexpName();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl19;
            @__ctrl19 = this.@__BuildControlValidatorCalloutExtender19();
            @__parser.AddParsedSubObject(@__ctrl19);
            // Longest static slice in this template, 832 characters, leading into the building
            // name input.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(45839, 832, true));
            System.Web.UI.WebControls.TextBox @__ctrl20;
            @__ctrl20 = this.@__BuildControltxtBuildingName();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(46671, 401, true));
            System.Web.UI.WebControls.TextBox @__ctrl21;
            @__ctrl21 = this.@__BuildControltxtArea();
            @__parser.AddParsedSubObject(@__ctrl21);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl22;
            @__ctrl22 = this.@__BuildControlRequiredFieldValidator4();
            @__parser.AddParsedSubObject(@__ctrl22);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl23;
            @__ctrl23 = this.@__BuildControlValidatorCalloutExtender3();
            @__parser.AddParsedSubObject(@__ctrl23);
            // Static block leading into the state row. ddlState and both of its validator/callout
            // pairs follow.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(47072, 430, true));
            System.Web.UI.WebControls.DropDownList @__ctrl24;
            @__ctrl24 = this.@__BuildControlddlState();
            @__parser.AddParsedSubObject(@__ctrl24);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl25;
            @__ctrl25 = this.@__BuildControlRequiredFieldValidator15();
            @__parser.AddParsedSubObject(@__ctrl25);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl26;
            @__ctrl26 = this.@__BuildControlValidatorCalloutExtender13();
            @__parser.AddParsedSubObject(@__ctrl26);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl27;
            @__ctrl27 = this.@__BuildControlRequiredFieldValidator16();
            @__parser.AddParsedSubObject(@__ctrl27);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl28;
            @__ctrl28 = this.@__BuildControlValidatorCalloutExtender14();
            @__parser.AddParsedSubObject(@__ctrl28);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(47502, 399, true));
            System.Web.UI.WebControls.DropDownList @__ctrl29;
            @__ctrl29 = this.@__BuildControlddlCity();
            @__parser.AddParsedSubObject(@__ctrl29);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl30;
            @__ctrl30 = this.@__BuildControlRequiredFieldValidator17();
            @__parser.AddParsedSubObject(@__ctrl30);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl31;
            @__ctrl31 = this.@__BuildControlValidatorCalloutExtender15();
            @__parser.AddParsedSubObject(@__ctrl31);
            // Closes the city cell and its row before the four optional rows are added.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n\r\n        " +
                        "            "));
            // The four hidden rows follow in fixed order: heading, product name, upload, preview.
            // Each writes nothing until code-behind makes it visible.
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl32;
            @__ctrl32 = this.@__BuildControlTr1();
            @__parser.AddParsedSubObject(@__ctrl32);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl33;
            @__ctrl33 = this.@__BuildControlTr2();
            @__parser.AddParsedSubObject(@__ctrl33);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl34;
            @__ctrl34 = this.@__BuildControlTr3();
            @__parser.AddParsedSubObject(@__ctrl34);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl35;
            @__ctrl35 = this.@__BuildControlTr4();
            @__parser.AddParsedSubObject(@__ctrl35);
            // Static block that opens the button area. The three buttons follow, separated by
            // non-breaking spaces.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(47901, 516, true));
            System.Web.UI.WebControls.Button @__ctrl36;
            @__ctrl36 = this.@__BuildControlbtnsave();
            @__parser.AddParsedSubObject(@__ctrl36);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        &nbsp;&nbsp;\r\n                            " +
                        "             "));
            System.Web.UI.WebControls.Button @__ctrl37;
            @__ctrl37 = this.@__BuildControlbtnReset();
            @__parser.AddParsedSubObject(@__ctrl37);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                             &nbsp;&nbsp;\r\n        " +
                        "                                "));
            System.Web.UI.WebControls.Button @__ctrl38;
            @__ctrl38 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl38);
            // Closes the button cell, its row and the outer tables opened by the resource markup.
            // Changing the static slices must keep these tags balanced.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                            " +
                        "    </tr>\r\n                            </table>\r\n                       " +
                        " </td>\r\n                    </tr>\r\n                </table>\r\n        "));
        }
        
        /// <summary>
        /// Marks btnsave as a full postback trigger for UpdatePanel1. Update then posts the whole
        /// page instead of a partial update, and the contents of ofdAttachment1 are only sent with
        /// a full post.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.PostBackTrigger @__BuildControl__control23() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.PostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.PostBackTrigger();
            @__ctrl.ControlID = "btnsave";
            return @__ctrl;
        }
        
        /// <summary>
        /// Async trigger that makes a ddlState change refresh UpdatePanel1 through a partial
        /// postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control24() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "ddlState";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the first trigger set to the panel: the full postback for btnsave, then the async
        /// trigger for ddlState.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control22(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.PostBackTrigger @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.AsyncPostBackTrigger @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control24();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// A second async trigger for ddlState, with the same ControlID as control24.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control26() {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "ddlState";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the second trigger set, which holds only the extra ddlState async trigger.
        /// UpdatePanel1 therefore ends up with three triggers, two of them naming ddlState.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControl__control25(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            global::ASP.forms_frmeditadminti_aspx @__ctrl1;
            @__ctrl1 = this;
            System.Web.UI.AsyncPostBackTrigger @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Creates UpdatePanel1, stores it in the field of that name, attaches the form template
        /// and registers its triggers. The form controls themselves are created later, when the
        /// panel instantiates ContentTemplate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Wraps __BuildControl__control2 as a template. The panel calls it with its own
            // content container, which becomes the parent of every form control.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "UpdatePanel1";
            // Both trigger sets go into the same Triggers collection, in order: btnsave, ddlState,
            // then ddlState again.
            this.@__BuildControl__control22(@__ctrl.Triggers);
            this.@__BuildControl__control25(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the master page's "ContentPlaceHolder1" region: a static block followed by
        /// UpdatePanel1 and a trailing newline.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This slice starts at 48417, right after the last one used by the form template, so
            // the two templates share one contiguous resource region.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(48417, 553, true));
            System.Web.UI.UpdatePanel @__ctrl2;
            @__ctrl2 = this.@__BuildControlUpdatePanel1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Applies page-level settings and registers the content template for the master page. The
        /// page itself gets only a newline literal; all visible content arrives through the master
        /// page's placeholder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        private void @__BuildControlTree(global::ASP.forms_frmeditadminti_aspx @__ctrl) {
            // Empty title, so any visible title comes from the master page or from code-behind.
            @__ctrl.Title = "";
            // Binds the page to "~/Forms/MasterPage.master". The placeholder ID used below must
            // exist in that master or content placement fails.
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            // Turns off postback event validation for this page. Posted values such as drop-down
            // selections are then not checked against the values that were rendered.
            @__ctrl.EnableEventValidation = false;
            // The Theme here and the StyleSheetTheme in FrameworkInitialize both use "skinfile".
            // Skins applied by ApplyStyleSheetSkin can be overridden by explicit properties; Theme
            // skins are applied later and override them.
            @__ctrl.Theme = "skinfile";
            // View state is always encrypted for this page, not only when a control asks for it.
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Culture must be set before content is built, so culture-sensitive formatting during
            // the build uses the request's culture.
            this.InitializeCulture();
            // Registers Content1 under the placeholder ID. The master page instantiates it into
            // "ContentPlaceHolder1" when it builds its own tree.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Sets up the page before the standard lifecycle starts. The order matters: theme, base
        /// setup, string resource, control tree, file dependencies, then request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override void FrameworkInitialize() {
            // Set before the base call and before any builder runs. Every ApplyStyleSheetSkin call
            // in the builders reads this stylesheet theme.
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Must come before __BuildControlTree. Every CreateResourceBasedLiteralControl call
            // reads its offset and length from this resource.
            this.SetStringResourcePointer(global::ASP.forms_frmeditadminti_aspx.@__stringResource, 0);
            // Builds the page-level tree. The form's controls are created only later, when the
            // master page instantiates Content1 and the panel instantiates its own template.
            this.@__BuildControlTree(this);
            // Attaches the four source-file paths prepared in the constructor as this page's file
            // dependencies.
            this.AddWrappedFileDependencies(global::ASP.forms_frmeditadminti_aspx.@__fileDependencies);
            // Turns on request validation for this request. Form, query string and cookie values
            // are checked when they are first read, and the request fails if they contain
            // markup-like input.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same constant on every call, so every instance of this page type reports one
        /// identical type hash to the base Page class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override int GetTypeHashCode() {
            return 1397230521;
        }
        
        /// <summary>
        /// Entry point when the runtime hands a request to this page. It adds nothing of its own
        /// and runs the base Page lifecycle, which calls FrameworkInitialize and then the events
        /// wired in the builders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
