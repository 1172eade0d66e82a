/*
 * Builds the control tree for the admin Login History page and serves the page as an HTTP handler
 * on top of the Admin_LoginUsers base class. The constructor fills two static caches, the string
 * resource and the wrapped file dependency list, while the __initialized flag is false.
 * FrameworkInitialize then sets the stylesheet theme, points the page at the cached resource and
 * calls __BuildControlTree. __BuildControlTree registers two content templates for the master
 * page. The main template lays out a filter row (company id text box, status and type drop-downs,
 * search link button) and a paged, sortable GridView, each inside an update panel. Click, paging,
 * sorting and data-binding events are wired to methods the page inherits, and each grid row's
 * logout button carries that row's nID as its command argument.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.XPath;
    using System.Data.SqlClient;
    using System.Web.Routing;
    using System.Web.Caching;
    using System.Web.Configuration;
    
    
    /// <summary>
    /// The class inherits its control fields and event handlers from Admin_LoginUsers, so every
    /// builder below stores controls in inherited fields and wires events to inherited methods.
    /// Implementing IHttpHandler lets the class serve a request directly through ProcessRequest.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class admin_loginhistory_aspx : global::Admin_LoginUsers, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance of the page type; it turns true only after both static caches
        /// below are filled, so later constructions skip reading them again.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds what ReadStringResource returned. FrameworkInitialize passes it to
        /// SetStringResourcePointer, after which CreateResourceBasedLiteralControl slices markup
        /// out of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Holds the wrapped form of the six virtual paths listed in the constructor.
        /// FrameworkInitialize attaches this one shared object to each instance with
        /// AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every request instance. The virtual path and the script timeout are set on each
        /// construction, while the static block runs only while __initialized is still false.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public admin_loginhistory_aspx() {
            string[] dependencies;
            // Identifies which .aspx file this instance stands for; it is assigned on every
            // construction, not only the first.
            this.AppRelativeVirtualPath = "~/Admin/LoginHistory.aspx";
            if ((admin_loginhistory_aspx.@__initialized == false)) {
                // The resource has to be loaded before FrameworkInitialize, because
                // SetStringResourcePointer there reads this static field; later instances reuse
                // the cached object.
                admin_loginhistory_aspx.@__stringResource = this.ReadStringResource();
                // Six entries: the page markup and its code-behind, the master page and its
                // code-behind, and a user control and its code-behind. The array length has to
                // match the number of assignments that follow.
                dependencies = new string[6];
                dependencies[0] = "~/Admin/LoginHistory.aspx";
                dependencies[1] = "~/Admin/AdminMaster.master";
                dependencies[2] = "~/Admin/AdminMaster.master.cs";
                dependencies[3] = "~/Admin/LoginHistory.aspx.cs";
                dependencies[4] = "~/CONTROLS/GALNELIOText.ascx";
                dependencies[5] = "~/CONTROLS/GALNELIOText.ascx.cs";
                // Keeping the wrapped list in a static means every instance shares one object
                // instead of rebuilding it per request.
                admin_loginhistory_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both statics are assigned, so if either call above throws, the
                // flag stays false and the next instance tries the whole block again.
                admin_loginhistory_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds. This line sits outside the static block, so
            // the value is applied on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Fills the master page's "head" placeholder with a single line break, so the page adds no
        /// head markup of its own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Creates the label that sits inside the hidden message div. Storing it in lblAvailable
        /// lets code outside this builder reach it through the field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblAvailable() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAvailable = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAvailable";
            return @__ctrl;
        }

        /// <summary>
        /// Builds the message div around lblAvailable. Because Visible starts false, neither the
        /// div nor the label is rendered until something sets tblmsg.Visible to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControltblmsg() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.tblmsg = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tblmsg";
            // A control whose Visible is false produces no HTML at all, not a hidden element, so
            // client script cannot find it until the server shows it.
            @__ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 96%; padding-bottom: 10px; padding-top: 6px; text-align: left;");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("clientidmode", "Static");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Label label1 = this.@__BuildControllblAvailable();
            @__parser.AddParsedSubObject(label1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of updPnlLabel. The panel's CompiledTemplateBuilder calls it when the
        /// panel instantiates its content, and it places the tblmsg div between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            System.Web.UI.HtmlControls.HtmlGenericControl htmlgenericcontrol;
            htmlgenericcontrol = this.@__BuildControltblmsg();
            @__parser.AddParsedSubObject(htmlgenericcontrol);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
        }
        
        /// <summary>
        /// Trigger that lets a btnSearch click refresh updPnlLabel asynchronously. ControlID is
        /// matched by the ID string, so renaming btnSearch requires changing this value and the one
        /// in __BuildControl__control39 as well.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control4() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "btnSearch";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the only trigger of updPnlLabel, the btnSearch one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger asyncpostbacktrigger;
            asyncpostbacktrigger = this.@__BuildControl__control4();
            @__ctrl.Add(asyncpostbacktrigger);
        }
        
        /// <summary>
        /// Builds the update panel around the message div. The content template is stored as a
        /// builder and instantiated later by the panel, while the triggers are added right away.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlupdPnlLabel() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.updPnlLabel = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Nothing inside the panel is built at this point; __BuildControl__control2 runs only
            // when the panel creates its content.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "updPnlLabel";
            this.@__BuildControl__control3(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Heading label with the fixed text Login History, kept in the Label1 field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Login History";
            return @__ctrl;
        }
        
        /// <summary>
        /// Company id filter box. SkinID is assigned before ApplyStyleSheetSkin, so the skin that
        /// gets applied is the SmallTextBox one rather than the default text box skin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCompId() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtCompId = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "SmallTextBox";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtCompId";
            return @__ctrl;
        }
        
        /// <summary>
        /// SelectedValue returns an item's Value string, not its Text; for example, choosing
        /// Current Login yields "1".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0";
            @__ctrl.Text = "Select";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1";
            @__ctrl.Text = "Current Login";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "2";
            @__ctrl.Text = "Logout";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills ddlStatus in this order: Select ("0"), Current Login ("1"), Logout ("2"). A
        /// drop-down selects its first item by default, so SelectedValue is "0" until the user
        /// picks something else.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem listitem;
            listitem = this.@__BuildControl__control6();
            @__ctrl.Add(listitem);
            System.Web.UI.WebControls.ListItem listitem1;
            listitem1 = this.@__BuildControl__control7();
            @__ctrl.Add(listitem1);
            System.Web.UI.WebControls.ListItem listitem2;
            listitem2 = this.@__BuildControl__control8();
            @__ctrl.Add(listitem2);
        }
        
        /// <summary>
        /// Status filter drop-down. Its items come from __BuildControl__control5, which runs after
        /// the skin and the ID are set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlStatus() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlStatus = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlStatus";
            this.@__BuildControl__control5(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// First item of the type filter, value "0". As in the status list, it is the default
        /// selection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control10() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "0";
            @__ctrl.Text = "Select";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control11() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "GALNELIO";
            @__ctrl.Text = "GALNELIO";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control12() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "EVROTEC";
            @__ctrl.Text = "EVROTEC";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills ddlCompany with Select ("0") followed by two entries whose Value equals their
        /// Text, so for those two SelectedValue returns the displayed name itself.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem listitem;
            listitem = this.@__BuildControl__control10();
            @__ctrl.Add(listitem);
            System.Web.UI.WebControls.ListItem listitem1;
            listitem1 = this.@__BuildControl__control11();
            @__ctrl.Add(listitem1);
            System.Web.UI.WebControls.ListItem listitem2;
            listitem2 = this.@__BuildControl__control12();
            @__ctrl.Add(listitem2);
        }
        
        /// <summary>
        /// Type filter drop-down, kept in the ddlCompany field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlCompany() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlCompany = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlCompany";
            this.@__BuildControl__control9(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the search link button. SkinID set before ApplyStyleSheetSkin picks the
        /// Btnbootstrap skin. CssClass, set afterwards, overrides any CssClass that skin supplies,
        /// because stylesheet-theme values act only as defaults.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnSearch() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnSearch = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "Btnbootstrap";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSearch";
            @__ctrl.CssClass = "btn btn-info";
            // On click, only validators whose ValidationGroup is VG are evaluated before the Click
            // handler runs.
            @__ctrl.ValidationGroup = "VG";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The button's inner content is this literal, an icon element plus the word Search, so
            // the link renders that HTML instead of a Text property.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                         <i class=\"icon-search icon-white\"></i>\r\n                                        Search\r\n                                        "));
            // btnSearch_Click is inherited. The same control ID also appears in the triggers of
            // both update panels, so one click refreshes both panels in a single asynchronous
            // postback.
            @__ctrl.Click += new System.EventHandler(this.btnSearch_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Alternating rows get a white background, replacing RowStyle's colour on every second
        /// row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Row-number literal with two static strings around one data-bound slot; the constructor
        /// arguments (2, 1) give those two counts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control18() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                                ");
            @__ctrl.SetStaticString(1, "\r\n                                            ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control18);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the slot with DataItemIndex + 1, so numbering starts at 1. DataItemIndex counts
        /// across the whole data source, so with the default page size of 10, the third row on the
        /// second page shows 13, not 3.
        /// </summary>
        public void @__DataBind__control18(object sender, System.EventArgs e) {
            System.Web.UI.IDataItemContainer Container;
            System.Web.UI.DataBoundLiteralControl target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // BindingContainer is the GridViewRow, which implements IDataItemContainer; this cast
            // would fail if the template were placed in a container that does not implement it.
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(Container.DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Item template for the S.No. column. Each row instantiates it, so every row gets its own
        /// row-number literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control18();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Serial-number column: header S.No., 5% wide, with right-aligned numbers. The bindable
        /// template has a null extract method, so it returns no values for two-way binding.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control16() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control17), null);
            @__ctrl.HeaderText = "S.No.";
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row logout button. If the browser confirm returns false, the postback is cancelled,
        /// so imgLogout_Click runs only after the user agrees. The ID imgLogout repeats on every
        /// row, but each GridViewRow is a naming container, so the rendered client IDs stay
        /// distinct.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControl__control21() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgLogout";
            @__ctrl.ImageUrl = "~/Images/delete.png";
            @__ctrl.OnClientClick = "return confirm(\'Are you sure you want to Logout this user?\')";
            @__ctrl.ToolTip = "Logout User";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control21);
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgLogout_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs while the row data-binds. Page.Eval reads the data item currently being bound,
        /// which is this row's item. Display must hold a boolean, because the unboxing cast throws
        /// on any other type, including a database null. nID becomes the command argument as a
        /// string; for example, 42 becomes "42", which imgLogout_Click receives through the button.
        /// When Display is false, the button renders disabled and cannot post back.
        /// </summary>
        public void @__DataBinding__control21(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton target = ((System.Web.UI.WebControls.ImageButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.Enabled = ((bool)(this.Eval("Display")));
            target.CommandArgument = System.Convert.ToString(this.Eval("nID"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Item template for the Action column, which places the logout button between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control20(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.ImageButton imagebutton;
            imagebutton = this.@__BuildControl__control21();
            @__parser.AddParsedSubObject(imagebutton);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// Action column, 5% wide and centred. Like S.No., it has no SortExpression, so its header
        /// renders as plain text rather than a sort link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control19() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control20), null);
            @__ctrl.HeaderText = "Action";
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// Each bound field from here on reads one named column and uses that same name as its
        /// SortExpression. Clicking a header therefore passes the column name, here sLoginID, to
        /// rptOscarNominees_Sorting as the event's SortExpression.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control22() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "sLoginID";
            @__ctrl.HeaderText = "Login ID";
            @__ctrl.SortExpression = "sLoginID";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(10, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Bound to compId_comptype; this is the only bound field that is centred, and it gets 5%
        /// width.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control23() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "compId_comptype";
            @__ctrl.HeaderText = "CompanyId(CompanyType)";
            @__ctrl.SortExpression = "compId_comptype";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// BoundField HTML-encodes values by default, so names and other text from the database
        /// render as literal text rather than markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control24() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "sUserFirstName";
            @__ctrl.HeaderText = "User Name";
            @__ctrl.SortExpression = "sUserFirstName";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(10, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control25() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "sCompanyName";
            @__ctrl.HeaderText = "Company";
            @__ctrl.SortExpression = "sCompanyName";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// No DataFormatString is set, so the login and logout values render with their default
        /// string form under the current culture.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control26() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "LoginTime";
            @__ctrl.HeaderText = "Login Time";
            @__ctrl.SortExpression = "LoginTime";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(10, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control27() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "LogoutTime";
            @__ctrl.HeaderText = "Logout Time";
            @__ctrl.SortExpression = "LogoutTime";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(10, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// The IP address column gets 10% width and, like every bound field here, uses its data
        /// field name as its sort key.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control28() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "LoginIPAddress";
            @__ctrl.HeaderText = "IP Address";
            @__ctrl.SortExpression = "LoginIPAddress";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(10, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// At 15%, the last page accessed column is the widest after Company's 20%.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control29() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "LastPageAddress";
            @__ctrl.HeaderText = "Last Page Accessed";
            @__ctrl.SortExpression = "LastPageAddress";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(15, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the columns in display order: S.No., Action, then eight bound fields. The explicit
        /// item widths add up to exactly 100 percent: 5+5+10+5+10+20+10+10+10+15 = 100.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.TemplateField templatefield;
            templatefield = this.@__BuildControl__control16();
            @__ctrl.Add(templatefield);
            System.Web.UI.WebControls.TemplateField templatefield1;
            templatefield1 = this.@__BuildControl__control19();
            @__ctrl.Add(templatefield1);
            System.Web.UI.WebControls.BoundField boundfield;
            boundfield = this.@__BuildControl__control22();
            @__ctrl.Add(boundfield);
            System.Web.UI.WebControls.BoundField boundfield1;
            boundfield1 = this.@__BuildControl__control23();
            @__ctrl.Add(boundfield1);
            System.Web.UI.WebControls.BoundField boundfield2;
            boundfield2 = this.@__BuildControl__control24();
            @__ctrl.Add(boundfield2);
            System.Web.UI.WebControls.BoundField boundfield3;
            boundfield3 = this.@__BuildControl__control25();
            @__ctrl.Add(boundfield3);
            System.Web.UI.WebControls.BoundField boundfield4;
            boundfield4 = this.@__BuildControl__control26();
            @__ctrl.Add(boundfield4);
            System.Web.UI.WebControls.BoundField boundfield5;
            boundfield5 = this.@__BuildControl__control27();
            @__ctrl.Add(boundfield5);
            System.Web.UI.WebControls.BoundField boundfield6;
            boundfield6 = this.@__BuildControl__control28();
            @__ctrl.Add(boundfield6);
            System.Web.UI.WebControls.BoundField boundfield7;
            boundfield7 = this.@__BuildControl__control29();
            @__ctrl.Add(boundfield7);
        }
        
        /// <summary>
        /// Edit-row style: a blue background. Three-argument FromArgb takes red, green and blue
        /// components and makes the colour fully opaque.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control30(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(36, 97, 191);
        }
        
        /// <summary>
        /// Centres the No Record Found text; the grid builder assigns the same alignment to
        /// EmptyDataRowStyle directly as well.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control31(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Footer style: bold white text on a medium blue.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control32(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }
        
        /// <summary>
        /// Header style: bold text on a light grey background. Because sorting is on, the headers
        /// of sortable columns render as links.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control33(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Font.Bold = true;
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
        }

        /// <summary>
        /// Pager row, which appears because AllowPaging is true and there is more than one page:
        /// white, centred page links on the same blue as the edit row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control34(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(36, 97, 191);
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Normal rows are pale blue. With AlternatingRowStyle white, the rows go pale blue, white,
        /// pale blue, starting from the first data row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control35(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(243, 247, 252);
        }
        
        /// <summary>
        /// Selected-row style: bold dark-grey text on a light blue.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control36(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(209, 221, 241);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        }
        
        /// <summary>
        /// Builds the login history grid. AutoGenerateColumns is false, so only the ten defined
        /// fields show, whatever columns the data holds. No DataSourceID is set here, so paging and
        /// sorting take effect only through the PageIndexChanging and Sorting handlers wired at the
        /// end.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlrptOscarNominees() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.rptOscarNominees = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rptOscarNominees";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 4;
            // The font size is fixed at 11 pixels for every cell.
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(11, System.Web.UI.WebControls.UnitType.Pixel));
            @__ctrl.AllowPaging = true;
            @__ctrl.AllowSorting = true;
            @__ctrl.EmptyDataRowStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            // When the bound data has no rows, the grid shows this text in a single row instead of
            // headers and data.
            @__ctrl.EmptyDataText = "No Record Found";
            // The style builders run after the grid's own properties. Each one fills the style
            // object the grid already owns rather than replacing it.
            this.@__BuildControl__control14(@__ctrl.AlternatingRowStyle);
            this.@__BuildControl__control15(@__ctrl.Columns);
            this.@__BuildControl__control30(@__ctrl.EditRowStyle);
            this.@__BuildControl__control31(@__ctrl.EmptyDataRowStyle);
            this.@__BuildControl__control32(@__ctrl.FooterStyle);
            this.@__BuildControl__control33(@__ctrl.HeaderStyle);
            this.@__BuildControl__control34(@__ctrl.PagerStyle);
            this.@__BuildControl__control35(@__ctrl.RowStyle);
            this.@__BuildControl__control36(@__ctrl.SelectedRowStyle);
            // Both handlers are inherited. Because the grid sits in updateLoginPanel and is also
            // listed as its trigger, page and sort clicks post back asynchronously and refresh
            // that panel.
            @__ctrl.PageIndexChanging += new System.Web.UI.WebControls.GridViewPageEventHandler(this.rptOscarNominees_PageIndexChanging);
            @__ctrl.Sorting += new System.Web.UI.WebControls.GridViewSortEventHandler(this.rptOscarNominees_Sorting);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content template of updateLoginPanel, which holds only the grid between whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.GridView gridview;
            gridview = this.@__BuildControlrptOscarNominees();
            @__parser.AddParsedSubObject(gridview);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control38() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "rptOscarNominees";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control39() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "btnSearch";
            return @__ctrl;
        }
        
        /// <summary>
        /// Registers the grid and btnSearch as async triggers of updateLoginPanel. btnSearch sits
        /// outside this panel, so without its trigger a search click would not refresh the grid
        /// asynchronously.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control37(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger asyncpostbacktrigger;
            asyncpostbacktrigger = this.@__BuildControl__control38();
            @__ctrl.Add(asyncpostbacktrigger);
            System.Web.UI.AsyncPostBackTrigger asyncpostbacktrigger1;
            asyncpostbacktrigger1 = this.@__BuildControl__control39();
            @__ctrl.Add(asyncpostbacktrigger1);
        }
        
        /// <summary>
        /// Builds the panel around the grid. As with updPnlLabel, its content is created only when
        /// the panel instantiates the template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlupdateLoginPanel() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.updateLoginPanel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control13));
            @__ctrl.ID = "updateLoginPanel";
            this.@__BuildControl__control37(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the ContentPlaceHolder1 content in render order: resource markup, the message
        /// panel, the heading, more resource markup, the filter controls separated by table-cell
        /// literals, and finally the grid panel. The sequence of AddParsedSubObject calls is the
        /// HTML order, so moving a call moves that control on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Takes an offset and a length into the string resource set by
            // SetStringResourcePointer: 321 units from offset 6555. The next resource call starts
            // at 6876, which is 6555 + 321, so the two chunks are adjacent in the resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6555, 321, true));
            System.Web.UI.UpdatePanel updatepanel;
            updatepanel = this.@__BuildControlupdPnlLabel();
            @__parser.AddParsedSubObject(updatepanel);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table style=\"text-align: left; width: 100%; margin-left: auto; margin-right: auto\">\r\n                <tr>\r\n                    <td align=\"left\" class=\"heading\">\r\n                        "));
            System.Web.UI.WebControls.Label label;
            label = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(label);
            // 480 units from offset 6876. This supplies the markup between the heading label and
            // the company id text box.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6876, 480, true));
            System.Web.UI.WebControls.TextBox textbox;
            textbox = this.@__BuildControltxtCompId();
            @__parser.AddParsedSubObject(textbox);
            // The literals between the filter controls carry the table cells and the visible
            // captions, such as Status and Type, that label the drop-downs.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    Status\r\n                                </td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.DropDownList dropdownlist;
            dropdownlist = this.@__BuildControlddlStatus();
            @__parser.AddParsedSubObject(dropdownlist);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    Type\r\n                                </td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.DropDownList dropDownList1;
            dropDownList1 = this.@__BuildControlddlCompany();
            @__parser.AddParsedSubObject(dropDownList1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                                <td>\r\n                                    "));
            System.Web.UI.WebControls.LinkButton linkbutton;
            linkbutton = this.@__BuildControlbtnSearch();
            @__parser.AddParsedSubObject(linkbutton);
            // Closes the filter table and opens the full-width row and cell that hold the grid
            // panel.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n                    <td style=\"width: 100%\">\r\n                        "));
            System.Web.UI.UpdatePanel updatepanel1;
            updatepanel1 = this.@__BuildControlupdateLoginPanel();
            @__parser.AddParsedSubObject(updatepanel1);
            // Closes the outer table and the enclosing div elements after the grid panel.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            <br />\r\n        </div>\r\n    </div>\r\n"));
        }

        /// <summary>
        /// Applies the page directives to the instance, then registers the two content templates by
        /// placeholder name. These names have to match ContentPlaceHolder IDs in
        /// AdminMaster.master, because a content template for an unknown placeholder throws when
        /// the master page is applied.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(admin_loginhistory_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Admin/AdminMaster.master";
            // With event validation off, posted values and event arguments are not compared with
            // what the page rendered.
            @__ctrl.EnableEventValidation = false;
            // Theme skins are applied after control properties, so they override values set in
            // these builders, whereas the StyleSheetTheme set in FrameworkInitialize only supplies
            // defaults.
            @__ctrl.Theme = "skinfile";
            // Always encrypts the view state on every response, whether or not any control asks
            // for it.
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Called here so an override can set the culture before any control is created or
            // bound.
            this.InitializeCulture();
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Order matters here: StyleSheetTheme has to be set before base.FrameworkInitialize, and
        /// the string resource pointer has to be set before the tree is built, because
        /// __BuildControlContent2 reads markup from it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(admin_loginhistory_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(admin_loginhistory_aspx.@__fileDependencies);
            // Turns on request validation. Form, query string and cookie values are then checked
            // when first read, and a value judged dangerous throws HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a constant the page framework uses with view state for this page type; it does
        /// not depend on any instance data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1767343011;
        }
        
        /// <summary>
        /// Passes the request to the base Page pipeline, which calls FrameworkInitialize and then
        /// runs the page lifecycle for this request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
