/*
 * Builds the control trees for two pages: a home page whose DataList shows one styled entry per
 * event row, and an audit report page whose UpdatePanel holds a hidden message table, a title,
 * generate and download buttons and a progress indicator. Each page class fills static fields with
 * its string resource and file dependencies on first construction. FrameworkInitialize then sets
 * the theme, points at that resource and calls __BuildControlTree, which registers a content
 * template for the master page's placeholder. Builders nest: each parent calls its child builders
 * and adds their results in markup order.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Microsoft.SqlServer.Server;
    
    
    /// <summary>
    /// Serves ~/Forms/Home.aspx on top of Home, which supplies divDesc, dlEvents and the data
    /// loading; this class only creates the controls those fields point to.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_home_aspx : Home, System.Web.IHttpHandler {

        /// <summary>
        /// Set once the first instance has filled the two static fields below; later instances of
        /// this page type skip that setup and reuse the shared values.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Holds the long runs of static markup; FrameworkInitialize passes it to
        /// SetStringResourcePointer so CreateResourceBasedLiteralControl can read slices of it.
        /// </summary>
        private static object __stringResource;

        private static object __fileDependencies;

        [DebuggerNonUserCode()]
        public forms_home_aspx() {
            this.AppRelativeVirtualPath = "~/Forms/Home.aspx";
            if ((global::ASP.forms_home_aspx.__initialized == false)) {
                global::ASP.forms_home_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[4];
                dependencies[0] = "~/Forms/Home.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/Home.aspx.cs";
                // The list names the page, its master page and both code-behind files, kept in
                // wrapped form for AddWrappedFileDependencies.
                global::ASP.forms_home_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.forms_home_aspx.__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows about 347 days (30,000,000 /
            // 86,400); it is set on every construction, not only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivDesc() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divDesc = @__ctrl;
            @__ctrl.TemplateControl = this;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("align", "left");
            @__ctrl.ID = "divDesc";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control3() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "logo";
            @__ctrl.ImageUrl = "~/Images/lib/icon115_32.png";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control4() {
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // Holds 4 static and 3 bound strings that render interleaved: for title T, date D and
            // description X the output is static0, T, static1 (Posted On:), D, static2, X,
            // static3, which closes the row and table.
            @__ctrl = new System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                    </td>\r\n                    <td>\r\n                        <span s" +
                    "tyle=\"font-family: \'Times New Roman\', Times, serif; font-size: large; font-wei" +
                    "ght: bold; color: #0066cc;\">\r\n                            ");
            @__ctrl.SetStaticString(1, "</span><br />\r\n                        <span style=\"font-family: Tahoma; font-size: small" +
                    "; color: #C0C0C0;\">Posted On:\r\n                            ");
            @__ctrl.SetStaticString(2, "</span><br />\r\n                        <span style=\"font-family: Arial; font-size: 14px; te" +
                    "xt-align: justify\">\r\n                            ");
            @__ctrl.SetStaticString(3, "</span>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n          " +
                    "  <br />\r\n        ");
            // The bound slots stay empty until data binding runs; Home.ShowMessage calls
            // dlEvents.DataBind, which raises this event for each item's literal.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control4);
            return @__ctrl;
        }

        /// <summary>
        /// BindingContainer is the enclosing DataListItem because the literal sits in dlEvents'
        /// ItemTemplate, and its DataItem is the row being bound, so the source must expose
        /// eventTitle, eventDate1 and eventDescription or DataBinder.Eval throws. Convert.ToString
        /// with CurrentCulture formats a date by the request culture, and a DBNull value becomes an
        /// empty string.
        /// </summary>
        public void __DataBind__control4(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataListItem Container;
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            Container = ((System.Web.UI.WebControls.DataListItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "eventTitle"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "eventDate1"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "eventDescription"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table style=\"width: 100%; text-align: left; margin-left: " +
                        "20px\" cellspacing=\"0\">\r\n                <tr>\r\n                    <td valign" +
                        "=\"top\" align=\"center\" style=\"width: 5px\">\r\n                        "));
            System.Web.UI.WebControls.Image __ctrl1 = this.__BuildControl__control3();
            @__parser.AddParsedSubObject(__ctrl1);
            System.Web.UI.DataBoundLiteralControl __ctrl2 = this.__BuildControl__control4();
            @__parser.AddParsedSubObject(__ctrl2);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.DataList __BuildControldlEvents() {
            System.Web.UI.WebControls.DataList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataList();
            this.dlEvents = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ItemTemplate = ((System.Web.UI.ITemplate)(new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control2)));
            @__ctrl.ID = "dlEvents";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(115837, 2027, true));
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1 = this.__BuildControldivDesc();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.DataList __ctrl2 = this.__BuildControldlEvents();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(117864, 1108, true));
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControlTree(forms_home_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Runs the culture hook after the page options are set and before the content template
            // is registered; the base Page version does nothing unless a subclass overrides it.
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder1", ((System.Web.UI.ITemplate)(new System.Web.UI.CompiledTemplateBuilder(this.__BuildControlContent1))));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // A page with a master page contributes markup only through content templates, so its
            // own direct child is just this line break.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_home_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_home_aspx.__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked for
            // markup-like content when first read, and a flagged value throws
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1263243883;
        }
        
        [DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }

    /// <summary>
    /// Serves ~/Forms/frmAuditInformationreport.aspx on top of Forms_frmAuditInformationreport,
    /// filling that class's control fields and wiring both button clicks to its handlers.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmauditinformationreport_aspx : Forms_frmAuditInformationreport, System.Web.IHttpHandler {

        /// <summary>
        /// Same once-per-type caching as the home page: the first instance reads the resource and
        /// wraps the dependency paths, later instances reuse them.
        /// </summary>
        private static bool __initialized;

        private static object __stringResource;

        private static object __fileDependencies;
        
        [DebuggerNonUserCode()]
        public forms_frmauditinformationreport_aspx() {
            this.AppRelativeVirtualPath = "~/Forms/frmAuditInformationreport.aspx";
            if ((global::ASP.forms_frmauditinformationreport_aspx.__initialized == false)) {
                global::ASP.forms_frmauditinformationreport_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[4];
                dependencies[0] = "~/Forms/frmAuditInformationreport.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/frmAuditInformationreport.aspx.cs";
                global::ASP.forms_frmauditinformationreport_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.forms_frmauditinformationreport_aspx.__initialized = true;
            }
            // As on the home page, about 347 days, reset on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "top";
            @__ctrl.Width = "24";
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <img border=\"0\" src=\"../images/icon_info.gif" +
                        "\" alt=\'\' />\r\n                    "));
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControlltMessage() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltMessage = @__ctrl;
            @__ctrl.ID = "ltMessage";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            System.Web.UI.WebControls.Literal __ctrl1 = this.__BuildControlltMessage();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControl__control5(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control6();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2 = this.__BuildControl__control7();
            @__ctrl.Add(__ctrl2);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.__BuildControl__control5(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControl__control3(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl1 = this.__BuildControl__control4();
            @__ctrl.Add(__ctrl1);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTable __BuildControltrMessage() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.trMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trMessage";
            @__ctrl.Width = "100%";
            @__ctrl.Attributes.Add("class", "msgStyle");
            @__ctrl.Visible = false;
            this.__BuildControl__control3(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Literal __BuildControlltTitle() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ltTitle";
            @__ctrl.Text = "Audit Information Report";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.HiddenField __BuildControlhfValue() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfValue = @__ctrl;
            @__ctrl.ID = "hfValue";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnGenerate() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnGenerate = @__ctrl;
            // Skin first, so the ID and Text set next override any skin values.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnGenerate";
            @__ctrl.Text = "Generate Form";
            @__ctrl.Click += new System.EventHandler(this.btnGenerate_Click);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlbtnDownloadDocs() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnDownloadDocs = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnDownloadDocs";
            @__ctrl.Enabled = false;
            @__ctrl.Text = "Download Report";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(150, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.tbnDownloadDocs_Click);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Image __BuildControl__control11() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgprogress";
            @__ctrl.ImageUrl = "~/Images/progress5.gif";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label __BuildControl__control12() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblMessage";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Text = "Please wait ...";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControl__control10(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            <table width=\"100%\">\r\n" +
                        "                                                <tr>\r\n" +
                        "                                                    <td align=\"center\">\r\n" +
                        "                                                        "));
            System.Web.UI.WebControls.Image __ctrl1 = this.__BuildControl__control11();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2510, 299, true));
            System.Web.UI.WebControls.Label __ctrl2 = this.__BuildControl__control12();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    </td>\r\n" +
                        "                                                </tr>\r\n" +
                        "                                            </table>\r\n" +
                        "                                        "));
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.UpdateProgress __BuildControlUpdProgress() {
            System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = new System.Web.UI.UpdateProgress();
            this.UpdProgress = @__ctrl;
            @__ctrl.ProgressTemplate = ((System.Web.UI.ITemplate)(new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control10)));
            @__ctrl.ID = "UpdProgress";
            @__ctrl.AssociatedUpdatePanelID = "up1";
            @__ctrl.DisplayAfter = 1;
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <table width=\"100%\">\r\n" +
                        "                            <tr>\r\n" +
                        "                                <td>\r\n" +
                        "                                    "));
            System.Web.UI.WebControls.HiddenField __ctrl1 = this.__BuildControlhfValue();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            System.Web.UI.WebControls.Button __ctrl2 = this.__BuildControlbtnGenerate();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    <br />\r\n" +
                        "                                </td>\r\n" +
                        "                            </tr>\r\n" +
                        "                            <tr>\r\n" +
                        "                                <td align=\"center\">\r\n" +
                        "                                    "));
            System.Web.UI.WebControls.Button __ctrl3 = this.__BuildControlbtnDownloadDocs();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n" +
                        "                            </tr>\r\n" +
                        "                            <tr>\r\n" +
                        "                                <td align=\"center\">\r\n" +
                        "                                    "));
            System.Web.UI.UpdateProgress __ctrl4 = this.__BuildControlUpdProgress();
            @__parser.AddParsedSubObject(__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n" +
                        "                            </tr>\r\n" +
                        "                        </table>\r\n" +
                        "                    "));
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControl__control8(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1 = this.__BuildControl__control9();
            @__ctrl.Add(__ctrl1);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControltr1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tr1";
            this.__BuildControl__control8(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlTable __ctrl1 = this.__BuildControltrMessage();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table cellspacing=\"1\" width=\"100%\" class=\"tableStyle\" cellp" +
                        "adding=\"5px\" id=\"tbMain\">\r\n                <tr>\r\n                    <td align" +
                        "=\"left\" colspan=\"2\" class=\"heading\">\r\n                        "));
            System.Web.UI.WebControls.Literal __ctrl2 = this.__BuildControlltTitle();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n         " +
                        "       "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl3 = this.__BuildControltr1();
            @__parser.AddParsedSubObject(__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n        "));
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.PostBackTrigger __BuildControl__control14() {
            System.Web.UI.PostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.PostBackTrigger();
            @__ctrl.ControlID = "btnDownloadDocs";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControl__control13(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.PostBackTrigger __ctrl1 = this.__BuildControl__control14();
            @__ctrl.Add(__ctrl1);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.UpdatePanel __BuildControlup1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.up1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = ((System.Web.UI.ITemplate)(new System.Web.UI.CompiledTemplateBuilder(this.__BuildControl__control2)));
            @__ctrl.ID = "up1";
            this.__BuildControl__control13(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.UpdatePanel __ctrl1 = this.__BuildControlup1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [DebuggerNonUserCode()]
        private void __BuildControlTree(forms_frmauditinformationreport_aspx @__ctrl) {
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder1", ((System.Web.UI.ITemplate)(new System.Web.UI.CompiledTemplateBuilder(this.__BuildControlContent1))));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_frmauditinformationreport_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_frmauditinformationreport_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 742535075;
        }
        
        [DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
