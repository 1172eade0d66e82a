/*
 * Builds the control tree of the CARO report export page: inside UpdatePanel up1, placed into the
 * master page's ContentPlaceHolder1, it creates a hidden message table, a title, a hidden field, a
 * Generate Report button, an initially disabled Download Report button and a progress indicator.
 * FrameworkInitialize sets the theme, attaches the string resource loaded once per type in the
 * constructor and calls __BuildControlTree, which only registers the content template; the nested
 * builders run later, when that template is instantiated. Each builder for a named control stores
 * it in the matching base-class field, so the base class's handlers btnReport_Click and
 * btnButton1_Click can read and change it.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// forms_frmreportcaroreport1415_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmreportcaroreport1415_aspx : global::Forms_frmReportCAROreport1415, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructor call, so the string resource and dependency list below are
        /// loaded once per type and shared by every later instance.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource; FrameworkInitialize attaches it to each instance, and
        /// CreateResourceBasedLiteralControl reads literal markup from it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the files this page depends on, handed to AddWrappedFileDependencies for
        /// each instance.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// @Page declaration.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmreportcaroreport1415_aspx() {
            this.AppRelativeVirtualPath = "~/Forms/frmReportCAROreport1415.aspx";
            if ((global::ASP.forms_frmreportcaroreport1415_aspx.__initialized == false)) {
                global::ASP.forms_frmreportcaroreport1415_aspx.__stringResource = this.ReadStringResource();
                // The list names the page markup, the master page and the code file of each.
                global::ASP.forms_frmreportcaroreport1415_aspx.__fileDependencies = this.GetWrappedFileDependencies(new string[] {
                            "~/Forms/frmReportCAROreport1415.aspx",
                            "~/Forms/MasterPage.master",
                            "~/Forms/MasterPage.master.cs",
                            "~/Forms/frmReportCAROreport1415.aspx.cs"});
                global::ASP.forms_frmreportcaroreport1415_aspx.__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows a request about 347 days
            // (30,000,000 / 86,400) before the timeout applies; it is set on every instance, not
            // only the first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// __BuildControl__control6 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            // First cell of the message row: a fixed-width, top-aligned cell holding only a static
            // info icon as literal markup, with no server-side ID.
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "top";
            @__ctrl.Width = "24";
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <img border=\"0\" src=\"../images/icon_info.gif\" alt=\'\' />\r\n   " +
                        "                 "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlltMessage builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlltMessage() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            // Storing the Literal in ltMessage lets the base class write message text into it; it
            // starts with no text, so it renders nothing until set.
            this.ltMessage = @__ctrl;
            @__ctrl.ID = "ltMessage";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control7 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Align = "left";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            // The literal sits between two whitespace literals, so the cell holds markup, control,
            // markup in that order.
            @__parser.AddParsedSubObject(this.@__BuildControlltMessage());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control5 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            // Cells are added in order, icon cell first and message cell second, which is the
            // left-to-right order they render in.
            __ctrl1 = this.@__BuildControl__control6();
            @__ctrl.Add(__ctrl1);
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.@__BuildControl__control7();
            @__ctrl.Add(__ctrl2);
        }
        
        /// <summary>
        /// __BuildControl__control4 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            // Fills the new row's Cells collection in place rather than returning a list, the same
            // pattern used below for rows and triggers.
            this.@__BuildControl__control5(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control3 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl1;
            __ctrl1 = this.@__BuildControl__control4();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControltrMessage builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltrMessage() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            // Stored in trMessage so the base class can show or hide the whole message table at
            // once.
            this.trMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trMessage";
            @__ctrl.Width = "100%";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "msgStyle");
            // Hidden by default: with Visible false neither the table nor its message literal
            // renders any markup until Visible is set to true.
            @__ctrl.Visible = false;
            this.@__BuildControl__control3(@__ctrl.Rows);
            return @__ctrl;
        }

        /// <summary>
        /// __BuildControlltTitle builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlltTitle() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltTitle = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ltTitle";
            // Fixed heading text; the base class can replace it through ltTitle at run time.
            @__ctrl.Text = "Export CARO Report";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlhfValue builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfValue() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            // btnReport_Click puts the report file name into this hidden field, so that name also
            // travels in the posted form.
            this.hfValue = @__ctrl;
            @__ctrl.ID = "hfValue";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlbtnReport builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReport() {
            global::ASP.forms_frmreportcaroreport1415_aspx @__ctrl = this;
            System.Web.UI.WebControls.Button @__ctrl1;
            @__ctrl1 = new System.Web.UI.WebControls.Button();
            this.btnReport = @__ctrl1;
            // Applies the Button skin of the skinfile style sheet theme with the page as owner;
            // the Text, Width and other values set after this call take precedence over the
            // skin's.
            @__ctrl1.ApplyStyleSheetSkin(@__ctrl);
            @__ctrl1.ID = "btnReport";
            @__ctrl1.Text = "Generate Report";
            // With CausesValidation false, clicking Generate Report skips any page validators.
            @__ctrl1.CausesValidation = false;
            @__ctrl1.Width = new System.Web.UI.WebControls.Unit(110D, System.Web.UI.WebControls.UnitType.Pixel);
            // btnReport_Click in the base class handles the click and enables Button1 once the
            // report file name is stored.
            @__ctrl1.Click += new System.EventHandler(this.btnReport_Click);
            return @__ctrl1;
        }
        
        /// <summary>
        /// __BuildControlButton1 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton1() {
            global::ASP.forms_frmreportcaroreport1415_aspx @__ctrl = this;
            System.Web.UI.WebControls.Button @__ctrl1;
            @__ctrl1 = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl1;
            @__ctrl1.ApplyStyleSheetSkin(@__ctrl);
            @__ctrl1.ID = "Button1";
            // A disabled button cannot be clicked, so no download postback comes from it until
            // btnReport_Click enables it; the enabled state is then kept in view state for later
            // postbacks.
            @__ctrl1.Enabled = false;
            @__ctrl1.Text = "Download Report";
            @__ctrl1.Width = new System.Web.UI.WebControls.Unit(150D, System.Web.UI.WebControls.UnitType.Pixel);
            // btnButton1_Click runs the plan or registration check before sending any file.
            @__ctrl1.Click += new System.EventHandler(this.btnButton1_Click);
            return @__ctrl1;
        }
        
        /// <summary>
        /// __BuildControl__control11 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControl__control11() {
            global::ASP.forms_frmreportcaroreport1415_aspx @__ctrl = this;
            System.Web.UI.WebControls.Image @__ctrl1;
            @__ctrl1 = new System.Web.UI.WebControls.Image();
            // Unlike the named controls above, this image and the label below are not stored in
            // page fields, so code can reach them only through FindControl with their IDs.
            @__ctrl1.TemplateControl = this;
            @__ctrl1.ApplyStyleSheetSkin(@__ctrl);
            @__ctrl1.ID = "imgprogress";
            // The "~" path is resolved against the application root when the image renders.
            @__ctrl1.ImageUrl = "~/Images/progress5.gif";
            return @__ctrl1;
        }
        
        /// <summary>
        /// __BuildControl__control12 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control12() {
            global::ASP.forms_frmreportcaroreport1415_aspx @__ctrl = this;
            System.Web.UI.WebControls.Label @__ctrl1;
            @__ctrl1 = new System.Web.UI.WebControls.Label();
            @__ctrl1.TemplateControl = this;
            @__ctrl1.ApplyStyleSheetSkin(@__ctrl);
            @__ctrl1.ID = "lblMessage";
            @__ctrl1.ForeColor = System.Drawing.Color.Red;
            @__ctrl1.Text = "Please wait ...";
            return @__ctrl1;
        }
        
        /// <summary>
        /// __BuildControl__control10 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            <table width=\"100%\">\r\n             " +
                        "                                   <tr>\r\n                                                    <td align=\"c" +
                        "enter\">\r\n                                                        "));
            @__parser.AddParsedSubObject(this.@__BuildControl__control11());
            // The markup between the image and the label is read from the shared string resource
            // instead of an inline literal; its arguments pick the part of that resource to use.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(20942, 299, true));
            @__parser.AddParsedSubObject(this.@__BuildControl__control12());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    </td>\r\n                                                </tr>\r\n                                            </table>\r\n                                        "));
        }
        
        /// <summary>
        /// __BuildControlUpdateProgress builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdateProgress @__BuildControlUpdateProgress() {
            global::ASP.forms_frmreportcaroreport1415_aspx @__ctrl = this;
            System.Web.UI.UpdateProgress @__ctrl1;
            @__ctrl1 = new System.Web.UI.UpdateProgress();
            this.UpdateProgress = @__ctrl1;
            // The progress template is built lazily: __BuildControl__control10 runs only when
            // UpdateProgress instantiates the template, not while this method runs.
            @__ctrl1.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10));
            @__ctrl1.ID = "UpdateProgress";
            // Ties the indicator to up1 only; since Button1 is a full-postback trigger of up1, the
            // indicator appears during the Generate Report partial postback but not during a
            // download.
            @__ctrl1.AssociatedUpdatePanelID = "up1";
            // DisplayAfter is in milliseconds, so the template shows almost as soon as a partial
            // postback starts.
            @__ctrl1.DisplayAfter = 1;
            return @__ctrl1;
        }
        
        /// <summary>
        /// __BuildControl__control9 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            // One cell spanning both columns of the main table holds a nested three-row layout:
            // the hidden field with Generate Report, then Download Report, then the progress
            // indicator.
            @__ctrl.ColSpan = 2;
            @__ctrl.Align = "center";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <table width=\"100%\">\r\n                            <tr>\r\n" +
                        "                                <td align=\"left\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlhfValue());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlbtnReport());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n                                </td>\r\n                            </tr>\r\n " +
                        "                           <tr>\r\n                                <td align=\"center\">\r\n  " +
                        "                                  "));
            @__parser.AddParsedSubObject(this.@__BuildControlButton1());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    <br />\r\n                                " +
                        "</td>\r\n                            </tr>\r\n                            <tr>\r\n             " +
                        "                   <td align=\"center\">\r\n                                    "));
            @__parser.AddParsedSubObject(this.@__BuildControlUpdateProgress());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                </td>\r\n                            </tr>\r" +
                        "\n                        </table>\r\n                    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control8 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            __ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControltrBackup builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrBackup() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            // Storing the row in trBackup lets the base class hide or show the whole report
            // section.
            this.trBackup = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trBackup";
            this.@__BuildControl__control8(@__ctrl.Cells);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control2 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            // Content template of up1: the message table, the title and the trBackup row added
            // here are re-rendered on each partial postback of the panel.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            System.Web.UI.HtmlControls.HtmlTable __ctrl1;
            // The message table is added before the main table, so any message renders above the
            // report heading.
            __ctrl1 = this.@__BuildControltrMessage();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            <table cellspacing=\"1\" width=\"100%\" class=\"tableStyle\" cellpa" +
                        "dding=\"5px\" id=\"tbMain\">\r\n                <tr>\r\n                    <td " +
                        "align=\"left\" colspan=\"2\" class=\"heading\">\r\n                        "));
            @__parser.AddParsedSubObject(this.@__BuildControlltTitle());
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                </tr>\r\n                "));
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl2;
            __ctrl2 = this.@__BuildControltrBackup();
            @__parser.AddParsedSubObject(__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </table>\r\n        "));
        }
        
        /// <summary>
        /// __BuildControl__control14 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.PostBackTrigger @__BuildControl__control14() {
            System.Web.UI.PostBackTrigger @__ctrl1;
            @__ctrl1 = new System.Web.UI.PostBackTrigger();
            // Registers Button1 by ID as a full postback trigger of up1, so its click reloads the
            // whole page instead of a partial update, which a file sent in the response needs.
            @__ctrl1.ControlID = "Button1";
            return @__ctrl1;
        }
        
        /// <summary>
        /// __BuildControl__control13 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.PostBackTrigger __ctrl1;
            __ctrl1 = this.@__BuildControl__control14();
            @__ctrl.Add(__ctrl1);
        }
        
        /// <summary>
        /// __BuildControlup1 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlup1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.up1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // ContentTemplate only holds a builder; __BuildControl__control2 runs when the panel
            // instantiates its content, and that is when the fields it sets get their values.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ID = "up1";
            // The single trigger names Button1, a control inside this panel's own template.
            this.@__BuildControl__control13(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlContent1 builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.UpdatePanel __ctrl1;
            // The update panel is the only server control in the content, framed by line-break
            // literals.
            __ctrl1 = this.@__BuildControlup1();
            @__parser.AddParsedSubObject(__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// BuildControlTree builder method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(forms_frmreportcaroreport1415_aspx @__ctrl) {
            // Page settings: an empty title, the master page, no event validation, the skinfile
            // theme and view state that is always encrypted, which covers the report file name
            // btnReport_Click stores in ViewState.
            @__ctrl.Title= "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // InitializeCulture runs before the content template is registered, so any culture it
            // sets is in place when the controls are later built.
            this.InitializeCulture();
            // Content for ContentPlaceHolder1 is registered as a template, not built now; the
            // master page instantiates it later.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // With a master page, only whitespace may sit outside content templates, and that is
            // all that is added directly to the page here.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The style sheet theme is set before base initialization and the tree build, so the
            // ApplyStyleSheetSkin calls in the builders have a theme to apply.
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Attaches the shared string resource read in the constructor;
            // CreateResourceBasedLiteralControl depends on it, so this must come before
            // __BuildControlTree.
            this.SetStringResourcePointer(global::ASP.forms_frmreportcaroreport1415_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Registers on this instance the dependency list gathered in the constructor.
            this.AddWrappedFileDependencies(global::ASP.forms_frmreportcaroreport1415_aspx.@__fileDependencies);
            // ValidateInput turns on request validation for this request; the form, query string
            // and cookie collections are checked when first read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// GetTypeHashCode method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant, so every instance of this page type reports the same
            // value.
            return 742535075;
        }
        
        /// <summary>
        /// ProcessRequest method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Only delegates to the base Page, which runs the page life cycle for the request.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
