namespace ASP {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScope()]
    public class forms_frmexbace23ac_aspx : global::Forms_frmexbace23AC, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        private static object __stringResource;

        private static object __fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public forms_frmexbace23ac_aspx() {
            string[] fileDependencies = new string[6];
            fileDependencies[0] = "~/Forms/frmexbace23AC.aspx";
            fileDependencies[1] = "~/Forms/MasterPage.master";
            fileDependencies[2] = "~/Forms/MasterPage.master.cs";
            fileDependencies[3] = "~/Forms/frmexbace23AC.aspx.cs";
            fileDependencies[4] = "~/CONTROLS/txtDate.ascx";
            fileDependencies[5] = "~/CONTROLS/txtDate.ascx.cs";
            this.AppRelativeVirtualPath = "~/Forms/frmexbace23AC.aspx";
            if ((global::ASP.forms_frmexbace23ac_aspx.__initialized == false)) {
                global::ASP.forms_frmexbace23ac_aspx.__stringResource = this.ReadStringResource();
                global::ASP.forms_frmexbace23ac_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                global::ASP.forms_frmexbace23ac_aspx.__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.forms_frmexbace23ac_aspx __ctrl) {
            __ctrl.Title = "";
            __ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            __ctrl.EnableEventValidation = false;
            __ctrl.Theme = "skinfile";
            __ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(__ctrl));
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(__ctrl));
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(14193, 678, true));
            System.Web.UI.WebControls.Panel @__ctrl1;
            @__ctrl1 = this.__BuildControlpan();
            parserAccessor.AddParsedSubObject(@__ctrl1);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    \r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Panel __BuildControlpan() {
            System.Web.UI.WebControls.Panel @__ctrl = new System.Web.UI.WebControls.Panel();
            this.pan = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pan";
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3415, 295, true));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControllblHeading();
            parserAccessor.AddParsedSubObject(@__ctrl1);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            @__ctrl2 = this.__BuildControltrError();
            parserAccessor.AddParsedSubObject(@__ctrl2);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3710, 486, true));
            System.Web.UI.WebControls.DropDownList @__ctrl3;
            @__ctrl3 = this.__BuildControlddlannualaccountauditedbyauditors();
            parserAccessor.AddParsedSubObject(@__ctrl3);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl4;
            @__ctrl4 = this.__BuildControlRequiredFieldValidator1();
            parserAccessor.AddParsedSubObject(@__ctrl4);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl5;
            @__ctrl5 = this.__BuildControlValidatorCalloutExtender4();
            parserAccessor.AddParsedSubObject(@__ctrl5);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4196, 453, true));
            System.Web.UI.WebControls.DropDownList @__ctrl6;
            @__ctrl6 = this.__BuildControlddlAnnualgeneralmeeting();
            parserAccessor.AddParsedSubObject(@__ctrl6);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl7;
            @__ctrl7 = this.__BuildControlRequiredFieldValidator2();
            parserAccessor.AddParsedSubObject(@__ctrl7);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl8;
            @__ctrl8 = this.__BuildControlValidatorCalloutExtender1();
            parserAccessor.AddParsedSubObject(@__ctrl8);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4649, 369, true));
            global::ASP.controls_txtdate_ascx @__ctrl9;
            @__ctrl9 = this.__BuildControltxtdateofAGM();
            parserAccessor.AddParsedSubObject(@__ctrl9);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5018, 399, true));
            global::ASP.controls_txtdate_ascx @__ctrl10;
            @__ctrl10 = this.__BuildControltxtduedateofAGM();
            parserAccessor.AddParsedSubObject(@__ctrl10);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5417, 407, true));
            global::ASP.controls_txtdate_ascx @__ctrl11;
            @__ctrl11 = this.__BuildControltxtDateofAGMadoptedbyshareholders();
            parserAccessor.AddParsedSubObject(@__ctrl11);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(5824, 469, true));
            System.Web.UI.WebControls.DropDownList @__ctrl12;
            @__ctrl12 = this.__BuildControlddlExtensionforfinancial();
            parserAccessor.AddParsedSubObject(@__ctrl12);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl13;
            @__ctrl13 = this.__BuildControlRequiredFieldValidator3();
            parserAccessor.AddParsedSubObject(@__ctrl13);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl14;
            @__ctrl14 = this.__BuildControlValidatorCalloutExtender2();
            parserAccessor.AddParsedSubObject(@__ctrl14);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6293, 398, true));
            global::ASP.controls_txtdate_ascx @__ctrl15;
            @__ctrl15 = this.__BuildControltxtduedateofAGMaftergrant();
            parserAccessor.AddParsedSubObject(@__ctrl15);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6691, 498, true));
            System.Web.UI.WebControls.DropDownList @__ctrl16;
            @__ctrl16 = this.__BuildControlddlscheduleapplicable();
            parserAccessor.AddParsedSubObject(@__ctrl16);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl17;
            @__ctrl17 = this.__BuildControlRequiredFieldValidator4();
            parserAccessor.AddParsedSubObject(@__ctrl17);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl18;
            @__ctrl18 = this.__BuildControlValidatorCalloutExtender3();
            parserAccessor.AddParsedSubObject(@__ctrl18);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7189, 464, true));
            System.Web.UI.WebControls.DropDownList @__ctrl19;
            @__ctrl19 = this.__BuildControlddlconsolidatedannualaccount();
            parserAccessor.AddParsedSubObject(@__ctrl19);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl20;
            @__ctrl20 = this.__BuildControlRequiredFieldValidator5();
            parserAccessor.AddParsedSubObject(@__ctrl20);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl21;
            @__ctrl21 = this.__BuildControlValidatorCalloutExtender5();
            parserAccessor.AddParsedSubObject(@__ctrl21);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(7653, 393, true));
            System.Web.UI.WebControls.DropDownList @__ctrl22;
            @__ctrl22 = this.__BuildControlddlSubcategory();
            parserAccessor.AddParsedSubObject(@__ctrl22);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8046, 578, true));
            System.Web.UI.UpdatePanel @__ctrl23;
            @__ctrl23 = this.__BuildControlUpdatePanel3();
            parserAccessor.AddParsedSubObject(@__ctrl23);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(8624, 423, true));
            System.Web.UI.UpdatePanel @__ctrl24;
            @__ctrl24 = this.__BuildControlup2();
            parserAccessor.AddParsedSubObject(@__ctrl24);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(9047, 408, true));
            System.Web.UI.UpdatePanel @__ctrl25;
            @__ctrl25 = this.__BuildControlUpdatePanel1();
            parserAccessor.AddParsedSubObject(@__ctrl25);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(9455, 461, true));
            System.Web.UI.UpdatePanel @__ctrl26;
            @__ctrl26 = this.__BuildControlUpdatePanel2();
            parserAccessor.AddParsedSubObject(@__ctrl26);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(9916, 805, true));
            System.Web.UI.WebControls.TextBox @__ctrl27;
            @__ctrl27 = this.__BuildControltxtResolutionNumber();
            parserAccessor.AddParsedSubObject(@__ctrl27);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl28;
            @__ctrl28 = this.__BuildControlRequiredFieldValidator10();
            parserAccessor.AddParsedSubObject(@__ctrl28);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl29;
            @__ctrl29 = this.__BuildControlValidatorCalloutExtender10();
            parserAccessor.AddParsedSubObject(@__ctrl29);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(10721, 418, true));
            global::ASP.controls_txtdate_ascx @__ctrl30;
            @__ctrl30 = this.__BuildControltxtResolutionDate();
            parserAccessor.AddParsedSubObject(@__ctrl30);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11139, 707, true));
            System.Web.UI.WebControls.DropDownList @__ctrl31;
            @__ctrl31 = this.__BuildControlddlCategory();
            parserAccessor.AddParsedSubObject(@__ctrl31);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl32;
            @__ctrl32 = this.__BuildControlRequiredFieldValidator8();
            parserAccessor.AddParsedSubObject(@__ctrl32);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl33;
            @__ctrl33 = this.__BuildControlValidatorCalloutExtender8();
            parserAccessor.AddParsedSubObject(@__ctrl33);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(11846, 419, true));
            System.Web.UI.WebControls.DropDownList @__ctrl34;
            @__ctrl34 = this.__BuildControlddlAssociate();
            parserAccessor.AddParsedSubObject(@__ctrl34);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl35;
            @__ctrl35 = this.__BuildControlRequiredFieldValidator9();
            parserAccessor.AddParsedSubObject(@__ctrl35);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl36;
            @__ctrl36 = this.__BuildControlValidatorCalloutExtender9();
            parserAccessor.AddParsedSubObject(@__ctrl36);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12265, 417, true));
            System.Web.UI.WebControls.TextBox @__ctrl37;
            @__ctrl37 = this.__BuildControltxtMembershipNo();
            parserAccessor.AddParsedSubObject(@__ctrl37);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl38;
            @__ctrl38 = this.__BuildControlRequiredFieldValidator12();
            parserAccessor.AddParsedSubObject(@__ctrl38);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl39;
            @__ctrl39 = this.__BuildControlValidatorCalloutExtender12();
            parserAccessor.AddParsedSubObject(@__ctrl39);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(12682, 776, true));
            System.Web.UI.WebControls.DropDownList @__ctrl40;
            @__ctrl40 = this.__BuildControlddlDesignation();
            parserAccessor.AddParsedSubObject(@__ctrl40);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl41;
            @__ctrl41 = this.__BuildControlRequiredFieldValidator14();
            parserAccessor.AddParsedSubObject(@__ctrl41);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl42;
            @__ctrl42 = this.__BuildControlValidatorCalloutExtender14();
            parserAccessor.AddParsedSubObject(@__ctrl42);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13458, 427, true));
            System.Web.UI.WebControls.TextBox @__ctrl43;
            @__ctrl43 = this.__BuildControltxtDin();
            parserAccessor.AddParsedSubObject(@__ctrl43);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl44;
            @__ctrl44 = this.__BuildControlRequiredFieldValidator13();
            parserAccessor.AddParsedSubObject(@__ctrl44);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl45;
            @__ctrl45 = this.__BuildControlValidatorCalloutExtender13();
            parserAccessor.AddParsedSubObject(@__ctrl45);
            parserAccessor.AddParsedSubObject(this.CreateResourceBasedLiteralControl(13885, 308, true));
            System.Web.UI.WebControls.Button @__ctrl46;
            @__ctrl46 = this.__BuildControlbtnSave();
            parserAccessor.AddParsedSubObject(@__ctrl46);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n\r\n\r\n      " +
                        "                  "));
            System.Web.UI.WebControls.Button @__ctrl47;
            @__ctrl47 = this.__BuildControlbtnReport23AC();
            parserAccessor.AddParsedSubObject(@__ctrl47);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n\r\n      " +
                        "                 "));
            System.Web.UI.WebControls.Button @__ctrl48;
            @__ctrl48 = this.__BuildControlbtnReport23ACA();
            parserAccessor.AddParsedSubObject(@__ctrl48);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n\r\n" +
                        "\r\n                        "));
            System.Web.UI.WebControls.Button @__ctrl49;
            @__ctrl49 = this.__BuildControlbtnReset();
            parserAccessor.AddParsedSubObject(@__ctrl49);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                        "));
            System.Web.UI.WebControls.Button @__ctrl50;
            @__ctrl50 = this.__BuildControlbtnCancel();
            parserAccessor.AddParsedSubObject(@__ctrl50);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl51;
            @__ctrl51 = this.__BuildControlhffrmId();
            parserAccessor.AddParsedSubObject(@__ctrl51);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            System.Web.UI.WebControls.HiddenField @__ctrl52;
            @__ctrl52 = this.__BuildControlhfRecordId();
            parserAccessor.AddParsedSubObject(@__ctrl52);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblHeading() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblHeading = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblHeading";
            @__ctrl.Text = "Annual Forms ( Form 23AC & Form 23ACA )";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltrError() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.trError = @__ctrl;
            @__ctrl.ID = "trError";
            @__ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "heading");
            this.__BuildControl__control2(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlannualaccountauditedbyauditors() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlannualaccountauditedbyauditors = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlannualaccountauditedbyauditors";
            @__ctrl.CssClass = "_comboboxList";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator1() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator1";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlannualaccountauditedbyauditors";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender4() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender4";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator1";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlAnnualgeneralmeeting() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlAnnualgeneralmeeting = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlAnnualgeneralmeeting";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "return RemoveDate(\'ddlAnnualgeneralmeeting\',\'txtdateofAGM\');");
            @__ctrl.CssClass = "_comboboxList";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator2() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator2";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlAnnualgeneralmeeting";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender1() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender1";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator2";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.controls_txtdate_ascx __BuildControltxtdateofAGM() {
            global::ASP.controls_txtdate_ascx @__ctrl = new global::ASP.controls_txtdate_ascx();
            this.txtdateofAGM = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "txtdateofAGM";
            @__ctrl.EnableTheming = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.controls_txtdate_ascx __BuildControltxtduedateofAGM() {
            global::ASP.controls_txtdate_ascx @__ctrl = new global::ASP.controls_txtdate_ascx();
            this.txtduedateofAGM = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "txtduedateofAGM";
            @__ctrl.EnableTheming = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.controls_txtdate_ascx __BuildControltxtDateofAGMadoptedbyshareholders() {
            global::ASP.controls_txtdate_ascx @__ctrl = new global::ASP.controls_txtdate_ascx();
            this.txtDateofAGMadoptedbyshareholders = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "txtDateofAGMadoptedbyshareholders";
            @__ctrl.EnableTheming = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlExtensionforfinancial() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlExtensionforfinancial = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlExtensionforfinancial";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("onchange", "return RemoveDate(\'ddlExtensionforfinancial\',\'txtduedateofAGMaftergrant\');");
            @__ctrl.CssClass = "_comboboxList";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator3() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator3";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlExtensionforfinancial";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender2() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender2 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender2";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator3";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.controls_txtdate_ascx __BuildControltxtduedateofAGMaftergrant() {
            global::ASP.controls_txtdate_ascx @__ctrl = new global::ASP.controls_txtdate_ascx();
            this.txtduedateofAGMaftergrant = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "txtduedateofAGMaftergrant";
            @__ctrl.EnableTheming = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlscheduleapplicable() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlscheduleapplicable = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlscheduleapplicable";
            @__ctrl.CssClass = "_comboboxList";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator4() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator4 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator4";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlscheduleapplicable";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender3() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender3 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender3";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator4";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlconsolidatedannualaccount() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlconsolidatedannualaccount = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlconsolidatedannualaccount";
            @__ctrl.CssClass = "_comboboxList";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator5() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator5";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlconsolidatedannualaccount";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender5() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender5 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender5";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator5";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlSubcategory() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlSubcategory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlSubcategory";
            @__ctrl.AutoPostBack = true;
            @__ctrl.CssClass = "_comboboxList";
            this.__BuildControl__control4(@__ctrl.Items);
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlSubcategory_SelectedIndexChanged);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel __BuildControlUpdatePanel3() {
            System.Web.UI.UpdatePanel @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel3 = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control7));
            @__ctrl.ID = "UpdatePanel3";
            this.__BuildControl__control8(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel __BuildControlup2() {
            System.Web.UI.UpdatePanel @__ctrl = new System.Web.UI.UpdatePanel();
            this.up2 = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
            @__ctrl.ID = "up2";
            this.__BuildControl__control11(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel __BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control13));
            @__ctrl.ID = "UpdatePanel1";
            this.__BuildControl__control14(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel __BuildControlUpdatePanel2() {
            System.Web.UI.UpdatePanel @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel2 = @__ctrl;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control16));
            @__ctrl.ID = "UpdatePanel2";
            this.__BuildControl__control17(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtResolutionNumber() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtResolutionNumber = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtResolutionNumber";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator10() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator10";
            @__ctrl.ErrorMessage = "Please Enter Number";
            @__ctrl.ControlToValidate = "txtResolutionNumber";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender10() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender10 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender10";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator10";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private global::ASP.controls_txtdate_ascx __BuildControltxtResolutionDate() {
            global::ASP.controls_txtdate_ascx @__ctrl = new global::ASP.controls_txtdate_ascx();
            this.txtResolutionDate = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "txtResolutionDate";
            @__ctrl.EnableTheming = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlCategory() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlCategory = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlCategory";
            @__ctrl.CssClass = "_comboboxList";
            this.__BuildControl__control19(@__ctrl.Items);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator8() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator8";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlCategory";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender8() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender8 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender8";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator8";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlAssociate() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlAssociate = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlAssociate";
            @__ctrl.CssClass = "_comboboxList";
            this.__BuildControl__control24(@__ctrl.Items);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator9() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator9";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlAssociate";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender9() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender9 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender9";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator9";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtMembershipNo() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtMembershipNo = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtMembershipNo";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator12() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator12 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator12";
            @__ctrl.ErrorMessage = "Please enter membership no. ";
            @__ctrl.ControlToValidate = "txtMembershipNo";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender12() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender12 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender12";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator12";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlDesignation() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlDesignation = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlDesignation";
            @__ctrl.CssClass = "_comboboxList";
            this.__BuildControl__control28(@__ctrl.Items);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator14() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator14 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator14";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlDesignation";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender14() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender14 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender14";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator14";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtDin() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtDin = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtDin";
            @__ctrl.MaxLength = 10;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator13() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator13 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator13";
            @__ctrl.ErrorMessage = "Please enter DIN/PAN ";
            @__ctrl.ControlToValidate = "txtDin";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender13() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender13 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender13";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator13";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSave";
            @__ctrl.Text = "Save";
            @__ctrl.CssClass = "bttnColor";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.OnClientClick = "return CheckBLValidationStaticForms();";
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Click += new System.EventHandler(this.btnSave_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnReport23AC() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReport23AC = @__ctrl;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnReport23AC";
            @__ctrl.Text = "Report 23AC";
            @__ctrl.CssClass = "bttnColor";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CausesValidation = false;
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.btnReport23AC_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnReport23ACA() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReport23ACA = @__ctrl;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnReport23ACA";
            @__ctrl.Text = "Report 23ACA";
            @__ctrl.CssClass = "bttnColor";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CausesValidation = false;
            @__ctrl.Visible = false;
            @__ctrl.Click += new System.EventHandler(this.btnReport23ACA_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnReset() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReset = @__ctrl;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnReset";
            @__ctrl.Text = "Reset";
            @__ctrl.CssClass = "bttnColor";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btnReset_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCancel = @__ctrl;
            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnCancel";
            @__ctrl.Text = "Cancel";
            @__ctrl.CssClass = "bttnColor";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CausesValidation = false;
            @__ctrl.Click += new System.EventHandler(this.btnCancel_Click);
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhffrmId() {
            System.Web.UI.WebControls.HiddenField @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hffrmId = @__ctrl;
            @__ctrl.ID = "hffrmId";
            @__ctrl.Value = "Forms23Ac";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfRecordId() {
            System.Web.UI.WebControls.HiddenField @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfRecordId = @__ctrl;
            @__ctrl.ID = "hfRecordId";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 4;
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = this.__BuildControllblMessage();
            parserAccessor.AddParsedSubObject(@__ctrl1);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControllblMessage() {
            System.Web.UI.WebControls.Label @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMessage = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMessage";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "font-weight: bold; color: Red");
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control6();
            @__ctrl.Add(@__ctrl2);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Text = "Non-government company";
            @__ctrl.Value = "NGOV";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Government company";
            @__ctrl.Value = "GOVT";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlGovernmentCompany() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlGovernmentCompany = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlGovernmentCompany";
            @__ctrl.CssClass = "_comboboxList";
            @__ctrl.AutoPostBack = false;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator6() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator6 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator6";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlGovernmentCompany";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender6() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender6 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender6";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator6";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control7(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.DropDownList @__ctrl1;
            @__ctrl1 = this.__BuildControlddlGovernmentCompany();
            parserAccessor.AddParsedSubObject(@__ctrl1);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl2;
            @__ctrl2 = this.__BuildControlRequiredFieldValidator6();
            parserAccessor.AddParsedSubObject(@__ctrl2);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl3;
            @__ctrl3 = this.__BuildControlValidatorCalloutExtender6();
            parserAccessor.AddParsedSubObject(@__ctrl3);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control8(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.AsyncPostBackTrigger __BuildControl__control9() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "ddlSubcategory";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control10(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControltxtdetailsofcomments();
            parserAccessor.AddParsedSubObject(@__ctrl1);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtdetailsofcomments() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtdetailsofcomments = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtdetailsofcomments";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control11(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.__BuildControl__control12();
            @__ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.AsyncPostBackTrigger __BuildControl__control12() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "ddlSubcategory";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control13(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.TextBox @__ctrl1;
            @__ctrl1 = this.__BuildControltxtreplyoncomments();
            parserAccessor.AddParsedSubObject(@__ctrl1);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TextBox __BuildControltxtreplyoncomments() {
            System.Web.UI.WebControls.TextBox @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtreplyoncomments = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtreplyoncomments";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control14(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.__BuildControl__control15();
            @__ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.AsyncPostBackTrigger __BuildControl__control15() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "ddlSubcategory";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control16(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor parserAccessor;
            parserAccessor = ((System.Web.UI.IParserAccessor)(@__ctrl));
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.DropDownList @__ctrl1;
            @__ctrl1 = this.__BuildControlddlCAGofIndia();
            parserAccessor.AddParsedSubObject(@__ctrl1);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl2;
            @__ctrl2 = this.__BuildControlRequiredFieldValidator7();
            parserAccessor.AddParsedSubObject(@__ctrl2);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl3;
            @__ctrl3 = this.__BuildControlValidatorCalloutExtender7();
            parserAccessor.AddParsedSubObject(@__ctrl3);
            parserAccessor.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlCAGofIndia() {
            System.Web.UI.WebControls.DropDownList @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlCAGofIndia = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlCAGofIndia";
            @__ctrl.CssClass = "_comboboxList";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.RequiredFieldValidator __BuildControlRequiredFieldValidator7() {
            System.Web.UI.WebControls.RequiredFieldValidator @__ctrl = new System.Web.UI.WebControls.RequiredFieldValidator();
            this.RequiredFieldValidator7 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RequiredFieldValidator7";
            @__ctrl.ErrorMessage = "Please Select Option";
            @__ctrl.InitialValue = "0";
            @__ctrl.ControlToValidate = "ddlCAGofIndia";
            @__ctrl.SetFocusOnError = true;
            @__ctrl.ValidationGroup = "BL";
            @__ctrl.Display = System.Web.UI.WebControls.ValidatorDisplay.None;
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private AjaxControlToolkit.ValidatorCalloutExtender __BuildControlValidatorCalloutExtender7() {
            AjaxControlToolkit.ValidatorCalloutExtender @__ctrl = new AjaxControlToolkit.ValidatorCalloutExtender();
            this.ValidatorCalloutExtender7 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ValidatorCalloutExtender7";
            @__ctrl.PopupPosition = AjaxControlToolkit.ValidatorCalloutPosition.Right;
            @__ctrl.TargetControlID = "RequiredFieldValidator7";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control17(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.AsyncPostBackTrigger @__ctrl1;
            @__ctrl1 = this.__BuildControl__control18();
            @__ctrl.Add(@__ctrl1);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.AsyncPostBackTrigger __BuildControl__control18() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            @__ctrl.ControlID = "ddlSubcategory";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control19(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control20();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control21();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control22();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.__BuildControl__control23();
            @__ctrl.Add(@__ctrl4);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control20() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Text = "Select One";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control21() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Chartered Accountant";
            @__ctrl.Value = "CA";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control22() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Cost accountant";
            @__ctrl.Value = "COA";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control23() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Company secretary";
            @__ctrl.Value = "CS";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control24(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control25();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control26();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control27();
            @__ctrl.Add(@__ctrl3);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control25() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Text = "Select One";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control26() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Associate";
            @__ctrl.Value = "ASS";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control27() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Fellow";
            @__ctrl.Value = "FW";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control28(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.__BuildControl__control29();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.__BuildControl__control30();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.__BuildControl__control31();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.__BuildControl__control32();
            @__ctrl.Add(@__ctrl4);
            System.Web.UI.WebControls.ListItem @__ctrl5;
            @__ctrl5 = this.__BuildControl__control33();
            @__ctrl.Add(@__ctrl5);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control29() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Selected = true;
            @__ctrl.Text = "Select One";
            @__ctrl.Value = "0";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control30() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Director";
            @__ctrl.Value = "DIRT";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control31() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Managing Director";
            @__ctrl.Value = "MDIR";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control32() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Manager";
            @__ctrl.Value = "MANG";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control33() {
            System.Web.UI.WebControls.ListItem @__ctrl = new System.Web.UI.WebControls.ListItem();
            @__ctrl.Text = "Secretary";
            @__ctrl.Value = "SECR";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_frmexbace23ac_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_frmexbace23ac_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1317715183;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
