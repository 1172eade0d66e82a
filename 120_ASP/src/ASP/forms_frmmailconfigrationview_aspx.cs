/*
 * Builds the control tree for the mail configuration list page at
 * ~/Forms/FrmMailConfigrationView.aspx on top of Forms_FrmMailConfigrationView, filling that
 * class's protected fields and wiring its handlers. FrameworkInitialize points the page at its
 * shared string resource, then __BuildControlTree applies page settings and registers
 * __BuildControlContent1 as the content for the master page's ContentPlaceHolder1. When that
 * content is instantiated it creates the heading, the hidden message table, the add button and the
 * repeater. The repeater's item template creates edit and delete image buttons and three labels
 * for each row, and their DataBinding handlers read nId, sDispalyName, sEmailAddress and sUserName
 * from the row with Eval. Static fields cache the string resource and the file dependency list
 * after the first instance is built, and warning 1591 is switched off for the whole file.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// forms_frmmailconfigrationview_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmmailconfigrationview_aspx : global::Forms_FrmMailConfigrationView, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has filled __stringResource and __fileDependencies; later
        /// constructors skip that work and reuse the static values.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the page's string resource; FrameworkInitialize hands it to
        /// SetStringResourcePointer so CreateResourceBasedLiteralControl can cut the header, item
        /// and content markup out of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the four files this page depends on, attached to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Every instance sets its virtual path, but only the first reads the string resource and
        /// records the .aspx, the master page and both code-behind files as dependencies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmmailconfigrationview_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Forms/FrmMailConfigrationView.aspx";
            if ((global::ASP.forms_frmmailconfigrationview_aspx.@__initialized == false)) {
                global::ASP.forms_frmmailconfigrationview_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/Forms/FrmMailConfigrationView.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/FrmMailConfigrationView.aspx.cs";
                global::ASP.forms_frmmailconfigrationview_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set last, after both static fields are filled, so an instance that
                // sees it true finds them ready.
                global::ASP.forms_frmmailconfigrationview_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds and is set on every instance, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the heading label and stores it in the inherited Label1 field;
        /// ApplyStyleSheetSkin runs before ID and Text are set, so these explicit values take
        /// precedence over anything the skinfile stylesheet theme supplies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Email Configuration Master";
            return @__ctrl;
        }
        
        /// <summary>
        /// Info icon for the message bar, stored in imgShowMessage; Page_Load swaps its Src to the
        /// success image when the Action query value matches.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlImage @__BuildControlimgShowMessage() {
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlImage();
            this.imgShowMessage = @__ctrl;
            @__ctrl.Border = 0;
            @__ctrl.Src = "../Images/icon_info.gif";
            @__ctrl.Alt = "";
            @__ctrl.ID = "imgShowMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// First cell of the message row: a 16-pixel, vertically centred cell holding the icon
        /// between two whitespace literals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "middle";
            @__ctrl.Width = "16";
            @__ctrl.Align = "left";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                 "));
            global::System.Web.UI.HtmlControls.HtmlImage @__ctrl1 = this.@__BuildControlimgShowMessage();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Message text label, kept in ltMessage so Page_Load can set its text after a save, update
        /// or delete.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControlltMessage() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.ltMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            // Mode and Style, set just below, go through IAttributeAccessor, so they are written
            // as raw attributes on the rendered element rather than as Label properties.
            @__ctrl.ID = "ltMessage";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Mode", "Transform");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "font-weight: bold;");
            return @__ctrl;
        }
        
        /// <summary>
        /// Second cell of the message row: two non-breaking spaces, then the message label, left
        /// aligned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Align = "left";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                &nbsp;&nbsp;\r\n                                "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControlltMessage();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the row's cell collection in order, icon cell first and text cell second, which is
        /// the left-to-right order in which they render.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// The message table's only row; its cells are added through the collection passed to
        /// __BuildControl__control4.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(global::System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds tblMessage, the status bar, which starts hidden and appears only when Page_Load
        /// sets Visible to true for a Save, Update or Delete action; class is set as a raw
        /// attribute, so it renders as msgStyle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTable @__BuildControltblMessage() {
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTable();
            this.tblMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tblMessage";
            @__ctrl.Width = "100%";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "msgStyle");
            @__ctrl.Visible = false;
            // Rows are added after Visible is set; hiding the table also keeps its row and cells
            // from rendering.
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// Add Configuration button; its Click posts back to btnAddUser_Click, which redirects to
        /// the edit form without an Id.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnAddUser() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnAddUser = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAddUser";
            @__ctrl.Text = "Add Configuration";
            @__ctrl.ForeColor = global::System.Drawing.Color.White;
            @__ctrl.Click += new global::System.EventHandler(this.btnAddUser_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of the repeater: its whole markup is a single literal cut from the
        /// string resource by offset and length, flagged as ASCII-only.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7268, 1201, true));
        }
        
        /// <summary>
        /// Edit button for each row. It is not stored in a page field because the template runs
        /// once per data item; its CommandArgument is filled at bind time and read back from the
        /// sender in imgEdit_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControl__control12() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgEdit";
            @__ctrl.ImageUrl = "~/Images/edit.png";
            @__ctrl.ToolTip = "Edit Configuration";
            // DataBinding fires when the repeater item is bound, so the handler runs once for each
            // row.
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control12);
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgEdit_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Eval resolves against the data item of the repeater row being bound, not the page; the
        /// row's nId becomes CommandArgument as text in the current culture, so nId 12 gives "12".
        /// </summary>
        public void @__DataBinding__control12(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.ImageButton dataBindingExpressionBuilderTarget;
            global::System.Web.UI.WebControls.RepeaterItem Container;
            dataBindingExpressionBuilderTarget = ((global::System.Web.UI.WebControls.ImageButton)(sender));
            Container = ((global::System.Web.UI.WebControls.RepeaterItem)(dataBindingExpressionBuilderTarget.BindingContainer));
            dataBindingExpressionBuilderTarget.CommandArgument = global::System.Convert.ToString(this.Eval("nId"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Cell wrapping the edit button, with whitespace literals on both sides.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control11() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                                "));
            global::System.Web.UI.WebControls.ImageButton @__ctrl1 = this.@__BuildControl__control12();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Delete button for each row. The client confirm runs first, and if the user cancels, the
        /// false return stops the postback, so imgDelete_Click runs only after the user confirms.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton @__BuildControl__control14() {
            global::System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ImageButton();
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgDelete";
            @__ctrl.ImageUrl = "~/Images/delete.png";
            @__ctrl.OnClientClick = "return confirm(\'Are you sure you want to delete this record?\')";
            @__ctrl.ToolTip = "Delete Configuration";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control14);
            @__ctrl.Click += new global::System.Web.UI.ImageClickEventHandler(this.imgDelete_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same binding as the edit button: the row's nId becomes CommandArgument, which
        /// imgDelete_Click converts to Int16.
        /// </summary>
        public void @__DataBinding__control14(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.ImageButton dataBindingExpressionBuilderTarget;
            global::System.Web.UI.WebControls.RepeaterItem Container;
            dataBindingExpressionBuilderTarget = ((global::System.Web.UI.WebControls.ImageButton)(sender));
            Container = ((global::System.Web.UI.WebControls.RepeaterItem)(dataBindingExpressionBuilderTarget.BindingContainer));
            dataBindingExpressionBuilderTarget.CommandArgument = global::System.Convert.ToString(this.Eval("nId"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Cell holding the delete button, given the ID tdDelete inside each row's naming
        /// container.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control13() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ID = "tdDelete";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                                "));
            global::System.Web.UI.WebControls.ImageButton @__ctrl1 = this.@__BuildControl__control14();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the edit cell before the delete cell, so edit renders on the left.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Inner table row with the ID tdEdit holding both action cells; the closing table tag
        /// after it comes from the literal in __BuildControl__control8.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control9() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tdEdit";
            this.@__BuildControl__control10(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label for the display name column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control15() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label2";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control15);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the label text from the row's sDispalyName; Convert.ToString turns a null or DBNull
        /// value into an empty string, so a missing name shows an empty cell.
        /// </summary>
        public void @__DataBinding__control15(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.Label dataBindingExpressionBuilderTarget;
            global::System.Web.UI.WebControls.RepeaterItem Container;
            dataBindingExpressionBuilderTarget = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.RepeaterItem)(dataBindingExpressionBuilderTarget.BindingContainer));
            dataBindingExpressionBuilderTarget.Text = global::System.Convert.ToString(this.Eval("sDispalyName"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Label for the email address column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control16() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label3";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control16);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the label text from the row's sEmailAddress, with null or DBNull giving an empty
        /// string.
        /// </summary>
        public void @__DataBinding__control16(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.Label dataBindingExpressionBuilderTarget;
            global::System.Web.UI.WebControls.RepeaterItem Container;
            dataBindingExpressionBuilderTarget = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.RepeaterItem)(dataBindingExpressionBuilderTarget.BindingContainer));
            dataBindingExpressionBuilderTarget.Text = global::System.Convert.ToString(this.Eval("sEmailAddress"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Label for the user name column.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControl__control17() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label4";
            @__ctrl.DataBinding += new global::System.EventHandler(this.@__DataBinding__control17);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the label text from the row's sUserName, with null or DBNull giving an empty
        /// string.
        /// </summary>
        public void @__DataBinding__control17(object sender, global::System.EventArgs e) {
            global::System.Web.UI.WebControls.Label dataBindingExpressionBuilderTarget;
            global::System.Web.UI.WebControls.RepeaterItem Container;
            dataBindingExpressionBuilderTarget = ((global::System.Web.UI.WebControls.Label)(sender));
            Container = ((global::System.Web.UI.WebControls.RepeaterItem)(dataBindingExpressionBuilderTarget.BindingContainer));
            dataBindingExpressionBuilderTarget.Text = global::System.Convert.ToString(this.Eval("sUserName"), global::System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Item template, built once per bound row: opening markup from the string resource, then
        /// the action row, then cells for display name, email address and user name, closed by the
        /// row's end tag. The literals between the labels open and close each cell, so the order of
        /// the labels here fixes the column order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8469, 328, true));
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.@__BuildControl__control9();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                    </table>\r\n                                </td>\r\n                                <td>\r\n                                    "));
            global::System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControl__control15();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            global::System.Web.UI.WebControls.Label @__ctrl3 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            global::System.Web.UI.WebControls.Label @__ctrl4 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        "));
        }
        
        /// <summary>
        /// Footer template: closes the tbody, adds an empty tfoot and closes the table that the
        /// header template opened.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control18(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                            </tbody>\r\n                            <tfoot>\r\n                            </tfoot>\r\n                            </table>\r\n                        "));
        }
        
        /// <summary>
        /// The repeater stored in rptOscarNominees; each template is a compiled builder that calls
        /// the matching method above whenever the repeater creates a header, an item or a footer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Repeater @__BuildControlrptOscarNominees() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.rptOscarNominees = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control8));
            @__ctrl.FooterTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control18));
            @__ctrl.ID = "rptOscarNominees";
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for ContentPlaceHolder1: a resource literal, then the heading, the message
        /// table, the add button and the repeater, each separated by fixed table markup. Label1,
        /// tblMessage, btnAddUser and rptOscarNominees are assigned only while this runs, so they
        /// stay null until the master page instantiates the content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8797, 1686, true));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td>\r\n                    "));
            global::System.Web.UI.HtmlControls.HtmlTable @__ctrl2 = this.@__BuildControltblMessage();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td align=\"right\">\r\n                    "));
            global::System.Web.UI.WebControls.Button @__ctrl3 = this.@__BuildControlbtnAddUser();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td style=\"width: 100%\">\r\n                    "));
            global::System.Web.UI.WebControls.Repeater @__ctrl4 = this.@__BuildControlrptOscarNominees();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    </div>\r\n"));
        }
        
        /// <summary>
        /// Applies the page settings: master page, skinfile theme, disabled event validation and
        /// always-encrypted view state. The content template is only registered here, not built.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.forms_frmmailconfigrationview_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Culture is initialised here, before the content template is registered and before
            // any content control exists.
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder1", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The page itself holds only a newline; with a master page, the visible markup comes
            // from the content template.
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Sets the stylesheet theme, then sets the string resource pointer before
        /// __BuildControlTree, so every resource-based literal created later reads from the cached
        /// resource.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_frmmailconfigrationview_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_frmmailconfigrationview_aspx.@__fileDependencies);
            // Switches on request validation, so form, query string and cookie values are checked
            // for markup-like input when they are read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Constant that identifies this page type when posted view state is checked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1892774419;
        }
        
        /// <summary>
        /// Passes straight to Page.ProcessRequest, which runs the page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
