namespace ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class admin_adminmaster_master : global::Admin_AdminMaster {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public admin_adminmaster_master() {
            this.AppRelativeVirtualPath = "~/Admin/AdminMaster.master";
            if ((global::ASP.admin_adminmaster_master.@__initialized == false)) {
                global::ASP.admin_adminmaster_master.@__stringResource = this.ReadStringResource();
                global::ASP.admin_adminmaster_master.@__initialized = true;
            }
            this.ContentPlaceHolders.Add("head");
            this.ContentPlaceHolders.Add("contentplaceholder1");
        }
        
        [global::System.Web.UI.TemplateContainerAttribute(typeof(global::System.Web.UI.MasterPage))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_head {
            get {
                return this.@__Template_head;
            }
            set {
                this.@__Template_head = value;
            }
        }

        [global::System.Web.UI.TemplateContainerAttribute(typeof(global::System.Web.UI.MasterPage))]
        [global::System.Web.UI.TemplateInstanceAttribute(global::System.Web.UI.TemplateInstance.Single)]
        public virtual global::System.Web.UI.ITemplate Template_ContentPlaceHolder1 {
            get {
                return this.@__Template_ContentPlaceHolder1;
            }
            set {
                this.@__Template_ContentPlaceHolder1 = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("dalsaNex Admin Panel :: powered by XBRL | GALNELIO Softwares"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../css/style.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../css/index.css";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlhead() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.head = @__ctrl;
            @__ctrl.ID = "head";
            if ((this.ContentTemplates != null)) {
                this.@__Template_head = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["head"]));
            }
            if ((this.@__Template_head != null)) {
                this.@__Template_head.InstantiateIn(@__ctrl);
            }
            else {
                System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
                @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            }
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.HtmlControls.HtmlLink @__ctrl3 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script src=\"../Jquery/AdminJScript.js\" type=\"text/javascript\"></script>\r\n    "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl4 = this.@__BuildControlhead();
            @__parser.AddParsedSubObject(@__ctrl4);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::AjaxControlToolkit.ToolkitScriptManager @__BuildControlToolkitScriptManagereGalveVia() {
            global::AjaxControlToolkit.ToolkitScriptManager @__ctrl;
            @__ctrl = new global::AjaxControlToolkit.ToolkitScriptManager();
            this.ToolkitScriptManagereGalveVia = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ToolkitScriptManagereGalveVia";
            @__ctrl.AsyncPostBackTimeout = 2000;
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Manager @__BuildControlManager1() {
            global::OfficeWebUI.Manager @__ctrl;
            @__ctrl = new global::OfficeWebUI.Manager();
            this.Manager1 = @__ctrl;
            @__ctrl.ID = "Manager1";
            @__ctrl.UITheme = global::OfficeWebUI.Theme.Blue;
            @__ctrl.IncludeJQuery = true;
            @__ctrl.ChromeUI = true;
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.BackstagePage @__BuildControlBackstagePage1() {
            global::OfficeWebUI.Ribbon.BackstagePage @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.BackstagePage();
            this.BackstagePage1 = @__ctrl;
            @__ctrl.ID = "BackstagePage1";
            @__ctrl.Text = "General";
            @__ctrl.UserControl = "~/Admin/UserControls/WebUserControl.ascx";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.BackstagePage> @__ctrl) {
            global::OfficeWebUI.Ribbon.BackstagePage @__ctrl1 = this.@__BuildControlBackstagePage1();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(global::OfficeWebUI.Ribbon.RibbonMenu @__ctrl) {
            this.@__BuildControl__control6(@__ctrl.BackstagePages);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlAdminHome() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.AdminHome = @__ctrl;
            @__ctrl.ID = "AdminHome";
            @__ctrl.ImageUrl = "~/Images/Lib/icon9_32.png";
            @__ctrl.NavigateUrl = "AdminHome.aspx";
            @__ctrl.Text = "Home";
            @__ctrl.Tooltip = "<b>Home</b><br/>Navigate to home page";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(global::System.Collections.Generic.List<global::System.Web.UI.Control> @__ctrl) {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl1 = this.@__BuildControlAdminHome();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.GroupZone @__BuildControlGroupZone1() {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.GroupZone();
            this.GroupZone1 = @__ctrl;
            @__ctrl.ID = "GroupZone1";
            @__ctrl.Text = "Zone 1";
            this.@__BuildControl__control11(@__ctrl.Content);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.GroupZone> @__ctrl) {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl1 = this.@__BuildControlGroupZone1();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonGroup @__BuildControlGroupHome() {
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonGroup();
            this.GroupHome = @__ctrl;
            @__ctrl.ID = "GroupHome";
            @__ctrl.Text = "Home";
            this.@__BuildControl__control10(@__ctrl.Zones);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlUserMaster() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.UserMaster = @__ctrl;
            @__ctrl.ID = "UserMaster";
            @__ctrl.ImageUrl = "~/Images/Lib/icon109_32.png";
            @__ctrl.NavigateUrl = "UserMaster.aspx";
            @__ctrl.Text = "User Master";
            @__ctrl.Tooltip = "<b>Create a new User</b><br/>Use this option to create a new user in Admin panel";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlChangePassword() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.ChangePassword = @__ctrl;
            @__ctrl.ID = "ChangePassword";
            @__ctrl.ImageUrl = "~/Images/Lib/icon129_32.png";
            @__ctrl.NavigateUrl = "ChangePassword.aspx";
            @__ctrl.Text = "Change<br>Password";
            @__ctrl.Tooltip = "<b>Change your password</b><br/>Change your password for Admin panel";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlResetLoginFailed() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.ResetLoginFailed = @__ctrl;
            @__ctrl.ID = "ResetLoginFailed";
            @__ctrl.ImageUrl = "~/Images/images2.jpeg";
            @__ctrl.NavigateUrl = "ResetFailedLoginSession.aspx";
            @__ctrl.Text = "Reset<br>Login<br>Failed";
            @__ctrl.Tooltip = "<b>Reset Login Failed</b><br/>Use this option to Reset Failed login attempt for login";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(global::System.Collections.Generic.List<global::System.Web.UI.Control> @__ctrl) {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl1 = this.@__BuildControlUserMaster();
            @__ctrl.Add(@__ctrl1);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl2 = this.@__BuildControlChangePassword();
            @__ctrl.Add(@__ctrl2);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl3 = this.@__BuildControlResetLoginFailed();
            @__ctrl.Add(@__ctrl3);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.GroupZone @__BuildControlGroupZone12() {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.GroupZone();
            this.GroupZone12 = @__ctrl;
            @__ctrl.ID = "GroupZone12";
            @__ctrl.Text = "Zone 1";
            this.@__BuildControl__control13(@__ctrl.Content);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.GroupZone> @__ctrl) {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl1 = this.@__BuildControlGroupZone12();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonGroup @__BuildControlGroupMaster() {
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonGroup();
            this.GroupMaster = @__ctrl;
            @__ctrl.ID = "GroupMaster";
            @__ctrl.Text = "Master";
            this.@__BuildControl__control12(@__ctrl.Zones);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlRegistrationOnline() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.RegistrationOnline = @__ctrl;
            @__ctrl.ID = "RegistrationOnline";
            @__ctrl.ImageUrl = "~/Images/Lib/icon7_32.png";
            @__ctrl.NavigateUrl = "RegistrationOnline.aspx";
            @__ctrl.Text = "Registration";
            @__ctrl.Tooltip = "<b>Product Registration</b><br/>You can activate license online";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlRegistrationOnlineIMS() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.RegistrationOnlineIMS = @__ctrl;
            @__ctrl.ID = "RegistrationOnlineIMS";
            @__ctrl.ImageUrl = "~/Images/Lib/icon7_32.png";
            @__ctrl.NavigateUrl = "RegistrationOnlineIMS.aspx";
            @__ctrl.Text = "Registration New";
            @__ctrl.Tooltip = "<b>Product Registration</b><br/>You can activate license online";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlRegistrationDetail() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.RegistrationDetail = @__ctrl;
            @__ctrl.ID = "RegistrationDetail";
            @__ctrl.ImageUrl = "~/Images/Lib/icon71_32.png";
            @__ctrl.NavigateUrl = "RegistrationDetail.aspx";
            @__ctrl.Text = "View Details";
            @__ctrl.Tooltip = "<b>View Registration Report</b><br/>View Registration details (dalsaNex and EVROTEC XBRL).";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlIMSMapping() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.IMSMapping = @__ctrl;
            @__ctrl.ID = "IMSMapping";
            @__ctrl.ImageUrl = "~/Images/Lib/icon109_32.png";
            @__ctrl.NavigateUrl = "DalsanexIMSMapping.aspx";
            @__ctrl.Text = "IMS Mapping";
            @__ctrl.Tooltip = "<b>Product Mapping</b><br/>You can mapping with IMS";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(global::System.Collections.Generic.List<global::System.Web.UI.Control> @__ctrl) {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl1 = this.@__BuildControlRegistrationOnline();
            @__ctrl.Add(@__ctrl1);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl2 = this.@__BuildControlRegistrationOnlineIMS();
            @__ctrl.Add(@__ctrl2);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl3 = this.@__BuildControlRegistrationDetail();
            @__ctrl.Add(@__ctrl3);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl4 = this.@__BuildControlIMSMapping();
            @__ctrl.Add(@__ctrl4);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.GroupZone @__BuildControlGroupZone3() {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.GroupZone();
            this.GroupZone3 = @__ctrl;
            @__ctrl.ID = "GroupZone3";
            @__ctrl.Text = "Zone 1";
            this.@__BuildControl__control15(@__ctrl.Content);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.GroupZone> @__ctrl) {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl1 = this.@__BuildControlGroupZone3();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonGroup @__BuildControlGroupLicense() {
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonGroup();
            this.GroupLicense = @__ctrl;
            @__ctrl.ID = "GroupLicense";
            @__ctrl.Text = "License";
            this.@__BuildControl__control14(@__ctrl.Zones);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlSQLQuery() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.SQLQuery = @__ctrl;
            @__ctrl.ID = "SQLQuery";
            @__ctrl.ImageUrl = "~/Images/Lib/icon121_32.png";
            @__ctrl.NavigateUrl = "SQLQuery.aspx";
            @__ctrl.Text = "SQL Query";
            @__ctrl.Tooltip = "<b>SQL Query Express</b><br/>Execute sql query and view result";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlOnlineBackup() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.OnlineBackup = @__ctrl;
            @__ctrl.ID = "OnlineBackup";
            @__ctrl.ImageUrl = "~/Images/Lib/icon67_32.png";
            @__ctrl.NavigateUrl = "OnlineBackup.aspx";
            @__ctrl.Text = "Backup";
            @__ctrl.Tooltip = "<b>Database Backup</b><br/>Get database backup";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(global::System.Collections.Generic.List<global::System.Web.UI.Control> @__ctrl) {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl1 = this.@__BuildControlSQLQuery();
            @__ctrl.Add(@__ctrl1);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl2 = this.@__BuildControlOnlineBackup();
            @__ctrl.Add(@__ctrl2);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.GroupZone @__BuildControlGroupZone4() {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.GroupZone();
            this.GroupZone4 = @__ctrl;
            @__ctrl.ID = "GroupZone4";
            @__ctrl.Text = "Zone 1";
            this.@__BuildControl__control17(@__ctrl.Content);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control16(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.GroupZone> @__ctrl) {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl1 = this.@__BuildControlGroupZone4();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonGroup @__BuildControlGroupDatabase() {
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonGroup();
            this.GroupDatabase = @__ctrl;
            @__ctrl.ID = "GroupDatabase";
            @__ctrl.Text = "Database";
            this.@__BuildControl__control16(@__ctrl.Zones);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlLoginHistory() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.LoginHistory = @__ctrl;
            @__ctrl.ID = "LoginHistory";
            @__ctrl.ImageUrl = "~/Images/Lib/icon120_32.png";
            @__ctrl.NavigateUrl = "LoginHistory.aspx";
            @__ctrl.Text = "Login<br>History";
            @__ctrl.Tooltip = "<b>Login History</b><br/>View user login history";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlLoginHistoryReset() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.LoginHistoryReset = @__ctrl;
            @__ctrl.ID = "LoginHistoryReset";
            @__ctrl.ImageUrl = "~/Images/Lib/icon122_32.png";
            @__ctrl.NavigateUrl = "LoginHistory.aspx?Reset=Session";
            @__ctrl.Text = "Reset<br>Session";
            @__ctrl.Tooltip = "<b>Reset Session</b><br/>Reset all other sessions";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlFileHistory() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.FileHistory = @__ctrl;
            @__ctrl.ID = "FileHistory";
            @__ctrl.ImageUrl = "~/Images/Lib/icon17_32.png";
            @__ctrl.NavigateUrl = "DeleteFiles.aspx";
            @__ctrl.Text = "Remove<br>Temp Data";
            @__ctrl.Tooltip = "<b>Remove Temp Data</b><br/>Delete all old unused data files or folders";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlNewsEvents() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.NewsEvents = @__ctrl;
            @__ctrl.ID = "NewsEvents";
            @__ctrl.ImageUrl = "~/Images/Lib/icon13_32.png";
            @__ctrl.NavigateUrl = "EventMaster.aspx";
            @__ctrl.Text = "News<br>Master";
            @__ctrl.Tooltip = "<b>News Master</b><br/>Create/Modify News for users";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control19(global::System.Collections.Generic.List<global::System.Web.UI.Control> @__ctrl) {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl1 = this.@__BuildControlLoginHistory();
            @__ctrl.Add(@__ctrl1);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl2 = this.@__BuildControlLoginHistoryReset();
            @__ctrl.Add(@__ctrl2);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl3 = this.@__BuildControlFileHistory();
            @__ctrl.Add(@__ctrl3);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl4 = this.@__BuildControlNewsEvents();
            @__ctrl.Add(@__ctrl4);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.GroupZone @__BuildControlGroupZone5() {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.GroupZone();
            this.GroupZone5 = @__ctrl;
            @__ctrl.ID = "GroupZone5";
            @__ctrl.Text = "Zone 1";
            this.@__BuildControl__control19(@__ctrl.Content);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control18(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.GroupZone> @__ctrl) {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl1 = this.@__BuildControlGroupZone5();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonGroup @__BuildControlGroupAdvanced() {
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonGroup();
            this.GroupAdvanced = @__ctrl;
            @__ctrl.ID = "GroupAdvanced";
            @__ctrl.Text = "Advanced";
            this.@__BuildControl__control18(@__ctrl.Zones);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlGetCompanyDetails() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.GetCompanyDetails = @__ctrl;
            @__ctrl.ID = "GetCompanyDetails";
            @__ctrl.ImageUrl = "~/Images/Lib/icon106_32.png";
            @__ctrl.NavigateUrl = "GetCompanyDetails.aspx";
            @__ctrl.Text = "Search";
            @__ctrl.Tooltip = "<b>Search</b><br/>Search Company Details";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlGetCompanyDetailsReset() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.GetCompanyDetailsReset = @__ctrl;
            @__ctrl.ID = "GetCompanyDetailsReset";
            @__ctrl.ImageUrl = "~/Images/Lib/icon108_32.png";
            @__ctrl.NavigateUrl = "GetCompanyDetails.aspx?Reset=Password";
            @__ctrl.Text = "Reset<br>Password";
            @__ctrl.Tooltip = "<b>Reset Password</b><br/>Search/Reset company password";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlCompanyMigration() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.CompanyMigration = @__ctrl;
            @__ctrl.ID = "CompanyMigration";
            @__ctrl.ImageUrl = "~/Images/Lib/icon82_32.png";
            @__ctrl.NavigateUrl = "GetCompanyDetails.aspx?Company=Migration";
            @__ctrl.Text = "Company<br/>Migration";
            @__ctrl.Tooltip = "<b>Company Migration</b><br/>Company Migration EVROTEC XBRL to dalsaNex.";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.LargeItem @__BuildControlChangeUserCIN() {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.LargeItem();
            this.ChangeUserCIN = @__ctrl;
            @__ctrl.ID = "ChangeUserCIN";
            @__ctrl.ImageUrl = "~/Images/group-edit-icon.png";
            @__ctrl.NavigateUrl = "ChangeUserCIN.aspx";
            @__ctrl.Text = "Change<br>CIN";
            @__ctrl.Tooltip = "<b>Change User CIN number</b><br/>Details Of users";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control21(global::System.Collections.Generic.List<global::System.Web.UI.Control> @__ctrl) {
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl1 = this.@__BuildControlGetCompanyDetails();
            @__ctrl.Add(@__ctrl1);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl2 = this.@__BuildControlGetCompanyDetailsReset();
            @__ctrl.Add(@__ctrl2);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl3 = this.@__BuildControlCompanyMigration();
            @__ctrl.Add(@__ctrl3);
            global::OfficeWebUI.Ribbon.LargeItem @__ctrl4 = this.@__BuildControlChangeUserCIN();
            @__ctrl.Add(@__ctrl4);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.GroupZone @__BuildControlGroupZone2() {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.GroupZone();
            this.GroupZone2 = @__ctrl;
            @__ctrl.ID = "GroupZone2";
            @__ctrl.Text = "Zone 1";
            this.@__BuildControl__control21(@__ctrl.Content);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control20(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.GroupZone> @__ctrl) {
            global::OfficeWebUI.Ribbon.GroupZone @__ctrl1 = this.@__BuildControlGroupZone2();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonGroup @__BuildControlGroupCompany() {
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonGroup();
            this.GroupCompany = @__ctrl;
            @__ctrl.ID = "GroupCompany";
            @__ctrl.Text = "Company";
            this.@__BuildControl__control20(@__ctrl.Zones);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.RibbonGroup> @__ctrl) {
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl1 = this.@__BuildControlGroupHome();
            @__ctrl.Add(@__ctrl1);
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl2 = this.@__BuildControlGroupMaster();
            @__ctrl.Add(@__ctrl2);
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl3 = this.@__BuildControlGroupLicense();
            @__ctrl.Add(@__ctrl3);
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl4 = this.@__BuildControlGroupDatabase();
            @__ctrl.Add(@__ctrl4);
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl5 = this.@__BuildControlGroupAdvanced();
            @__ctrl.Add(@__ctrl5);
            global::OfficeWebUI.Ribbon.RibbonGroup @__ctrl6 = this.@__BuildControlGroupCompany();
            @__ctrl.Add(@__ctrl6);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonTab @__BuildControlTabGeneral() {
            global::OfficeWebUI.Ribbon.RibbonTab @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonTab();
            this.TabGeneral = @__ctrl;
            @__ctrl.ID = "TabGeneral";
            @__ctrl.Text = "General";
            this.@__BuildControl__control9(@__ctrl.Groups);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.RibbonTab> @__ctrl) {
            global::OfficeWebUI.Ribbon.RibbonTab @__ctrl1 = this.@__BuildControlTabGeneral();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.Ribbon.RibbonContext @__BuildControlRibbonContext1() {
            global::OfficeWebUI.Ribbon.RibbonContext @__ctrl;
            @__ctrl = new global::OfficeWebUI.Ribbon.RibbonContext();
            this.RibbonContext1 = @__ctrl;
            @__ctrl.ID = "RibbonContext1";
            @__ctrl.ContextColor = "transparent";
            @__ctrl.Text = "";
            this.@__BuildControl__control8(@__ctrl.Tabs);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(global::System.Collections.Generic.List<global::OfficeWebUI.Ribbon.RibbonContext> @__ctrl) {
            global::OfficeWebUI.Ribbon.RibbonContext @__ctrl1 = this.@__BuildControlRibbonContext1();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::OfficeWebUI.OfficeRibbon @__BuildControlOfficeRibbon1() {
            global::OfficeWebUI.OfficeRibbon @__ctrl;
            @__ctrl = new global::OfficeWebUI.OfficeRibbon();
            this.OfficeRibbon1 = @__ctrl;
            @__ctrl.ID = "OfficeRibbon1";
            @__ctrl.ApplicationMenuText = "File";
            @__ctrl.ApplicationMenuType = global::OfficeWebUI.ApplicationMenuType.File;
            this.@__BuildControl__control5(@__ctrl.ApplicationMenu);
            this.@__BuildControl__control7(@__ctrl.Contexts);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Label @__BuildControllblusername() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblusername = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblusername";
            @__ctrl.CssClass = "welcome";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Admin"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton1() {
            global::System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.LinkButton();
            this.LinkButton1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "LinkButton1";
            @__ctrl.CssClass = "welcome";
            @__ctrl.Font.Underline = false;
            @__ctrl.Font.Bold = false;
            @__ctrl.OnClientClick = "return confirm(\'Do you want to Sign Out?\')";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Logout"));
            @__ctrl.Click += new global::System.EventHandler(this.lblSignout_Click);
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlSpan2() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("span");
            this.Span2 = @__ctrl;
            @__ctrl.ID = "Span2";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Welcome!&nbsp;&nbsp;\r\n                    "));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblusername();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    &nbsp;&nbsp;&nbsp;&nbsp;|&nbsp;&nbsp;&nbsp;&nbsp;\r\n                    "));
            global::System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControlLinkButton1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel @__BuildControlpnlTop() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.pnlTop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "pnlTop";
            @__ctrl.Height = new global::System.Web.UI.WebControls.Unit(140D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            global::OfficeWebUI.Manager @__ctrl1 = this.@__BuildControlManager1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        <div style=\"background: #fff url(../images/eXB_giff.gif) top right no-repeat;\">\r\n            "));
            global::OfficeWebUI.OfficeRibbon @__ctrl2 = this.@__BuildControlOfficeRibbon1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <div id=\"Adminlogin\">\r\n                <b>"));
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl3 = this.@__BuildControlSpan2();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</b>\r\n            </div>\r\n        </div>\r\n    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.ContentPlaceHolder @__BuildControlContentPlaceHolder1() {
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ContentPlaceHolder();
            this.ContentPlaceHolder1 = @__ctrl;
            @__ctrl.ID = "ContentPlaceHolder1";
            if ((this.ContentTemplates != null)) {
                this.@__Template_ContentPlaceHolder1 = ((global::System.Web.UI.ITemplate)(this.ContentTemplates["ContentPlaceHolder1"]));
            }
            if ((this.@__Template_ContentPlaceHolder1 != null)) {
                this.@__Template_ContentPlaceHolder1.InstantiateIn(@__ctrl);
            }
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControloForm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.oForm = @__ctrl;
            @__ctrl.ID = "oForm";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::AjaxControlToolkit.ToolkitScriptManager @__ctrl1 = this.@__BuildControlToolkitScriptManagereGalveVia();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.WebControls.Panel @__ctrl2 = this.@__BuildControlpnlTop();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div id=\"MYPanel\" style=\"overflow: auto; position: fixed; width: 100%\">\r\n        <div class=\"main1\">\r\n            "));
            global::System.Web.UI.WebControls.ContentPlaceHolder @__ctrl3 = this.@__BuildControlContentPlaceHolder1();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n    </div>\r\n    \r\n    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.admin_adminmaster_master @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\" xml:lang=\"en\">\r\n"));
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl2 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl3 = this.@__BuildControloForm();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        private global::System.Web.UI.ITemplate @__Template_head;
        
        private global::System.Web.UI.ITemplate @__Template_ContentPlaceHolder1;
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.admin_adminmaster_master.@__stringResource, 0);
            this.@__BuildControlTree(this);
        }
    }
}
