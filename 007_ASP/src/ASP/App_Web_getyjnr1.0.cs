/*
 * Builds and renders a form page on which a user picks a source company and a target company, a
 * report nature for each (Standalone or Consolidated), and entries in a check box list, then posts
 * back through an Import, Reset or Cancel button. The constructor reads the shared string resource
 * and file dependencies once for the type. FrameworkInitialize then sets the theme and the
 * resource pointer and builds the control tree, which registers a template for the master page's
 * ContentPlaceHolder1. That template creates twenty-two controls in a fixed order and hands
 * rendering to __RenderContent1, which mixes stored markup and client script with those controls
 * by their position. A second namespace holds a factory whose static methods each return a new
 * instance of one page class.
 */
namespace ASP {
    using Utility;
    using System;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Page type served for FrmImportNonFinancialData1415.aspx; it extends the code-behind base
    /// class, whose fields such as Label1 and CmbClientNameFrom are assigned by the builder methods
    /// below, and it implements IHttpHandler so a request can be handed straight to ProcessRequest.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class forms_frmimportnonfinancialdata1415_aspx : global::Forms_FrmImportNonFinancialData1415, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance of the page; once true, later constructors
        /// skip reading the string resource and wrapping the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource read once and shared; FrameworkInitialize points each instance at it,
        /// and every WriteUTF8ResourceString call in __RenderContent1 reads its chunks from here.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths, built once in the constructor and attached to
        /// each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmimportnonfinancialdata1415_aspx() {
            // Set before the static check, so every instance carries its virtual path, not only
            // the one that fills the static fields.
            this.AppRelativeVirtualPath = "~/Forms/FrmImportNonFinancialData1415.aspx";
            // Runs while the static flag is still false; the flag is set only after both static
            // fields are filled, so later instances reuse those values.
            if ((global::ASP.forms_frmimportnonfinancialdata1415_aspx.@__initialized == false)) {
                global::ASP.forms_frmimportnonfinancialdata1415_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // The four paths are the page markup, its master page, the master page code file
                // and the page code file; the page is recorded as depending on all four.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/FrmImportNonFinancialData1415.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/FrmImportNonFinancialData1415.aspx.cs";
                global::ASP.forms_frmimportnonfinancialdata1415_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.forms_frmimportnonfinancialdata1415_aspx.@__initialized = true;
            }
            // ScriptTimeout counts seconds, so 30000000 allows about 347 days (30000000 / 86400).
            // It sits outside the static block and runs for every instance.
            Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the heading label, stores it in the inherited Label1 field so page code can
        /// reach it, and applies the theme skin after TemplateControl is set so the skin is
        /// resolved against this page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Import Data from other Company";
            return @__ctrl;
        }
        
        /// <summary>
        /// First of five year check boxes that share one setup: checked, disabled and hidden.
        /// Because Visible is false they render no markup, yet they stay in the tree with Checked
        /// true; only the field, ID and year text differ between them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlChkWithPreYear() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ChkWithPreYear = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ChkWithPreYear";
            @__ctrl.Text = "Current Year(2010-2011) With Previous Year";
            @__ctrl.Checked = true;
            @__ctrl.Enabled = false;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Same setup as the previous year box, with its own field, ID and text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlChkWithCurrYear() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ChkWithCurrYear = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ChkWithCurrYear";
            @__ctrl.Text = "Current Year(2011-2012) With Previous Year";
            @__ctrl.Checked = true;
            @__ctrl.Enabled = false;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Same setup as the other year boxes, with its own field, ID and text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlChkWithNewYear() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.ChkWithNewYear = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ChkWithNewYear";
            @__ctrl.Text = "Current Year(2012-2013) With Previous Year";
            @__ctrl.Checked = true;
            @__ctrl.Enabled = false;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Same setup as the other year boxes; the field and ID start with a lower-case letter,
        /// unlike the others.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkWithLatestYear() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.chkWithLatestYear = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkWithLatestYear";
            @__ctrl.Text = "Current Year(2013-2014) With Previous Year";
            @__ctrl.Checked = true;
            @__ctrl.Enabled = false;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Last of the five hidden year boxes, built the same way as the others.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlCheckBoxNewFinYear() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            this.CheckBoxNewFinYear = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CheckBoxNewFinYear";
            @__ctrl.Text = "Current Year(2014-2015) With Previous Year";
            @__ctrl.Checked = true;
            @__ctrl.Enabled = false;
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Target company list; it has no items when built and starts disabled. It belongs to
        /// validation group "a", the same group as the Import button and all four validators.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlCmbClientNameTo() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.CmbClientNameTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CmbClientNameTo";
            @__ctrl.CssClass = "_comboboxList";
            @__ctrl.Enabled = false;
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }
        
        /// <summary>
        /// Requires a choice in CmbClientNameTo; a selected value of "0" counts as empty, so
        /// whatever item carries value "0" acts as the placeholder. Display None suppresses the
        /// inline message, and the callout extender shows it instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.ControlToValidate = "CmbClientNameTo";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Select Company";
            @__ctrl.InitialValue = "0";
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }
        
        /// <summary>
        /// Links a popup callout to RequiredFieldValidator1 by its ID string; renaming that
        /// validator means changing TargetControlID as well.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender2() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender2";
            @__ctrl.TargetControlID = "RequiredFieldValidator1";
            return @__ctrl;
        }
        
        /// <summary>
        /// First of three fixed items for the target report-nature list; its value "-1" is the one
        /// RequiredFieldValidator3 treats as no choice.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Select One";
            @__ctrl.Value = "-1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value "0" for Standalone.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Standalone";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value "1" for Consolidated.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Consolidated";
            @__ctrl.Value = "1";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the three items in the order -1, 0, 1; with no explicit selection a drop-down list
        /// shows its first item, so "Select One" is the default and the validator fails until the
        /// user changes it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Target report-nature list. AutoPostBack submits the form on every change in the browser,
        /// and the server then raises SelectedIndexChanged into
        /// ddlReportTypeTo_SelectedIndexChanged. The items are added before the handler is
        /// attached.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlReportTypeTo() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlReportTypeTo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlReportTypeTo";
            @__ctrl.CssClass = "_comboboxList";
            @__ctrl.AutoPostBack = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            this.@__BuildControl__control2(@__ctrl.Items);
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlReportTypeTo_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitialValue "-1" matches the "Select One" item, so leaving that item selected fails
        /// group "a" with the message "Select Nature of report To".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator3() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator3";
            @__ctrl.ControlToValidate = "ddlReportTypeTo";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Select Nature of report To";
            @__ctrl.InitialValue = "-1";
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }
        
        /// <summary>
        /// Callout for RequiredFieldValidator3, shown to the left of the field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender3() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender3";
            @__ctrl.TargetControlID = "RequiredFieldValidator3";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            return @__ctrl;
        }
        
        /// <summary>
        /// Source company list; unlike the target list it is enabled. It starts with no items, and
        /// RequiredFieldValidator2 treats value "0" as empty.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlCmbClientNameFrom() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.CmbClientNameFrom = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "CmbClientNameFrom";
            @__ctrl.CssClass = "_comboboxList";
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }
        
        /// <summary>
        /// Checks CmbClientNameFrom with "0" as the empty value; it is the only validator here with
        /// SetFocusOnError, so a failure moves focus back to the source list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator2";
            @__ctrl.ControlToValidate = "CmbClientNameFrom";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Select Company";
            @__ctrl.InitialValue = "0";
            @__ctrl.ValidationGroup = "a";
            @__ctrl.SetFocusOnError = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// Callout for RequiredFieldValidator2, matched through the validator's ID string.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender";
            @__ctrl.TargetControlID = "RequiredFieldValidator2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts a separate set of items for the source report-nature list with the same texts and
        /// values as the target set; both sets must keep "-1" as the placeholder for their
        /// validators to work.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Select One";
            @__ctrl.Value = "-1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value "0" for Standalone in the source list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Standalone";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Value "1" for Consolidated in the source list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control9() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Consolidated";
            @__ctrl.Value = "1";
            return @__ctrl;
        }

        /// <summary>
        /// Fills the source list in the order -1, 0, 1, so "Select One" is shown first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Source report-nature list; each change posts back and runs
        /// ddlReportTypeFrom_SelectedIndexChanged on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlReportTypeFrom() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlReportTypeFrom = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlReportTypeFrom";
            @__ctrl.CssClass = "_comboboxList";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.AutoPostBack = true;
            this.@__BuildControl__control6(@__ctrl.Items);
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlReportTypeFrom_SelectedIndexChanged);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitialValue "-1" makes "Select One" fail group "a" with "Select Nature of report From".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator4() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator4";
            @__ctrl.ControlToValidate = "ddlReportTypeFrom";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Select Nature of report From";
            @__ctrl.InitialValue = "-1";
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }
        
        /// <summary>
        /// Callout for RequiredFieldValidator4, placed on the left like the one for the target
        /// list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender4() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender4";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator4";
            return @__ctrl;
        }
        
        /// <summary>
        /// List of items to import, empty when built; RepeatColumns 1 gives one item per row, so
        /// the items form a single column even though the direction is horizontal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBoxList @__BuildControlchkImportList() {
            System.Web.UI.WebControls.CheckBoxList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBoxList();
            this.chkImportList = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkImportList";
            @__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            @__ctrl.RepeatColumns = 1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Import button. SkinID is set before ApplyStyleSheetSkin so the "BtnBlue" skin is the one
        /// applied. OnClientClick runs test() first, and a false return stops the browser from
        /// posting, so BtnProceed_Click runs only after the client checks pass and group "a"
        /// validates.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlBtnProceed() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.BtnProceed = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BtnProceed";
            @__ctrl.Text = "Import";
            @__ctrl.OnClientClick = "return test();";
            @__ctrl.ValidationGroup = "a";
            @__ctrl.Click += new System.EventHandler(this.BtnProceed_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// CausesValidation false lets Reset post back even when the company or report-nature
        /// choices are missing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReset() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReset = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReset";
            @__ctrl.Text = "Reset";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btnReset_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// No ValidationGroup is set, so Cancel validates the default empty group, which none of
        /// the four validators belong to; missing choices therefore do not block it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlBtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.BtnCancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BtnCancel";
            @__ctrl.Text = "Cancel";
            @__ctrl.Click += new System.EventHandler(this.BtnCancel_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the ContentPlaceHolder1 container. The order of the AddParsedSubObject calls fixes
        /// each control's index: 0 Label1, 1–5 year boxes, 6–8 target company with validator and
        /// callout, 9–11 target report nature, 12–14 source company, 15–17 source report nature, 18
        /// chkImportList, 19–21 Import, Reset and Cancel. __RenderContent1 reads the controls by
        /// these indexes, so inserting or moving a call shifts every later control out of place.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControlLabel1();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.CheckBox @__ctrl2;
            @__ctrl2 = this.@__BuildControlChkWithPreYear();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.CheckBox @__ctrl3;
            @__ctrl3 = this.@__BuildControlChkWithCurrYear();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.CheckBox @__ctrl4;
            @__ctrl4 = this.@__BuildControlChkWithNewYear();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.WebControls.CheckBox @__ctrl5;
            @__ctrl5 = this.@__BuildControlchkWithLatestYear();
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.CheckBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlCheckBoxNewFinYear();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.WebControls.DropDownList @__ctrl7;
            @__ctrl7 = this.@__BuildControlCmbClientNameTo();
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl8;
            @__ctrl8 = this.@__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(@__ctrl8);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl9;
            @__ctrl9 = this.@__BuildControlValidatorCalloutExtender2();
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.DropDownList @__ctrl10;
            @__ctrl10 = this.@__BuildControlddlReportTypeTo();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl11;
            @__ctrl11 = this.@__BuildControlRequiredFieldValidator3();
            @__parser.AddParsedSubObject(@__ctrl11);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl12;
            @__ctrl12 = this.@__BuildControlValidatorCalloutExtender3();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.WebControls.DropDownList @__ctrl13;
            @__ctrl13 = this.@__BuildControlCmbClientNameFrom();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl14;
            @__ctrl14 = this.@__BuildControlRequiredFieldValidator2();
            @__parser.AddParsedSubObject(@__ctrl14);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl15;
            @__ctrl15 = this.@__BuildControlValidatorCalloutExtender();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.WebControls.DropDownList @__ctrl16;
            @__ctrl16 = this.@__BuildControlddlReportTypeFrom();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl17;
            @__ctrl17 = this.@__BuildControlRequiredFieldValidator4();
            @__parser.AddParsedSubObject(@__ctrl17);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl18;
            @__ctrl18 = this.@__BuildControlValidatorCalloutExtender4();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.WebControls.CheckBoxList @__ctrl19;
            @__ctrl19 = this.@__BuildControlchkImportList();
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.WebControls.Button @__ctrl20;
            @__ctrl20 = this.@__BuildControlBtnProceed();
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.WebControls.Button @__ctrl21;
            @__ctrl21 = this.@__BuildControlbtnReset();
            @__parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.WebControls.Button @__ctrl22;
            @__ctrl22 = this.@__BuildControlBtnCancel();
            @__parser.AddParsedSubObject(@__ctrl22);
            // Set after all children are added; the container then renders through
            // __RenderContent1 rather than writing its children one after another.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }

        /// <summary>
        /// Writes the content area: literal text and stored resource chunks carry the script and
        /// layout, and each control is rendered at its slot through parameterContainer.Controls[i],
        /// which matches the build order above.
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Opens the test() script called by the Import button; it runs the page's client
            // validators and carries on only when they pass, then sets a flag variable and looks
            // up the check box list element.
            __w.Write("\r\n    <script type=\"text/javascript\">\r\n        function test() {\r\n            if (Page_ClientValidate() == true) {\r\n                flag = false;\r\n                var chkListaTipoModificaciones = document.getElementById('");
            // ClientID is written instead of the server ID because inside a master page the
            // rendered id carries naming-container prefixes, so the script would not find the
            // element by "chkImportList" alone.
            __w.Write(this.chkImportList.ClientID);
            // Writes 480 bytes of the stored string resource starting at offset 18707, between the
            // list lookup and the company comparison.
            this.WriteUTF8ResourceString(__w, 18707, 480, true);
            // The script compares the source and target company values, and only when they are
            // equal does it compare the source and target report nature.
            __w.Write(this.CmbClientNameFrom.ClientID);
            __w.Write("\').value == document.getElementById(\'");
            __w.Write(this.CmbClientNameTo.ClientID);
            __w.Write("\').value) {\r\n                    if (document.getElementById(\'");
            __w.Write(this.ddlReportTypeFrom.ClientID);
            __w.Write("\').value == document.getElementById(\'");
            __w.Write(this.ddlReportTypeTo.ClientID);
            // Writes 824 bytes of the stored resource from offset 19187, between the report-nature
            // comparison and the heading label.
            this.WriteUTF8ResourceString(__w, 19187, 824, true);
            // Index 0 is Label1.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n                </td>\r\n            </tr>          \r\n            <tr>\r\n                <td colspan=\"4\" align=\"right\" class=\"formtxt\" >\r\n                    ");
            // Indexes 1 to 5 are the year check boxes; being hidden, they add only the whitespace
            // around them.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[5].RenderControl(__w);
            // Writes 288 bytes from offset 20011 before the target company group.
            this.WriteUTF8ResourceString(__w, 20011, 288, true);
            // Indexes 6 to 8 are the target company list, its validator and its callout.
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n                </td>\r\n                <td class=\"formtxt\">\r\n                    Nature of report <span style=\"color: Red\">*</span>\r\n                </td>\r\n                <td class=\"formtxt\">\r\n                    ");
            // Indexes 9 to 11 are the target report-nature list, its validator and callout.
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[10].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[11].RenderControl(__w);
            // Writes 293 bytes from offset 20299 before the source company group.
            this.WriteUTF8ResourceString(__w, 20299, 293, true);
            // Indexes 12 to 14 are the source company list, its validator and callout.
            parameterContainer.Controls[12].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[13].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[14].RenderControl(__w);
            __w.Write("\r\n               \r\n                </td>\r\n                <td class=\"formtxt\">\r\n                    Nature of report <span style=\"color: Red\">*</span>\r\n                </td>\r\n                <td class=\"formtxt\">\r\n                    ");
            // Indexes 15 to 17 are the source report-nature list, its validator and callout.
            parameterContainer.Controls[15].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[16].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[17].RenderControl(__w);
            // Writes 451 bytes from offset 20592 before the import list.
            this.WriteUTF8ResourceString(__w, 20592, 451, true);
            // Index 18 is chkImportList.
            parameterContainer.Controls[18].RenderControl(__w);
            // Writes 328 bytes from offset 21043 before the button row.
            this.WriteUTF8ResourceString(__w, 21043, 328, true);
            // Indexes 19 to 21 are the Import, Reset and Cancel buttons, in that order.
            parameterContainer.Controls[19].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[20].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[21].RenderControl(__w);
            // Closes the table and div that earlier output opened.
            __w.Write("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    </div>\r\n");
        }
        
        /// <summary>
        /// Sets page options, the master page, the "skinfile" theme and view state encryption set
        /// to Always, then registers the content template and adds the page's single direct child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(forms_frmimportnonfinancialdata1415_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Runs during tree building, before any content control exists, so culture settings
            // are in place when controls are created.
            this.InitializeCulture();
            // The content controls are not created here; the builder calls __BuildControlContent1
            // when the master page instantiates the template into ContentPlaceHolder1.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The page's only direct child is a line-break literal; all visible content comes
            // through the content template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Order matters: StyleSheetTheme is set before the base setup, and the resource pointer is
        /// set before the tree is built so later resource writes have a source. The dependencies
        /// come from the static field, and ValidateInput turns on checking of request input such as
        /// form and query values as they are read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_frmimportnonfinancialdata1415_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_frmimportnonfinancialdata1415_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed integer for this page type; it takes no input and is the same for
            // every instance.
            return -276507193;
        }
        
        /// <summary>
        /// Passes the request to the base page, which runs the page life cycle, including
        /// FrameworkInitialize and rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP {
    // Factory class to instantiate strongly typed user controls
    internal class FastObjectFactory_app_web_6msrysle {
        
        /// <summary>
        /// The private constructor stops anyone from creating an instance; every other member is a
        /// private static method that takes no arguments.
        /// </summary>
        private FastObjectFactory_app_web_6msrysle() {
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_frmxmlviewer_aspx() {
            return new ASP.forms_frmxmlviewer_aspx();
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_frmimportexcel_aspx() {
            return new ASP.forms_frmimportexcel_aspx();
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_frmeditadmint_aspx() {
            return new ASP.forms_frmeditadmint_aspx();
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_frmsy1415pyearimport_aspx() {
            return new ASP.forms_frmsy1415pyearimport_aspx();
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_frmsydataviewer_aspx() {
            return new ASP.forms_frmsydataviewer_aspx();
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_frmimportnonfinancialdata1415_aspx() {
            // Creates the page class defined above; each call returns a new instance, so no
            // control state is shared between calls.
            return new ASP.forms_frmimportnonfinancialdata1415_aspx();
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_backuprestore_aspx() {
            return new ASP.forms_backuprestore_aspx();
        }
        
        // Instantiate object for System.Web.UI.Page and all its derived classes
        private static object Create_ASP_forms_frmcatableimport1415_aspx() {
            return new ASP.forms_frmcatableimport1415_aspx();
        }
    }
}
