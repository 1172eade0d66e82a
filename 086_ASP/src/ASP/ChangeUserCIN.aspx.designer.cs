namespace ASP {
    
    
    /// <summary>
    /// admin_changeusercin_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class admin_changeusercin_aspx : global::Admin_ChangeUserCIN, global::System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public admin_changeusercin_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Admin/ChangeUserCIN.aspx";
            if ((global::ASP.admin_changeusercin_aspx.@__initialized == false)) {
                global::ASP.admin_changeusercin_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/Admin/ChangeUserCIN.aspx";
                dependencies[1] = "~/Admin/AdminMaster.master";
                dependencies[2] = "~/Admin/AdminMaster.master.cs";
                dependencies[3] = "~/Admin/ChangeUserCIN.aspx.cs";
                global::ASP.admin_changeusercin_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.admin_changeusercin_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.Label();
            #line default
            #line hidden
            this.Label1 = @__ctrl;
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "Label1";
            #line default
            #line hidden
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Text = "CIN Update";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCompanyID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtCompanyID = @__ctrl;
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "txtCompanyID";
            #line default
            #line hidden
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.CssClass = "input-large";
            #line default
            #line hidden
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(250D, System.Web.UI.WebControls.UnitType.Pixel);
            #line default
            #line hidden
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.EnableTheming = false;
            #line default
            #line hidden
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "RFV";
            #line default
            #line hidden
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl.MaxLength = 75;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlrfvId() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.rfvId = @__ctrl;
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "rfvId";
            #line default
            #line hidden
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ControlToValidate = "txtCompanyID";
            #line default
            #line hidden
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            #line default
            #line hidden
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "RFV";
            #line default
            #line hidden
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ErrorMessage = "Please Enter Company Id ";
            #line default
            #line hidden
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SetFocusOnError = true;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 102 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            #line default
            #line hidden
            this.ValidatorCalloutExtender = @__ctrl;
            #line 102 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).TemplateControl = this;
            #line default
            #line hidden
            #line 102 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 102 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "ValidatorCalloutExtender";
            #line default
            #line hidden
            #line 102 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "rfvId";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnGetClients() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            #line default
            #line hidden
            this.btnGetClients = @__ctrl;
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SkinID = "Btnbootstrap";
            #line default
            #line hidden
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "btnGetClients";
            #line default
            #line hidden
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl.CssClass = "btn btn-info";
            #line default
            #line hidden
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "RFV";
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 106 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <i class=\"icon-check icon-white\"></i>\r\n                        Get" +
                        " Clients\r\n                    "));
            #line default
            #line hidden
            
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnGetClients_Click);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 113 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            #line default
            #line hidden
            #line 113 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Value = "0";
            #line default
            #line hidden
            #line 113 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Text = "Select";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            #line 113 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Add(@__ctrl1);
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlClientList() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            #line default
            #line hidden
            this.ddlClientList = @__ctrl;
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "ddlClientList";
            #line default
            #line hidden
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__ctrl.AutoPostBack = true;
            #line default
            #line hidden
            this.@__BuildControl__control2(@__ctrl.Items);
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlClientList_SelectedIndexChanged);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.RequiredFieldValidator1 = @__ctrl;
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "RequiredFieldValidator1";
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ControlToValidate = "ddlClientList";
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.InitialValue = "0";
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "LIC";
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ErrorMessage = "Please Select Client ";
            #line default
            #line hidden
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SetFocusOnError = true;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender1() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 121 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            #line default
            #line hidden
            this.ValidatorCalloutExtender1 = @__ctrl;
            #line 121 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).TemplateControl = this;
            #line default
            #line hidden
            #line 121 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 121 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "ValidatorCalloutExtender1";
            #line default
            #line hidden
            #line 121 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "RequiredFieldValidator1";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCIN() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtCIN = @__ctrl;
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "txtCIN";
            #line default
            #line hidden
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__ctrl.CssClass = "input-large";
            #line default
            #line hidden
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Enabled = false;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.RequiredFieldValidator2 = @__ctrl;
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "RequiredFieldValidator2";
            #line default
            #line hidden
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ControlToValidate = "txtCIN";
            #line default
            #line hidden
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            #line default
            #line hidden
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "LIC";
            #line default
            #line hidden
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ErrorMessage = "Please Select Client to fill Old-CIN";
            #line default
            #line hidden
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SetFocusOnError = true;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender2() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 136 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            #line default
            #line hidden
            this.ValidatorCalloutExtender2 = @__ctrl;
            #line 136 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).TemplateControl = this;
            #line default
            #line hidden
            #line 136 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 136 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "ValidatorCalloutExtender2";
            #line default
            #line hidden
            #line 136 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "RequiredFieldValidator2";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtNewCIN() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            #line default
            #line hidden
            this.txtNewCIN = @__ctrl;
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "txtNewCIN";
            #line default
            #line hidden
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__ctrl.CssClass = "span3";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RequiredFieldValidator @__BuildControlRequiredFieldValidator3() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl;
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            #line default
            #line hidden
            this.RequiredFieldValidator3 = @__ctrl;
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "RequiredFieldValidator3";
            #line default
            #line hidden
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ControlToValidate = "txtNewCIN";
            #line default
            #line hidden
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            #line default
            #line hidden
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "LIC";
            #line default
            #line hidden
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ErrorMessage = "Please Enter New CIN";
            #line default
            #line hidden
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SetFocusOnError = true;
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender3() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 149 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            #line default
            #line hidden
            this.ValidatorCalloutExtender3 = @__ctrl;
            #line 149 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).TemplateControl = this;
            #line default
            #line hidden
            #line 149 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 149 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "ValidatorCalloutExtender3";
            #line default
            #line hidden
            #line 149 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "RequiredFieldValidator3";
            #line default
            #line hidden
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RegularExpressionValidator @__BuildControlRegularExpressionValidator4() {
            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl;
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.RegularExpressionValidator();
            #line default
            #line hidden
            this.RegularExpressionValidator4 = @__ctrl;
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "RegularExpressionValidator4";
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ErrorMessage = "Please Enter Correct CIN\\FCRN ";
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "LIC";
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SetFocusOnError = true;
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationExpression = "^[U,L,u,l]{1}\\d{5}[A-Za-z]{2}\\d{4}[A-Za-z]{3}\\d{6}$|[A-Za-z]{1}\\d{5}";
            #line default
            #line hidden
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ControlToValidate = "txtNewCIN";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ValidatorCalloutExtender @__BuildControlValidatorCalloutExtender4() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl;
            #line 159 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            #line default
            #line hidden
            this.ValidatorCalloutExtender4 = @__ctrl;
            #line 159 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).TemplateControl = this;
            #line default
            #line hidden
            #line 159 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 159 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ID = "ValidatorCalloutExtender4";
            #line default
            #line hidden
            #line 159 "Admin\ChangeUserCIN.aspx"
            ((System.Web.UI.ExtenderControl)(@__ctrl)).TargetControlID = "RegularExpressionValidator4";
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnUpdateCIN() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            #line default
            #line hidden
            this.btnUpdateCIN = @__ctrl;
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl.TemplateControl = this;
            #line default
            #line hidden
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl.SkinID = "Btnbootstrap";
            #line default
            #line hidden
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            #line default
            #line hidden
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ID = "btnUpdateCIN";
            #line default
            #line hidden
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ValidationGroup = "LIC";
            #line default
            #line hidden
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl.CssClass = "btn btn-info";
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 165 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" <i class=\"icon-ok icon-white\"></i>Update "));
            #line default
            #line hidden
            
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnUpdateCIN_Click);
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 91 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 459, true));

            #line default
            #line hidden
            
            #line 94 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.Label @__ctrl1;
            
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__ctrl1 = this.@__BuildControlLabel1();
            
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl1);

            #line default
            #line hidden
            
            #line 94 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(459, 466, true));
            #line default
            #line hidden
            
            #line 97 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.TextBox @__ctrl2;
            
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__ctrl2 = this.@__BuildControltxtCompanyID();
            
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 97 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 99 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl3;
            
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__ctrl3 = this.@__BuildControlrfvId();
            
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl3);
            
            #line 99 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 102 "Admin\ChangeUserCIN.aspx"

            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl4;
            
            #line 102 "Admin\ChangeUserCIN.aspx"
            @__ctrl4 = this.@__BuildControlValidatorCalloutExtender();
            
            #line 102 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl4);
            
            #line 102 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 105 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.LinkButton @__ctrl5;
            
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__ctrl5 = this.@__BuildControlbtnGetClients();
            
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl5);
            
            #line 105 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n           " +
                        "     <td>\r\n                    Clients\r\n                </td>\r\n                <" +
                        "td >\r\n                    "));
            #line default
            #line hidden
            
            #line 111 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.DropDownList @__ctrl6;
            
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__ctrl6 = this.@__BuildControlddlClientList();
            
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl6);
            
            #line 111 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 115 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl7;
            
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__ctrl7 = this.@__BuildControlRequiredFieldValidator1();
            
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl7);
            
            #line 115 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 121 "Admin\ChangeUserCIN.aspx"

            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl8;
            
            #line 121 "Admin\ChangeUserCIN.aspx"
            @__ctrl8 = this.@__BuildControlValidatorCalloutExtender1();
            
            #line 121 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl8);
            
            #line 121 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <t" +
                        "d>\r\n                    Old-CIN\r\n                </td>\r\n                <td>" +
                        "\r\n                    "));
            #line default
            #line hidden
            
            #line 125 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.TextBox @__ctrl9;
            
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__ctrl9 = this.@__BuildControltxtCIN();
            
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl9);
            
            #line 125 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 130 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl10;
            
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__ctrl10 = this.@__BuildControlRequiredFieldValidator2();
            
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl10);
            
            #line 130 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 136 "Admin\ChangeUserCIN.aspx"

            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl11;
            
            #line 136 "Admin\ChangeUserCIN.aspx"
            @__ctrl11 = this.@__BuildControlValidatorCalloutExtender2();
            
            #line 136 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl11);
            
            #line 136 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <t" +
                        "d>\r\n                    New-CIN\r\n                </td>\r\n                <td" +
                        ">\r\n                    "));
            #line default
            #line hidden
            
            #line 140 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.TextBox @__ctrl12;
            
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__ctrl12 = this.@__BuildControltxtNewCIN();
            
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl12);
            
            #line 140 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 143 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl13;
            
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__ctrl13 = this.@__BuildControlRequiredFieldValidator3();
            
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl13);
            
            #line 143 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 149 "Admin\ChangeUserCIN.aspx"

            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl14;
            
            #line 149 "Admin\ChangeUserCIN.aspx"
            @__ctrl14 = this.@__BuildControlValidatorCalloutExtender3();
            
            #line 149 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl14);
            
            #line 149 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 153 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.RegularExpressionValidator @__ctrl15;
            
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__ctrl15 = this.@__BuildControlRegularExpressionValidator4();
            
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl15);
            
            #line 153 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            #line default
            #line hidden
            
            #line 159 "Admin\ChangeUserCIN.aspx"

            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl16;
            
            #line 159 "Admin\ChangeUserCIN.aspx"
            @__ctrl16 = this.@__BuildControlValidatorCalloutExtender4();
            
            #line 159 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl16);
            
            #line 159 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n          " +
                        "  <td>\r\n            </td>\r\n                <td  align=\"left\">\r\n          " +
                        "          "));
            #line default
            #line hidden
            
            #line 164 "Admin\ChangeUserCIN.aspx"

            System.Web.UI.WebControls.LinkButton @__ctrl17;
            
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__ctrl17 = this.@__BuildControlbtnUpdateCIN();
            
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(@__ctrl17);
            
            #line 164 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <t" +
                        "d>\r\n                </td>\r\n                <td>\r\n                </td>\r\n " +
                        "           </tr>\r\n            \r\n        </table>\r\n    </div>\r\n"));
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.admin_changeusercin_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 35 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 1 "Admin\ChangeUserCIN.aspx"
            @__ctrl.MasterPageFile = "~/Admin/AdminMaster.master";
            
            #line default
            #line hidden
            
            #line 32 "Admin\ChangeUserCIN.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 34 "Admin\ChangeUserCIN.aspx"
            @__ctrl.Theme = "skinfile";
            
            #line default
            #line hidden
            
            #line 1 "Admin\ChangeUserCIN.aspx"
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            
            #line default
            #line hidden
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            
            #line 162 "Admin\ChangeUserCIN.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.admin_changeusercin_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.admin_changeusercin_aspx.@__fileDependencies);
            #line 1 "Admin\ChangeUserCIN.aspx"
            this.Request.ValidateInput();
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -866309656;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
