/*
 * Builds the control tree of the repair-data page at run time, on top of the Forms_frmRepairData
 * base class, whose control fields it fills and whose Timer1_Tick, Button1_Click and Button2_Click
 * handlers it wires to events. The first instance caches the page's string resource and file
 * dependency list in static fields that all later instances reuse. FrameworkInitialize then
 * applies the skinfile theme, points the page at the cached resource and calls __BuildControlTree.
 * That method registers __BuildControlContent1 as the content of the master page's
 * ContentPlaceHolder1. When the master page fills that placeholder, the content method builds a
 * disabled timer, an update panel holding the repair buttons and labels, and a hidden dropdown,
 * two hidden grids and a hidden button. Literal markup is placed between these controls. Most
 * builder methods create one control, store it in the matching base-class field, set its
 * properties and return it for the parent method to add.
 */
namespace ASP
{
    using System;
    using System.Data.Linq;
    using System.Drawing;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    /// <summary>
    /// Serves as the HTTP handler for ~/Forms/frmRepairData.aspx. All page behaviour comes from
    /// Forms_frmRepairData; this class adds only the construction of the declared controls and the
    /// page-level settings.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class forms_frmrepairdata_aspx : Forms_frmRepairData, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time setup in the constructor, so later instances reuse the two cached
        /// objects below instead of reading the resource again.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the string resource read once in the constructor. FrameworkInitialize hands it to
        /// SetStringResourcePointer, and CreateResourceBasedLiteralControl then cuts literal markup
        /// out of it by offset and length.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Holds the wrapped form of the four dependency paths. FrameworkInitialize adds it to each
        /// instance, so the page is tied to its markup, its master page and both code files.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Sets the virtual path on every instance. It fills the static caches only when they are
        /// not yet initialized, and sets the script timeout for every request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public forms_frmrepairdata_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Forms/frmRepairData.aspx";
            // The flag is set only after both caches are assigned. An instance that sees it as
            // true can therefore rely on both caches being filled.
            if ((forms_frmrepairdata_aspx.@__initialized == false)) {
                forms_frmrepairdata_aspx.@__stringResource = this.ReadStringResource();
                // Covers the page, its master page and both code files. Adding a dependency means
                // growing the array and adding a path.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/frmRepairData.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/frmRepairData.aspx.cs";
                forms_frmrepairdata_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                forms_frmrepairdata_aspx.@__initialized = true;
            }
            // ScriptTimeout is measured in seconds. It is set on each instance, outside the
            // one-time block, so it applies to every request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds Timer1 disabled, with a 500 ms interval. It raises Tick, handled by Timer1_Tick,
        /// only once something enables it. The trigger from __BuildControl__control4 then turns
        /// each tick into an asynchronous postback of UpdatePanel1. For example, when enabled, it
        /// posts back about twice a second.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.Timer @__BuildControlTimer1() {
            System.Web.UI.Timer @__ctrl;
            @__ctrl = new System.Web.UI.Timer();
            this.Timer1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "Timer1";
            @__ctrl.Interval = 500;
            @__ctrl.Enabled = false;
            @__ctrl.Tick += new System.EventHandler<System.EventArgs>(this.Timer1_Tick);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Button1. ApplyStyleSheetSkin runs before the properties below are set, so the
        /// values set here take precedence over the stylesheet theme's skin. The client script runs
        /// first: if MsgRepairData returns false, the postback is cancelled and Button1_Click does
        /// not run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button1";
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(222)), ((int)(222)), ((int)(222)));
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(228)), ((int)(228)), ((int)(216)));
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.OnClientClick = "return MsgRepairData();";
            // The year range in this caption is fixed text; it is not computed from any date.
            @__ctrl.Text = "I am not able to see my current year (20182019) data. Repair My Data";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            @__ctrl.Click += new System.EventHandler(this.Button1_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Button2 in the same way as Button1, but without a ForeColor, so its text colour
        /// comes from the skin or the defaults. A false result from MsgRepairPreviousYearData stops
        /// the postback before Button2_Click can run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlButton2() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button2";
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(222)), ((int)(222)), ((int)(222)));
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.OnClientClick = "return MsgRepairPreviousYearData();";
            @__ctrl.Text = "I am not able to see my Previous year (20172018) data. Repair My Data";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            @__ctrl.Click += new System.EventHandler(this.Button2_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Button3 hidden and without a Click handler. While Visible is false it renders
        /// nothing, and it stays hidden unless other code sets it visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlButton3() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button3 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button3";
            @__ctrl.Text = "Button 02";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(187, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds an empty label stored in lable1. It has no text of its own, so anything it shows
        /// must be set at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllable1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lable1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lable1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second empty label, stored in lablel2. Its ID differs from its builder's name
        /// and from lable1, and the field and ID both use this exact spelling.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControllablel2() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lablel2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lablel2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills UpdatePanel1's content template with Button1, Button2, Button3, lable1 and
        /// lablel2, separated by line breaks. The order of the AddParsedSubObject calls is the
        /// render order. This method runs each time the panel instantiates its template, not when
        /// the class is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl1;
            @__ctrl1 = this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                <br />\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlButton2();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                <br />\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl3;
            @__ctrl3 = this.@__BuildControlButton3();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                <br />\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControllable1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n                <br />\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl5;
            @__ctrl5 = this.@__BuildControllablel2();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
        }
        
        /// <summary>
        /// Ties Timer1's Tick event to UpdatePanel1. ControlID is resolved by the string ID at run
        /// time, so renaming Timer1's ID without changing this value would break the trigger.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control4() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "Timer1";
            @__ctrl.EventName = "Tick";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the panel's only trigger. No other control is listed as a trigger.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control3(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger trigger1;
            trigger1 = this.@__BuildControl__control4();
            @__ctrl.Add(trigger1);
        }
        
        /// <summary>
        /// Builds UpdatePanel1. The content template is wrapped in a CompiledTemplateBuilder, so
        /// its controls are created only when the panel instantiates the template. UpdateMode
        /// Always refreshes the panel on every asynchronous postback, not only on Timer1 ticks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "UpdatePanel1";
            @__ctrl.UpdateMode = System.Web.UI.UpdatePanelUpdateMode.Always;
            this.@__BuildControl__control3(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a list item with text only; ListItem.Value falls back to Text when no value is
        /// set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Current Year Data";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second list item the same way; its value is likewise its text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control7() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Previous Year Data";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the items in order, so index 0 is the current-year item and index 1 is the
        /// previous-year item.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control5(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem listitem1;
            listitem1 = this.@__BuildControl__control6();
            @__ctrl.Add(listitem1);
            System.Web.UI.WebControls.ListItem listitem2;
            listitem2 = this.@__BuildControl__control7();
            @__ctrl.Add(listitem2);
        }
        
        /// <summary>
        /// Builds the DataTypes dropdown hidden, with its two fixed items. While Visible is false
        /// it renders nothing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlDataTypes() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DataTypes = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "DataTypes";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(16, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(244, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Visible = false;
            this.@__BuildControl__control5(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets GridView1's header to a coloured background with bold white text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control8(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Gives every second data row of GridView1 its own background colour.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(191)), ((int)(228)), ((int)(255)));
        }
        
        /// <summary>
        /// Builds the row checkbox with ID chkCtrl. The template creates one per row, and each
        /// GridViewRow is a naming container, so the repeated ID stays unique in the rendered page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControl__control13() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkCtrl";
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template body for GridView1's first column: the checkbox surrounded by whitespace
        /// literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control12(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        /// <summary>
        /// Creates the checkbox column. The extract argument is null, so this template supplies no
        /// two-way bound values back to the grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control11() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control12), null);
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(70, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds SerialNo. When the grid is bound, each BoundField's DataField must name a column
        /// of the data source, or binding throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control14() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.DataField = "SerialNo";
            @__ctrl.HeaderText = "Serial No";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds FormNo, left-aligned at 100 px, with the header text "Form Name".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control15() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.DataField = "FormNo";
            @__ctrl.HeaderText = "Form Name";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds FormName at 400 px, the widest column of GridView1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control16() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.DataField = "FormName";
            @__ctrl.HeaderText = "Form Name";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(400, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds sTable without an explicit alignment, so it uses the grid's default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control17() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "sTable";
            @__ctrl.HeaderText = "TableName";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Defines GridView1's column order: checkbox, SerialNo, FormNo, FormName, sTable. Column
        /// indexes used elsewhere depend on this order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control10(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.TemplateField fieldTemplate1;
            fieldTemplate1 = this.@__BuildControl__control11();
            @__ctrl.Add(fieldTemplate1);
            System.Web.UI.WebControls.BoundField field1;
            field1 = this.@__BuildControl__control14();
            @__ctrl.Add(field1);
            System.Web.UI.WebControls.BoundField field2;
            field2 = this.@__BuildControl__control15();
            @__ctrl.Add(field2);
            System.Web.UI.WebControls.BoundField field3;
            field3 = this.@__BuildControl__control16();
            @__ctrl.Add(field3);
            System.Web.UI.WebControls.BoundField field4;
            field4 = this.@__BuildControl__control17();
            @__ctrl.Add(field4);
        }
        
        /// <summary>
        /// Builds GridView1 hidden and 780 px wide. Because AutoGenerateColumns is false, only the
        /// five declared columns appear, whatever the data source holds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView @__BuildControlGridView1() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GridView1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GridView1";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(780, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Visible = false;
            this.@__BuildControl__control8(@__ctrl.HeaderStyle);
            this.@__BuildControl__control9(@__ctrl.AlternatingRowStyle);
            this.@__BuildControl__control10(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Gives GridView2 the same header style as GridView1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control18(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Gives GridView2's alternating rows the same background as GridView1's.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control19(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(191)), ((int)(228)), ((int)(255)));
        }
        
        /// <summary>
        /// Builds GridView2's row checkbox. Its ID is chkCtrl0, so code that finds the checkbox by
        /// ID must use a different name for each grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CheckBox @__BuildControl__control23() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "chkCtrl0";
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template body for GridView2's checkbox column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control22(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.CheckBox @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        /// <summary>
        /// Creates GridView2's checkbox column at 70 px. Its template has no extract method, as in
        /// GridView1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control21() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control22), null);
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(70, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds SerialNo at 200 px. Unlike GridView1, this grid sets no alignment on its bound
        /// columns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control24() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "SerialNo";
            @__ctrl.HeaderText = "Serial No";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(200, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds FormNo at 200 px, with the header text "Form Name".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control25() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "FormNo";
            @__ctrl.HeaderText = "Form Name";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(200, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds FormName under the header "Form Value".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control26() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "FormName";
            @__ctrl.HeaderText = "Form Value";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds sTable, also under the header "Form Value".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.BoundField @__BuildControl__control27() {
            System.Web.UI.WebControls.BoundField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.BoundField();
            @__ctrl.DataField = "sTable";
            @__ctrl.HeaderText = "Form Value";
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(300, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Defines GridView2's columns in the same field order as GridView1, with different widths
        /// and headers.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControl__control20(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.TemplateField fieldTemplate1;
            fieldTemplate1 = this.@__BuildControl__control21();
            @__ctrl.Add(fieldTemplate1);
            System.Web.UI.WebControls.BoundField field1;
            field1 = this.@__BuildControl__control24();
            @__ctrl.Add(field1);
            System.Web.UI.WebControls.BoundField field2;
            field2 = this.@__BuildControl__control25();
            @__ctrl.Add(field2);
            System.Web.UI.WebControls.BoundField field3;
            field3 = this.@__BuildControl__control26();
            @__ctrl.Add(field3);
            System.Web.UI.WebControls.BoundField field4;
            field4 = this.@__BuildControl__control27();
            @__ctrl.Add(field4);
        }
        
        /// <summary>
        /// Builds GridView2 hidden and 780 px wide, with only its declared columns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.GridView @__BuildControlGridView2() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GridView2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GridView2";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(780, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Visible = false;
            this.@__BuildControl__control18(@__ctrl.HeaderStyle);
            this.@__BuildControl__control19(@__ctrl.AlternatingRowStyle);
            this.@__BuildControl__control20(@__ctrl.Columns);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds Button4 hidden and without a Click handler, like Button3.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button @__BuildControlButton4() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button4 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button4";
            @__ctrl.Text = "Button 03";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(187, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Visible = false;
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the master page's ContentPlaceHolder1. The sequence is resource markup, Timer1,
        /// UpdatePanel1, resource markup, DataTypes, table markup, GridView1, GridView2 and
        /// Button4, and this order is the render order. Timer1 sits outside UpdatePanel1, so ticks
        /// reach the panel only through its trigger.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Reads a slice of the shared string resource as a literal; the final true argument
            // marks that text as ASCII-only. This needs SetStringResourcePointer to have run
            // first.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22826, 2005, true));
            System.Web.UI.Timer @__ctrl1;
            @__ctrl1 = this.@__BuildControlTimer1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <br />\r\n        "));
            System.Web.UI.UpdatePanel @__ctrl2;
            @__ctrl2 = this.@__BuildControlUpdatePanel1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Adds another resource-backed literal, taken from a later slice of the same string
            // resource.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24831, 304, true));
            System.Web.UI.WebControls.DropDownList @__ctrl3;
            @__ctrl3 = this.@__BuildControlDataTypes();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td style=\"height: 205px; width: 881px;\">\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl4;
            @__ctrl4 = this.@__BuildControlGridView1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <br />\r\n            </td>\r\n            <td style=\"height: 205px; vertical-align: top\">\r\n                <br />\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td style=\"height: 236px;\">\r\n                "));
            System.Web.UI.WebControls.GridView @__ctrl5;
            @__ctrl5 = this.@__BuildControlGridView2();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            <td style=\"height: 236px;\">\r\n                "));
            System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.@__BuildControlButton4();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n"));
        }
        
        /// <summary>
        /// Applies page-level settings before any content is built. MasterPageFile has to be set no
        /// later than PreInit, and setting it here meets that. ViewStateEncryptionMode Always
        /// forces the page's view state to be encrypted.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(forms_frmrepairdata_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            // The ID given here has to match the content placeholder in MasterPage.master; the
            // master page instantiates this template into that region.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Adds the whitespace found outside the content region as a direct child of the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Runs the setup in a fixed order: stylesheet theme, base initialization, resource
        /// pointer, control tree, then file dependencies. The resource pointer must be set before
        /// any resource-based literal is created.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(forms_frmrepairdata_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(forms_frmrepairdata_aspx.@__fileDependencies);
            // Turns on request validation. Form, query string and cookie values are then checked
            // when they are first read, not here.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed hash that identifies this page type to the page framework; it is the
        /// same on every request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1296714392;
        }
        
        /// <summary>
        /// Passes the request to the base class, which runs the full page life cycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
