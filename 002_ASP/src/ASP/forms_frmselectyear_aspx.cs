/*
 * Builds and renders a form that asks the user for a taxonomy, a financial year, a nature of
 * report and a taxonomy type before pressing Ok. The first instance fills three static fields with
 * the page's string resource and the wrapped list of four dependency files, and every later
 * instance reuses them. FrameworkInitialize points the page at that resource and sets the
 * stylesheet theme, then calls __BuildControlTree, which applies page settings and registers
 * __BuildControlContent1 as the template for ContentPlaceHolder1. That template calls one builder
 * per control, adds twelve controls to the placeholder container in a fixed order, and hands
 * rendering to __RenderContent1, which writes markup and a client script around the controls and
 * renders each one by its index in that order. The control fields and the handlers
 * ddlTaxonomy_TextChanged, ddlYear_SelectedIndexChanged and btnSave_Click are inherited from
 * Forms_frmSelectYear.
 */
namespace ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmselectyear_aspx : global::Forms_frmSelectYear, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time static setup in the constructor. It is set to true only after both
        /// __stringResource and __fileDependencies have been stored, so a true value means both are
        /// ready.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource, read once and shared by every instance.
        /// FrameworkInitialize registers it with SetStringResourcePointer, and the
        /// WriteUTF8ResourceString calls in __RenderContent1 then copy slices of it by offset and
        /// length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped form of the four dependency paths, built once in the constructor and
        /// passed to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once per request instance. It sets this instance's virtual path, does the shared
        /// static setup only while __initialized is false, and sets the script timeout each time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmselectyear_aspx() {
            string[] dependencies;
            // This is set on every instance because the static block below runs only for the first
            // one, while each page object needs its own path.
            this.AppRelativeVirtualPath = "~/Forms/frmSelectYear.aspx";
            // With the flag false, the resource read and the dependency wrapping happen here. Once
            // it is true, later instances skip straight to the timeout line and reuse the stored
            // static values.
            if ((global::ASP.forms_frmselectyear_aspx.@__initialized == false)) {
                global::ASP.forms_frmselectyear_aspx.@__stringResource = this.ReadStringResource();
                // The array size of 4 matches the four entries assigned below, so adding a
                // dependency means enlarging this array as well.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/frmSelectYear.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/frmSelectYear.aspx.cs";
                // The list is wrapped once and kept in a static field, so FrameworkInitialize only
                // has to pass the stored object on each request instead of rebuilding it.
                global::ASP.forms_frmselectyear_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // This is set last, after both static fields are filled, so the check above never
                // sees true while either field is still empty.
                global::ASP.forms_frmselectyear_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds. 30,000,000 seconds divided by 86,400 seconds
            // per day gives about 347 days. It is assigned on every construction, not only inside
            // the one-time block.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the label, stores it in the inherited Label1 field and sets its ID and Text.
        /// __BuildControlContent1 adds it first, so it is Controls[0] when __RenderContent1
        /// renders.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 10 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            
            #line default
            #line hidden
            
            #line 10 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Assigning the field gives the inherited page code a named reference to this exact
            // instance. The same pattern follows in every builder below.
            this.Label1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 11 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Applies the stylesheet-theme skin for this control type. It runs before ID and Text
            // are assigned, so those explicit values take precedence over any matching skin
            // values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 10 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "Label1";
            
            #line default
            #line hidden
            
            #line 10 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Text = "Select Year";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the placeholder item "Select One" with value "-1" and marks it selected, so
        /// ddlTaxonomy starts on it. The "-1" matches RequiredFieldValidator2.InitialValue and the
        /// taxonomy test in msg(), so leaving this item chosen fails both checks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 16 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 16 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Text = "Select One";
            
            #line default
            #line hidden
            
            #line 16 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Value = "-1";
            
            #line default
            #line hidden
            
            #line 16 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Selected = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a real taxonomy choice. The Value "CI", not the Text, is what the server sees as
        /// the selected value after a postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 17 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 17 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Text = "C&I";
            
            #line default
            #line hidden
            
            #line 17 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Value = "CI";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second real taxonomy choice, posted as "CA".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 18 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 18 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Text = "Cost Audit";
            
            #line default
            #line hidden
            
            #line 18 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Value = "CA";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills ddlTaxonomy's item collection in order: Select One, C&amp;I, Cost Audit, at
        /// indexes 0, 1 and 2. The call order fixes the option order, and only index 0 is marked
        /// selected.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            
            #line 16 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl1 = this.@__BuildControl__control3();
            
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            
            #line 17 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl2 = this.@__BuildControl__control4();
            
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            
            #line 18 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl3 = this.@__BuildControl__control5();
            
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the taxonomy dropdown. It posts back as soon as its selection changes, and the
        /// postback is routed to ddlTaxonomy_TextChanged. __BuildControlContent1 places it at
        /// Controls[1].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlTaxonomy() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            #line 14 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line default
            #line hidden
            
            #line 14 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.ddlTaxonomy = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 15 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 14 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "ddlTaxonomy";
            
            #line default
            #line hidden
            
            #line 14 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.CssClass = "_comboboxList";
            
            #line default
            #line hidden
            
            #line 14 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // With AutoPostBack on, choosing another option submits the form straight away instead
            // of waiting for Ok.
            @__ctrl.AutoPostBack = true;
            
            #line default
            #line hidden
            
            #line 16 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // The control's own Items collection is passed in, so __BuildControl__control2 adds
            // the three options directly to this dropdown.
            this.@__BuildControl__control2(@__ctrl.Items);
            
            #line default
            #line hidden
            // The handler is attached after all properties and items are set. It runs on the
            // server during the postback that follows a change of selection.
            @__ctrl.TextChanged += new System.EventHandler(this.ddlTaxonomy_TextChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required check for ddlTaxonomy, placed at Controls[2]. With InitialValue
        /// "-1", a selected value of "-1" fails the check and "CI" or "CA" passes it. Display is
        /// None, so the message appears only through ValidatorCalloutExtender2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.RequiredFieldValidator2 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 22 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "RequiredFieldValidator2";
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // This text is what the callout extender shows when the check fails, since nothing is
            // drawn inline.
            @__ctrl.ErrorMessage = "Please Select Taxonomy";
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // The validator treats "-1" as "nothing chosen" because it matches the value of the
            // default "Select One" item.
            @__ctrl.InitialValue = "-1";
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // The target is named by the ID string "ddlTaxonomy", so changing that dropdown's ID
            // means changing this string too.
            @__ctrl.ControlToValidate = "ddlTaxonomy";
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // When the check fails, focus moves to the dropdown.
            @__ctrl.SetFocusOnError = true;
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // The group "RFV" is shared with the other two validators and with btnSave, so
            // pressing Ok runs all three checks and no others.
            @__ctrl.ValidationGroup = "RFV";
            
            #line default
            #line hidden
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // None renders no inline message, leaving the callout as the only visible feedback.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Ajax Control Toolkit callout for RequiredFieldValidator2, placed at
        /// Controls[3]. It finds the validator through TargetControlID and shows that validator's
        /// ErrorMessage in a callout.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender2() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 24 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            
            #line default
            #line hidden
            
            #line 24 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.ValidatorCalloutExtender2 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 25 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 24 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "ValidatorCalloutExtender2";
            
            #line default
            #line hidden
            
            #line 24 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // This must equal the validator's ID exactly, or the extender has no target to attach
            // to.
            @__ctrl.TargetControlID = "RequiredFieldValidator2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the financial year dropdown, placed at Controls[4]. No items are added to it in
        /// this builder. It posts back on each change, and the postback is routed to
        /// ddlYear_SelectedIndexChanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlYear() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            #line 27 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line default
            #line hidden
            
            #line 27 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.ddlYear = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 28 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 27 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "ddlYear";
            
            #line default
            #line hidden
            
            #line 27 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.CssClass = "_comboboxList";
            
            #line default
            #line hidden
            
            #line 27 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.AutoPostBack = true;
            
            #line default
            #line hidden
            // The handler is attached after the properties are set, and it runs during the
            // automatic postback caused by a new selection.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlYear_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required check for ddlYear, placed at Controls[5]. A selected value of "-1"
        /// fails it. It is in group "RFV", and its message is shown only through
        /// ValidatorCalloutExtender4.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.RequiredFieldValidator = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 32 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "RequiredFieldValidator";
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ErrorMessage = "Please Select Financial Year";
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.InitialValue = "-1";
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // The target is named by the ID string "ddlYear", so the two must change together.
            @__ctrl.ControlToValidate = "ddlYear";
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.SetFocusOnError = true;
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ValidationGroup = "RFV";
            
            #line default
            #line hidden
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the callout for RequiredFieldValidator, placed at Controls[6]. It shows "Please
        /// Select Financial Year" when that check fails.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender4() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 34 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            
            #line default
            #line hidden
            
            #line 34 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.ValidatorCalloutExtender4 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 35 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 34 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "ValidatorCalloutExtender4";
            
            #line default
            #line hidden
            
            #line 34 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // This names the validator whose ID is literally "RequiredFieldValidator", not the
            // class.
            @__ctrl.TargetControlID = "RequiredFieldValidator";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the nature-of-report dropdown, placed at Controls[7]. It has no items here, no
        /// AutoPostBack and no event handler, so its selection reaches the server only with the Ok
        /// postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlReportType() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            #line 37 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line default
            #line hidden
            
            #line 37 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.ddlReportType = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 38 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 37 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "ddlReportType";
            
            #line default
            #line hidden
            
            #line 37 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.CssClass = "_comboboxList";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the required check for ddlReportType, placed at Controls[8]. It is in group "RFV"
        /// with InitialValue "-1" and no inline display.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.RequiredFieldValidator1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 42 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "RequiredFieldValidator1";
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // This text is shown through ValidatorCalloutExtender1 when ddlReportType still holds
            // "-1".
            @__ctrl.ErrorMessage = "Please Select Nature of Report";
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.InitialValue = "-1";
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ControlToValidate = "ddlReportType";
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.SetFocusOnError = true;
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ValidationGroup = "RFV";
            
            #line default
            #line hidden
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the callout for RequiredFieldValidator1, placed at Controls[9].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender1() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 44 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            
            #line default
            #line hidden
            
            #line 44 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.ValidatorCalloutExtender1 = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 45 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 44 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "ValidatorCalloutExtender1";
            
            #line default
            #line hidden
            
            #line 44 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.TargetControlID = "RequiredFieldValidator1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "Old" taxonomy type option, posted as "1".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 49 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 49 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Text = "Old";
            
            #line default
            #line hidden
            
            #line 49 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Value = "1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the "New" taxonomy type option, posted as "2". It is the one marked selected, so
        /// it is the starting choice.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 50 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 50 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Text = "New";
            
            #line default
            #line hidden
            
            #line 50 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Value = "2";
            
            #line default
            #line hidden
            
            #line 50 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Selected = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds Old and then New to ddltypeoftax, at indexes 0 and 1. Because only New is marked
        /// selected, the dropdown starts on value "2".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            
            #line 49 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl1 = this.@__BuildControl__control7();
            
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl1);
            
            #line 50 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Declaration and assignment are combined here, with the same effect as the separate
            // steps used for the first item.
            System.Web.UI.WebControls.ListItem @__ctrl2 = this.@__BuildControl__control8();
            
            #line default
            #line hidden
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the taxonomy type dropdown, placed at Controls[10]. It has no validator and no
        /// postback, and because an item is always preselected it always posts either "1" or "2".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddltypeoftax() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            #line 48 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            
            #line default
            #line hidden
            
            #line 48 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.ddltypeoftax = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 49 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 48 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "ddltypeoftax";
            
            #line default
            #line hidden
            
            #line 48 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.CssClass = "_comboboxList";
            
            #line default
            #line hidden
            
            #line 49 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.@__BuildControl__control6(@__ctrl.Items);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the Ok button, placed at Controls[11]. It runs msg() in the browser before
        /// submitting, validates group "RFV" and raises btnSave_Click on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl = new System.Web.UI.WebControls.Button();
            
            #line default
            #line hidden
            
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            this.btnSave = @__ctrl;
            
            #line default
            #line hidden
            @__ctrl.TemplateControl = this;
            
            #line 54 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // SkinID is set before ApplyStyleSheetSkin so the stylesheet theme looks up the skin
            // named "BtnBlue" rather than the default button skin.
            @__ctrl.SkinID = "BtnBlue";
            
            #line default
            #line hidden
            
            #line 54 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line default
            #line hidden
            
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.ID = "btnSave";
            
            #line default
            #line hidden
            
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // This turns theming off for the button, so the page Theme set in __BuildControlTree
            // does not override its properties. The stylesheet skin has already been applied
            // above.
            @__ctrl.EnableTheming = false;
            
            #line default
            #line hidden
            
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // On the server the button validates only group "RFV" before raising Click. Click is
            // still raised when a check fails, so btnSave_Click has to read the page's validity
            // itself.
            @__ctrl.ValidationGroup = "RFV";
            
            #line default
            #line hidden
            
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl.Text = "Ok";
            
            #line default
            #line hidden
            
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // The browser runs msg() first. When msg() returns false, for example with taxonomy
            // still at "-1", the click does not submit the form.
            @__ctrl.OnClientClick = "return msg();";
            
            #line default
            #line hidden
            // btnSave_Click runs on the server during the postback caused by this button.
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// The framework calls this through the template registered for ContentPlaceHolder1,
        /// passing the container to fill. It adds the controls in this order: Label1 0, ddlTaxonomy
        /// 1, RequiredFieldValidator2 2, ValidatorCalloutExtender2 3, ddlYear 4,
        /// RequiredFieldValidator 5, ValidatorCalloutExtender4 6, ddlReportType 7,
        /// RequiredFieldValidator1 8, ValidatorCalloutExtender1 9, ddltypeoftax 10, btnSave 11.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.WebControls.Label @__ctrl1;
            
            #line 10 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl1 = this.@__BuildControlLabel1();
            
            #line default
            #line hidden
            // The container is cast once to IParserAccessor, and that single reference adds all
            // twelve children.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.DropDownList @__ctrl2;
            
            #line 14 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl2 = this.@__BuildControlddlTaxonomy();
            
            #line default
            #line hidden
            // Because the label was added first, this dropdown becomes child index 1, matching
            // Controls[1] in __RenderContent1. The same one-to-one match holds for every later
            // addition.
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl3;
            
            #line 21 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl3 = this.@__BuildControlRequiredFieldValidator2();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl3);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl4;
            
            #line 24 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl4 = this.@__BuildControlValidatorCalloutExtender2();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.DropDownList @__ctrl5;
            
            #line 27 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl5 = this.@__BuildControlddlYear();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl6;
            
            #line 31 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl6 = this.@__BuildControlRequiredFieldValidator();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl6);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl7;
            
            #line 34 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl7 = this.@__BuildControlValidatorCalloutExtender4();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.DropDownList @__ctrl8;
            
            #line 37 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl8 = this.@__BuildControlddlReportType();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl9;
            
            #line 41 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl9 = this.@__BuildControlRequiredFieldValidator1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl9);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl10;
            
            #line 44 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl10 = this.@__BuildControlValidatorCalloutExtender1();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.WebControls.DropDownList @__ctrl11;
            
            #line 48 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl11 = this.@__BuildControlddltypeoftax();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.WebControls.Button @__ctrl12;
            
            #line 53 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__ctrl12 = this.@__BuildControlbtnSave();
            
            #line default
            #line hidden
            @__parser.AddParsedSubObject(@__ctrl12);
            // After this call the container renders through __RenderContent1 instead of its
            // default child loop. Adding, removing or reordering any AddParsedSubObject call above
            // shifts the indexes, which renders the wrong control or fails with an out-of-range
            // index.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        /// <summary>
        /// Writes the content area. Literal markup and an inline msg() script alternate with
        /// RenderControl calls on parameterContainer.Controls[0] through [11]. parameterContainer
        /// is the container filled by __BuildControlContent1, so each index must match the order
        /// used there.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 56 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Starts the msg() client function. The dropdown's ClientID is written next, at render
            // time, so getElementById receives the id the select element actually gets in the
            // output.
            @__w.Write("\r\n<script language=\"javascript\" type=\"text/javascript\"> \r\nfunction msg () {\r\n " +
                    "   var year = document.getElementById(\"");
            
            #line default
            #line hidden
            
            #line 58 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // ClientID can carry naming-container prefixes, for example from the master page's
            // placeholder, so the plain ID "ddlYear" might not match the rendered element.
            @__w.Write(this.ddlYear.ClientID);
            
            #line default
            #line hidden
            
            #line 58 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\").value;\r\n    var taxonomy = document.getElementById(\"");
            
            #line default
            #line hidden
            
            #line 59 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write(this.ddlTaxonomy.ClientID);
            
            #line default
            #line hidden
            
            #line 59 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Taxonomy is tested before year. A value of "-1", meaning "Select One" is still
            // chosen, shows an alert, moves focus to ddlTaxonomy and returns false, which stops
            // the Ok click from submitting.
            @__w.Write("\").value;\r\n    if (taxonomy == \"-1\") {\r\n\r\n        alert(\'Please Select Tax" +
                    "onomy.\');\r\n        document.getElementById(\"");
            
            #line default
            #line hidden
            
            #line 63 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write(this.ddlTaxonomy.ClientID);
            
            #line default
            #line hidden
            
            #line 63 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Begins the year test with the same "-1" rule, then writes the start of the statement
            // that moves focus to ddlYear.
            @__w.Write("\").focus();\r\n        return false;\r\n    }\r\n    if (year == \"-1\") {\r\n\r\n   " +
                    "     alert(\'Please Select Financial Year.\');\r\n        document.getElementById(" +
                    "\"");
            
            #line default
            #line hidden
            
            #line 67 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write(this.ddlYear.ClientID);
            
            #line default
            #line hidden
            // Copies 489 bytes starting at offset 1037 from the string resource registered in
            // FrameworkInitialize, flagged as ASCII-only. The offsets are tied to that stored
            // resource, so its contents and these numbers must change together.
            this.WriteUTF8ResourceString(@__w, 1037, 489, true);
            
            #line 75 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 0 is Label1.
            parameterContainer.Controls[0].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 75 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                " +
                    "<td class=\"formtxt\">\r\n                    Taxonomy <span style=\"color: Red\">*" +
                    "</span>\r\n                </td>\r\n                <td>\r\n                    ");
            
            #line default
            #line hidden
            
            #line 82 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 1 is ddlTaxonomy.
            parameterContainer.Controls[1].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 82 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                </td>\r\n                <td>\r\n                    ");
            
            #line default
            #line hidden
            
            #line 85 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 2 is RequiredFieldValidator2. It renders in the cell after the dropdown, but
            // its Display of None keeps the message text hidden.
            parameterContainer.Controls[2].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 86 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                    ");
            
            #line default
            #line hidden
            
            #line 86 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 3 is ValidatorCalloutExtender2.
            parameterContainer.Controls[3].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 87 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                </td>\r\n            </tr>\r\n\r\n           <tr>\r\n            " +
                    "    <td class=\"formtxt\">\r\n                    Select Financial Year <span style" +
                    "=\"color: Red\">*</span>\r\n                </td>\r\n                <td>\r\n       " +
                    "             ");
            
            #line default
            #line hidden
            
            #line 96 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 4 is ddlYear.
            parameterContainer.Controls[4].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 96 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                </td>\r\n                <td>\r\n                    ");
            
            #line default
            #line hidden
            
            #line 99 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 5 is RequiredFieldValidator.
            parameterContainer.Controls[5].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 100 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                    ");
            
            #line default
            #line hidden
            
            #line 100 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 6 is ValidatorCalloutExtender4.
            parameterContainer.Controls[6].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 101 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n               " +
                    " <td class=\"formtxt\">\r\n                    Nature of Report <span style=\"colo" +
                    "r: Red\">*</span>\r\n                </td>\r\n                <td>\r\n             " +
                    "       ");
            
            #line default
            #line hidden
            
            #line 110 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 7 is ddlReportType.
            parameterContainer.Controls[7].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 110 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                </td>\r\n                <td>\r\n                      ");
            
            #line default
            #line hidden
            
            #line 113 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 8 is RequiredFieldValidator1.
            parameterContainer.Controls[8].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 114 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                    ");
            
            #line default
            #line hidden
            
            #line 114 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 9 is ValidatorCalloutExtender1.
            parameterContainer.Controls[9].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 115 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            @__w.Write("\r\n                </td>\r\n            </tr>\r\n\r\n             <tr>\r\n            " +
                    "    <td class=\"formtxt\">\r\n                   Taxonomy Type <span style=\"color:" +
                    " Red\">*</span>\r\n                </td>\r\n                <td>\r\n             " +
                    "       ");
            
            #line default
            #line hidden
            
            #line 124 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 10 is ddltypeoftax.
            parameterContainer.Controls[10].RenderControl(@__w);
            
            #line default
            #line hidden
            // Writes 398 bytes starting at offset 1526. That offset equals 1037 + 489, so this
            // slice begins exactly where the earlier resource write ended.
            this.WriteUTF8ResourceString(@__w, 1526, 398, true);
            
            #line 133 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Index 11 is btnSave, the last child that __BuildControlContent1 added.
            parameterContainer.Controls[11].RenderControl(@__w);
            
            #line default
            #line hidden
            // Writes the final 586 bytes starting at 1924, which is 1526 + 398. The three slices
            // run back to back from offset 1037 through 2509.
            this.WriteUTF8ResourceString(@__w, 1924, 586, true);
        }
        
        /// <summary>
        /// Applies page-level settings to this page and registers the content template. It is
        /// called from FrameworkInitialize, which runs before PreInit, so MasterPageFile and Theme
        /// are set early enough to take effect.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.forms_frmselectyear_aspx @__ctrl) {
            
            #line 8 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // This sets the page Title to an empty string.
            @__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 7 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // The page renders inside this master page, and its own content goes only into the
            // placeholder named below.
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            
            #line default
            #line hidden
            
            #line 6 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // With event validation off, the framework does not compare posted values with the
            // options it rendered.
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 6 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Theme skins are applied after the page's own property values and override them.
            // btnSave opts out through EnableTheming false, while the other controls do not.
            @__ctrl.Theme = "skinfile";
            
            #line default
            #line hidden
            
            #line 7 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // View state for this page is always encrypted, whether or not any control requests
            // encryption.
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            
            #line default
            #line hidden
            
            #line 8 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // This is the point where InitializeCulture runs, so any culture set there applies
            // before the controls are built.
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 7 "A:\\repo\\VELDALIX\\Forms\\frmSelectYear.aspx"
            // Wraps __BuildControlContent1 in a template builder under the key
            // "ContentPlaceHolder1". The master page instantiates it into its placeholder with
            // that ID, so the name and the placeholder ID must match.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Only a line-break literal is added directly to the page. The form itself comes
            // through the content template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Sets the stylesheet theme, lets the base class initialize, registers the shared string
        /// resource, builds the control tree, adds the file dependencies and turns on request
        /// validation, in that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // This is set before the base call so the stylesheet theme is already known when base
            // initialization runs. The ApplyStyleSheetSkin calls in the builders rely on that
            // theme.
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // The pointer must be registered before rendering, because every
            // WriteUTF8ResourceString call in __RenderContent1 reads from this resource at offset
            // 0 plus its own offset.
            this.SetStringResourcePointer(global::ASP.forms_frmselectyear_aspx.@__stringResource, 0);
            // The page passes itself, so __BuildControlTree's @__ctrl parameter is this same
            // instance.
            this.@__BuildControlTree(this);
            // Registers the four files stored in the constructor as file dependencies of this
            // response.
            this.AddWrappedFileDependencies(global::ASP.forms_frmselectyear_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked for
            // markup-like input when they are read, and an exception is thrown if they fail the
            // check.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant, so every instance of this page reports the same type hash on
        /// each request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -840106260;
        }

        /// <summary>
        /// Handles a request by passing it straight to the base page's processing, which fulfils
        /// the IHttpHandler declaration on this class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
