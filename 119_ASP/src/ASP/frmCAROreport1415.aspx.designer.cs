namespace ASP {
    
    
    /// <summary>
    /// forms_frmcaroreport1415_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class forms_frmcaroreport1415_aspx : global::Forms_frmCAROreport1415, System.Web.IHttpHandler {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.DataBoundLiteralControl __BuildControl__control70() {
            global::System.Web.UI.DataBoundLiteralControl ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
            ctrl.TemplateControl = this;
            ctrl.SetStaticString(0, @"
                                                ");
            ctrl.SetStaticString(1, @"
                                                ");
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control70);
            return ctrl;
        }

        public void __DataBind__control70(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(((Container.DataItemIndex + 1)), global::System.Globalization.CultureInfo.CurrentCulture));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControl__control71() {
            global::System.Web.UI.WebControls.HiddenField ctrl = new global::System.Web.UI.WebControls.HiddenField();
            ctrl.TemplateControl = this;
            ctrl.ID = "hfdAnnexure7a";
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control71);
            return ctrl;
        }

        public void __DataBinding__control71(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.WebControls.HiddenField)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.Value = System.Convert.ToString(this.Eval("recordid"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control69(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl ctrl;
            ctrl = this.__BuildControl__control70();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(ctrl);
            global::System.Web.UI.WebControls.HiddenField ctrl1;
            ctrl1 = this.__BuildControl__control71();
            __parser.AddParsedSubObject(ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control68() {
            global::System.Web.UI.WebControls.TemplateField ctrl = new global::System.Web.UI.WebControls.TemplateField();
            ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control69), null);
            ctrl.HeaderText = "S.No";
            ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(3, System.Web.UI.WebControls.UnitType.Percentage);
            ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control74() {
            System.Web.UI.WebControls.TextBox ctrl = new System.Web.UI.WebControls.TextBox();
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "txtRelatedTo7a";
            ctrl.MaxLength = 200;
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("Style", "width: 250px;");
            ctrl.Wrap = true;
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control74);
            return ctrl;
        }

        public void __DataBinding__control74(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.Text = System.Convert.ToString(this.Eval("RelatedTo"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control73(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                                "));
            global::System.Web.UI.WebControls.TextBox ctrl;
            ctrl = this.__BuildControl__control74();
            __parser.AddParsedSubObject(ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control72() {
            global::System.Web.UI.WebControls.TemplateField ctrl = new global::System.Web.UI.WebControls.TemplateField();
            ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control73), null);
            ctrl.HeaderText = "Related To";
            ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(15, System.Web.UI.WebControls.UnitType.Percentage);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control77() {
            System.Web.UI.WebControls.TextBox ctrl = new System.Web.UI.WebControls.TextBox();
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "txtAuthority7a";
            ctrl.MaxLength = 200;
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("Style", "width: 250px;");
            ctrl.Wrap = true;
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control77);
            return ctrl;
        }

        public void __DataBinding__control77(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.Text = System.Convert.ToString(this.Eval("Authority"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control76(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                                "));
            global::System.Web.UI.WebControls.TextBox ctrl;
            ctrl = this.__BuildControl__control77();
            __parser.AddParsedSubObject(ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control75() {
            global::System.Web.UI.WebControls.TemplateField ctrl = new global::System.Web.UI.WebControls.TemplateField();
            ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control76), null);
            ctrl.HeaderText = "Authority Where Pending";
            ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(15, System.Web.UI.WebControls.UnitType.Percentage);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control82() {
            global::System.Web.UI.WebControls.ListItem ctrl = new global::System.Web.UI.WebControls.ListItem();
            ctrl.Text = "Select One";
            ctrl.Value = "Select One";
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control83() {
            global::System.Web.UI.WebControls.ListItem ctrl = new global::System.Web.UI.WebControls.ListItem();
            ctrl.Text = "2014-2015";
            ctrl.Value = "2014-2015";
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control84() {
            global::System.Web.UI.WebControls.ListItem ctrl = new global::System.Web.UI.WebControls.ListItem();
            ctrl.Text = "2015-2016";
            ctrl.Value = "2015-2016";
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control81(global::System.Web.UI.WebControls.ListItemCollection __ctrl) {
            global::System.Web.UI.WebControls.ListItem ctrl;
            ctrl = this.__BuildControl__control82();
            __ctrl.Add(ctrl);
            global::System.Web.UI.WebControls.ListItem ctrl1;
            ctrl1 = this.__BuildControl__control83();
            __ctrl.Add(ctrl1);
            global::System.Web.UI.WebControls.ListItem ctrl2;
            ctrl2 = this.__BuildControl__control84();
            __ctrl.Add(ctrl2);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.DropDownList __BuildControl__control80() {
            global::System.Web.UI.WebControls.DropDownList ctrl = new global::System.Web.UI.WebControls.DropDownList();
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "ddlFinYear7a";
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("Style", "width: 250px;");
            this.__BuildControl__control81(ctrl.Items);
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control80);
            return ctrl;
        }

        public void __DataBinding__control80(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DropDownList target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.WebControls.DropDownList)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.Text = System.Convert.ToString(this.Eval("FinYear"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control79(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                                "));
            global::System.Web.UI.WebControls.DropDownList ctrl;
            ctrl = this.__BuildControl__control80();
            __parser.AddParsedSubObject(ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control78() {
            global::System.Web.UI.WebControls.TemplateField ctrl = new global::System.Web.UI.WebControls.TemplateField();
            ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control79), null);
            ctrl.HeaderText = "Financial Year";
            ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(15, System.Web.UI.WebControls.UnitType.Percentage);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControl__control87() {
            System.Web.UI.WebControls.TextBox ctrl = new System.Web.UI.WebControls.TextBox();
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "txtAmount7a";
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("onkeypress", "return isnumeric3(event, this);");
            ctrl.MaxLength = 17;
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("Style", "width: 250px;");
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control87);
            return ctrl;
        }

        public void __DataBinding__control87(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.TextBox target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.WebControls.TextBox)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.Text = System.Convert.ToString(this.Eval("Amount"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control86(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                                "));
            global::System.Web.UI.WebControls.TextBox ctrl;
            ctrl = this.__BuildControl__control87();
            __parser.AddParsedSubObject(ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                 
                                            "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control85() {
            global::System.Web.UI.WebControls.TemplateField ctrl = new global::System.Web.UI.WebControls.TemplateField();
            ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control86), null);
            ctrl.HeaderText = "Amount";
            ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(15, System.Web.UI.WebControls.UnitType.Percentage);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ImageButton __BuildControl__control90() {
            System.Web.UI.WebControls.ImageButton ctrl = new System.Web.UI.WebControls.ImageButton();
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "imgAction";
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control90);
            ctrl.Click += new System.Web.UI.ImageClickEventHandler(this.imgAction_Click);
            return ctrl;
        }

        public void __DataBinding__control90(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.ImageButton target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.WebControls.ImageButton)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.CommandArgument = System.Convert.ToString(this.Eval("SRNo"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control89(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                                "));
            global::System.Web.UI.WebControls.ImageButton ctrl;
            ctrl = this.__BuildControl__control90();
            __parser.AddParsedSubObject(ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TemplateField __BuildControl__control88() {
            global::System.Web.UI.WebControls.TemplateField ctrl = new global::System.Web.UI.WebControls.TemplateField();
            ctrl.ItemTemplate = new global::System.Web.UI.CompiledBindableTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control89), null);
            ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Percentage);
            ctrl.HeaderText = "Remove";
            ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control67(global::System.Web.UI.WebControls.DataControlFieldCollection __ctrl) {
            global::System.Web.UI.WebControls.TemplateField ctrl;
            ctrl = this.__BuildControl__control68();
            __ctrl.Add(ctrl);
            global::System.Web.UI.WebControls.TemplateField ctrl1;
            ctrl1 = this.__BuildControl__control72();
            __ctrl.Add(ctrl1);
            global::System.Web.UI.WebControls.TemplateField ctrl2;
            ctrl2 = this.__BuildControl__control75();
            __ctrl.Add(ctrl2);
            global::System.Web.UI.WebControls.TemplateField ctrl3;
            ctrl3 = this.__BuildControl__control78();
            __ctrl.Add(ctrl3);
            global::System.Web.UI.WebControls.TemplateField ctrl4;
            ctrl4 = this.__BuildControl__control85();
            __ctrl.Add(ctrl4);
            global::System.Web.UI.WebControls.TemplateField ctrl5;
            ctrl5 = this.__BuildControl__control88();
            __ctrl.Add(ctrl5);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control91(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control92(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            __ctrl.ForeColor = System.Drawing.Color.White;
            __ctrl.Font.Bold = true;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control93(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            __ctrl.Font.Bold = true;
            __ctrl.ForeColor = System.Drawing.Color.White;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control94(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
            __ctrl.ForeColor = System.Drawing.Color.White;
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control95(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control96(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(209)), ((int)(221)), ((int)(241)));
            __ctrl.Font.Bold = true;
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.GridView __BuildControlGrdSourceCompanies() {
            System.Web.UI.WebControls.GridView ctrl = new System.Web.UI.WebControls.GridView();
            this.GrdSourceCompanies = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "GrdSourceCompanies";
            ctrl.AutoGenerateColumns = false;
            ctrl.CellPadding = 3;
            ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
            ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            this.__BuildControl__control66(ctrl.AlternatingRowStyle);
            this.__BuildControl__control67(ctrl.Columns);
            this.__BuildControl__control91(ctrl.EditRowStyle);
            this.__BuildControl__control92(ctrl.FooterStyle);
            this.__BuildControl__control93(ctrl.HeaderStyle);
            this.__BuildControl__control94(ctrl.PagerStyle);
            this.__BuildControl__control95(ctrl.RowStyle);
            this.__BuildControl__control96(ctrl.SelectedRowStyle);
            ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.GrdSourceCompanies_RowDataBound);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnAddRow7a() {
            System.Web.UI.WebControls.Button ctrl = new System.Web.UI.WebControls.Button();
            this.btnAddRow7a = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "btnAddRow7a";
            ctrl.Text = "Add Row";
            ctrl.Width = new System.Web.UI.WebControls.Unit(65, System.Web.UI.WebControls.UnitType.Pixel);
            ctrl.Click += new global::System.EventHandler(this.btnAddRow7a_Click);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnsave7a() {
            System.Web.UI.WebControls.Button ctrl = new System.Web.UI.WebControls.Button();
            this.btnsave7a = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "btnsave7a";
            ctrl.Text = "Save";
            ctrl.Width = new System.Web.UI.WebControls.Unit(65, System.Web.UI.WebControls.UnitType.Pixel);
            ctrl.Click += new global::System.EventHandler(this.btnsave7a_Click);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button __BuildControlbtnreset7a() {
            System.Web.UI.WebControls.Button ctrl = new System.Web.UI.WebControls.Button();
            this.btnreset7a = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "btnreset7a";
            ctrl.Text = "Reset";
            ctrl.Width = new System.Web.UI.WebControls.Unit(65, System.Web.UI.WebControls.UnitType.Pixel);
            ctrl.Click += new global::System.EventHandler(this.btnReset7a_Click);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control65(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(32635, 290, true));
            global::System.Web.UI.WebControls.Label ctrl;
            ctrl = this.__BuildControllblAnnexure7a();
            __parser.AddParsedSubObject(ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            </td>
                            <td colspan=""2"" style=""padding: 4px;"" align=""right"">
                                "));
            global::System.Web.UI.WebControls.LinkButton ctrl1;
            ctrl1 = this.__BuildControllnkCloseannexure7a();
            __parser.AddParsedSubObject(ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                            </td>
                        </tr>
                       
                        <tr>
                            <td colspan=""3"">
                                "));
            global::System.Web.UI.WebControls.GridView ctrl2;
            ctrl2 = this.__BuildControlGrdSourceCompanies();
            __parser.AddParsedSubObject(ctrl2);
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(32925, 503, true));
            global::System.Web.UI.WebControls.Button ctrl3;
            ctrl3 = this.__BuildControlbtnAddRow7a();
            __parser.AddParsedSubObject(ctrl3);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"&nbsp;
                                "));
            global::System.Web.UI.WebControls.Button ctrl4;
            ctrl4 = this.__BuildControlbtnsave7a();
            __parser.AddParsedSubObject(ctrl4);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                &nbsp;
                                "));
            global::System.Web.UI.WebControls.Button ctrl5;
            ctrl5 = this.__BuildControlbtnreset7a();
            __parser.AddParsedSubObject(ctrl5);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                
                            </td>
                        </tr>
                    </table>
                "));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.UpdatePanel __BuildControlupGrid1() {
            System.Web.UI.UpdatePanel ctrl = new System.Web.UI.UpdatePanel();
            this.upGrid1 = ctrl;
            ctrl.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control65));
            ctrl.ID = "upGrid1";
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControlPanelGrid() {
            System.Web.UI.WebControls.Panel ctrl = new System.Web.UI.WebControls.Panel();
            this.PanelGrid = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "PanelGrid";
            ctrl.Width = new System.Web.UI.WebControls.Unit(98, System.Web.UI.WebControls.UnitType.Percentage);
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("Style", "overflow: auto;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
            "));
            global::System.Web.UI.UpdatePanel ctrl1;
            ctrl1 = this.__BuildControlupGrid1();
            __parser.AddParsedSubObject(ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        "));
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControllnkaddslab() {
            System.Web.UI.WebControls.LinkButton ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkaddslab = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "lnkaddslab";
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ModalPopupExtender __BuildControlmpdaddSlab() {
            AjaxControlToolkit.ModalPopupExtender ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.mpdaddSlab = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "mpdaddSlab";
            ctrl.TargetControlID = "lnkaddslab";
            ctrl.BackgroundCssClass = "popup";
            ctrl.PopupControlID = "divAnnexure7a";
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label __BuildControlLabel1() {
            System.Web.UI.WebControls.Label ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "Label1";
            ctrl.Text = "Annexure Detail of (7)(b)";
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton __BuildControllnkCloseannexure7b() {
            System.Web.UI.WebControls.LinkButton ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkCloseannexure7b = ctrl;
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);
            ctrl.ID = "lnkCloseannexure7b";
            ctrl.Text = "Close";
            ctrl.Click += new global::System.EventHandler(this.lnkCloseannexure7b_Click);
            return ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control98(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.BackColor = System.Drawing.Color.White;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.DataBoundLiteralControl __BuildControl__control102() {
            global::System.Web.UI.DataBoundLiteralControl ctrl = new global::System.Web.UI.DataBoundLiteralControl(2, 1);
            ctrl.TemplateControl = this;
            ctrl.SetStaticString(0, @"
                                                ");
            ctrl.SetStaticString(1, @"
                                                ");
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control102);
            return ctrl;
        }

        public void __DataBind__control102(object sender, System.EventArgs e) {
            System.Web.UI.DataBoundLiteralControl target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.SetDataBoundString(0, System.Convert.ToString(((Container.DataItemIndex + 1)), global::System.Globalization.CultureInfo.CurrentCulture));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.HiddenField __BuildControl__control103() {
            global::System.Web.UI.WebControls.HiddenField ctrl = new global::System.Web.UI.WebControls.HiddenField();
            ctrl.TemplateControl = this;
            ctrl.ID = "hfdAnnexure7b";
            ctrl.DataBinding += new global::System.EventHandler(this.__DataBinding__control103);
            return ctrl;
        }

        public void __DataBinding__control103(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField target;
            System.Web.UI.IDataItemContainer Container;
            target = ((System.Web.UI.WebControls.HiddenField)(sender));
            Container = ((System.Web.UI.IDataItemContainer)(target.BindingContainer));
            target.Value = System.Convert.ToString(this.Eval("recordid"), global::System.Globalization.CultureInfo.CurrentCulture);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control101(System.Web.UI.Control __ctrl) {
            System.Web.UI.DataBoundLiteralControl ctrl;
            ctrl = this.__BuildControl__control102();
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(ctrl);
            global::System.Web.UI.WebControls.HiddenField ctrl1;
            ctrl1 = this.__BuildControl__control103();
            __parser.AddParsedSubObject(ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            "));
        }
    }
}
