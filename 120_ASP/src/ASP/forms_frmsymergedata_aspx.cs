/*
 * Builds the control tree for the "Merge Data" page and lets it run as the HTTP handler for that
 * page, filling the ContentPlaceHolder1 slot of the master page. The form holds a heading label
 * and a hidden message table, then three disabled dropdowns, each checked by a required-field
 * validator and a callout. Below them come an overwrite checkbox, a grid of source companies
 * inside an UpdatePanel, a grid of selectable forms, and Merge, Reset and Cancel buttons.
 * FrameworkInitialize calls __BuildControlTree, which registers __BuildControlContent1 as a
 * template; that template calls the builders below in render order. Builders of named controls
 * store them in inherited fields and attach inherited handlers, so the code-behind can use them.
 * The string resource and file dependencies are static, set up once by the first constructor run
 * and shared by every later instance.
 */
namespace ASP {
    
    
    /// <summary>
    /// The class derives from the Forms_frmSYMergeData page and also implements IHttpHandler. The
    /// runtime can therefore hand a request for this page straight to ProcessRequest. Every control
    /// field this class assigns, such as Label2 or GrdSourceCompanies, and every event handler it
    /// attaches, such as BtnMerging_Click, is declared in that base class, not here.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmsymergedata_aspx : global::Forms_frmSYMergeData, global::System.Web.IHttpHandler {
        
        #region 类控件
        /// <summary>
        /// One-time setup flag, shared by all instances in the application domain. It stays false
        /// until a constructor has filled both static fields below. The constructor reads it with
        /// no lock, so two first requests that arrive together can each run the setup; both produce
        /// the same values.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource, read once by the constructor. FrameworkInitialize
        /// passes it to SetStringResourcePointer on each request. CreateResourceBasedLiteralControl
        /// in __BuildControlContent1 then cuts its larger static markup spans out of this resource
        /// by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the four files this page depends on, built once by the constructor.
        /// FrameworkInitialize adds it to every instance, so a change to any listed file marks the
        /// page type as out of date.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs once for every request, because each request gets a new page instance. Only the
        /// block guarded by __initialized is shared; the virtual path and the script timeout are
        /// set on every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmsymergedata_aspx() {
            string[] dependencies;
            // Set on every instance, not only the first. Later relative paths such as
            // "~/Forms/MasterPage.master" and the dependency list are resolved against this path.
            this.AppRelativeVirtualPath = "~/Forms/frmSYMergeData.aspx";
            // Only the first successful construction enters this block. Every later instance skips
            // it and reuses the static string resource and dependency list.
            if ((global::ASP.forms_frmsymergedata_aspx.@__initialized == false)) {
                global::ASP.forms_frmsymergedata_aspx.@__stringResource = this.ReadStringResource();
                // The array length of 4 must match the number of entries assigned below. Adding a
                // fifth dependency without growing the array would throw IndexOutOfRangeException.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/frmSYMergeData.aspx";
                // The master page and its code file are listed along with this page. An edit to
                // the shared layout therefore also invalidates this page.
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/frmSYMergeData.aspx.cs";
                global::ASP.forms_frmsymergedata_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after both static fields are assigned. If
                // ReadStringResource or GetWrappedFileDependencies throws, the flag stays false,
                // and the next instance tries the setup again instead of running with null
                // statics.
                global::ASP.forms_frmsymergedata_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so 30000000 comes to about 347 days. The value
            // is set on the shared server object each time an instance is built, not once per
            // application.
            base.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Creates the heading label, stores it in Label2, and sets its text to "Merge Data".
        /// ApplyStyleSheetSkin runs before ID and Text, so these explicit settings override any
        /// value the "skinfile" style sheet theme gives a Label. The other builders in this class
        /// follow the same order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel2() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label2";
            @__ctrl.Text = "Merge Data";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the first cell of the message row: a top-aligned, left-aligned cell 25 wide that
        /// holds the info icon as static markup. No field refers to the cell, so the code-behind
        /// can reach it only through tblMessage.Rows[0].Cells[0].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "Top";
            @__ctrl.Width = "25";
            @__ctrl.Align = "left";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The image path is relative to the page URL under Forms, so it resolves to the Images
            // folder one level up. Moving the page to another folder would break the icon.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                <img border=\"0\" src=\"../Images/icon_info.gif\" alt=\'\' />\r\n" +
                        "                            "));
            return @__ctrl;
        }

        /// <summary>
        /// Creates the message literal and stores it in ltMessage. Transform mode writes the text
        /// without HTML encoding on ordinary browsers, so any markup the code-behind puts in Text
        /// is rendered as markup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal @__BuildControlltMessage() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            this.ltMessage = @__ctrl;
            @__ctrl.ID = "ltMessage";
            // Encode mode would instead show tags as visible text; PassThrough would skip the
            // device filtering that Transform applies.
            @__ctrl.Mode = global::System.Web.UI.WebControls.LiteralMode.Transform;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the second, left-aligned cell of the message row. It holds ltMessage between two
        /// whitespace literals, so the text the code-behind writes appears to the right of the
        /// icon.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Align = "left";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
            global::System.Web.UI.WebControls.Literal @__ctrl1;
            // ltMessage is built here, inside the cell, so the literal becomes a child of the
            // message table. It renders only when tblMessage is visible.
            @__ctrl1 = this.@__BuildControlltMessage();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }

        /// <summary>
        /// Fills the message row's cell collection. The icon cell goes first and the text cell
        /// second, so Cells[0] is the icon and Cells[1] holds ltMessage.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
        }

        /// <summary>
        /// Builds the single row of the message table and fills its cells through
        /// __BuildControl__control4 before returning it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }

        /// <summary>
        /// Adds that one row to the message table, so tblMessage always has exactly one row after
        /// construction.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Creates the message table and stores it in tblMessage. It gets the "msgStyle" class,
        /// takes 98% of the width, and holds the icon-and-text row built above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControltblMessage() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            this.tblMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tblMessage";
            @__ctrl.Width = "98%";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "msgStyle");
            // Visible false means the server emits no markup for the table at all, not merely
            // hidden markup. Client script cannot reveal it; only the code-behind setting
            // tblMessage.Visible = true shows the message.
            @__ctrl.Visible = false;
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the target-company dropdown and stores it in DstCompany. No items are declared
        /// here, so the list is empty until the code-behind fills it. The dropdown joins validation
        /// group "a", the same group as the Merge button.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDstCompany() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DstCompany = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DstCompany";
            @__ctrl.CssClass = "_comboboxList1";
            @__ctrl.ValidationGroup = "a";
            // Disabled here, so it renders disabled unless the code-behind turns it on. Browsers
            // do not post disabled select elements, so after a postback the selection comes from
            // view state, not from the form data.
            @__ctrl.Enabled = false;
            return @__ctrl;
        }

        /// <summary>
        /// Checks DstCompany for the Merge button's group "a". The check fails when the selected
        /// value, trimmed, equals InitialValue "0". For example, a selection with value "0" fails
        /// and one with value "12" passes, so a placeholder item must carry value "0" to be caught.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.ControlToValidate = "DstCompany";
            // With Display None the validator renders no inline text. Its "Select Company" message
            // is shown only through ValidatorCalloutExtender9 or a validation summary.
            @__ctrl.Display = global::System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Select Company";
            @__ctrl.InitialValue = "0";
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }

        /// <summary>
        /// Attaches a callout popup to RequiredFieldValidator1 by its ID. When that validator fails
        /// on the client, its error message pops up beside DstCompany.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender9() {
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender9 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender9";
            // TargetControlID is matched by ID within the same naming container. Renaming
            // RequiredFieldValidator1 without updating this string would break the callout when
            // the page is built.
            @__ctrl.TargetControlID = "RequiredFieldValidator1";
            return @__ctrl;
        }

        /// <summary>
        /// Creates the financial-year dropdown, stores it in DDLYear, and fixes it at 98 pixels
        /// wide. Like DstCompany it starts disabled and declares no items, so the code-behind
        /// supplies the years.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDDLYear() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DDLYear = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DDLYear";
            @__ctrl.CssClass = "_comboboxList1";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(98, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Enabled = false;
            return @__ctrl;
        }

        /// <summary>
        /// Checks DDLYear in group "a" and fails when the selected value equals "-1". The company
        /// check above uses "0" instead, so the year list's placeholder must be valued "-1". With
        /// "-1" selected the message "Please Select Financial Year" is raised; with any real year
        /// value the check passes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator5() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator5 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator5";
            @__ctrl.ControlToValidate = "DDLYear";
            @__ctrl.Display = global::System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Please Select Financial Year";
            @__ctrl.InitialValue = "-1";
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }

        /// <summary>
        /// Attaches a callout to RequiredFieldValidator5. PopupPosition Left opens it on the left
        /// side of the year dropdown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender1() {
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender1";
            @__ctrl.PopupPosition = global::AjaxControlToolkit.ValidatorCalloutPosition.Left;
            @__ctrl.TargetControlID = "RequiredFieldValidator5";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the only item declared for the report-type list: text "Consolidated" with value
        /// "1".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Consolidated";
            @__ctrl.Value = "1";
            return @__ctrl;
        }

        /// <summary>
        /// Adds that single item to DstCompanyRptType's item collection. The item is part of the
        /// control before any view state or code-behind change is applied.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            global::System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Creates the report-type dropdown and stores it in DstCompanyRptType. It starts disabled
        /// and holds only the "Consolidated" item. The code-behind can still add, replace or select
        /// items.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlDstCompanyRptType() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.DstCompanyRptType = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DstCompanyRptType";
            @__ctrl.CssClass = "_comboboxList1";
            @__ctrl.Enabled = false;
            // Items are added through the Items collection after the other properties are set.
            // With only this item present, the selected value is "1".
            this.@__BuildControl__control7(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// Checks DstCompanyRptType in group "a" and fails only when the selected value equals
        /// "-1". The declared list holds just "1", which passes. A "-1" item would have to be added
        /// by the code-behind for this check ever to fail.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator3() {
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "RequiredFieldValidator3";
            @__ctrl.ControlToValidate = "DstCompanyRptType";
            @__ctrl.Display = global::System.Web.UI.WebControls.ValidatorDisplay.None;
            @__ctrl.ErrorMessage = "Select Nature of report To";
            @__ctrl.InitialValue = "-1";
            @__ctrl.ValidationGroup = "a";
            return @__ctrl;
        }

        /// <summary>
        /// Attaches a left-side callout to RequiredFieldValidator3, matching the layout of the year
        /// callout.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender7() {
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender7 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ValidatorCalloutExtender7";
            @__ctrl.TargetControlID = "RequiredFieldValidator3";
            @__ctrl.PopupPosition = global::AjaxControlToolkit.ValidatorCalloutPosition.Left;
            return @__ctrl;
        }

        /// <summary>
        /// Creates the "Overwrite existing data" checkbox and stores it in chkOverwrite. It has no
        /// AutoPostBack and no handler, so its state reaches the server only when another control,
        /// such as the Merge button, posts the form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControlchkOverwrite() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            this.chkOverwrite = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkOverwrite";
            @__ctrl.Text = "Overwrite existing data";
            return @__ctrl;
        }

        /// <summary>
        /// Sets a white background on every second data row of GrdSourceCompanies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.White;
        }

        /// <summary>
        /// Builds the row-number cell content for the source grid. DataBoundLiteralControl(2, 1)
        /// holds two static strings and one bound slot, rendered as static 0, then bound 0, then
        /// static 1. The whitespace shown here surrounds the number set by __DataBind__control14.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control14() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                            ");
            @__ctrl.SetStaticString(1, "\r\n                                        ");
            // The number is filled in only when the row is data-bound. Rows rebuilt from view
            // state keep the text saved from the earlier binding.
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control14);
            return @__ctrl;
        }
        
        /// <summary>
        /// Turns the row's zero-based DataItemIndex into a one-based serial number. For example,
        /// the third data item has index 2 and shows "3". The cast assumes this template lives in a
        /// GridView row; used anywhere else, the cast to GridViewRow throws InvalidCastException.
        /// </summary>
        public void @__DataBind__control14(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.GridViewRow Container;
            global::System.Web.UI.DataBoundLiteralControl target;
            target = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((global::System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));
            // DataItemIndex counts across the whole data source, so if paging were on, the first
            // row of page 2 with 10 rows per page would show 11. The number is formatted with the
            // current culture.
            target.SetDataBoundString(0, global::System.Convert.ToString((Container.DataItemIndex + 1), global::System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Template body for the S.No column. The GridView calls it once for each data row to
        /// create that row's numbering literal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control14();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// Defines the S.No column of the source grid. Its header is 10% wide, and both the header
        /// and the numbers are centered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control12() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            // The null second argument means the template extracts no two-way bound values. The
            // column is display-only and gives nothing back through the grid's update events.
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control13), null);
            @__ctrl.HeaderText = "S.No";
            @__ctrl.HeaderStyle.Width = new global::System.Web.UI.WebControls.Unit(10, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the per-row source-company dropdown. It is not stored in a field, so the
        /// code-behind must find it in each row with FindControl("GrdSourceCmpnyList"). The same ID
        /// repeats in every row, but each GridViewRow is a naming container, so the rendered IDs
        /// stay distinct.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControl__control17() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GrdSourceCmpnyList";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onChange", "CheckValidationNew(this);");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 150px");
            return @__ctrl;
        }

        /// <summary>
        /// Item template body for the source-company column. It places the dropdown between
        /// whitespace literals inside the row's cell.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control16(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// Defines the "Merging/ Source Companies" column, with both header and cells centered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control15() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control16), null);
            @__ctrl.HeaderText = "Merging/ Source  Companies";
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the per-row foot-note checkbox with empty text, so only the box is shown.
        /// Code-behind reaches it in each row through FindControl("GrdChk_FtNote").
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control20() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GrdChk_FtNote";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template body for the Foot Note column. It places the checkbox between whitespace
        /// literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control19(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control20();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// Defines the "Foot Note" column, with header and checkbox centered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control18() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control19), null);
            @__ctrl.HeaderText = "Foot Note";
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the one item declared for each row's report-type list: text "Standalone" with
        /// value "0". This differs from the page-level list, whose one item is "Consolidated" with
        /// value "1".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem @__BuildControl__control25() {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Standalone";
            @__ctrl.Value = "0";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the "Standalone" item to a row's report-type dropdown. A fresh item is built for
        /// each row, because the template runs once per row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(global::System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            global::System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl1);
        }

        /// <summary>
        /// Builds the per-row report-type dropdown, 120px wide, holding only "Standalone". It has
        /// no events and no field, so it is read through FindControl("GrdSourceCmpnyRptType") on
        /// each row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList @__BuildControl__control23() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GrdSourceCmpnyRptType";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 120px");
            this.@__BuildControl__control24(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// Item template body for the Nature Of Report column. It places the dropdown between
        /// whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control22(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// Defines the "Nature Of Report" column, with header and cells centered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control21() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control22), null);
            @__ctrl.HeaderText = "Nature Of Report";
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the per-row add/remove image button. Its Click goes to imgAction_Click, and
        /// during binding CommandArgument receives the row's SRNo value. That handler can read
        /// which row was clicked from the sender's CommandArgument. No ImageUrl is set here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControl__control28() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgAction";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control28);
            // The handler is attached to each row's button at creation. Rows rebuilt from view
            // state on a postback therefore still raise Click.
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgAction_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Copies the current data item's SRNo into the button's CommandArgument. Eval resolves
        /// against the item being bound and throws if the item has no SRNo member. A null or DBNull
        /// value becomes an empty string through Convert.ToString.
        /// </summary>
        public void @__DataBinding__control28(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.ImageButton target;
            target = ((global::System.Web.UI.WebControls.ImageButton)(sender));
            global::System.Web.UI.IDataItemContainer Container;
            Container = ((global::System.Web.UI.IDataItemContainer)(target.BindingContainer));
            // CommandArgument is saved in view state. After a postback the clicked row's SRNo is
            // still available, even though the grid is not bound again.
            target.CommandArgument = global::System.Convert.ToString(this.Eval("SRNo"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Item template body for the Add/Remove column. It places the image button between
        /// whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control27(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            "));
            global::System.Web.UI.WebControls.ImageButton @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control28();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// Defines the "Add/Remove" column, with an 8% header width and centered content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control26() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control27), null);
            @__ctrl.HeaderStyle.Width = new global::System.Web.UI.WebControls.Unit(8, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.HeaderText = "Add/Remove";
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }

        /// <summary>
        /// Adds the five source-grid columns in the order they display: S.No, source company, foot
        /// note, nature of report, and add/remove. A row's Cells[0] to Cells[4] follow this order,
        /// so code-behind that indexes cells depends on it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(global::System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            global::System.Web.UI.WebControls.TemplateField @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control18();
            @__ctrl.Add(@__ctrl3);
            global::System.Web.UI.WebControls.TemplateField @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl4);
            global::System.Web.UI.WebControls.TemplateField @__ctrl5;
            @__ctrl5 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl5);
        }

        /// <summary>
        /// Sets the edit-row background of GrdSourceCompanies, given as red, green and blue
        /// components with full opacity.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control29(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(36, 97, 191);
        }

        /// <summary>
        /// Footer style of the source grid: white bold text on a blue background.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control30(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }

        /// <summary>
        /// Header style of the source grid. It uses the same colors and bold text as the footer,
        /// with the settings in a different order and the same result.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control31(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
        }

        /// <summary>
        /// Pager style: centered white text on the same blue used for edit rows. It has no effect
        /// unless the code-behind turns paging on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control32(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(36, 97, 191);
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
        }

        /// <summary>
        /// Light background used for the normal (non-alternating) data rows of GrdSourceCompanies.
        /// Alternating rows use the white set by __BuildControl__control10.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control33(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(239, 243, 251);
        }

        /// <summary>
        /// Selected-row style: bold dark-grey text on a pale blue background. It applies only when
        /// the grid's SelectedIndex points at a row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control34(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(209, 221, 241);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
        }

        /// <summary>
        /// Creates the source-company grid and stores it in GrdSourceCompanies. AutoGenerateColumns
        /// is false, so only the five template columns appear, whatever fields the data source has.
        /// Fonts, padding and gridlines are set directly, and the six row styles are filled in by
        /// the helper builders.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView @__BuildControlGrdSourceCompanies() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            this.GrdSourceCompanies = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GrdSourceCompanies";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 3;
            @__ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.GridLines = global::System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(90, global::System.Web.UI.WebControls.UnitType.Percentage);
            // Each style helper writes into the grid's own style object, so these calls must run
            // after the grid exists and before it is returned.
            this.@__BuildControl__control10(@__ctrl.AlternatingRowStyle);
            this.@__BuildControl__control11(@__ctrl.Columns);
            this.@__BuildControl__control29(@__ctrl.EditRowStyle);
            this.@__BuildControl__control30(@__ctrl.FooterStyle);
            this.@__BuildControl__control31(@__ctrl.HeaderStyle);
            this.@__BuildControl__control32(@__ctrl.PagerStyle);
            this.@__BuildControl__control33(@__ctrl.RowStyle);
            this.@__BuildControl__control34(@__ctrl.SelectedRowStyle);
            // RowDataBound fires after each row's own data binding. When
            // GrdSourceCompanies_RowDataBound runs, the serial number and imgAction's
            // CommandArgument are already set, and the row's dropdowns can be filled.
            @__ctrl.RowDataBound += new global::System.Web.UI.WebControls.GridViewRowEventHandler(this.GrdSourceCompanies_RowDataBound);
            return @__ctrl;
        }

        /// <summary>
        /// Content template of upGrid1. It wraps the source grid in whitespace literals, so the
        /// grid is the only control inside the update panel.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
            global::System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.@__BuildControlGrdSourceCompanies();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                        "));
        }

        /// <summary>
        /// Creates the UpdatePanel and stores it in upGrid1. A postback from a control inside it,
        /// such as imgAction, can refresh just this area through a partial update. The form grid
        /// and buttons sit outside it, so they post the whole page. An UpdatePanel needs a
        /// ScriptManager on the page at runtime.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel @__BuildControlupGrid1() {
            global::System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new global::System.Web.UI.UpdatePanel();
            this.upGrid1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The grid is created through this template when the panel builds its contents.
            // GrdSourceCompanies is therefore null until the panel's child controls exist.
            @__ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control9));
            @__ctrl.ID = "upGrid1";
            return @__ctrl;
        }

        /// <summary>
        /// Sets a white background on every second row of GrdFormSelection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control35(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.White;
        }

        /// <summary>
        /// Builds the row-number literal for the form grid, laid out like the one in the source
        /// grid but with less indentation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control39() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                    ");
            @__ctrl.SetStaticString(1, "\r\n                                ");
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBind__control39);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows DataItemIndex + 1 as the form grid's serial number; for example, the first item,
        /// index 0, shows "1". Like the source-grid version, it throws if this template is used
        /// outside a GridViewRow.
        /// </summary>
        public void @__DataBind__control39(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.GridViewRow Container;
            global::System.Web.UI.DataBoundLiteralControl target;
            target = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((global::System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));
            target.SetDataBoundString(0, global::System.Convert.ToString((Container.DataItemIndex + 1), global::System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Item template body for the form grid's S.No column, run once for each data row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control38(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control39();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }

        /// <summary>
        /// Defines the S.No column of the form grid, 10% wide and centered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control37() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control38), null);
            @__ctrl.HeaderText = "S.No";
            @__ctrl.HeaderStyle.Width = new global::System.Web.UI.WebControls.Unit(10, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }

        /// <summary>
        /// Builds the per-row label with ID "lblFormId". It is not stored in a field, so it is
        /// reached through FindControl on each row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control42() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFormId";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control42);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds the label's text to the data item's FormName. The label's ID is "lblFormId", but
        /// the text shown is FormName, not an identifier. The item's TableName is attached as a
        /// "test" attribute on the rendered span. Both Eval calls throw if the data item lacks the
        /// named member.
        /// </summary>
        public void @__DataBinding__control42(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.Label target;
            target = ((global::System.Web.UI.WebControls.Label)(sender));
            global::System.Web.UI.WebControls.GridViewRow Container;
            Container = ((global::System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));
            // The attribute name "test" is written as given. Whatever reads TableName back,
            // whether client script or code-behind, must use that exact name.
            target.Text = global::System.Convert.ToString(this.Eval("FormName"), global::System.Globalization.CultureInfo.CurrentCulture);
            ((global::System.Web.UI.IAttributeAccessor)(target)).SetAttribute("test", global::System.Convert.ToString(this.Eval("TableName"), global::System.Globalization.CultureInfo.CurrentCulture));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control41(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    "));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control42();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control40() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control41), null);
            @__ctrl.HeaderText = "Form ID";
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.Width = new global::System.Web.UI.WebControls.Unit(20, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the per-row form-name label, with a fixed "Form Name" tooltip. Its text is set
        /// during binding by __DataBinding__control45.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control45() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblFormName";
            @__ctrl.ToolTip = "Form Name";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control45);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the checkbox for the header of the Select Form column. It has no handler or
        /// client script here, so ticking it does nothing by itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control48() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkAll";
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the form-name label's text from the data item's "Label" member. This column
        /// therefore shows Label, while the Form ID column shows FormName.
        /// </summary>
        public void @__DataBinding__control45(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.Label target;
            target = ((global::System.Web.UI.WebControls.Label)(sender));
            global::System.Web.UI.WebControls.GridViewRow Container;
            Container = ((global::System.Web.UI.WebControls.GridViewRow)(target.BindingContainer));
            target.Text = global::System.Convert.ToString(this.Eval("Label"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Item template body for the Form Name column. It places lblFormName between whitespace
        /// literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control44(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    "));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control45();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Defines the "Form Name" column: left-aligned, with a 53% header width, the widest column
        /// of the form grid.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control43() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control44), null);
            @__ctrl.HeaderText = "Form Name";
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.Width = new global::System.Web.UI.WebControls.Unit(53, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }

        /// <summary>
        /// Header template body for the Select Form column. It is built with a plain
        /// CompiledTemplateBuilder, so nothing in it is data-bound.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control47(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control48();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Builds the per-row selection checkbox. With no AutoPostBack, it is read on a later
        /// postback through FindControl("chkOne") on each row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox @__BuildControl__control50() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkOne";
            return @__ctrl;
        }

        /// <summary>
        /// Item template body for the Select Form column. It places chkOne between whitespace
        /// literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control49(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control50();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                "));
        }

        /// <summary>
        /// Defines the Select Form column. Because a HeaderTemplate is set, the header cell shows
        /// the chkAll checkbox instead of the "Select Form" header text. The header is 10% wide and
        /// centered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField @__BuildControl__control46() {
            global::System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TemplateField();
            @__ctrl.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control47));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control49), null);
            @__ctrl.HeaderText = "Select Form";
            @__ctrl.ItemStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new global::System.Web.UI.WebControls.Unit(10, global::System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the four form-grid columns in display order: S.No, Form ID, Form Name and Select
        /// Form. Their header widths of 10, 20, 53 and 10 percent add up to 93%, leaving the rest
        /// of the width to the browser.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control36(global::System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            global::System.Web.UI.WebControls.TemplateField @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl2);
            global::System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control43();
            @__ctrl.Add(@__ctrl3);
            global::System.Web.UI.WebControls.TemplateField @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control46();
            @__ctrl.Add(@__ctrl4);
        }

        /// <summary>
        /// Edit-row background of GrdFormSelection, the same blue as the source grid's edit rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control51(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(36, 97, 191);
        }

        /// <summary>
        /// Footer style of the form grid: white bold text on blue.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control52(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }

        /// <summary>
        /// Header style of the form grid, the same as its footer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control53(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
        }

        /// <summary>
        /// Pager style of the form grid. It only takes effect if the code-behind turns paging on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control54(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(36, 97, 191);
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
        }

        /// <summary>
        /// Light background for the form grid's normal data rows, alternating with the white rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control55(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(239, 243, 251);
        }

        /// <summary>
        /// Selected-row style of the form grid: bold dark-grey text on pale blue.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control56(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = global::System.Drawing.Color.FromArgb(209, 221, 241);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
        }

        /// <summary>
        /// Creates the form-selection grid and stores it in GrdFormSelection. Unlike the source
        /// grid, it has no RowDataBound handler and is not inside the UpdatePanel, and its cell
        /// padding is 2 instead of 3. Its rows are shaped only by the bound data and the four
        /// templates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView @__BuildControlGrdFormSelection() {
            global::System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.GridView();
            this.GrdFormSelection = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GrdFormSelection";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 2;
            @__ctrl.Font.Size = global::System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.GridLines = global::System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(90, global::System.Web.UI.WebControls.UnitType.Percentage);
            this.@__BuildControl__control35(@__ctrl.AlternatingRowStyle);
            this.@__BuildControl__control36(@__ctrl.Columns);
            this.@__BuildControl__control51(@__ctrl.EditRowStyle);
            this.@__BuildControl__control52(@__ctrl.FooterStyle);
            this.@__BuildControl__control53(@__ctrl.HeaderStyle);
            this.@__BuildControl__control54(@__ctrl.PagerStyle);
            this.@__BuildControl__control55(@__ctrl.RowStyle);
            this.@__BuildControl__control56(@__ctrl.SelectedRowStyle);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the Merge button and stores it in BtnMerging. The return in OnClientClick lets
        /// the client function CheckValidation cancel the submit by returning false. On the server,
        /// CausesValidation with group "a" runs the three required-field validators before
        /// BtnMerging_Click. The handler can then test Page.IsValid.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlBtnMerging() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.BtnMerging = @__ctrl;
            @__ctrl.TemplateControl = this;
            // SkinID is set before ApplyStyleSheetSkin, so the "BtnBlue" skin from the theme is
            // the one applied. The later Text and ID settings override the skin.
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BtnMerging";
            @__ctrl.Text = "Merge";
            @__ctrl.ValidationGroup = "a";
            @__ctrl.CausesValidation = true;
            @__ctrl.OnClientClick = "return CheckValidation();";
            @__ctrl.Click += new global::System.EventHandler(this.BtnMerging_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the Reset button and stores it in btnReset. CausesValidation is false, so
        /// btnReset_Click runs even while the dropdowns still show their placeholder values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnReset() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnReset = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReset";
            @__ctrl.Text = "Reset";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.btnReset_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Creates the Cancel button and stores it in BtnCancel. Like Reset, it skips validation,
        /// so BtnCancel_Click always runs on click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlBtnCancel() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.BtnCancel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BtnCancel";
            @__ctrl.Text = "Cancel";
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new global::System.EventHandler(this.BtnCancel_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Fills the ContentPlaceHolder1 content in render order. Static markup alternates with the
        /// built controls, and each builder call also stores its control in the field the
        /// code-behind uses. The three larger static spans come from the string resource through
        /// CreateResourceBasedLiteralControl, given an offset, a length and a flag. Moving a
        /// builder call here moves that control's position on the page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The opening markup, taken from the string resource, comes before the heading label.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(16487, 2287, true));
            global::System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControlLabel2();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Closes the heading's cell and row, then opens a 98%-wide cell for the message table.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td width=\"98" +
                        "%\">\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl2;
            @__ctrl2 = this.@__BuildControltblMessage();
            @__parser.AddParsedSubObject(@__ctrl2);
            // The markup from the resource between the message table and the company dropdown.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(18774, 1071, true));
            global::System.Web.UI.WebControls.DropDownList @__ctrl3;
            @__ctrl3 = this.@__BuildControlDstCompany();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.@__BuildControlRequiredFieldValidator1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl5;
            @__ctrl5 = this.@__BuildControlValidatorCalloutExtender9();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Each of the three groups (company, year, report type) follows the same pattern:
            // dropdown, then validator, then callout. Each group sits in its own table cell. The
            // literal here closes one cell and opens a 30%-wide cell for the next group.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n                <td class=\"formtxt\" style=\"width: 30%\" align=\"left" +
                        "\">\r\n                    "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl6;
            @__ctrl6 = this.@__BuildControlDDLYear();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl7;
            @__ctrl7 = this.@__BuildControlRequiredFieldValidator5();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl8;
            @__ctrl8 = this.@__BuildControlValidatorCalloutExtender1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n                <td class=\"formtxt\" style=\"width: 30%\" align=\"left" +
                        "\">\r\n                    "));
            global::System.Web.UI.WebControls.DropDownList @__ctrl9;
            @__ctrl9 = this.@__BuildControlDstCompanyRptType();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.WebControls.RequiredFieldValidator @__ctrl10;
            @__ctrl10 = this.@__BuildControlRequiredFieldValidator3();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::AjaxControlToolkit.ValidatorCalloutExtender @__ctrl11;
            @__ctrl11 = this.@__BuildControlValidatorCalloutExtender7();
            @__parser.AddParsedSubObject(@__ctrl11);
            // Closes the table that holds the three dropdown groups. It then opens a red-text row
            // for the overwrite checkbox.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n                </tr></table></td>\r\n            </tr>\r\n            <tr" +
                        ">\r\n                <td align=\"left\" style=\"color: Red; padding-bottom: 10px\">\r\n    " +
                        "                "));
            global::System.Web.UI.WebControls.CheckBox @__ctrl12;
            @__ctrl12 = this.@__BuildControlchkOverwrite();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td align=\"" +
                        "left\" style=\"width: 98%; padding-bottom: 10px\">\r\n                    "));
            // The update panel comes after the checkbox. It therefore sits between the dropdowns
            // and the form grid on the page.
            global::System.Web.UI.UpdatePanel @__ctrl13;
            @__ctrl13 = this.@__BuildControlupGrid1();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td align=\"" +
                        "left\" style=\"width: 98%; padding-bottom: 5px\">\r\n                    "));
            global::System.Web.UI.WebControls.GridView @__ctrl14;
            @__ctrl14 = this.@__BuildControlGrdFormSelection();
            @__parser.AddParsedSubObject(@__ctrl14);
            // Opens a centered cell for the three buttons, which render in the order Merge, Reset,
            // Cancel.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td align=\"" +
                        "center\">\r\n                    "));
            global::System.Web.UI.WebControls.Button @__ctrl15;
            @__ctrl15 = this.@__BuildControlBtnMerging();
            @__parser.AddParsedSubObject(@__ctrl15);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.WebControls.Button @__ctrl16;
            @__ctrl16 = this.@__BuildControlbtnReset();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.WebControls.Button @__ctrl17;
            @__ctrl17 = this.@__BuildControlBtnCancel();
            @__parser.AddParsedSubObject(@__ctrl17);
            // The closing markup after Cancel comes from the string resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(19845, 1288, true));
        }

        /// <summary>
        /// Applies the page directive settings and registers the content template. The master page
        /// is set before AddContentTemplate. With EnableEventValidation false, postback values not
        /// present in the rendered page, such as dropdown options added by client script, are
        /// accepted instead of raising an error. ViewStateEncryptionMode Always encrypts this
        /// page's view state on every request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.forms_frmsymergedata_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = global::System.Web.UI.ViewStateEncryptionMode.Always;
            // Called after Theme and MasterPageFile are set and before the content template is
            // built. An override of InitializeCulture in the base class can therefore set the
            // culture before any control exists.
            this.InitializeCulture();
            // The name "ContentPlaceHolder1" must match a ContentPlaceHolder ID in
            // MasterPage.master, or the page fails when the master applies its content. The
            // template runs later, when the master builds that placeholder.
            this.AddContentTemplate("ContentPlaceHolder1", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // Outside the content template, the page's only direct child is whitespace.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }

        /// <summary>
        /// Sets up each request's instance in a fixed order. The style sheet theme is set before
        /// base.FrameworkInitialize, so skins are known before any control calls
        /// ApplyStyleSheetSkin. The string resource pointer is set before the tree is built,
        /// because the resource-based literals read from it. File dependencies are added after the
        /// tree is built. Finally, request validation is turned on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Must come before __BuildControlTree. Without it, the
            // CreateResourceBasedLiteralControl calls in the content template would have no
            // resource to read from.
            this.SetStringResourcePointer(global::ASP.forms_frmsymergedata_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_frmsymergedata_aspx.@__fileDependencies);
            // Turns on request validation for this request. Form, query string and cookie values
            // are checked when they are first read, and input that looks like markup raises
            // HttpRequestValidationException at that point.
            base.Request.ValidateInput();
        }

        /// <summary>
        /// Returns a fixed type hash. The framework mixes it into view state checking, so view
        /// state produced by a different page type is rejected. The value must stay the same for as
        /// long as view state from existing pages should still be accepted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1338726891;
        }

        /// <summary>
        /// Passes the request to the base page, which runs the full page lifecycle: init, load,
        /// postback events, render. The override only makes this class the direct IHttpHandler
        /// entry point.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        #endregion
    }
}
