/*
 * Builds the company mapping page's control tree in code and serves each request through the
 * page's own handler. FrameworkInitialize sets the theme, points the page at the shared string
 * resource, builds the tree and attaches the file dependencies. The tree fills the master page's
 * "head" and "ContentPlaceHolder1" regions. The second region holds a four-column GridView and a
 * button whose click goes to btnMapping_Click in the base class. Three static fields hold the
 * string resource and dependency list; the first constructor call loads them and later instances
 * reuse them. The __ASP factory class has seven static creators, each returning a new page
 * instance of one type.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Linq.Expressions;
    using System.Data.SqlClient;
    using System.Data.Linq;
    using DbLayer;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Page class for the company mapping screen. It builds its control tree in code, on top of the
    /// Admin_DalsanexIMSMapping code-behind, and also serves itself as the HTTP handler for the
    /// request.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class admin_exbaceimsmapping_aspx : Admin_DalsanexIMSMapping, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first constructor has loaded the string resource and dependency
        /// list into the two fields below. Later constructions skip that block and reuse the stored
        /// values, which all instances of this type share.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// String resource read once by ReadStringResource. FrameworkInitialize passes it to
        /// SetStringResourcePointer before the tree is built, because the ContentPlaceHolder1
        /// content reads its opening markup from this resource.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the four files this page depends on: the .aspx, the master page and both
        /// code-behind files. FrameworkInitialize attaches it to every instance through
        /// AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public admin_exbaceimsmapping_aspx() {
            string[] dependencies;
            // Set outside the one-time block so every instance, not just the first, carries its
            // own path.
            this.AppRelativeVirtualPath = "~/Admin/DalsanexIMSMapping.aspx";
            if ((admin_exbaceimsmapping_aspx.@__initialized == false)) {
                // The flag is set only after both fields are filled. If a step before it throws,
                // the flag stays false and the next construction runs the whole block again.
                admin_exbaceimsmapping_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/Admin/DalsanexIMSMapping.aspx";
                dependencies[1] = "~/Admin/AdminMaster.master";
                dependencies[2] = "~/Admin/AdminMaster.master.cs";
                dependencies[3] = "~/Admin/DalsanexIMSMapping.aspx.cs";
                admin_exbaceimsmapping_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                admin_exbaceimsmapping_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Fills the master page's "head" region with a single line break, so this page adds
        /// nothing else to the head.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Centers the empty-data row both ways, so the "No Record Found for Mapping" text appears
        /// in the middle of the row when the grid has no rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }
        
        /// <summary>
        /// First footer style. control27 is applied to the same FooterStyle right after it with the
        /// same color, bold font and white text, so the footer ends up looking as this method sets
        /// it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(73)), ((int)(175)), ((int)(205)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// White background for every second data row, set against the light RowStyle from
        /// control30, so the grid shows alternating stripes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Creates the literal shown in each S.No. cell. The arguments give two static strings and
        /// one bound string. At render they are written interleaved as static 0, bound 0, static 1,
        /// so the row number sits between the two whitespace runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control8() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
                @__ctrl.TemplateControl = this;
                
                @__ctrl.SetStaticString(0, "\r\n                                ");
                @__ctrl.SetStaticString(1, "\r\n                            ");
                @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control8);
                return @__ctrl;
        }
        
        /// <summary>
        /// Runs when the row binds. DataItemIndex counts from zero within the bound data, so the
        /// number shown is one more: the first row shows 1 and the fifth row shows 5. The number is
        /// formatted with the current culture, which InitializeCulture sets during the tree build.
        /// </summary>
        public void @__DataBind__control8(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            System.Web.UI.IDataItemContainer BindingContainer;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // The cast requires the literal to sit inside a data-bound row such as a GridViewRow;
            // placed anywhere else, it throws InvalidCastException.
            BindingContainer = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(((int)(BindingContainer.DataItemIndex + 1)), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Item template body for the S.No. column. It runs once per data row and builds a new
        /// literal each time, so every row binds its own number.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            System.Web.UI.IParserAccessor @__parser;
            @__ctrl1 = this.@__BuildControl__control8();
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Header style helper for the S.No. column. It repeats the center alignment and 5% width
        /// that control6 sets directly, and it runs after those assignments, so its values win if
        /// the two places ever differ.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
        }
        
        /// <summary>
        /// Item style helper for the S.No. column with the same values as the direct ItemStyle
        /// assignments in control6. Because it runs after them, editing only those assignments has
        /// no effect.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
        }
        
        /// <summary>
        /// Builds the S.No. column: a template field whose cells show the row number from control8
        /// and whose header and cells are centered at 5% of the grid's width.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control6() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
                // The template is rebuilt for each row through control7. The null second argument
                // means no values are extracted back from the row for two-way binding.
                @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7), null);
                @__ctrl.HeaderText = "S.No.";
                @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
                @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
                @__ctrl.ItemStyle.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
                this.@__BuildControl__control9(@__ctrl.HeaderStyle);
                this.@__BuildControl__control10(@__ctrl.ItemStyle);
                return @__ctrl;
        }
        
        /// <summary>
        /// Label for the company id in each row. Every row gets a label with the same ID, but
        /// GridView rows are naming containers, so the IDs stay unique per row and a row's
        /// FindControl("lblCompanyID") returns that row's own label.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control13() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
                @__ctrl.TemplateControl = this;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "lblCompanyID";
                @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control13);
                return @__ctrl;
        }
        
        /// <summary>
        /// Sets the label text when its row binds. Convert.ToString turns a null or DBNull value
        /// into an empty string, so a missing id shows as a blank cell instead of failing.
        /// </summary>
        public void @__DataBinding__control13(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            System.Web.UI.IDataItemContainer BindingContainer;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            BindingContainer = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // Eval resolves "dalsanexCompanyID" by name on the bound item. Renaming the source
            // column without changing this string fails at bind time.
            @__ctrl.Text = System.Convert.ToString(this.Eval("dalsanexCompanyID"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Item template body for the CompanyID column: whitespace, the id label, then whitespace.
        /// The literals affect only the spacing of the rendered markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            System.Web.UI.WebControls.Label @__ctrl1;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            @__ctrl1 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        /// <summary>
        /// Header and item style helpers for the CompanyID column. Both repeat the center alignment
        /// that control11 sets directly and run after it, so they decide the final value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Builds the CompanyID column; its cells come from control12 and show the
        /// dalsanexCompanyID field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control11() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
                @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control12), null);
                @__ctrl.HeaderText = "CompanyID";
                @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                this.@__BuildControl__control14(@__ctrl.HeaderStyle);
                this.@__BuildControl__control15(@__ctrl.ItemStyle);
                return @__ctrl;
        }
        
        /// <summary>
        /// Label for the company name in each row. Like lblCompanyID, its ID repeats per row under
        /// each row's naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control18() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
                @__ctrl.TemplateControl = this;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "lblCompanyName";
                @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control18);
                return @__ctrl;
        }
        
        /// <summary>
        /// Follows the same binding and empty-value rules as the CompanyID label, reading the
        /// scompanyName field.
        /// </summary>
        public void @__DataBinding__control18(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            System.Web.UI.IDataItemContainer BindingContainer;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            BindingContainer = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("scompanyName"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Item template body for the Company Name column, laid out like control12.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            System.Web.UI.WebControls.Label @__ctrl1;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            @__ctrl1 = this.@__BuildControl__control18();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control19(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control20(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Builds the Company Name column from control17, centered in both header and cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control16() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
                @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control17), null);
                @__ctrl.HeaderText = "Company Name";
                @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                this.@__BuildControl__control19(@__ctrl.HeaderStyle);
                this.@__BuildControl__control20(@__ctrl.ItemStyle);
                return @__ctrl;
        }
        
        /// <summary>
        /// Label for the IMS Mapping column. Its ID is lblMobileNo while its text comes from the
        /// IMSMapped field, so code that looks this label up by ID must use lblMobileNo.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control23() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
                @__ctrl.TemplateControl = this;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "lblMobileNo";
                @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control23);
                return @__ctrl;
        }
        
        /// <summary>
        /// IMSMapped is turned into text with the current culture, and a null or DBNull value shows
        /// as an empty label.
        /// </summary>
        public void @__DataBinding__control23(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            System.Web.UI.IDataItemContainer BindingContainer;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            BindingContainer = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("IMSMapped"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control22(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            System.Web.UI.WebControls.Label @__ctrl1;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            @__ctrl1 = this.@__BuildControl__control23();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control25(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Builds the IMS Mapping column from control22; it is the last column added, at index 3.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField @__BuildControl__control21() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
                @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control22), null);
                @__ctrl.HeaderText = "IMS Mapping";
                @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                this.@__BuildControl__control24(@__ctrl.HeaderStyle);
                this.@__BuildControl__control25(@__ctrl.ItemStyle);
                return @__ctrl;
        }
        
        /// <summary>
        /// Adds the four template columns in display order. Their positions are also the cell
        /// indexes in each row: S.No. 0, CompanyID 1, Company Name 2, IMS Mapping 3. Reordering
        /// these calls shifts any code that reads cells by index.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.TemplateField @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.TemplateField @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl4);
        }
        
        /// <summary>
        /// Background for the row at the grid's EditIndex while it is in edit mode.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control26(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
        }
        
        /// <summary>
        /// Second footer style, applied after control3 to the same FooterStyle. RGB 73, 175, 205 is
        /// the same color as the #49afcd inline background on btnMapping, so footer, header and
        /// button share one color.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control27(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(73)), ((int)(175)), ((int)(205)));
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }
        
        /// <summary>
        /// Header style: the same blue with bold white text as the footer.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control28(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(73)), ((int)(175)), ((int)(205)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Pager row style. It shows only once paging is turned on, and this grid does not set
        /// AllowPaging.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control29(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Background of ordinary data rows; alternating rows take control4's white instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control30(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
        }
        
        /// <summary>
        /// Style for the row at SelectedIndex: light blue background with bold dark text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control31(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(209)), ((int)(221)), ((int)(241)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
        }
        
        /// <summary>
        /// Creates the grid and assigns it to the gridMapping field first, so the code-behind
        /// reaches the same object the page renders. AutoGenerateColumns is off, so only the four
        /// template columns show and any other fields of the bound data are not displayed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView @__BuildControlgridMapping() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
                this.gridMapping = @__ctrl;
                @__ctrl.TemplateControl = this;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "gridMapping";
                @__ctrl.AutoGenerateColumns = false;
                @__ctrl.CellPadding = 3;
                @__ctrl.CellSpacing = 3;
                // Shown in place of the rows when the bound data has no rows; control2 centers
                // this empty-data row.
                @__ctrl.EmptyDataText = "No Record Found for Mapping";
                @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
                @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
                @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
                // The style helpers run in this order on the grid's own style objects. Where two
                // set the same property, as control3 and control27 do on FooterStyle, the later
                // call wins.
                this.@__BuildControl__control2(@__ctrl.EmptyDataRowStyle);
                this.@__BuildControl__control3(@__ctrl.FooterStyle);
                this.@__BuildControl__control27(@__ctrl.FooterStyle);
                this.@__BuildControl__control4(@__ctrl.AlternatingRowStyle);
                this.@__BuildControl__control5(@__ctrl.Columns);
                this.@__BuildControl__control26(@__ctrl.EditRowStyle);
                this.@__BuildControl__control28(@__ctrl.HeaderStyle);
                this.@__BuildControl__control29(@__ctrl.PagerStyle);
                this.@__BuildControl__control30(@__ctrl.RowStyle);
                this.@__BuildControl__control31(@__ctrl.SelectedRowStyle);
                return @__ctrl;
        }
        
        /// <summary>
        /// Creates the mapping button and stores it in btnMapping. Its Click goes to
        /// btnMapping_Click in the base class, which runs on the postback caused by pressing the
        /// button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnMapping() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
                this.btnMapping = @__ctrl;
                @__ctrl.TemplateControl = this;
                @__ctrl.ApplyStyleSheetSkin(this);
                @__ctrl.ID = "btnMapping";
                @__ctrl.Text = "IMS Mapping";
                ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "background-color:#49afcd");
                @__ctrl.Click += new System.EventHandler(this.btnMapping_Click);
                return @__ctrl;
        }
        
        /// <summary>
        /// Fills ContentPlaceHolder1. Controls are added in render order: opening markup from the
        /// string resource, the grid, markup that closes the grid's cell and row and opens a
        /// centered cell, the button, then markup that closes the row and the table. The closing
        /// tags here must match what the resource text opens.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser;
            System.Web.UI.WebControls.GridView @__ctrl1;
            System.Web.UI.WebControls.Button @__ctrl2;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The text is read from the string resource by offset and length, so it depends on
            // SetStringResourcePointer having run in FrameworkInitialize. The final true marks
            // that text as ASCII only.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2991, 294, true));
            @__ctrl1 = this.@__BuildControlgridMapping();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n\r\n        <tr><td align=\"center\" >"));
            @__ctrl2 = this.@__BuildControlbtnMapping();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td></tr>\r\n    </table>\r\n"));
        }
        
        /// <summary>
        /// Sets page-level options, then registers the two content templates. MasterPageFile and
        /// Theme are set here, inside FrameworkInitialize, because both must be in place before the
        /// PreInit stage ends. ViewStateEncryptionMode.Always encrypts the view state on every
        /// response.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(admin_exbaceimsmapping_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Admin/AdminMaster.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Runs before any content is built, so culture-sensitive formatting such as the S.No.
            // numbers uses the culture it sets.
            @__ctrl.InitializeCulture();
            // The keys must match ContentPlaceHolder IDs in AdminMaster.master; each template is
            // instantiated into the placeholder with the matching ID.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser;
            @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Only whitespace is added at the top level, since a content page may hold nothing but
            // Content regions and whitespace there.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Runs before the page's lifecycle events, and the order matters. The stylesheet theme is
        /// set before the base call, the string resource pointer before the tree that reads from
        /// it, and the tree before the dependencies are attached. ValidateInput turns on request
        /// validation, so reading form, query string or cookie values that contain markup-like
        /// content throws HttpRequestValidationException.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(admin_exbaceimsmapping_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(admin_exbaceimsmapping_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 477931933;
        }
        
        /// <summary>
        /// IHttpHandler entry point; it passes the context straight to the Page implementation,
        /// which runs the full page lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    
    using ASP;
    
    /// <summary>
    /// Holds one creator per page type. Each creator returns a new instance on every call and keeps
    /// no state, and the private constructor stops the class itself from being created.
    /// </summary>
    internal class FastObjectFactory_app_web_x0j8u4cd {
        
        private FastObjectFactory_app_web_x0j8u4cd() {
        }
        
        private static object Create_ASP_admin_changeusercin_aspx() {
            return new admin_changeusercin_aspx();
        }
        
        private static object Create_ASP_admin_adminhome_aspx() {
            return new admin_adminhome_aspx();
        }
        
        private static object Create_ASP_admin_changepassword_aspx() {
            return new admin_changepassword_aspx();
        }
        
        private static object Create_ASP_admin_exbaceimsmapping_aspx() {
            return new admin_exbaceimsmapping_aspx();
        }
        
        private static object Create_ASP_admin_usermaster_aspx() {
            return new admin_usermaster_aspx();
        }
        
        private static object Create_ASP_admin_resetfailedloginsession_aspx() {
            return new admin_resetfailedloginsession_aspx();
        }
        
        private static object Create_ASP_admin_onlinebackup_aspx() {
            return new admin_onlinebackup_aspx();
        }
    }
}
