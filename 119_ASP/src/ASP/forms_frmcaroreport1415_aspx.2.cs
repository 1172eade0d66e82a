/*
 * Builds the server-control tree for two annexure editing blocks of the report page and wires
 * their events to handlers on the page class. Each block is an UpdatePanel whose content template
 * emits an HTML table with a title label, a Close link, a GridView of editable rows, and Add Row,
 * Save and Reset buttons. Container builders call the child builders in render order and hand each
 * result to AddParsedSubObject between literal HTML fragments. Each named control is stored in its
 * page field as it is created. GridView10's cells come from item templates that are instantiated
 * once per row and filled by DataBinding handlers reading the current data item, while a scrolling
 * Panel hosts UpdatePanel5 and a ModalPopupExtender ties lnkbutton8 to the element divAnnexure8.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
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
    using AjaxControlToolkit;
    
    
    public partial class forms_frmcaroreport1415_aspx : global::Forms_frmCAROreport1415, System.Web.IHttpHandler {
        
        /// <summary>
        /// Creates GridView8 and assigns the page field at once, so GridView8 refers to this
        /// instance from here on. Because AutoGenerateColumns is off, only the columns added by
        /// __BuildControl__control181 appear. Each style object belongs to the grid and is passed
        /// to a helper that changes it in place. The DebuggerNonUserCode attribute on this and the
        /// other builders makes the debugger step over them when only user code is shown.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControlGridView8() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GridView8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The skin from the page's style sheet theme is applied before the assignments that
            // follow, so those assignments win wherever both set the same property. Calling this
            // later would let the skin override them.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GridView8";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 3;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            // FromArgb takes red, green and blue components, each 0 to 255, with full opacity.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            // 100 percent makes the grid as wide as the table cell that holds it, which spans
            // three columns in the block's layout.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            this.__BuildControl__control180(@__ctrl.AlternatingRowStyle);
            this.__BuildControl__control181(@__ctrl.Columns);
            this.__BuildControl__control198(@__ctrl.EditRowStyle);
            this.__BuildControl__control199(@__ctrl.FooterStyle);
            this.__BuildControl__control200(@__ctrl.HeaderStyle);
            this.__BuildControl__control201(@__ctrl.PagerStyle);
            this.__BuildControl__control202(@__ctrl.RowStyle);
            this.__BuildControl__control203(@__ctrl.SelectedRowStyle);
            // GridView8_RowDataBound runs for each row the grid creates while binding, header and
            // footer included, after that row's own controls have been data-bound.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GridView8_RowDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Add Row button for the first block, a fixed 65 pixels wide. A click posts back and runs
        /// btnAddRow8_Click. Because the button sits inside UpdatePanel5, the postback can refresh
        /// just that panel when partial rendering is enabled.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnAddRow8() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAddRow8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAddRow8";
            @__ctrl.Text = "Add Row";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnAddRow8_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button for the first block. A click posts back and runs btnsave8_Click; like the
        /// other buttons it is skinned before its own Text and Width are set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnsave8() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnsave8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnsave8";
            @__ctrl.Text = "Save";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnsave8_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reset button for the first block. A click posts back and runs btnReset8_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnReset8() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReset8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReset8";
            @__ctrl.Text = "Reset";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnReset8_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills UpdatePanel5's content container. Literal HTML fragments and server controls are
        /// added in the order they render, so the outer table opened in the first literal is closed
        /// only by the last one. Label4 and lnkCloseannexure8 sit in the header row, GridView8 in
        /// the next row, and the three buttons in a nested table below it. Reordering these calls
        /// changes the emitted HTML, and dropping a literal leaves the table markup unbalanced.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control179(System.Web.UI.Control __ctrl) {
            // The container is reached through IParserAccessor, so children are added the same way
            // the page parser adds parsed markup.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    <table width=""100%"" cellspacing=""1"" cellpadding=""0"" border=""0"" class=""tablebg"">
                        <tr class=""px12blackbold tablehd"">
                            <td align=""left"" colspan=""2"" style=""padding: 4px;"">
                                "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlLabel4();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            </td>
                            <td colspan=""2"" style=""padding: 4px;"" align=""right"">
                                "));
            System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.__BuildControllnkCloseannexure8();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            </td>
                        </tr>
                        
                        <tr>
                            <td colspan=""3"">
                                "));
            System.Web.UI.WebControls.GridView @__ctrl3;
            // GridView8 is created only when this template runs, so the GridView8 field is unset
            // until UpdatePanel5 instantiates its content.
            @__ctrl3 = this.__BuildControlGridView8();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                <bR> <table width=""85%"">
                                <tr>
                                <td style=""text-align:left"">
                                "));
            System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.__BuildControlbtnAddRow8();
            @__parser.AddParsedSubObject(@__ctrl4);
            // The non-breaking space keeps a visible gap between the Add Row and Save buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                                "));
            System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.__BuildControlbtnsave8();
            @__parser.AddParsedSubObject(@__ctrl5);
            // Another non-breaking space separates the Save and Reset buttons.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                &nbsp;\r\n                                "));
            System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.__BuildControlbtnReset8();
            @__parser.AddParsedSubObject(@__ctrl6);
            // This closing fragment ends the nested button table and then the outer table opened
            // at the start of the template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                \r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                "));
        }
        
        /// <summary>
        /// Creates UpdatePanel5 and hands it a compiled template that calls
        /// __BuildControl__control179. The panel's children are built when the panel instantiates
        /// that template, not during this call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel __BuildControlUpdatePanel5() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel5 = @__ctrl;
            // CompiledTemplateBuilder wraps the method as an ITemplate; each instantiation calls
            // __BuildControl__control179 with the panel's content container as the target.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control179));
            @__ctrl.ID = "UpdatePanel5";
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates Panel5 at 98 percent width and nests UpdatePanel5 between two whitespace
        /// literals. UpdatePanel5 itself is built at once as a child, while its contents still wait
        /// for its template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlPanel5() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel5 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Panel5";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(98D, System.Web.UI.WebControls.UnitType.Percentage);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "overflow: auto;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.UpdatePanel @__ctrl1;
            @__ctrl1 = this.__BuildControlUpdatePanel5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates lnkbutton8 with only an ID and no text or Click handler. Its role shown here is
        /// as the TargetControlID of ModalPopupExtender8.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControllnkbutton8() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkbutton8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkbutton8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds modal-popup behavior to the page. TargetControlID and PopupControlID are IDs looked
        /// up at run time, so renaming lnkbutton8 or divAnnexure8 breaks the link without any
        /// compile error. Clicking the target on the client shows the popup element, and the page
        /// behind it is covered by an element styled with the popup CSS class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender __BuildControlModalPopupExtender8() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.ModalPopupExtender8 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ModalPopupExtender8";
            @__ctrl.TargetControlID = "lnkbutton8";
            @__ctrl.BackgroundCssClass = "popup";
            @__ctrl.PopupControlID = "divAnnexure8";
            return @__ctrl;
        }
        
        /// <summary>
        /// Title label for the second block; __BuildControl__control204 places it in the header
        /// row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControlLabel5() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label5 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label5";
            @__ctrl.Text = "Annexure Detail of (10)";
            return @__ctrl;
        }
        
        /// <summary>
        /// Close link for the second block. Clicking it posts back and runs
        /// lnkCloseannexure10_Click; no client-side script is attached to it here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControllnkCloseannexure10() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkCloseannexure10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkCloseannexure10";
            @__ctrl.Text = "Close";
            @__ctrl.Click += new System.EventHandler(this.lnkCloseannexure10_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Alternating rows of GridView10 get a white background. The style object is the grid's
        /// own and is changed in place.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control205(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Builds the serial-number text of each row. The literal holds two static strings around
        /// one data-bound slot and renders them as static 0, bound 0, static 1. The slot stays
        /// empty until __DataBind__control209 fills it when the row binds.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control209() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // The arguments give the count of static strings, two, and of data-bound strings, one.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                                ");
            @__ctrl.SetStaticString(1, "\r\n                                                ");
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control209);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs while each row binds, with the row as the control's BindingContainer. The number
        /// shown is the row's DataItemIndex plus one, so data items 0, 1 and 2 show 1, 2 and 3. The
        /// cast throws if this literal is placed where the binding container is not an
        /// IDataItemContainer.
        /// </summary>
        public void __DataBind__control209(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString((Container.DataItemIndex + 1), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Hidden field hfdAnnexure10 carries each row's recordid through postbacks, since hidden
        /// inputs are posted with the form. Every row reuses the same ID, which stays unique on the
        /// page because each GridView row is its own naming container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControl__control210() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfdAnnexure10";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control210);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the hidden field for the row being bound.
        /// </summary>
        public void __DataBinding__control210(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.HiddenField)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // Eval is called on the page and reads recordid from the data item currently being
            // bound. Convert.ToString turns null or DBNull into an empty string, so a row without
            // a recordid holds an empty value.
            @__ctrl.Value = System.Convert.ToString(this.Eval("recordid"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Fills the S.No cell with the numbered literal first, then the hidden field, then
        /// trailing whitespace. The hidden field renders nothing visible, so the cell shows only
        /// the number.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control208(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl @__ctrl1;
            @__ctrl1 = this.__BuildControl__control209();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.HiddenField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control210();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// First GridView10 column, 3 percent wide and centered, holding the serial number and the
        /// hidden recordid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control207() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            // The template is instantiated once per row. It is given no value-extraction method,
            // so the grid extracts nothing from it for two-way binding.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control208), null);
            @__ctrl.HeaderText = "S.No";
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(3D, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row text box for who committed the fraud. None of the per-row controls is stored in
        /// a page field, because each row gets its own copy. MaxLength 200 is rendered as the
        /// input's maxlength, so the browser stops typing at 200 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control213() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtFraudDoneBy";
            @__ctrl.MaxLength = 200;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 320px;");
            @__ctrl.Wrap = true;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control213);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the bound item's FraudDoneBy value; a null or DBNull value leaves the box empty.
        /// </summary>
        public void __DataBinding__control213(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("FraudDoneBy"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Places txtFraudDoneBy in its cell between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control212(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControl__control213();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// Second column, 30 percent wide, showing txtFraudDoneBy centered under the header text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control211() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control212), null);
            @__ctrl.HeaderText = "Fraud Done By Employee/ Company";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(30D, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row Nature text box with the same 200-character limit and 320-pixel style width as
        /// the fraud-by box.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control216() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtNature";
            @__ctrl.MaxLength = 200;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 320px;");
            @__ctrl.Wrap = true;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control216);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the bound item's Nature value, empty for null or DBNull.
        /// </summary>
        public void __DataBinding__control216(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("Nature"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Places txtNature in its cell between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control215(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControl__control216();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// Third column, 30 percent wide, showing txtNature.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control214() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control215), null);
            @__ctrl.HeaderText = "Nature";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(30D, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row amount text box. The onkeypress attribute returns whatever the client function
        /// isnumeric3 returns, and a false return from an inline handler cancels the key in the
        /// browser. MaxLength 17 caps typed input at 17 characters.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControl__control219() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtAmountInvolved";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onkeypress", "return isnumeric3(event, this);");
            @__ctrl.MaxLength = 17;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 320px;");
            @__ctrl.Wrap = true;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control219);
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the bound AmountInvolved value through Convert.ToString with the current culture.
        /// If the field is numeric, 1500.5 shows as 1500.5 under a culture with a dot separator and
        /// as 1500,5 under one with a comma.
        /// </summary>
        public void __DataBinding__control219(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.TextBox)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("AmountInvolved"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Places txtAmountInvolved in its cell between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control218(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControl__control219();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// Fourth column, 30 percent wide, showing txtAmountInvolved.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control217() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control218), null);
            @__ctrl.HeaderText = "Amount Involved";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(30D, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row Remove image button. Its CommandArgument is filled from SRNo during binding, so
        /// imgActiontwo10_Click can tell from the sender which row was clicked. It carries SRNo,
        /// while the hidden field in the first column holds recordid.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton __BuildControl__control222() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgActiontwo10";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control222);
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgActiontwo10_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets the Remove button's argument for the row being bound.
        /// </summary>
        public void __DataBinding__control222(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.ImageButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // CommandArgument is kept in view state, so the value set here is still on the button
            // when its click is handled after postback, provided view state is enabled. A null or
            // DBNull SRNo gives an empty argument.
            @__ctrl.CommandArgument = System.Convert.ToString(this.Eval("SRNo"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Places the Remove button in its cell between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control221(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.ImageButton @__ctrl1;
            @__ctrl1 = this.__BuildControl__control222();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// Fifth and last column, 5 percent wide, holding the Remove button.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control220() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control221), null);
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(5D, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.HeaderText = "Remove";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds GridView10's five template columns in display order: S.No, Fraud Done By, Nature,
        /// Amount Involved and Remove. Each row's cells are indexed in the same order, 0 to 4, so
        /// any code that reads cells by position depends on this order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control206(System.Web.UI.WebControls.DataControlFieldCollection __ctrl) {
            System.Web.UI.WebControls.TemplateField @__ctrl1;
            @__ctrl1 = this.__BuildControl__control207();
            __ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.TemplateField @__ctrl2;
            @__ctrl2 = this.__BuildControl__control211();
            __ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.TemplateField @__ctrl3;
            @__ctrl3 = this.__BuildControl__control214();
            __ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.TemplateField @__ctrl4;
            @__ctrl4 = this.__BuildControl__control217();
            __ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.TemplateField @__ctrl5;
            @__ctrl5 = this.__BuildControl__control220();
            __ctrl.Add(@__ctrl5);
        }
        
        /// <summary>
        /// Edit-row background for GridView10, set in place on the grid's style.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control223(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
        }
        
        /// <summary>
        /// Footer row style: colored background with bold white text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control224(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            __ctrl.ForeColor = System.Drawing.Color.White;
            __ctrl.Font.Bold = true;
        }
        
        /// <summary>
        /// Header row style: the same colors and bold text as the footer.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control225(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            __ctrl.Font.Bold = true;
            __ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Pager row style: a darker background with white, centered content.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control226(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
            __ctrl.ForeColor = System.Drawing.Color.White;
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Background for ordinary data rows; alternating rows use white instead.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control227(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
        }
        
        /// <summary>
        /// Selected-row style: lighter background with bold text in the grid's default text color.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control228(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(209)), ((int)(221)), ((int)(241)));
            __ctrl.Font.Bold = true;
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
        }
        
        /// <summary>
        /// Creates GridView10 with the same settings as GridView8: assign the field, apply the
        /// skin, then set explicit values. Only the five columns from __BuildControl__control206
        /// appear. No data source is set here, so rows appear once the page assigns one and calls
        /// DataBind.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControlGridView10() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GridView10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GridView10";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            @__ctrl.CellPadding = 3;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
            @__ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            // Each helper receives one of the grid's style objects and sets it in place; the
            // column collection is filled the same way.
            this.__BuildControl__control205(@__ctrl.AlternatingRowStyle);
            this.__BuildControl__control206(@__ctrl.Columns);
            this.__BuildControl__control223(@__ctrl.EditRowStyle);
            this.__BuildControl__control224(@__ctrl.FooterStyle);
            this.__BuildControl__control225(@__ctrl.HeaderStyle);
            this.__BuildControl__control226(@__ctrl.PagerStyle);
            this.__BuildControl__control227(@__ctrl.RowStyle);
            this.__BuildControl__control228(@__ctrl.SelectedRowStyle);
            // GridView10_RowDataBound runs for each row created while binding, after that row's
            // template controls have had their DataBinding handlers run.
            @__ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GridView10_RowDataBound);
            return @__ctrl;
        }
        
        /// <summary>
        /// Add Row button for the second block. A click posts back and runs btnAddRow10_Click,
        /// refreshing UpdatePanel6 when partial rendering is enabled.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnAddRow10() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAddRow10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnAddRow10";
            @__ctrl.Text = "Add Row";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnAddRow10_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Save button for the second block. A click posts back and runs btnsave10_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnsave10() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnsave10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnsave10";
            @__ctrl.Text = "Save";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnsave10_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reset button for the second block. A click posts back and runs btnReset10_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnReset10() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReset10 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnReset10";
            @__ctrl.Text = "Reset";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65D, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnReset10_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second block with the same layout as __BuildControl__control179: Label5 and
        /// lnkCloseannexure10 in the header row, GridView10 below, and the three buttons in a
        /// nested table. All children are added in render order, so the literal fragments must stay
        /// in sequence to keep the table markup balanced.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control204(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                    <table width=""100%"" cellspacing=""1"" cellpadding=""0"" border=""0"" class=""tablebg"">
                        <tr class=""px12blackbold tablehd"">
                            <td align=""left"" colspan=""2"" style=""padding: 4px;"">
                                "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControlLabel5();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            </td>
                            <td colspan=""2"" style=""padding: 4px;"" align=""right"">
                                "));
            System.Web.UI.WebControls.LinkButton @__ctrl2;
            @__ctrl2 = this.__BuildControllnkCloseannexure10();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            </td>
                        </tr>
                        
                        <tr>
                            <td colspan=""3"">
                                "));
            System.Web.UI.WebControls.GridView @__ctrl3;
            // GridView10 and its buttons exist only after UpdatePanel6 instantiates this template,
            // so their fields are unset before then.
            @__ctrl3 = this.__BuildControlGridView10();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                <bR> <table width=""85%"">
                                <tr>
                                <td style=""text-align:left"">
                                "));
            System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.__BuildControlbtnAddRow10();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                                "));
            System.Web.UI.WebControls.Button @__ctrl5;
            @__ctrl5 = this.__BuildControlbtnsave10();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                &nbsp;\r\n                                "));
            System.Web.UI.WebControls.Button @__ctrl6;
            @__ctrl6 = this.__BuildControlbtnReset10();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                \r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                "));
        }
        
        /// <summary>
        /// Creates UpdatePanel6, whose content is built by __BuildControl__control204 when the
        /// panel instantiates its template rather than during this call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel __BuildControlUpdatePanel6() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel6 = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control204));
            @__ctrl.ID = "UpdatePanel6";
            return @__ctrl;
        }
    }
}
