namespace ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class admin_changepassword_aspx : global::Admin_ChangePassword, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        private static object __stringResource;
        
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public admin_changepassword_aspx() {
            string[] dependencies;
            ((global::Admin_ChangePassword)(this)).AppRelativeVirtualPath = "~/Admin/ChangePassword.aspx";
            if ((global::ASP.admin_changepassword_aspx.__initialized == false)) {
                global::ASP.admin_changepassword_aspx.__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/Admin/ChangePassword.aspx";
                dependencies[1] = "~/Admin/AdminMaster.master";
                dependencies[2] = "~/Admin/AdminMaster.master.cs";
                dependencies[3] = "~/Admin/ChangePassword.aspx.cs";
                global::ASP.admin_changepassword_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.admin_changepassword_aspx.__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblAvailable() {
            System.Web.UI.WebControls.Label ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.Label();

#line 47 "Admin/ChangePassword.aspx"
            this.lblAvailable = ctrl;

#line default
#line hidden
            ctrl.ApplyStyleSheetSkin(this);

#line 47 "Admin/ChangePassword.aspx"
            ctrl.ID = "lblAvailable";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControltblmsg() {
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");

#line 45 "Admin/ChangePassword.aspx"
            this.tblmsg = ctrl;

#line default
#line hidden
            ctrl.TemplateControl = this;

#line 45 "Admin/ChangePassword.aspx"
            ctrl.ID = "tblmsg";

#line default
#line hidden

#line 45 "Admin/ChangePassword.aspx"
            ctrl.Visible = false;

#line default
#line hidden

#line 45 "Admin/ChangePassword.aspx"
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("style", "width: 96%; padding-bottom: 10px; padding-top: 6px; text-align: left;");

#line default
#line hidden

#line 45 "Admin/ChangePassword.aspx"
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("clientidmode", "Static");

#line default
#line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl;
            
            #line 46 "Admin/ChangePassword.aspx"
            __ctrl = this.__BuildControllblAvailable();

#line default
#line hidden

#line 46 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControlLabel2() {
            System.Web.UI.WebControls.Label ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.Label();

#line 52 "Admin/ChangePassword.aspx"
            this.Label2 = ctrl;

#line default
#line hidden

#line 52 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 52 "Admin/ChangePassword.aspx"
            ctrl.ID = "Label2";

#line default
#line hidden

#line 52 "Admin/ChangePassword.aspx"
            ctrl.Text = "Change Password";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlUser() {
            System.Web.UI.WebControls.DropDownList ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.DropDownList();

#line 61 "Admin/ChangePassword.aspx"
            this.ddlUser = ctrl;

#line default
#line hidden

#line 61 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 61 "Admin/ChangePassword.aspx"
            ctrl.ID = "ddlUser";

#line default
#line hidden

#line 61 "Admin/ChangePassword.aspx"
            ctrl.Width = new System.Web.UI.WebControls.Unit(202D, System.Web.UI.WebControls.UnitType.Pixel);

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator4() {
            System.Web.UI.WebControls.RequiredFieldValidator ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

#line 62 "Admin/ChangePassword.aspx"
            this.RequiredFieldValidator4 = ctrl;

#line default
#line hidden

#line 62 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 62 "Admin/ChangePassword.aspx"
            ctrl.ID = "RequiredFieldValidator4";

#line default
#line hidden

#line 62 "Admin/ChangePassword.aspx"
            ctrl.ErrorMessage = "Please Select User Name";

#line default
#line hidden

#line 62 "Admin/ChangePassword.aspx"
            ctrl.InitialValue = "0";

#line default
#line hidden

#line 62 "Admin/ChangePassword.aspx"
            ctrl.ControlToValidate = "ddlUser";

#line default
#line hidden

#line 62 "Admin/ChangePassword.aspx"
            ctrl.SetFocusOnError = true;

#line default
#line hidden

#line 62 "Admin/ChangePassword.aspx"
            ctrl.ValidationGroup = "VG";

#line default
#line hidden

#line 62 "Admin/ChangePassword.aspx"
            ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender5() {
            AjaxControlToolkit.ValidatorCalloutExtender ctrl;

#line default
#line hidden
            ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();

#line 63 "Admin/ChangePassword.aspx"
            this.ValidatorCalloutExtender5 = ctrl;

#line default
#line hidden

#line 63 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 63 "Admin/ChangePassword.aspx"
            ctrl.ID = "ValidatorCalloutExtender5";

#line 63 "Admin/ChangePassword.aspx"
            ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;

#line default
#line hidden

#line 63 "Admin/ChangePassword.aspx"
            ctrl.TargetControlID = "RequiredFieldValidator4";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtCurrentPwd() {
            System.Web.UI.WebControls.TextBox ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.TextBox();

#line 66 "Admin/ChangePassword.aspx"
            this.txtCurrentPwd = ctrl;

#line default
#line hidden

#line 66 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 66 "Admin/ChangePassword.aspx"
            ctrl.ID = "txtCurrentPwd";

#line default
#line hidden

#line 66 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "span3";

#line default
#line hidden

#line 66 "Admin/ChangePassword.aspx"
            ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

#line 67 "Admin/ChangePassword.aspx"
            this.RequiredFieldValidator1 = ctrl;

#line default
#line hidden

#line 67 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 67 "Admin/ChangePassword.aspx"
            ctrl.ID = "RequiredFieldValidator1";

#line default
#line hidden

#line 67 "Admin/ChangePassword.aspx"
            ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;

#line default
#line hidden

#line 67 "Admin/ChangePassword.aspx"
            ctrl.ValidationGroup = "VG";

#line default
#line hidden

#line 67 "Admin/ChangePassword.aspx"
            ctrl.ErrorMessage = "Please enter old Password !";

#line default
#line hidden

#line 67 "Admin/ChangePassword.aspx"
            ctrl.ControlToValidate = "txtCurrentPwd";

#line default
#line hidden

#line 67 "Admin/ChangePassword.aspx"
            ctrl.SetFocusOnError = true;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender1() {
            AjaxControlToolkit.ValidatorCalloutExtender ctrl;

#line default
#line hidden
            ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();

#line 68 "Admin/ChangePassword.aspx"
            this.ValidatorCalloutExtender1 = ctrl;

#line default
#line hidden

#line 68 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 68 "Admin/ChangePassword.aspx"
            ctrl.ID = "ValidatorCalloutExtender1";

#line 68 "Admin/ChangePassword.aspx"
            ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;

#line default
#line hidden

#line 68 "Admin/ChangePassword.aspx"
            ctrl.TargetControlID = "RequiredFieldValidator1";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtn() {
            System.Web.UI.WebControls.LinkButton ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.LinkButton();

#line 69 "Admin/ChangePassword.aspx"
            this.btn = ctrl;

#line default
#line hidden

#line 69 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;

#line 69 "Admin/ChangePassword.aspx"
            ctrl.SkinID = "Btnbootstrap";
            ctrl.ApplyStyleSheetSkin(this);

#line 69 "Admin/ChangePassword.aspx"
            ctrl.ID = "btn";

#line default
#line hidden

#line 69 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "btn btn-info";

#line default
#line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                 <i class=\"icon-check icon-white\"></i>\r\n                                Get Password\r\n                            "));

#line 69 "Admin/ChangePassword.aspx"
            ctrl.Click += new System.EventHandler(this.btn_Click);

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtNewPwd() {
            System.Web.UI.WebControls.TextBox ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.TextBox();

#line 73 "Admin/ChangePassword.aspx"
            this.txtNewPwd = ctrl;

#line default
#line hidden

#line 73 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 73 "Admin/ChangePassword.aspx"
            ctrl.ID = "txtNewPwd";

#line default
#line hidden

#line 73 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "span3";

#line default
#line hidden

#line 73 "Admin/ChangePassword.aspx"
            ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

#line 74 "Admin/ChangePassword.aspx"
            this.RequiredFieldValidator2 = ctrl;

#line default
#line hidden

#line 74 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 74 "Admin/ChangePassword.aspx"
            ctrl.ID = "RequiredFieldValidator2";

#line default
#line hidden

#line 74 "Admin/ChangePassword.aspx"
            ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;

#line default
#line hidden

#line 74 "Admin/ChangePassword.aspx"
            ctrl.ValidationGroup = "VG";

#line default
#line hidden

#line 74 "Admin/ChangePassword.aspx"
            ctrl.ErrorMessage = "Please enter new Password !";

#line default
#line hidden

#line 74 "Admin/ChangePassword.aspx"
            ctrl.ControlToValidate = "txtNewPwd";

#line default
#line hidden

#line 74 "Admin/ChangePassword.aspx"
            ctrl.SetFocusOnError = true;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender2() {
            AjaxControlToolkit.ValidatorCalloutExtender ctrl;

#line default
#line hidden
            ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();

#line 75 "Admin/ChangePassword.aspx"
            this.ValidatorCalloutExtender2 = ctrl;

#line default
#line hidden

#line 75 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 75 "Admin/ChangePassword.aspx"
            ctrl.ID = "ValidatorCalloutExtender2";

#line 75 "Admin/ChangePassword.aspx"
            ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;

#line default
#line hidden

#line 75 "Admin/ChangePassword.aspx"
            ctrl.TargetControlID = "RequiredFieldValidator2";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtConfirmPwd() {
            System.Web.UI.WebControls.TextBox ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.TextBox();

#line 79 "Admin/ChangePassword.aspx"
            this.txtConfirmPwd = ctrl;

#line default
#line hidden

#line 79 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 79 "Admin/ChangePassword.aspx"
            ctrl.ID = "txtConfirmPwd";

#line default
#line hidden

#line 79 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "span3";

#line default
#line hidden

#line 79 "Admin/ChangePassword.aspx"
            ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator3() {
            System.Web.UI.WebControls.RequiredFieldValidator ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();

#line 80 "Admin/ChangePassword.aspx"
            this.RequiredFieldValidator3 = ctrl;

#line default
#line hidden

#line 80 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 80 "Admin/ChangePassword.aspx"
            ctrl.ID = "RequiredFieldValidator3";

#line default
#line hidden

#line 80 "Admin/ChangePassword.aspx"
            ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;

#line default
#line hidden

#line 80 "Admin/ChangePassword.aspx"
            ctrl.ValidationGroup = "VG";

#line default
#line hidden

#line 80 "Admin/ChangePassword.aspx"
            ctrl.ErrorMessage = "Please enter Confirm Password !";

#line default
#line hidden

#line 80 "Admin/ChangePassword.aspx"
            ctrl.ControlToValidate = "txtConfirmPwd";

#line default
#line hidden

#line 80 "Admin/ChangePassword.aspx"
            ctrl.SetFocusOnError = true;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender3() {
            AjaxControlToolkit.ValidatorCalloutExtender ctrl;

#line default
#line hidden
            ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();

#line 81 "Admin/ChangePassword.aspx"
            this.ValidatorCalloutExtender3 = ctrl;

#line default
#line hidden

#line 81 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 81 "Admin/ChangePassword.aspx"
            ctrl.ID = "ValidatorCalloutExtender3";

#line 81 "Admin/ChangePassword.aspx"
            ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;

#line default
#line hidden

#line 81 "Admin/ChangePassword.aspx"
            ctrl.TargetControlID = "RequiredFieldValidator3";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.CompareValidator __BuildControlCompareValidator1() {
            System.Web.UI.WebControls.CompareValidator ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.CompareValidator();

#line 84 "Admin/ChangePassword.aspx"
            this.CompareValidator1 = ctrl;

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 84 "Admin/ChangePassword.aspx"
            ctrl.ID = "CompareValidator1";

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.ErrorMessage = "Confirm password should be same as New password !";

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.ValidationGroup = "VG";

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.ControlToValidate = "txtConfirmPwd";

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.ControlToCompare = "txtNewPwd";

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "Light1";

#line default
#line hidden

#line 84 "Admin/ChangePassword.aspx"
            ctrl.SetFocusOnError = true;

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender4() {
            AjaxControlToolkit.ValidatorCalloutExtender ctrl;

#line default
#line hidden
            ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();

#line 85 "Admin/ChangePassword.aspx"
            this.ValidatorCalloutExtender4 = ctrl;

#line default
#line hidden

#line 85 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;
            ctrl.ApplyStyleSheetSkin(this);

#line 85 "Admin/ChangePassword.aspx"
            ctrl.ID = "ValidatorCalloutExtender4";

#line 85 "Admin/ChangePassword.aspx"
            ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;

#line default
#line hidden

#line 85 "Admin/ChangePassword.aspx"
            ctrl.TargetControlID = "CompareValidator1";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnSave() {
            System.Web.UI.WebControls.LinkButton ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.LinkButton();

#line 90 "Admin/ChangePassword.aspx"
            this.btnSave = ctrl;

#line default
#line hidden

#line 90 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;

#line 90 "Admin/ChangePassword.aspx"
            ctrl.SkinID = "Btnbootstrap";
            ctrl.ApplyStyleSheetSkin(this);

#line 90 "Admin/ChangePassword.aspx"
            ctrl.ID = "btnSave";

#line default
#line hidden

#line 90 "Admin/ChangePassword.aspx"
            ctrl.ValidationGroup = "VG";

#line default
#line hidden

#line 90 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "btn btn-info";

#line default
#line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <i class=\"icon-ok icon-white\"></i>\r\n                                Change\r\n                            "));

#line 90 "Admin/ChangePassword.aspx"
            ctrl.Click += new System.EventHandler(this.btnSave_Click);

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnReset() {
            System.Web.UI.WebControls.LinkButton ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.LinkButton();

#line 92 "Admin/ChangePassword.aspx"
            this.btnReset = ctrl;

#line default
#line hidden

#line 92 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;

#line 92 "Admin/ChangePassword.aspx"
            ctrl.SkinID = "Btnbootstrap";
            ctrl.ApplyStyleSheetSkin(this);

#line 92 "Admin/ChangePassword.aspx"
            ctrl.ID = "btnReset";

#line default
#line hidden

#line 92 "Admin/ChangePassword.aspx"
            ctrl.CausesValidation = false;

#line default
#line hidden

#line 92 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "btn btn-info";

#line default
#line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <i class=\"icon-refresh icon-white\"></i>\r\n                                Reset\r\n                            "));

#line 92 "Admin/ChangePassword.aspx"
            ctrl.Click += new System.EventHandler(this.btnReset_Click);

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.LinkButton __BuildControlbtnCancel() {
            System.Web.UI.WebControls.LinkButton ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.LinkButton();

#line 94 "Admin/ChangePassword.aspx"
            this.btnCancel = ctrl;

#line default
#line hidden

#line 94 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;

#line 94 "Admin/ChangePassword.aspx"
            ctrl.SkinID = "Btnbootstrap";
            ctrl.ApplyStyleSheetSkin(this);

#line 94 "Admin/ChangePassword.aspx"
            ctrl.ID = "btnCancel";

#line default
#line hidden

#line 94 "Admin/ChangePassword.aspx"
            ctrl.CausesValidation = false;

#line default
#line hidden

#line 94 "Admin/ChangePassword.aspx"
            ctrl.CssClass = "btn btn-info";

#line default
#line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                 <i class=\"icon-home icon-white\"></i>\r\n                                Cancel\r\n                            "));

#line 94 "Admin/ChangePassword.aspx"
            ctrl.Click += new System.EventHandler(this.btnCancel_Click);

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfgetpassword() {
            System.Web.UI.WebControls.HiddenField ctrl;

#line default
#line hidden
            ctrl = new System.Web.UI.WebControls.HiddenField();

#line 99 "Admin/ChangePassword.aspx"
            this.hfgetpassword = ctrl;

#line default
#line hidden

#line 99 "Admin/ChangePassword.aspx"
            ctrl.TemplateControl = this;

#line 99 "Admin/ChangePassword.aspx"
            ctrl.ID = "hfgetpassword";

#line default
#line hidden

#line 99 "Admin/ChangePassword.aspx"
            ctrl.Value = "";

#line default
#line hidden
            return ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));

#line 35 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(925, 321, true));

#line 35 "Admin/ChangePassword.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;

#line default
#line hidden
            
            #line 35 "Admin/ChangePassword.aspx"
            __ctrl1 = this.__BuildControltblmsg();

#line default
#line hidden

#line 35 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl1);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table style=\"width: 100%; margin-left: auto; margin-right: auto; text-align: left;\"\r\n                cellspacing=\"4\">\r\n                <tr>\r\n                    <td colspan=\"4\" align=\"left\" class=\"heading\">\r\n                        "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.Label __ctrl2;
            
            #line 51 "Admin/ChangePassword.aspx"
            __ctrl2 = this.__BuildControlLabel2();

#line default
#line hidden

#line 51 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl2);

#line default
#line hidden

#line 54 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1246, 496, true));

#line 54 "Admin/ChangePassword.aspx"
            System.Web.UI.WebControls.DropDownList __ctrl3;

#line default
#line hidden
            
            #line 54 "Admin/ChangePassword.aspx"
            __ctrl3 = this.__BuildControlddlUser();

#line default
#line hidden

#line 54 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl3);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl4;
            
            #line 55 "Admin/ChangePassword.aspx"
            __ctrl4 = this.__BuildControlRequiredFieldValidator4();

#line default
#line hidden

#line 55 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl4);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            AjaxControlToolkit.ValidatorCalloutExtender __ctrl5;
            
            #line 56 "Admin/ChangePassword.aspx"
            __ctrl5 = this.__BuildControlValidatorCalloutExtender5();

#line default
#line hidden

#line 56 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl5);

#line default
#line hidden

#line 57 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1742, 307, true));

#line 57 "Admin/ChangePassword.aspx"
            System.Web.UI.WebControls.TextBox __ctrl6;

#line default
#line hidden
            
            #line 57 "Admin/ChangePassword.aspx"
            __ctrl6 = this.__BuildControltxtCurrentPwd();

#line default
#line hidden

#line 57 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl6);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl7;
            
            #line 58 "Admin/ChangePassword.aspx"
            __ctrl7 = this.__BuildControlRequiredFieldValidator1();

#line default
#line hidden

#line 58 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl7);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            AjaxControlToolkit.ValidatorCalloutExtender __ctrl8;
            
            #line 59 "Admin/ChangePassword.aspx"
            __ctrl8 = this.__BuildControlValidatorCalloutExtender1();

#line default
#line hidden

#line 59 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl8);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.LinkButton __ctrl9;
            
            #line 60 "Admin/ChangePassword.aspx"
            __ctrl9 = this.__BuildControlbtn();

#line default
#line hidden

#line 60 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl9);

#line default
#line hidden

#line 72 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2049, 303, true));

#line 72 "Admin/ChangePassword.aspx"
            System.Web.UI.WebControls.TextBox __ctrl10;

#line default
#line hidden
            
            #line 72 "Admin/ChangePassword.aspx"
            __ctrl10 = this.__BuildControltxtNewPwd();

#line default
#line hidden

#line 72 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl10);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl11;
            
            #line 73 "Admin/ChangePassword.aspx"
            __ctrl11 = this.__BuildControlRequiredFieldValidator2();

#line default
#line hidden

#line 73 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl11);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            AjaxControlToolkit.ValidatorCalloutExtender __ctrl12;
            
            #line 74 "Admin/ChangePassword.aspx"
            __ctrl12 = this.__BuildControlValidatorCalloutExtender2();

#line default
#line hidden

#line 74 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl12);

#line default
#line hidden

#line 76 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2352, 307, true));

#line 76 "Admin/ChangePassword.aspx"
            System.Web.UI.WebControls.TextBox __ctrl13;

#line default
#line hidden
            
            #line 76 "Admin/ChangePassword.aspx"
            __ctrl13 = this.__BuildControltxtConfirmPwd();

#line default
#line hidden

#line 76 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl13);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.RequiredFieldValidator __ctrl14;
            
            #line 77 "Admin/ChangePassword.aspx"
            __ctrl14 = this.__BuildControlRequiredFieldValidator3();

#line default
#line hidden

#line 77 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl14);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            AjaxControlToolkit.ValidatorCalloutExtender __ctrl15;
            
            #line 78 "Admin/ChangePassword.aspx"
            __ctrl15 = this.__BuildControlValidatorCalloutExtender3();

#line default
#line hidden

#line 78 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl15);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.CompareValidator __ctrl16;
            
            #line 83 "Admin/ChangePassword.aspx"
            __ctrl16 = this.__BuildControlCompareValidator1();

#line default
#line hidden

#line 83 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl16);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            AjaxControlToolkit.ValidatorCalloutExtender __ctrl17;
            
            #line 86 "Admin/ChangePassword.aspx"
            __ctrl17 = this.__BuildControlValidatorCalloutExtender4();

#line default
#line hidden

#line 86 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl17);

#line default
#line hidden

#line 88 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2659, 332, true));

#line 88 "Admin/ChangePassword.aspx"
            System.Web.UI.WebControls.LinkButton __ctrl18;

#line default
#line hidden
            
            #line 88 "Admin/ChangePassword.aspx"
            __ctrl18 = this.__BuildControlbtnSave();

#line default
#line hidden

#line 88 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl18);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.LinkButton __ctrl19;
            
            #line 89 "Admin/ChangePassword.aspx"
            __ctrl19 = this.__BuildControlbtnReset();

#line default
#line hidden

#line 89 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl19);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.LinkButton __ctrl20;
            
            #line 90 "Admin/ChangePassword.aspx"
            __ctrl20 = this.__BuildControlbtnCancel();

#line default
#line hidden

#line 90 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl20);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r\n            "));
            
            #line default
            #line hidden
            System.Web.UI.WebControls.HiddenField __ctrl21;
            
            #line 98 "Admin/ChangePassword.aspx"
            __ctrl21 = this.__BuildControlhfgetpassword();

#line default
#line hidden

#line 98 "Admin/ChangePassword.aspx"
            __parser.AddParsedSubObject(__ctrl21);

#line default
#line hidden
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <br />\r\n        </div>\r\n    </div>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(admin_changepassword_aspx __ctrl) {

#line 4 "Admin/ChangePassword.aspx"
            __ctrl.Title = "";

#line default
#line hidden

#line 1 "Admin/ChangePassword.aspx"
            __ctrl.MasterPageFile = "~/Admin/AdminMaster.master";

#line default
#line hidden

#line 3 "Admin/ChangePassword.aspx"
            __ctrl.EnableEventValidation = false;

#line default
#line hidden

#line 2 "Admin/ChangePassword.aspx"
            __ctrl.Theme = "skinfile";

#line default
#line hidden

#line 4 "Admin/ChangePassword.aspx"
            __ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;

#line default
#line hidden
            
            #line 10 "Admin/ChangePassword.aspx"
            this.InitializeCulture();

#line default
#line hidden
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {

#line 2 "Admin/ChangePassword.aspx"
            this.StyleSheetTheme = "skinfile";

#line default
#line hidden

#line 1 "Admin/ChangePassword.aspx"
            base.FrameworkInitialize();
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);

#line 1 "Admin/ChangePassword.aspx"
            this.Request.ValidateInput();

#line default
#line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 438009066;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
