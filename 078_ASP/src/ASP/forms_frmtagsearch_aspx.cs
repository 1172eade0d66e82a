/*
 * Builds the control tree of a search page in ASP.NET Web Forms. The page has a search bar (field
 * choice, text box, match option, button), a paged results grid, and a popup panel of property
 * labels. FrameworkInitialize drives construction: it points the page at a shared string resource,
 * then __BuildControlTree registers a builder for ContentPlaceHolder1 whose template nests each
 * control in document order. Each named builder stores its control in an inherited field so
 * base-class code can reach it, and wires events to inherited handlers. Three static fields are
 * filled once by the first constructor and shared by every later instance.
 */
namespace ASP {
    using System.Web;
    using System.Web.SessionState;
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    /// <summary>
    /// Page class for ~/Forms/FrmTagSearch.aspx. It derives from Forms_FrmTagSearch, which supplies
    /// the control fields and event handlers assigned below. This class adds only construction of
    /// the control tree and the page-wide settings.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmtagsearch_aspx : Forms_FrmTagSearch, IHttpHandler {
        
        /// <summary>
        /// Guards the one-time setup in the constructor. It starts false and becomes true after the
        /// first instance has filled __stringResource and __fileDependencies. Later instances then
        /// skip re-reading them.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Shared string resource read by the first instance. FrameworkInitialize hands it to every
        /// page object so that CreateResourceBasedLiteralControl calls can pull long literal HTML
        /// blocks from it instead of from inline strings.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped list of the four files this page depends on. It is built once and attached to
        /// every instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
         
        /// <summary>
        /// Sets the page's virtual path on every instance. It runs the static setup only when no
        /// earlier instance has done so, and sets the script timeout per request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public forms_frmtagsearch_aspx() {
            string[] dependencies;
            // Set on each instance, not inside the guarded block, because the path is an instance
            // property that each new page object needs.
            this.AppRelativeVirtualPath = "~/Forms/FrmTagSearch.aspx";
            // Only the first construction reaches this block. Every later instance reuses the
            // static values it stores.
            if ((ASP.forms_frmtagsearch_aspx.@__initialized == false)) {
                // The resource read here must exist before FrameworkInitialize calls
                // SetStringResourcePointer. The constructor always runs first, so that order
                // holds.
                ASP.forms_frmtagsearch_aspx.@__stringResource = this.ReadStringResource();
                // Four entries: the page file, the master page, the master page's code file, and
                // this page's code file. A change to any of them is tracked through the list
                // wrapped below.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/FrmTagSearch.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/FrmTagSearch.aspx.cs";
                // __initialized is set only after both static values are stored. A later instance
                // therefore never sees the flag true while either value is still null.
                ASP.forms_frmtagsearch_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.forms_frmtagsearch_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds and is assigned on each construction. It is not
            // part of the once-only setup, because it belongs to the current request's server
            // object.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Same pattern as the other single-control builders. It creates the control, stores it in
        /// the inherited field, sets TemplateControl, applies the stylesheet skin, and then sets ID
        /// and text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            // Stores the control in the inherited field before returning, so base-class code can
            // reach the label by name after the tree is built.
            this.Label1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The skin is applied before the explicit properties below. Because those are assigned
            // after it, they override any value the "skinfile" stylesheet theme gives the same
            // property.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Tag Search";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second label of the search bar. It sits before the DDLtag drop-down and follows the same
        /// create, store, skin, then set-properties order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label2";
            @__ctrl.Text = "Find In";
            return @__ctrl;
        }
        
        /// <summary>
        /// First option of DDLtag. Its value "TagName" is what SelectedValue returns when this
        /// option is chosen.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Tag Name";
            @__ctrl.Value = "TagName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Second option of DDLtag. Its display text and value are both "Label".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Label";
            @__ctrl.Value = "Label";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the two options in order, so "Tag Name" is index 0. No option is marked Selected,
        /// so the drop-down shows index 0 first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the field-choice drop-down and fills its Items collection through
        /// __BuildControl__control2 before the control is added to the tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDDLtag() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLtag = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DDLtag";
            this.@__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label that sits before the search text box in the same table row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblsearch() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblsearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblsearch";
            @__ctrl.Text = "Find What";
            return @__ctrl;
        }
        
        /// <summary>
        /// Search text box. It shares validation group "ser" with RFV1 and BtnSearch, so only
        /// BtnSearch's click checks that it is filled.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSearch() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // The group name must match RFV1 and BtnSearch exactly. With a different name,
            // BtnSearch would no longer trigger the required-value check.
            @__ctrl.ValidationGroup = "ser";
            @__ctrl.ID = "txtSearch";
            // Setting EnableTheming to false keeps page-theme skins off this box. The fixed
            // 150-pixel width is set on the next line.
            @__ctrl.EnableTheming = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Required-field check on txtSearch. It runs only for controls posting with validation
        /// group "ser", which here is BtnSearch.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRFV1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RFV1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ValidationGroup = "ser";
            @__ctrl.ID = "RFV1";
            // When the check fails on the client, focus moves to txtSearch.
            @__ctrl.SetFocusOnError = true;
            // Display None keeps the validator's own text out of the layout. The error message
            // "Enter the value" is shown only through the VCE1 callout built next.
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            // The target is named by control ID, resolved in the same naming container. Renaming
            // txtSearch's ID without changing this string breaks the validator.
            @__ctrl.ControlToValidate = "txtSearch";
            @__ctrl.ErrorMessage = "Enter the value";
            return @__ctrl;
        }
        
        /// <summary>
        /// Ajax Control Toolkit callout that shows RFV1's error message in a balloon beside the
        /// text box, because RFV1 renders no visible text of its own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlVCE1() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.VCE1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "VCE1";
            // Points at the validator's ID, not at the text box. The callout attaches to RFV1 and
            // positions itself against RFV1's ControlToValidate.
            @__ctrl.TargetControlID = "RFV1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for the match-option drop-down DDLSearchwith.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel4() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label4";
            @__ctrl.Text = "Find Option";
            return @__ctrl;
        }
        
        /// <summary>
        /// Match option with value "1". The four options carry values "1", "2", "3" and "0", which
        /// is what SelectedValue returns to the code that runs the search.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Start With";
            @__ctrl.Value = "1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Match option with value "2".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "End With";
            @__ctrl.Value = "2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Match option with value "3".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Whole Content";
            @__ctrl.Value = "3";
            return @__ctrl;
        }
        
        /// <summary>
        /// Default match option. It is marked Selected, so a first load shows "Any" with value "0"
        /// even though it is the last item in the list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control9() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Text = "Any";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the four match options in fixed order: indexes 0 to 3 hold values "1", "2", "3" and
        /// "0". Code that reads SelectedIndex instead of SelectedValue depends on this order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control5(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Builds the match-option drop-down and fills it before it joins the tree. Items are added
        /// in the order set by __BuildControl__control5.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDDLSearchwith() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLSearchwith = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DDLSearchwith";
            this.@__BuildControl__control5(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Search button. It validates group "ser", so an empty txtSearch stops the postback, and
        /// on a valid click it calls BtnSearch_Click from the base class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlBtnSearch() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.BtnSearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ValidationGroup = "ser";
            @__ctrl.ID = "BtnSearch";
            @__ctrl.Text = "Search";
            // The handler is attached while the control is built. The Click event raised during
            // postback processing therefore reaches BtnSearch_Click without any other wiring.
            @__ctrl.Click += new System.EventHandler(this.BtnSearch_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Hidden field posted with the form. No stylesheet skin is applied to it. Its value
        /// round-trips between postbacks for base-class code to read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField @__BuildControloldsearch() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.oldsearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "oldsearch";
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the background of every other data row to white. The remaining rows take RowStyle's
        /// colour.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Serial-number cell content. A DataBoundLiteralControl with two static strings and one
        /// bound slot renders as static 0, then the bound value, then static 1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control15() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // The arguments are the counts of static strings (2) and data-bound strings (1). They
            // must match the SetStaticString and SetDataBoundString indexes used below.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                            ");
            @__ctrl.SetStaticString(1, "\r\n                                        ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control15);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs as each grid row is data-bound. It writes the row's one-based position into the
        /// literal's single bound slot.
        /// </summary>
        public void @__DataBind__control15(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.IDataItemContainer Container;
            // BindingContainer here is the GridViewRow holding the template, which implements
            // IDataItemContainer. That is what makes DataItemIndex available.
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // DataItemIndex is zero-based, so adding 1 gives the shown number. For example, the
            // first data item (index 0) shows "1" and the fifth (index 4) shows "5". The number is
            // formatted in the current culture.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString((Container.DataItemIndex + 1), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Template body for the S.No column. It is instantiated once per row, and each call builds
        /// a fresh literal and hooks its DataBinding handler.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control14(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control15();
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// First grid column, headed "S.No". It is 5% of the header width and shows the row number
        /// centred in header and cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control13() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            // Each row gets its controls by calling __BuildControl__control14. The null second
            // argument means no two-way bound values are extracted back out of this template.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control14), null);
            @__ctrl.HeaderText = "S.No";
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(5D, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// Row action button that uses CommandName "GOTO". Clicking it runs imgEdit_Click directly.
        /// As a button inside a GridView row, it also bubbles the command to
        /// GrdFormSelection_RowCommand.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ImageButton @__BuildControl__control18() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgEdit";
            @__ctrl.ImageUrl = "~/Images/goto.png";
            @__ctrl.CommandName = "GOTO";
            @__ctrl.ToolTip = "Go To";
            @__ctrl.Enabled = true;
            // CausesValidation is false, so an empty txtSearch does not block this row action.
            @__ctrl.CausesValidation = false;
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control18);
            // Hooks imgEdit_Click in addition to the command the button bubbles. A single click
            // therefore reaches both imgEdit_Click and GrdFormSelection_RowCommand.
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgEdit_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's action button from the current data item as the row binds. Each Eval
        /// reads a field from the row's record.
        /// </summary>
        public void @__DataBinding__control18(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.ImageButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // CommandArgument carries FormId. Two extra HTML attributes, "test" holding TableName
            // and "tagid" holding nID, are written onto the rendered button. Base-class code or
            // the browser can read them without a second lookup.
            @__ctrl.CommandArgument = System.Convert.ToString(this.Eval("FormId"), System.Globalization.CultureInfo.CurrentCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("test", System.Convert.ToString(this.Eval("TableName"), System.Globalization.CultureInfo.CurrentCulture));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("tagid", System.Convert.ToString(this.Eval("nID"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Second row action button. It uses CommandName "ShowProperty" and has no Click handler,
        /// so its only server path is the grid's RowCommand event carrying the row's nID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ImageButton @__BuildControl__control19() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgProperty";
            @__ctrl.ImageUrl = "~/Images/Pro.png";
            @__ctrl.CommandName = "ShowProperty";
            // CausesValidation is false, as on imgEdit, so the required search text does not stop
            // this click.
            @__ctrl.CausesValidation = false;
            @__ctrl.ToolTip = "Show Property";
            @__ctrl.Enabled = true;
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control19);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the property button's CommandArgument to the row's nID. RowCommand receives nID,
        /// not FormId as the GOTO button does.
        /// </summary>
        public void @__DataBinding__control19(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.ImageButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.CommandArgument = System.Convert.ToString(this.Eval("nID"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Action column body: imgEdit then imgProperty, separated by whitespace literals. Both are
        /// rebuilt for every row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control17(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n                                            ");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.ImageButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                                            ");
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.ImageButton @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control19();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new System.Web.UI.LiteralControl("\r\n                                        ");
            @__parser.AddParsedSubObject(@__ctrl5);
        }
        
        /// <summary>
        /// Second grid column, headed "Action". It is 10% of the header width, with both buttons
        /// centred.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control16() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control17), null);
            @__ctrl.HeaderText = "Action";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(10D, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Form-name label. Its text comes from FormName and its tooltip from FormId, so hovering
        /// reveals the id behind the displayed name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control22() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblFormId";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control22);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds the label from the current row: ToolTip from FormId, then Text from FormName, each
        /// converted with the current culture.
        /// </summary>
        public void @__DataBinding__control22(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.ToolTip = System.Convert.ToString(this.Eval("FormId"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.Text = System.Convert.ToString(this.Eval("FormName"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Form Name column body: the lblFormId label wrapped in whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control21(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n                                            ");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control22();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                                        ");
            @__parser.AddParsedSubObject(@__ctrl3);
        }
        
        /// <summary>
        /// Third grid column, headed "Form Name". It is 20% of the header width, left-aligned in
        /// cells and centred in the header.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control20() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control21), null);
            @__ctrl.HeaderText = "Form Name";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label column control. Its tooltip is the fixed text set here, not a data field, so every
        /// row shows the same tooltip.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control25() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblFormName";
            @__ctrl.ToolTip = "Lable Name";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control25);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the label text from the row's "Label" field.
        /// </summary>
        public void @__DataBinding__control25(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("Label"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Label Name column body: the lblFormName label wrapped in whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control24(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n                                            ");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control25();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                                        ");
            @__parser.AddParsedSubObject(@__ctrl3);
        }
        
        /// <summary>
        /// Fourth grid column, headed "Label Name". It is 25% of the header width.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control23() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control24), null);
            @__ctrl.HeaderText = "Label Name";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(25D, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Tag-name label for the last column. Only its text is bound, to FieldName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control28() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblFieldName";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control28);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the label text from the row's "FieldName" field.
        /// </summary>
        public void @__DataBinding__control28(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("FieldName"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Tag Name column body: the lblFieldName label wrapped in whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control27(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n                                            ");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control28();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                                        ");
            @__parser.AddParsedSubObject(@__ctrl3);
        }
        
        /// <summary>
        /// Fifth grid column, headed "Tag Name". It is 40% of the header width, the widest column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control26() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control27), null);
            @__ctrl.HeaderText = "Tag Name";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(40D, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the five columns in display order: S.No, Action, Form Name, Label Name, Tag Name.
        /// Their header widths, 5 + 10 + 20 + 25 + 40, sum to 100%. Changing one width without
        /// adjusting the others shifts that total.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control12(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.TemplateField @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.TemplateField @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.TemplateField @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// First of two builders applied to PagerStyle. It sets white text, right alignment and
        /// bottom vertical alignment.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control29(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Bottom;
        }
        
        /// <summary>
        /// Background used for a row in edit mode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control30(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
        }
        
        /// <summary>
        /// Footer style: white bold text on the RGB (80,124,209) background, which the header and
        /// pager also use.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control31(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }
        
        /// <summary>
        /// Header style: 25 pixels high, bold white text, on the same background as footer and
        /// pager.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control32(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(25D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Second builder applied to PagerStyle. It runs after __BuildControl__control29, so its
        /// Center alignment replaces that builder's Right. The pager ends up centred,
        /// bottom-aligned, white text on the RGB (80,124,209) background.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control33(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Background for ordinary data rows. Alternating rows override it with white through
        /// AlternatingRowStyle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control34(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
        }
        
        /// <summary>
        /// Style for the selected row: bold dark text on a lighter background.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control35(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(209)), ((int)(221)), ((int)(241)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
        }
        
        /// <summary>
        /// Style for the row shown when the bound data has no rows: bold red text, centred both
        /// ways.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control36(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Bold = true;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Results grid. Columns are fixed by the templates above, paging is on, and two handlers
        /// from the base class are wired: one for page changes, one for row commands.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView @__BuildControlGrdFormSelection() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GrdFormSelection = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "GrdFormSelection";
            // AutoGenerateColumns is false, so only the five template columns appear, whatever
            // fields the bound data holds.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 2;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(95D, System.Web.UI.WebControls.UnitType.Percentage);
            // With paging on and PageSize left at its default of 10, 25 rows give three pages.
            // Without a data source control, the grid needs the PageIndexChanging handler wired
            // below to move between pages.
            @__ctrl.AllowPaging = true;
            // The style builders run in a fixed order. Because __BuildControl__control33 follows
            // __BuildControl__control29 on PagerStyle, the later values win where both set the
            // same property.
            this.@__BuildControl__control11(@__ctrl.AlternatingRowStyle);
            this.@__BuildControl__control12(@__ctrl.Columns);
            this.@__BuildControl__control29(@__ctrl.PagerStyle);
            this.@__BuildControl__control33(@__ctrl.PagerStyle);
            this.@__BuildControl__control30(@__ctrl.EditRowStyle);
            this.@__BuildControl__control31(@__ctrl.FooterStyle);
            this.@__BuildControl__control32(@__ctrl.HeaderStyle);
            this.@__BuildControl__control34(@__ctrl.RowStyle);
            this.@__BuildControl__control35(@__ctrl.SelectedRowStyle);
            this.@__BuildControl__control36(@__ctrl.EmptyDataRowStyle);
            // Page links raise PageIndexChanging. GrdFormSelection_PageIndexChanging is then
            // responsible for setting the new index and rebinding.
            @__ctrl.PageIndexChanging += new System.Web.UI.WebControls.GridViewPageEventHandler(this.GrdFormSelection_PageIndexChanging);
            // RowCommand receives both the "GOTO" and the "ShowProperty" commands bubbled from the
            // Action column buttons, each carrying its CommandArgument.
            @__ctrl.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.GrdFormSelection_RowCommand);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of UpdatePanel1: the grid between two whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control10(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.GridView @__ctrl2;
            @__ctrl2 = this.@__BuildControlGrdFormSelection();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                        ");
            @__parser.AddParsedSubObject(@__ctrl3);
        }
        
        /// <summary>
        /// Update panel around the grid. Paging and row-button postbacks from inside it are sent
        /// asynchronously, and only this region is re-rendered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            // The grid is created when the panel instantiates this template. GrdFormSelection is
            // therefore assigned only after that point in the page lifecycle.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10));
            @__ctrl.ID = "UpdatePanel1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Message label below the grid, inside div2 but outside UpdatePanel1. An asynchronous
        /// postback from the grid does not re-render it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblGrdMsg() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblGrdMsg = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblGrdMsg";
            return @__ctrl;
        }
        
        /// <summary>
        /// Server-side div holding UpdatePanel1, a line break and lblGrdMsg. It is stored in an
        /// inherited field so it can be reached from the base class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldiv2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.div2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "div2";
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n                    ");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.UpdatePanel @__ctrl2;
            @__ctrl2 = this.@__BuildControlUpdatePanel1();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                    <br />\r\n                    ");
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControllblGrdMsg();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new System.Web.UI.LiteralControl("\r\n                ");
            @__parser.AddParsedSubObject(@__ctrl5);
            return @__ctrl;
        }
        
        /// <summary>
        /// Header cell of the popup table. Its inline style and heading text are fixed here, and it
        /// is stored in the txtheader field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltxtheader() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.txtheader = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "txtheader";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "height: 25px; color: White; text-align: left;\r\n                            padding-left: 5px; font-weight: bold; font-size: 10.5pt;");
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n                            Tag Properties\r\n                        ");
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Close button of the popup. It has no Click handler here. It serves as the
        /// ModalPopupExtender's cancel control and as an asynchronous trigger for updpopup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlbtnClose() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.btnClose = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnClose";
            @__ctrl.ImageUrl = "~/Images/CloseWindow.png";
            @__ctrl.AlternateText = "Close";
            // CausesValidation is false, so closing the popup is not blocked by an empty search
            // box.
            @__ctrl.CausesValidation = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty value label in the popup. This and the seven similar labels that follow get no
        /// text here, so anything they show must be assigned by other code before rendering.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblElemntName() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblElemntName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblElemntName";
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty popup value label, built the same way as lblElemntName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblDefn() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDefn = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDefn";
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty popup value label, built the same way as lblElemntName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblAbs() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAbs = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblAbs";
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty popup value label, built the same way as lblElemntName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblPrefx() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPrefx = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPrefx";
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty popup value label, built the same way as lblElemntName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblDType() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblDType = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblDType";
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty popup value label, built the same way as lblElemntName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblBalType() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblBalType = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblBalType";
            return @__ctrl;
        }
        
        /// <summary>
        /// Empty popup value label, built the same way as lblElemntName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblPerdType() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblPerdType = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblPerdType";
            return @__ctrl;
        }
        
        /// <summary>
        /// Last popup value label, built the same way as lblElemntName.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllblSubst() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblSubst = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblSubst";
            return @__ctrl;
        }
        
        /// <summary>
        /// Link button used as the ModalPopupExtender's target. Clicking it opens the popup on the
        /// client.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllnkaddslab() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkaddslab = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lnkaddslab";
            return @__ctrl;
        }
        
        /// <summary>
        /// Ajax Control Toolkit modal popup. When lnkaddslab is clicked it shows the element with
        /// ID divInsertslabprice and covers the page with the "popup" CSS class. It hides again
        /// when btnClose is clicked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ModalPopupExtender @__BuildControlmpdaddSlab() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.mpdaddSlab = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "mpdaddSlab";
            @__ctrl.TargetControlID = "lnkaddslab";
            @__ctrl.BackgroundCssClass = "popup";
            @__ctrl.PopupControlID = "divInsertslabprice";
            // Because btnClose is the cancel control, the extender hides the popup on the client
            // for that click. btnClose is also an AsyncPostBackTrigger of updpopup.
            @__ctrl.CancelControlID = "btnClose";
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of updpopup. Long static HTML sections come from the shared string resource and
        /// are interleaved with the header cell, close button and eight value labels. The link
        /// button and modal extender follow the closing tags.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control37(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Each CreateResourceBasedLiteralControl call takes a block from the string resource
            // set by SetStringResourcePointer. That resource must already be in place when this
            // template runs.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21241, 581, true));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtheader();
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.LiteralControl @__ctrl2;
            @__ctrl2 = new System.Web.UI.LiteralControl("\r\n                        <td style=\"text-align: right; vertical-align: middle; padding-right: 8px;\">\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.WebControls.ImageButton @__ctrl3;
            @__ctrl3 = this.@__BuildControlbtnClose();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21822, 596, true));
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControllblElemntName();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22418, 339, true));
            System.Web.UI.WebControls.Label @__ctrl5;
            @__ctrl5 = this.@__BuildControllblDefn();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22757, 339, true));
            System.Web.UI.WebControls.Label @__ctrl6;
            @__ctrl6 = this.@__BuildControllblAbs();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23096, 337, true));
            System.Web.UI.WebControls.Label @__ctrl7;
            @__ctrl7 = this.@__BuildControllblPrefx();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23433, 340, true));
            System.Web.UI.WebControls.Label @__ctrl8;
            @__ctrl8 = this.@__BuildControllblDType();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23773, 343, true));
            System.Web.UI.WebControls.Label @__ctrl9;
            @__ctrl9 = this.@__BuildControllblBalType();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24116, 342, true));
            System.Web.UI.WebControls.Label @__ctrl10;
            @__ctrl10 = this.@__BuildControllblPerdType();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24458, 349, true));
            System.Web.UI.WebControls.Label @__ctrl11;
            @__ctrl11 = this.@__BuildControllblSubst();
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.LiteralControl @__ctrl12;
            @__ctrl12 = new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r\n            ");
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.WebControls.LinkButton @__ctrl13;
            @__ctrl13 = this.@__BuildControllnkaddslab();
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.LiteralControl @__ctrl14;
            @__ctrl14 = new System.Web.UI.LiteralControl("\r\n            ");
            @__parser.AddParsedSubObject(@__ctrl14);
            AjaxControlToolkit.ModalPopupExtender @__ctrl15;
            @__ctrl15 = this.@__BuildControlmpdaddSlab();
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.LiteralControl @__ctrl16;
            @__ctrl16 = new System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl16);
        }
        
        /// <summary>
        /// Asynchronous trigger on the grid. Grid postbacks also refresh updpopup, so popup labels
        /// filled during a row command reach the browser.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control39() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "GrdFormSelection";
            return @__ctrl;
        }
        
        /// <summary>
        /// Asynchronous trigger on the close button, so its postback re-renders updpopup without a
        /// full page load.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control40() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "btnClose";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds both triggers to updpopup: first the grid, then btnClose.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control38(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control39();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.AsyncPostBackTrigger @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Update panel around the popup. Its content comes from __BuildControl__control37 and its
        /// refresh triggers from __BuildControl__control38.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel @__BuildControlupdpopup() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.updpopup = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control37));
            @__ctrl.ID = "updpopup";
            this.@__BuildControl__control38(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Body of ContentPlaceHolder1. It builds, in document order, the search row (labels, two
        /// drop-downs, text box with validator and callout, button, hidden field), then div2 with
        /// the grid, then the popup panel. Each control goes through AddParsedSubObject,
        /// interleaved with the literal HTML around it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The opening block of layout HTML is taken from the string resource rather than from
            // an inline literal.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24807, 1436, true));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(26243, 314, true));
            System.Web.UI.WebControls.Label @__ctrl2;
            @__ctrl2 = this.@__BuildControlLabel2();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td style=\"text-align: left; width: 13%\">\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.DropDownList @__ctrl4;
            @__ctrl4 = this.@__BuildControlDDLtag();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td style=\"width: 12%\" class=\"formtxt\">\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.Label @__ctrl6;
            @__ctrl6 = this.@__BuildControllblsearch();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td style=\"width: 23%; margin-right: 10px;\">\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControltxtSearch();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.LiteralControl @__ctrl9;
            @__ctrl9 = new System.Web.UI.LiteralControl("\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl10;
            @__ctrl10 = this.@__BuildControlRFV1();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.LiteralControl @__ctrl11;
            @__ctrl11 = new System.Web.UI.LiteralControl("\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl11);
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl12;
            @__ctrl12 = this.@__BuildControlVCE1();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.LiteralControl @__ctrl13;
            @__ctrl13 = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td style=\"width: 12%; margin-left: 5px\" class=\"formtxt\">\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl13);
            System.Web.UI.WebControls.Label @__ctrl14;
            @__ctrl14 = this.@__BuildControlLabel4();
            @__parser.AddParsedSubObject(@__ctrl14);
            System.Web.UI.LiteralControl @__ctrl15;
            @__ctrl15 = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td style=\"width: 23%\">\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl15);
            System.Web.UI.WebControls.DropDownList @__ctrl16;
            @__ctrl16 = this.@__BuildControlDDLSearchwith();
            @__parser.AddParsedSubObject(@__ctrl16);
            System.Web.UI.LiteralControl @__ctrl17;
            @__ctrl17 = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td style=\"width: 10%\">\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl17);
            System.Web.UI.WebControls.Button @__ctrl18;
            @__ctrl18 = this.@__BuildControlBtnSearch();
            @__parser.AddParsedSubObject(@__ctrl18);
            System.Web.UI.LiteralControl @__ctrl19;
            @__ctrl19 = new System.Web.UI.LiteralControl("\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl19);
            System.Web.UI.WebControls.HiddenField @__ctrl20;
            @__ctrl20 = this.@__BuildControloldsearch();
            @__parser.AddParsedSubObject(@__ctrl20);
            System.Web.UI.LiteralControl @__ctrl21;
            // Closes the search table and opens the centred, red-text cell that holds div2 with
            // the grid and its message label.
            @__ctrl21 = new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </td>\r\n        </tr>\r\n      \r\n        <tr>\r\n            <td align=\"center\" style=\"text-align: center; color: Red; width: 98%\">\r\n                ");
            @__parser.AddParsedSubObject(@__ctrl21);
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl22;
            @__ctrl22 = this.@__BuildControldiv2();
            @__parser.AddParsedSubObject(@__ctrl22);
            System.Web.UI.LiteralControl @__ctrl23;
            @__ctrl23 = new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl23);
            // updpopup is added after the main table closes, so the popup panel sits outside it in
            // the content area.
            System.Web.UI.UpdatePanel @__ctrl24;
            @__ctrl24 = this.@__BuildControlupdpopup();
            @__parser.AddParsedSubObject(@__ctrl24);
            System.Web.UI.LiteralControl @__ctrl25;
            @__ctrl25 = new System.Web.UI.LiteralControl("\r\n");
            @__parser.AddParsedSubObject(@__ctrl25);
        }
        
        /// <summary>
        /// Applies page-level settings and registers the ContentPlaceHolder1 template. The master
        /// page instantiates that template later, so the controls inside it are not created in this
        /// method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(forms_frmtagsearch_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            // Event validation is off for this page, so postback and callback arguments are not
            // checked against the values registered during rendering.
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            // View state is always encrypted, whether or not any control requests it.
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Runs before the content template is registered, so culture settings are in place for
            // all later formatting. This includes the CurrentCulture conversions in the
            // data-binding handlers.
            this.InitializeCulture();
            // The key "ContentPlaceHolder1" must match a placeholder ID in MasterPage.master, or
            // the content has nowhere to go.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n");
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Initialisation order matters. The stylesheet theme is set before anything calls
        /// ApplyStyleSheetSkin, and the string resource pointer is set before any resource literal
        /// is read. The tree is built after both, then file dependencies and input validation
        /// follow.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Must come before __BuildControlTree. Every builder calls ApplyStyleSheetSkin, which
            // needs to know the "skinfile" stylesheet theme.
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Passes the static resource obtained by the first constructor. The
            // CreateResourceBasedLiteralControl calls in the content builders read from this
            // pointer.
            this.SetStringResourcePointer(ASP.forms_frmtagsearch_aspx.@__stringResource, 0);
            // Builds the page-level tree, passing this page as the control to configure.
            this.@__BuildControlTree(this);
            // Attaches the dependency list built once in the constructor to this page instance.
            this.AddWrappedFileDependencies(ASP.forms_frmtagsearch_aspx.@__fileDependencies);
            // Turns on request validation. Form, query string and cookie values read later from
            // Request are checked as they are accessed.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed integer, the same for every instance and request, rather than computing
        /// a hash.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -554942747;
        }
        
        /// <summary>
        /// Delegates straight to the base Page, which runs the full page lifecycle for the request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
