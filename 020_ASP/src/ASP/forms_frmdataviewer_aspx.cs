/*
 * Builds the control tree of the data viewer page on top of Forms_FrmDataViewer and serves it as
 * an HTTP handler. On each request, FrameworkInitialize sets the style sheet theme, points literal
 * markup at the shared string resource and calls __BuildControlTree, which hands Content1 to the
 * master page's ContentPlaceHolder1. Content1 nests the builders: an upper table with a heading, a
 * form dropdown with a progress indicator, and two grids inside upDataView, followed by the
 * updinsert panel with a close button, a scrolling detail area and a modal popup. Static fields
 * hold the string resource and the file dependencies; the first instance fills them and every
 * later request reuses them. Handlers such as ddlForm_SelectedIndexChanged,
 * grdeGalvevia_RowDataBound, grdeGalvevia_RowCommand and dd_Click are attached as the controls are
 * built.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.DynamicData;
    using AjaxControlToolkit;
    
    
    /// <summary>
    /// The class derives from Forms_FrmDataViewer, so the control fields it assigns (Label1,
    /// ddlForm, grdeGalvevia, btnClose and the rest) and the handlers it attaches belong to that
    /// base type. IHttpHandler lets the runtime pass requests for this page straight to an
    /// instance.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmdataviewer_aspx : global::Forms_FrmDataViewer, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance and request. It is false only until the first constructor has
        /// filled the two static fields below.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// The page's string resource, read once. FrameworkInitialize passes it to
        /// SetStringResourcePointer on every request, so that CreateResourceBasedLiteralControl can
        /// cut its markup slices out of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the four dependency paths. It is built once in the constructor and added
        /// to each response in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmdataviewer_aspx() {
            string[] dependencies;
            // Ties this instance to its .aspx path, which is also the first entry in the
            // dependency list below.
            this.AppRelativeVirtualPath = "~/Forms/FrmDataViewer.aspx";
            // Only the first instance takes this branch; later instances reuse the static results.
            // The flag is set last, after both statics have been assigned.
            if ((global::ASP.forms_frmdataviewer_aspx.@__initialized == false)) {
                global::ASP.forms_frmdataviewer_aspx.@__stringResource = this.ReadStringResource();
                // Lists the markup and code files of the page and of its master page, in that
                // order.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/FrmDataViewer.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/FrmDataViewer.aspx.cs";
                // Converts the plain paths into the wrapped form that AddWrappedFileDependencies
                // accepts later.
                global::ASP.forms_frmdataviewer_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.forms_frmdataviewer_aspx.@__initialized = true;
            }
            // This runs on every construction, not only the first. ScriptTimeout is counted in
            // seconds, so 30000000 lets a request run for about 347 days (30000000 / 86400) before
            // the server ends it.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the heading label and stores it in the page's Label1 field before configuring
        /// it, so page code reaches this same instance. It then returns the label to the heading
        /// cell builder.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            // The style sheet skin is applied before ID and Text are set. Any value the skin gives
            // a Label is therefore overwritten by these explicit settings. Calling it afterwards
            // would reverse that.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Data Viewer";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the heading cell, which spans all three columns of tbUpper. It holds Label1
        /// between two whitespace literals, and the class value heading is written out as given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 3;
            @__ctrl.Align = "left";
            @__ctrl.Attributes.Add("class", "heading");
            // Children are added through IParserAccessor in the same order they render:
            // whitespace, then the label, then whitespace.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                \r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives the row's cell collection and adds the single heading cell to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// First of the three rows of tbUpper. It carries only the heading cell.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form selector, 450 pixels wide, and stores it in ddlForm. AutoPostBack makes
        /// each change of selection post back at once and raise ddlForm_SelectedIndexChanged. The
        /// triggers that name ddlForm on UpdatePanel1 and upDataView turn that post into a partial
        /// update of those two panels.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlForm() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlForm = @__ctrl;
            // As with every skinned control here, the style sheet skin goes on first so that the
            // width and other settings below take precedence over it.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlForm";
            @__ctrl.AutoPostBack = true;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(450, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.EnableTheming = false;
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlForm_SelectedIndexChanged);
            return @__ctrl;
        }

        /// <summary>
        /// Builds the progress image shown inside the UpdProgress template. It is 20 pixels wide,
        /// and its ID imgprogress only has to be unique within that template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControl__control11() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgprogress";
            @__ctrl.ImageUrl = "~/Images/Vista.gif";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// Body of the UpdProgress template: whitespace, the image, whitespace. It runs when
        /// UpdProgress instantiates its progress template, so the image is created inside that
        /// control rather than while the page tree is built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                        "));
            System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control11();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
        }

        /// <summary>
        /// Builds the progress indicator and stores it in UpdProgress. No panel is associated with
        /// it, so it appears during an async postback from any update panel on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdateProgress @__BuildControlUpdProgress() {
            System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = new System.Web.UI.UpdateProgress();
            this.UpdProgress = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10));
            @__ctrl.ID = "UpdProgress";
            // DisplayAfter is in milliseconds. A value of 1 shows the indicator almost as soon as
            // a partial postback starts, instead of after the default half-second wait.
            @__ctrl.DisplayAfter = 1;
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of UpdatePanel1, which is only the progress indicator. Refreshing that panel
        /// therefore re-renders UpdProgress alone.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.UpdateProgress @__ctrl1;
            @__ctrl1 = this.@__BuildControlUpdProgress();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// Trigger that lets ddlForm's postbacks update UpdatePanel1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control13() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            // The trigger finds its control by this ID string when the panel resolves its
            // triggers. If ddlForm is renamed, this string and the matching one on upDataView must
            // both change.
            @__ctrl.ControlID = "ddlForm";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control14() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            // btnClose sits in the updinsert panel, outside UpdatePanel1. This trigger makes its
            // click refresh UpdatePanel1 through a partial postback.
            @__ctrl.ControlID = "btnClose";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the ddlForm trigger and then the btnClose trigger to UpdatePanel1; either control
        /// on its own starts an update.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control13();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.AsyncPostBackTrigger @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds UpdatePanel1 and stores it. The panel's content is not created here: it comes
        /// from the template when the panel instantiates it. The triggers are attached here
        /// directly.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            // CompiledTemplateBuilder delays the call to __BuildControl__control9 until the panel
            // asks for its content.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control9));
            @__ctrl.ID = "UpdatePanel1";
            this.@__BuildControl__control12(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the selector cell. It holds markup from the string resource, then ddlForm, then a
        /// literal that closes this td and opens another, then UpdatePanel1, then more resource
        /// markup. Because of that literal, in the rendered HTML UpdatePanel1 sits in a second
        /// cell, although on the server it is a child of this one. Edits to these literals must
        /// keep the tags balanced.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Attributes.Add("style", "width: 100%; height: 45px");
            @__ctrl.ColSpan = 3;
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Adds a stretch of markup read from the string resource, given by offset and length,
            // instead of an inline string. These numbers only stay valid together with the
            // resource read in the constructor.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12490, 450, true));
            System.Web.UI.WebControls.DropDownList @__ctrl1;
            @__ctrl1 = this.@__BuildControlddlForm();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                    <td>\r\n                                        "));
            System.Web.UI.UpdatePanel @__ctrl2;
            @__ctrl2 = this.@__BuildControlUpdatePanel1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12940, 433, true));
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives the middle row's cell collection and adds the selector cell to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Second row of tbUpper, holding the form selector and the progress panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control7(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// Each grid row gets its own copy of this hidden field. Its DataBinding handler fills it
        /// with the row's DataType value, and the value posts back with the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControl__control22() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfDataType";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control22);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when the grid row binds. Eval reads DataType from the row's current data item, and
        /// Convert.ToString formats it with the current culture, so numbers and dates can render
        /// differently between cultures. If the data item has no DataType member, Eval throws while
        /// the grid binds.
        /// </summary>
        public void @__DataBinding__control22(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.HiddenField)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Value = System.Convert.ToString(this.Eval("DataType"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Hidden field per row holding the row's Name. That is the same value that both Detail
        /// links send as their CommandArgument.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControl__control23() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfFieldName";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control23);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reads Name from the row's data item. Like the other handlers in this template, it
        /// depends on that field being present in whatever source the grid is bound to.
        /// </summary>
        public void @__DataBinding__control23(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.HiddenField)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Value = System.Convert.ToString(this.Eval("Name"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Hidden field per row with the ID hfCss. Code that looks it up with FindControl has to
        /// use that exact ID.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControl__control24() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfCss";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control24);
            return @__ctrl;
        }
        
        /// <summary>
        /// Copies the row's CalculatedFieldNew value into the hidden field, formatted with the
        /// current culture.
        /// </summary>
        public void @__DataBinding__control24(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.HiddenField)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Value = System.Convert.ToString(this.Eval("CalculatedFieldNew"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Label that shows each row's caption. Its binding handler also writes an extra attribute
        /// onto it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control25() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblLabel";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control25);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets two things from the same row: an attribute named Test holding CalculatedFieldNew,
        /// and the visible text taken from the Label field.
        /// </summary>
        public void @__DataBinding__control25(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // Attributes added here are rendered as-is on the label's span, so the
            // CalculatedFieldNew value of each row appears in the page source.
            @__ctrl.Attributes.Add("Test", System.Convert.ToString(this.Eval("CalculatedFieldNew"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.Text = System.Convert.ToString(this.Eval("Label"), System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Item template of the first column. It creates three hidden fields and the label fresh
        /// for every data row, so each row has its own instances that share the same IDs within the
        /// row's naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control21(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.HiddenField @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control22();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.HiddenField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.HiddenField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control24();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.Label @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control25();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// First column, 50% wide. Together with the two 25% columns, the headers add up to 100% of
        /// the grid width (50 + 25 + 25).
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control20() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            // The null second argument means this template extracts no two-way Bind values. Data
            // only flows from the row's item into the controls.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control21), null);
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(50, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.HeaderText = "Lable Name";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            return @__ctrl;
        }
        
        /// <summary>
        /// Label showing the current-year value. Its binding handler also gives it a tooltip.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control28() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblCYear";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control28);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the text from cYear and the tooltip from CFootNote. The tooltip renders as the
        /// span's title attribute and shows on hover.
        /// </summary>
        public void @__DataBinding__control28(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("cYear"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.Eval("CFootNote"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Builds the current-year Detail link. It starts hidden, so it renders only in rows where
        /// code sets Visible to true after it is created. Clicks in the grid bubble up as the
        /// grid's RowCommand.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control29() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkCYearTextBlock";
            @__ctrl.Text = "Detail";
            @__ctrl.Visible = false;
            @__ctrl.ForeColor = System.Drawing.Color.Green;
            @__ctrl.Attributes.Add("Style", "text-decoration: none; cursor: pointer;");
            // The command name "cyear" tells grdeGalvevia_RowCommand that the current-year text was
            // asked for. It must match the string that handler compares against.
            @__ctrl.CommandName = "cyear";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control29);
            return @__ctrl;
        }
        
        /// <summary>
        /// Stores the row's Name as the command argument, so the row command handler learns which
        /// row's field was clicked without working from the row index.
        /// </summary>
        public void @__DataBinding__control29(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.CommandArgument = System.Convert.ToString(this.Eval("Name"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Item template of the Current Year column: the value label, followed by its hidden Detail
        /// link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control27(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control28();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control29();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
        }
        
        /// <summary>
        /// Current Year column, 25% wide. Cells align left while the header is centered. The header
        /// text ends in a space, which is rendered as part of the header.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control26() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control27), null);
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(25, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.HeaderText = "Current Year ";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// Label showing the previous-year value, built the same way as the current-year label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control32() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblPYear";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control32);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the text from PYear and the tooltip from PFootNote, following the same pattern as
        /// the current-year label.
        /// </summary>
        public void @__DataBinding__control32(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("PYear"), System.Globalization.CultureInfo.CurrentCulture);
            @__ctrl.ToolTip = System.Convert.ToString(this.Eval("PFootNote"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Previous-year Detail link, hidden at start. Apart from the command name, it is
        /// configured like the current-year link, and it also carries the row's Name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControl__control33() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkPYearTextBlock";
            @__ctrl.Text = "Detail";
            @__ctrl.Visible = false;
            @__ctrl.ForeColor = System.Drawing.Color.Green;
            @__ctrl.Attributes.Add("Style", "text-decoration: none; cursor: pointer;");
            // The command name "pyear" selects the previous-year text block in
            // grdeGalvevia_RowCommand.
            @__ctrl.CommandName = "pyear";
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control33);
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same Name argument as the current-year link. Only the command name tells the
        /// two clicks apart.
        /// </summary>
        public void @__DataBinding__control33(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.LinkButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.CommandArgument = System.Convert.ToString(this.Eval("Name"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Item template of the Previous Year column: the value label, followed by its hidden
        /// Detail link.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control31(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control32();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control33();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
        }

        /// <summary>
        /// Previous Year column, 25% wide, with the same alignment as the Current Year column.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control30() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control31), null);
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(25, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.HeaderText = "Previous Year";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the three template columns in display order: label, current year, previous year.
        /// Moving these calls reorders the grid's columns and shifts their cell indexes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control19(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.TemplateField @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control20();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control30();
            @__ctrl.Add(@__ctrl3);
        }

        /// <summary>
        /// Footer style of grdeGalvevia. The builders for gv repeat the same values, so both grids
        /// look alike only as long as the two sets are edited together.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control34(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }
        
        /// <summary>
        /// Header style of grdeGalvevia: bold white text on the same background as the footer.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control35(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Pager style of grdeGalvevia. The grid enables no paging here, so this style only shows
        /// if paging is turned on elsewhere.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control36(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(36, 97, 191);
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Row style of grdeGalvevia: a plain white background for every data row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control37(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Style of the single row shown when the grid is bound to no data: bold red text, centered
        /// both ways.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control38(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(239, 243, 251);
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Bold = true;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Style of the row the grid marks as selected through its SelectedIndex.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control39(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(209, 221, 241);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        }
        
        /// <summary>
        /// Builds the main result grid and stores it in grdeGalvevia. The columns come only from
        /// the three template fields. The six style builders then fill the footer, header, pager,
        /// row, empty-data and selected-row styles, and two handlers are attached.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgrdeGalvevia() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.grdeGalvevia = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "grdeGalvevia";
            // With automatic columns on, the grid would add one column per data field after the
            // three template columns.
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 4;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.RowStyle.Wrap = true;
            // When the grid is bound to a source with no rows, it renders one row with this text,
            // including its leading and trailing spaces, in the empty-data style.
            @__ctrl.EmptyDataText = " Record Not Found ";
            this.@__BuildControl__control19(@__ctrl.Columns);
            this.@__BuildControl__control34(@__ctrl.FooterStyle);
            this.@__BuildControl__control35(@__ctrl.HeaderStyle);
            this.@__BuildControl__control36(@__ctrl.PagerStyle);
            this.@__BuildControl__control37(@__ctrl.RowStyle);
            this.@__BuildControl__control38(@__ctrl.EmptyDataRowStyle);
            this.@__BuildControl__control39(@__ctrl.SelectedRowStyle);
            // RowDataBound fires once per row after that row's template controls have bound. The
            // handler therefore sees the hidden fields, labels and links already filled.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.grdeGalvevia_RowDataBound);
            // RowCommand receives the Detail link clicks from every row, each carrying its command
            // name and argument.
            @__ctrl.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.grdeGalvevia_RowCommand);
            return @__ctrl;
        }
        
        /// <summary>
        /// Footer style of gv, with the same values as the footer of grdeGalvevia.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control40(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }
        
        /// <summary>
        /// Header style of gv, matching the header of grdeGalvevia.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control41(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(80, 124, 209);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Pager style of gv, matching the pager of grdeGalvevia.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control42(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(36, 97, 191);
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Row style of gv: a white background, as on the main grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control43(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Empty-data style of gv, matching that of grdeGalvevia.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control44(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(239, 243, 251);
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Font.Bold = true;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// Selected-row style of gv, matching that of grdeGalvevia.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control45(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(209, 221, 241);
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        }
        
        /// <summary>
        /// Builds the second grid, which starts hidden, and stores it in gv. It adds no columns and
        /// leaves AutoGenerateColumns at its default of true, so once bound it shows one column for
        /// each field of the source it is given.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgv() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.gv = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "gv";
            // Hidden controls are not rendered at all; gv appears only after code sets Visible to
            // true.
            @__ctrl.Visible = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 4;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.EmptyDataText = " Record Not Found ";
            this.@__BuildControl__control40(@__ctrl.FooterStyle);
            this.@__BuildControl__control41(@__ctrl.HeaderStyle);
            this.@__BuildControl__control42(@__ctrl.PagerStyle);
            this.@__BuildControl__control43(@__ctrl.RowStyle);
            this.@__BuildControl__control44(@__ctrl.EmptyDataRowStyle);
            this.@__BuildControl__control45(@__ctrl.SelectedRowStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a server-side div and stores it in div2. It wraps both grids, so showing, hiding
        /// or styling div2 affects both at once.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldiv2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.div2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "div2";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.GridView @__ctrl1;
            @__ctrl1 = this.@__BuildControlgrdeGalvevia();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            System.Web.UI.WebControls.GridView @__ctrl2;
            @__ctrl2 = this.@__BuildControlgv();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            &nbsp;&nbsp;\r\n                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of upDataView: div2 with both grids. Everything inside is re-rendered on each
        /// async postback that updates this panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control18(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl1 = this.@__BuildControldiv2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
        }
        
        /// <summary>
        /// The ddlForm trigger for upDataView, separate from the one on UpdatePanel1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control47() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            // Each panel keeps its own trigger objects. A rename of ddlForm must be repeated here
            // as well as on UpdatePanel1.
            @__ctrl.ControlID = "ddlForm";
            return @__ctrl;
        }
        
        /// <summary>
        /// btnClose trigger for upDataView: clicking the popup's close button refreshes the grids
        /// too.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control48() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "btnClose";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the ddlForm and btnClose triggers to upDataView.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control46(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control47();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.AsyncPostBackTrigger @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control48();
            @__ctrl.Add(@__ctrl2);
        }
        
        /// <summary>
        /// Builds the results panel and stores it in upDataView. Its content template holds the
        /// grids, and its triggers are the ddlForm and btnClose controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlupDataView() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.upDataView = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control18));
            @__ctrl.ID = "upDataView";
            this.@__BuildControl__control46(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Results cell: spans three columns, is aligned left, takes 98% of the row width, and
        /// holds upDataView.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control17() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 3;
            @__ctrl.Align = "left";
            @__ctrl.Attributes.Add("style", "width: 98%");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.UpdatePanel @__ctrl1;
            @__ctrl1 = this.@__BuildControlupDataView();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Receives the results row's cell collection and adds the single results cell to it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control16(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control17();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Third row of tbUpper, holding the results panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control15() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control16(@__ctrl.Cells);
            return @__ctrl;
        }

        /// <summary>
        /// Adds the three rows of tbUpper in order: heading, selector, results. Reordering these
        /// calls changes the on-screen order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control15();
            @__ctrl.Add(@__ctrl3);
        }
        
        /// <summary>
        /// Builds the outer table and stores it in tbUpper, with 2-pixel padding and spacing. Its
        /// style string keeps an embedded line break, which CSS treats as whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltbUpper() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.tbUpper = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tbUpper";
            @__ctrl.CellPadding = 2;
            @__ctrl.CellSpacing = 2;
            @__ctrl.Attributes.Add("style", "border: solid 1px  #D4E9F9;\r\n        width: 98%");
            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }
        
        /// <summary>
        /// Popup header cell, stored in txtheader. It renders as a server-side td whose content is
        /// the fixed caption literal.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltxtheader() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.txtheader = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "txtheader";
            @__ctrl.Attributes.Add("style", "height: 30px; color: White; text-align: left;\r\n                            padding-left: 5px; font-weight: bold; font-size: 10.5pt;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            Text Block Detail\r\n                        "));
            return @__ctrl;
        }

        /// <summary>
        /// Builds the close button and stores it in btnClose. It is referred to by ID in three
        /// places: its Click runs dd_Click, the triggers on UpdatePanel1 and upDataView name it,
        /// and mpdaddSlab uses it as its cancel control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlbtnClose() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.btnClose = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnClose";
            @__ctrl.ImageUrl = "~/Images/CloseWindow.png";
            @__ctrl.AlternateText = "Close";
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.dd_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Detail area, stored in litDetail. It is fixed at 115 pixels high with scroll bars, so
        /// longer text scrolls instead of growing the popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControllitDetail() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.litDetail = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "litDetail";
            @__ctrl.Attributes.Add("style", "height: 115px; overflow: scroll;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Link without text that is stored in lnkaddslab and acts as mpdaddSlab's target. A click
        /// on it opens the popup on the client.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllnkaddslab() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkaddslab = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkaddslab";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the modal popup extender and stores it in mpdaddSlab. It links controls only
        /// through ID strings: lnkaddslab opens the popup, divInsertslabprice is the element shown,
        /// btnClose cancels, and the popup class styles the dimmed background. Renaming any of
        /// those without changing these strings breaks the popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender @__BuildControlmpdaddSlab() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.mpdaddSlab = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "mpdaddSlab";
            @__ctrl.TargetControlID = "lnkaddslab";
            @__ctrl.BackgroundCssClass = "popup";
            @__ctrl.PopupControlID = "divInsertslabprice";
            @__ctrl.CancelControlID = "btnClose";
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of updinsert. In order: resource markup, the header cell, a literal that opens
        /// the close button's td, btnClose, more resource markup, litDetail, a literal that closes
        /// the popup's nested tables and div, then lnkaddslab and the extender. The popup's open
        /// and close tags are split across these literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control49(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13373, 464, true));
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControltxtheader();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <td style=\"text-align: right; vertical-align: middle; padding-right: 8px;\">\r\n                            "));
            System.Web.UI.WebControls.ImageButton @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnClose();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13837, 332, true));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3;
            @__ctrl3 = this.@__BuildControllitDetail();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the cells, rows, tables and div opened in the resource slices above. The tags
            // must stay balanced with those slices.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r\n            "));
            System.Web.UI.WebControls.LinkButton @__ctrl4;
            @__ctrl4 = this.@__BuildControllnkaddslab();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            AjaxControlToolkit.ModalPopupExtender @__ctrl5;
            @__ctrl5 = this.@__BuildControlmpdaddSlab();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger @__BuildControl__control51() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            // Row commands raised by grdeGalvevia, meaning the Detail links, update updinsert
            // asynchronously. This lets the popup text in litDetail be replaced without redrawing
            // the page.
            @__ctrl.ControlID = "grdeGalvevia";
            return @__ctrl;
        }
        
        /// <summary>
        /// grdeGalvevia is this panel's only trigger.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control50(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control51();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// Builds the popup panel and stores it in updinsert. Its content is created from the
        /// template, and its trigger is the main grid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlupdinsert() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.updinsert = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control49));
            @__ctrl.ID = "updinsert";
            this.@__BuildControl__control50(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds what the master page places in ContentPlaceHolder1: a large slice of resource
        /// markup, tbUpper, and then the updinsert popup panel.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This is the largest resource slice. Like every CreateResourceBasedLiteralControl
            // call, it only works once SetStringResourcePointer has run in FrameworkInitialize.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(14169, 2145, true));
            System.Web.UI.HtmlControls.HtmlTable @__ctrl1;
            @__ctrl1 = this.@__BuildControltbUpper();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.UpdatePanel @__ctrl2;
            @__ctrl2 = this.@__BuildControlupdinsert();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        /// <summary>
        /// Sets page-level options and then registers Content1 as the template for
        /// ContentPlaceHolder1. The content is built later, when the master page instantiates that
        /// template, not during this call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.forms_frmdataviewer_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            // The theme's skins are applied during initialization and override values set in the
            // builders. The style sheet skin applied as each control is created does not override
            // them.
            @__ctrl.Theme = "skinfile";
            // View state is always encrypted, whether or not any control asks for encryption.
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Sets the request culture before the content is registered. The CurrentCulture used
            // by the binding handlers' Convert.ToString calls then reflects it.
            this.InitializeCulture();
            // The placeholder name must match the ContentPlaceHolder ID in the master page.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Per-request setup whose steps depend on each other in this order. The theme comes first,
        /// then base setup, then the resource pointer, then the control tree that reads from it,
        /// then dependencies and input validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Set before base.FrameworkInitialize, so the style sheet theme is in place before
            // __BuildControlTree creates controls that call ApplyStyleSheetSkin.
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Must come before __BuildControlTree, because every resource-based literal the
            // builders create reads through this pointer. The 0 starts at the beginning of the
            // resource.
            this.SetStringResourcePointer(global::ASP.forms_frmdataviewer_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Adds the four wrapped files from the constructor as dependencies of this response.
            this.AddWrappedFileDependencies(global::ASP.forms_frmdataviewer_aspx.@__fileDependencies);
            // Marks the form, query string and cookie collections for request validation. Input
            // the runtime judges dangerous then raises an error when code first reads those
            // collections.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that the framework uses to tell this page type apart, for example
        /// when it checks view state that is posted back. It has to stay the same between requests
        /// for posted view state to match.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1204728022;
        }
        
        /// <summary>
        /// IHttpHandler entry point. It passes straight to the base page, which runs the whole page
        /// lifecycle, FrameworkInitialize included.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
