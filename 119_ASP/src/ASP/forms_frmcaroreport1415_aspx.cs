#pragma warning disable 1591

namespace ASP {
    using AjaxControlToolkit;
    using AjaxControlToolkit.HTMLEditor;
    using AjaxControlToolkit.HTMLEditor.ToolbarButton;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.HtmlControls;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public partial class forms_frmcaroreport1415_aspx : global::Forms_frmCAROreport1415, System.Web.IHttpHandler {
        
        /// <summary>
        /// Makes a trigger that points at btnReport by ID string only. The owning UpdatePanel
        /// resolves that ID at run time, so renaming btnReport in the markup without changing this
        /// string makes the trigger fail to find its control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.PostBackTrigger __BuildControl__control43() {
            System.Web.UI.PostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.PostBackTrigger();
            // A PostBackTrigger makes a click on btnReport post back the whole page instead of
            // refreshing only the panel's content asynchronously.
            @__ctrl.ControlID = "btnReport";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the single btnReport trigger to the trigger collection it is handed. The
        /// UPMGT8panel builder calls it with that panel's Triggers collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control42(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.PostBackTrigger __ctrl1;
            __ctrl1 = this.__BuildControl__control43();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// Creates UPMGT8panel and stores it in its field so page code can reach it. Its content is
        /// not built here: the panel runs __BuildControl__control2 through the template builder
        /// when it instantiates its content template. The btnReport trigger is attached last.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel __BuildControlUPMGT8panel() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UPMGT8panel = @__ctrl;
            @__ctrl.TemplateControl = this;
            // CompiledTemplateBuilder wraps the builder method, so the content controls are
            // created each time the template is instantiated rather than at this point.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            @__ctrl.ID = "UPMGT8panel";
            this.__BuildControl__control42(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// A Literal renders its text with no wrapping element. "Question:" therefore appears
        /// directly before lblQuestionId inside the cell opened by the preceding markup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControlltQuestionNo() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltQuestionNo = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ltQuestionNo";
            @__ctrl.Text = "Question:";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts with empty text, so nothing shows after the "Question:" literal until something
        /// assigns Text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblQuestionId() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblQuestionId = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The skin is applied before ID, Text and the other properties are set. Values
            // assigned afterwards therefore override anything the theme's skin sets for the same
            // properties.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblQuestionId";
            @__ctrl.Text = "";
            return @__ctrl;
        }
        
        /// <summary>
        /// The Close link posts back and runs lnkClosePopup_Click. The handler name differs from
        /// the control ID, so search for that name when changing its behaviour.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControllnkClose() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkClose = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkClose";
            @__ctrl.Text = "Close";
            @__ctrl.Click += new System.EventHandler(this.lnkClosePopup_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets a white background for alternating grid rows. It contrasts with the tinted RowStyle
        /// set in __BuildControl__control63, so consecutive rows alternate between the two colours.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control45(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Creates the S.No. cell content. DataBoundLiteralControl(2, 1) holds two static strings
        /// and one bound string and renders them interleaved as static 0, bound 0, static 1, so the
        /// row number sits between two runs of whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control49() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(2, 1);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                                ");
            @__ctrl.SetStaticString(1, "\r\n                                            ");
            // The number is filled only when the grid data-binds. Before binding, the bound slot
            // is empty and only the whitespace renders.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control49);
            return @__ctrl;
        }
        
        /// <summary>
        /// The binding container is the grid row, and DataItemIndex is zero-based, hence the + 1.
        /// For example, the third bound row has index 2 and shows "3". The integer is formatted
        /// with the current culture.
        /// </summary>
        public void __DataBind__control49(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(Container.DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// The S.No. item template runs this once per row, so every row cell receives its own
        /// literal instance, appended as that cell's only child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control48(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control49();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
        }
        
        /// <summary>
        /// Defines the S.No. column. The null second argument to CompiledBindableTemplateBuilder
        /// means the template extracts no values back for two-way binding.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control47() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control48), null);
            @__ctrl.HeaderText = "S.No.";
            // The header width (3%) and item width (5%) are set separately for cells of the same
            // column.
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(3, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds one row's "Select Answer" button showing Fav.gif. CausesValidation is false, so
        /// the click skips page validation before imgCopyData_click runs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton __BuildControl__control52() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgCopyData";
            @__ctrl.ImageUrl = "~/Images/Fav.gif";
            @__ctrl.ToolTip = "Select Answer";
            @__ctrl.CausesValidation = false;
            // Hooks the per-row binding that fills CommandArgument and the custom attributes from
            // the row's data item.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control52);
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgCopyData_click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when the row binds. For a row with SuggestionnID 12 and QuestionId 7, it sets
        /// CommandArgument to "12" and renders HeadingsId="7" and myname="7", plus IsForAll, as
        /// attributes on the button's HTML element.
        /// </summary>
        public void __DataBinding__control52(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.ImageButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            // Eval reads a named column from the row being bound. The names, including the
            // spelling SuggestionnID, must match the data source exactly or binding throws. A null
            // or DBNull value becomes an empty string through Convert.ToString.
            @__ctrl.CommandArgument = System.Convert.ToString(Eval("SuggestionnID"), System.Globalization.CultureInfo.CurrentCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("HeadingsId", System.Convert.ToString(Eval("QuestionId"), System.Globalization.CultureInfo.CurrentCulture));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("IsForAll", System.Convert.ToString(Eval("IsForAll"), System.Globalization.CultureInfo.CurrentCulture));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("myname", System.Convert.ToString(Eval("QuestionId"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Builds the "Edit Answer" button for a row, showing iconEdit.gif. It skips validation and
        /// posts to imgSelectSuggestion_click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton __BuildControl__control53() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgSelectSuggestion";
            @__ctrl.ImageUrl = "~/Images/iconEdit.gif";
            @__ctrl.ToolTip = "Edit Answer";
            @__ctrl.CausesValidation = false;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control53);
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgSelectSuggestion_click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the same CommandArgument, HeadingsId and IsForAll values as the select button's
        /// binding, but adds no myname attribute.
        /// </summary>
        public void __DataBinding__control53(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.ImageButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.CommandArgument = System.Convert.ToString(Eval("SuggestionnID"), System.Globalization.CultureInfo.CurrentCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("HeadingsId", System.Convert.ToString(Eval("QuestionId"), System.Globalization.CultureInfo.CurrentCulture));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("IsForAll", System.Convert.ToString(Eval("IsForAll"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Builds the "Delete Answer" button. The OnClientClick script returns the confirm result,
        /// and a false return cancels the submit, so imgDeleteSuggestions_click runs only after the
        /// user presses OK.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton __BuildControl__control54() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgDeleteSuggestions";
            @__ctrl.ImageUrl = "~/Images/delete.png";
            @__ctrl.OnClientClick = "return confirm(\'Are you sure to delete?\')";
            @__ctrl.ToolTip = "Delete Answer";
            @__ctrl.CausesValidation = false;
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control54);
            @__ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgDeleteSuggestions_click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Binds the delete button's command argument and attributes like the other action buttons,
        /// then decides per row whether the button exists on the page at all.
        /// </summary>
        public void __DataBinding__control54(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.ImageButton)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.CommandArgument = System.Convert.ToString(Eval("SuggestionnID"), System.Globalization.CultureInfo.CurrentCulture);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("HeadingsId", System.Convert.ToString(Eval("QuestionId"), System.Globalization.CultureInfo.CurrentCulture));
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("IsForAll", System.Convert.ToString(Eval("IsForAll"), System.Globalization.CultureInfo.CurrentCulture));
            // Display must hold a boolean in every row. Null, DBNull or a non-boolean value such
            // as the integer 1 makes this cast throw during binding. False hides the button, and
            // hidden controls are not rendered, so that row offers no delete action.
            @__ctrl.Visible = ((bool)(Eval("Display")));
        }
        
        /// <summary>
        /// A per-row hidden field holding the row's IsForAll value. Its value is posted back with
        /// the form, so it is available on the next request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControl__control55() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfdIsForAll";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control55);
            return @__ctrl;
        }
        
        /// <summary>
        /// Copies IsForAll into the hidden field's value as a culture-formatted string. A null or
        /// DBNull value becomes an empty string.
        /// </summary>
        public void __DataBinding__control55(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.HiddenField)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Value = System.Convert.ToString(Eval("IsForAll"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Builds the Action cell in a fixed order: select, edit, delete, then the hidden field,
        /// separated by whitespace literals. Every row gets its own instances with the same IDs;
        /// the grid row acts as a naming container, so their client IDs still differ between rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control51(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.ImageButton __ctrl1;
            __ctrl1 = this.__BuildControl__control52();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.ImageButton __ctrl2;
            __ctrl2 = this.__BuildControl__control53();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.ImageButton __ctrl3;
            __ctrl3 = this.__BuildControl__control54();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            System.Web.UI.WebControls.HiddenField __ctrl4;
            __ctrl4 = this.__BuildControl__control55();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                               \r\n                                            "));
        }
        
        /// <summary>
        /// Defines the Action column: items left-aligned at 8% width, header centred.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control50() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control51), null);
            @__ctrl.HeaderText = "Action";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(8, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// Despite its ID, lnkSuggestions is a Label, not a link, so it shows the answer text
        /// without posting back.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControl__control58() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkSuggestions";
            @__ctrl.ToolTip = "Answer";
            @__ctrl.CssClass = "formtxt";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control58);
            return @__ctrl;
        }
        
        /// <summary>
        /// Puts the row's Answers column into the label text. A null or DBNull value shows as
        /// empty.
        /// </summary>
        public void __DataBinding__control58(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container;
            Container = ((System.Web.UI.IDataItemContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(Eval("Answers"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        /// <summary>
        /// Item template for the Suggested Answers column: whitespace, the answer label,
        /// whitespace.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control57(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                \r\n                                                "));
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControl__control58();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
        }
        
        /// <summary>
        /// Defines the Suggested Answers column with items at 80% width, the widest of the three
        /// columns.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control56() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control57), null);
            @__ctrl.HeaderText = "Suggested Answers";
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.ItemStyle.Width = new System.Web.UI.WebControls.Unit(80, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return @__ctrl;
        }
        
        /// <summary>
        /// The order of the Add calls is the column order, left to right: S.No., Action, Suggested
        /// Answers. The item widths total 5 + 8 + 80 = 93 percent.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control46(System.Web.UI.WebControls.DataControlFieldCollection @__ctrl) {
            System.Web.UI.WebControls.TemplateField __ctrl1;
            __ctrl1 = this.__BuildControl__control47();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.WebControls.TemplateField __ctrl2;
            __ctrl2 = this.__BuildControl__control50();
            @__ctrl.Add(__ctrl2);
            System.Web.UI.WebControls.TemplateField __ctrl3;
            __ctrl3 = this.__BuildControl__control56();
            @__ctrl.Add(__ctrl3);
        }
        
        /// <summary>
        /// EditRowStyle uses the same colour as RowStyle, so a row in edit mode looks like an
        /// ordinary row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control59(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
        }
        
        /// <summary>
        /// The footer style uses the same background and bold white text as the header style below,
        /// so the two bands look alike.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control60(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.Font.Bold = true;
        }
        
        /// <summary>
        /// Header row style, matching the footer.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control61(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Pager style: a darker background with white, centred text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control62(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// RowStyle has the same tint as EditRowStyle and alternates with the white
        /// AlternatingRowStyle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control63(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
        }
        
        /// <summary>
        /// The selected row gets a lighter blue-grey background and bold dark text to stand out
        /// from normal rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control64(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(209)), ((int)(221)), ((int)(241)));
            @__ctrl.Font.Bold = true;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
        }
        
        /// <summary>
        /// Builds GrdCaroSuggestions and stores it in its field. AutoGenerateColumns is false, so
        /// only the three template columns appear whatever columns the data source has. The styles
        /// are applied through the helper methods after the columns are added.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControlGrdCaroSuggestions() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.GrdCaroSuggestions = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "GrdCaroSuggestions";
            @__ctrl.CellPadding = 4;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            // When the bound data has no rows, the grid renders this text in place of the rows.
            @__ctrl.EmptyDataText = " Record Not Found ";
            @__ctrl.AutoGenerateColumns = false;
            @__ctrl.EnableModelValidation = true;
            this.__BuildControl__control45(@__ctrl.AlternatingRowStyle);
            this.__BuildControl__control46(@__ctrl.Columns);
            this.__BuildControl__control59(@__ctrl.EditRowStyle);
            this.__BuildControl__control60(@__ctrl.FooterStyle);
            this.__BuildControl__control61(@__ctrl.HeaderStyle);
            this.__BuildControl__control62(@__ctrl.PagerStyle);
            this.__BuildControl__control63(@__ctrl.RowStyle);
            this.__BuildControl__control64(@__ctrl.SelectedRowStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// A hidden field with no initial value. Whatever value it holds is posted back with the
        /// form, so a value set during one request is available on the next postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfdSuggestionId() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfdSuggestionId = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfdSuggestionId";
            return @__ctrl;
        }
        
        /// <summary>
        /// Both radio buttons share the group name CompanyType, so the browser lets only one be
        /// checked. "Change in selected Company" starts checked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RadioButton __BuildControlrdbSelectedCompany() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.rdbSelectedCompany = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rdbSelectedCompany";
            @__ctrl.Text = "Change in selected Company";
            @__ctrl.Checked = true;
            @__ctrl.GroupName = "CompanyType";
            return @__ctrl;
        }
        
        /// <summary>
        /// The alternative choice in the CompanyType group. It starts unchecked because its partner
        /// is checked by default.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RadioButton __BuildControlrdbAllCompany() {
            System.Web.UI.WebControls.RadioButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.RadioButton();
            this.rdbAllCompany = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "rdbAllCompany";
            @__ctrl.Text = "Change in All Companies";
            @__ctrl.GroupName = "CompanyType";
            return @__ctrl;
        }
        
        /// <summary>
        /// A multi-line text box renders as a textarea. The raw Style attribute sets its width to
        /// 85% and height to 80px, and Wrap lets lines wrap.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtsuggestion() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtsuggestion = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtsuggestion";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 85%;\r\n                                                height: 80px;");
            @__ctrl.Wrap = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// btnNew is the only one of the three action buttons visible at first. It skips validation
        /// and runs btnNew_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnNew() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnNew = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnNew";
            @__ctrl.Text = "New";
            @__ctrl.CausesValidation = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnNew_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Save starts hidden. Invisible controls are not rendered, so it cannot be clicked until
        /// code sets Visible to true.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnsave = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnsave";
            @__ctrl.Text = "Save";
            @__ctrl.CausesValidation = false;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.btnsave_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel also starts hidden, for the same reason as Save, and runs
        /// btnCancelSuggestion_Click when shown and clicked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlbtnCancelSuggestion() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCancelSuggestion = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnCancelSuggestion";
            @__ctrl.Text = "Cancel";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(65, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Visible = false;
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btnCancelSuggestion_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// A hidden field with no initial value whose content round-trips through postbacks like
        /// hfdSuggestionId.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfdQuestionIdFornull() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfdQuestionIdFornull = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hfdQuestionIdFornull";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the content of UpdatePanel2. Controls are appended in call order, and that order
        /// is the render order. The literal fragments between them open and close table rows and
        /// cells around each control, so reordering or dropping a control call while keeping the
        /// literals leaves the table markup unbalanced.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control44(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // A resource-based literal takes a block of static markup from the page's resource
            // text. The three arguments select that block; they must stay in step with the
            // resource itself.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(30435, 317, true));
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControlltQuestionNo();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.Label __ctrl2;
            __ctrl2 = this.__BuildControllblQuestionId();
            @__parser.AddParsedSubObject(__ctrl2);
            // Closes the question cell and opens a right-aligned cell spanning two columns that
            // holds the Close link.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                            <td colspan=\"2\" style=\"padding: 4px;\" align=\"right\">\r\n                                "));
            System.Web.UI.WebControls.LinkButton __ctrl3;
            __ctrl3 = this.__BuildControllnkClose();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(30752, 407, true));
            System.Web.UI.WebControls.GridView __ctrl4;
            __ctrl4 = this.__BuildControlGrdCaroSuggestions();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.HiddenField __ctrl5;
            __ctrl5 = this.__BuildControlhfdSuggestionId();
            @__parser.AddParsedSubObject(__ctrl5);
            // The static markup before the radio buttons comes from the resource text. The hidden
            // suggestion ID field sits just before it, after the grid.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(31159, 679, true));
            System.Web.UI.WebControls.RadioButton __ctrl6;
            __ctrl6 = this.__BuildControlrdbSelectedCompany();
            @__parser.AddParsedSubObject(__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                                            "));
            System.Web.UI.WebControls.RadioButton __ctrl7;
            __ctrl7 = this.__BuildControlrdbAllCompany();
            @__parser.AddParsedSubObject(__ctrl7);
            // Closes the radio button row and opens a new row with a three-column, left-aligned
            // cell for the answer text box.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr>\r\n                                        <td colspan=\"3\" align=\"left\">\r\n                                            "));
            System.Web.UI.WebControls.TextBox __ctrl8;
            __ctrl8 = this.__BuildControltxtsuggestion();
            @__parser.AddParsedSubObject(__ctrl8);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(31838, 292, true));
            System.Web.UI.WebControls.Button __ctrl9;
            __ctrl9 = this.__BuildControlbtnNew();
            @__parser.AddParsedSubObject(__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.Button __ctrl10;
            __ctrl10 = this.__BuildControlbtnsave();
            @__parser.AddParsedSubObject(__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.Button __ctrl11;
            __ctrl11 = this.__BuildControlbtnCancelSuggestion();
            @__parser.AddParsedSubObject(__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            System.Web.UI.WebControls.HiddenField __ctrl12;
            __ctrl12 = this.__BuildControlhfdQuestionIdFornull();
            @__parser.AddParsedSubObject(__ctrl12);
            // Final block of static markup from the resource text. It closes the structure opened
            // by the earlier fragments.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(32130, 505, true));
        }
        
        /// <summary>
        /// UpdatePanel2 gets its content from __BuildControl__control44 and declares no triggers.
        /// With the panel's defaults, postbacks from controls inside it refresh only this panel
        /// asynchronously.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel __BuildControlUpdatePanel2() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel2 = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control44));
            @__ctrl.ID = "UpdatePanel2";
            return @__ctrl;
        }
        
        /// <summary>
        /// Panel2 renders a div at 98% width with overflow auto, so content wider or taller than
        /// the div gets scrollbars. It wraps UpdatePanel2 between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Panel __BuildControlPanel2() {
            System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Panel();
            this.Panel2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Panel2";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(98, System.Web.UI.WebControls.UnitType.Percentage);
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "overflow: auto;");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.UpdatePanel __ctrl1;
            __ctrl1 = this.__BuildControlUpdatePanel2();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            return @__ctrl;
        }
        
        /// <summary>
        /// A link with no text or click handler of its own. mpesuggestions refers to it by ID as
        /// the control that opens the popup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControllnksuggestions() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnksuggestions = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnksuggestions";
            return @__ctrl;
        }
        
        /// <summary>
        /// On the client, clicking lnksuggestions shows the element with ID divSUGGans as a modal
        /// popup over a background styled with the popup CSS class. Both IDs are plain strings, so
        /// they must keep matching the actual control IDs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender __BuildControlmpesuggestions() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.mpesuggestions = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "mpesuggestions";
            @__ctrl.TargetControlID = "lnksuggestions";
            @__ctrl.BackgroundCssClass = "popup";
            @__ctrl.PopupControlID = "divSUGGans";
            return @__ctrl;
        }
        
        /// <summary>
        /// A label with fixed text "Annexure Detail of (7)(a)". It is stored in its field so page
        /// code can change or hide it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControllblAnnexure7a() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAnnexure7a = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblAnnexure7a";
            @__ctrl.Text = "Annexure Detail of (7)(a)";
            return @__ctrl;
        }
        
        /// <summary>
        /// The close link for the annexure section. It posts back and runs
        /// lnkCloseannexure7a_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton __BuildControllnkCloseannexure7a() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkCloseannexure7a = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkCloseannexure7a";
            @__ctrl.Text = "Close";
            @__ctrl.Click += new System.EventHandler(this.lnkCloseannexure7a_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets a white background on the style object passed in, the same setting
        /// __BuildControl__control45 gives the suggestions grid's alternating rows.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control66(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
        }
    }
}
