/*
 * Builds the UpdateVersion.aspx page on its UpdateVersion code-behind class. The page has a head
 * and a form, and the form holds an image, resource-based literal blocks and two table rows of
 * Update and Close buttons. Unlike Default3, the page's outer text is not added as literal
 * children. Instead, __BuildControlTree registers __Render__control1, which writes the doctype, a
 * script block and the closing tags, and renders the head and form by index between them. That
 * script embeds the result of clsVersion.GetDownloadFile on each render. The static resource and
 * dependency fields are loaded once in the constructor.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// updateversion_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class updateversion_aspx : global::UpdateVersion, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// True once the first instance has loaded the static resource and dependency list; later
        /// instances reuse both.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Resource text read once in the constructor. CreateResourceBasedLiteralControl and
        /// WriteUTF8ResourceString both read slices of it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped paths of the page and its code-behind, attached to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public updateversion_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/UpdateVersion.aspx";
            if ((global::ASP.updateversion_aspx.@__initialized == false)) {
                global::ASP.updateversion_aspx.@__stringResource = this.@ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/UpdateVersion.aspx";
                dependencies[1] = "~/UpdateVersion.aspx.cs";
                global::ASP.updateversion_aspx.@__fileDependencies = this.@GetWrappedFileDependencies(dependencies);
                global::ASP.updateversion_aspx.@__initialized = true;
            }
            // Runs on every construction, outside the guarded block; ScriptTimeout is measured in
            // seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.LiteralControl @__ctrl2;
            @__ctrl2 = this.@CreateResourceBasedLiteralControl(40694, 681, true);
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Image @__BuildControlImage1() {
            global::System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Image();
            this.@Image1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ImageUrl = "images/eXB_giff.gif";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "vertical-align: middle");
            @__ctrl.ID = "Image1";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSubmit() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.@btnSubmit = @__ctrl;
            @__ctrl.SkinID = "BtnNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSubmit";
            @__ctrl.Text = "Update  ";
            // OnClientClick returns the result of startDownload(), so a false result cancels the
            // postback. No server Click handler is wired to this button.
            @__ctrl.OnClientClick = "return startDownload();";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlBtnClose() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.@BtnClose = @__ctrl;
            @__ctrl.SkinID = "BtnNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BtnClose";
            @__ctrl.Text = "Close  ";
            // The script's result is not returned, so the click still submits the form after
            // Closebtn() runs.
            @__ctrl.OnClientClick = "Closebtn();";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 3;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "text-align: right");
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                                    ");
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnSubmit();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new global::System.Web.UI.LiteralControl("&nbsp;\r\n                                ");
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlBtnClose();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                                    &nbsp;&nbsp;&nbsp;\r\n                                ");
            @__parser.AddParsedSubObject(@__ctrl5);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl1);
        }
        
        /// <summary>
        /// This is the row shown by default. Its twin, rowsubmitEVROTEC, starts hidden, so the page
        /// markup offers only one Update path unless code-behind changes Visible.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlrowsubmit() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.@rowsubmit = @__ctrl;
            @__ctrl.ID = "rowsubmit";
            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSubmitEVROTEC() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.@btnSubmitEVROTEC = @__ctrl;
            @__ctrl.SkinID = "BtnNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSubmitEVROTEC";
            @__ctrl.Text = "Update  ";
            @__ctrl.OnClientClick = "return startDownloadEVROTEC();";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Button @__BuildControlBtnCloseEVROTEC() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.@BtnCloseEVROTEC = @__ctrl;
            @__ctrl.SkinID = "BtnNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "BtnCloseEVROTEC";
            @__ctrl.Text = "Close  ";
            @__ctrl.OnClientClick = "Closebtn();";
            return @__ctrl;
        }
        
        /// <summary>
        /// Same layout as the rowsubmit cell, holding the EVROTEC pair of buttons.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control7() {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 3;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "text-align: right");
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new global::System.Web.UI.LiteralControl("\r\n                                    ");
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Button @__ctrl2;
            @__ctrl2 = this.@__BuildControlbtnSubmitEVROTEC();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new global::System.Web.UI.LiteralControl("&nbsp;\r\n                                ");
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.WebControls.Button @__ctrl4;
            @__ctrl4 = this.@__BuildControlBtnCloseEVROTEC();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                                    &nbsp;&nbsp;&nbsp;\r\n                                ");
            @__parser.AddParsedSubObject(@__ctrl5);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(global::System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            global::System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control7();
            @__ctrl.Add(@__ctrl1);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTableRow @__BuildControlrowsubmitEVROTEC() {
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlTableRow();
            this.@rowsubmitEVROTEC = @__ctrl;
            @__ctrl.ID = "rowsubmitEVROTEC";
            // A control whose Visible is false is not rendered at all. While it stays false,
            // neither btnSubmitEVROTEC nor BtnCloseEVROTEC reaches the browser.
            @__ctrl.Visible = false;
            this.@__BuildControl__control6(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.@form1 = @__ctrl;
            @__ctrl.ID = "form1";
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = this.@CreateResourceBasedLiteralControl(41375, 465, true);
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.Image @__ctrl2;
            @__ctrl2 = this.@__BuildControlImage1();
            @__parser.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = this.@CreateResourceBasedLiteralControl(41840, 958, true);
            @__parser.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4;
            @__ctrl4 = this.@__BuildControlrowsubmit();
            @__parser.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new global::System.Web.UI.LiteralControl("\r\n                            ");
            @__parser.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.HtmlControls.HtmlTableRow @__ctrl6;
            @__ctrl6 = this.@__BuildControlrowsubmitEVROTEC();
            @__parser.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = this.@CreateResourceBasedLiteralControl(42798, 670, true);
            @__parser.AddParsedSubObject(@__ctrl7);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.updateversion_aspx @__ctrl) {
            // Event validation is off, the theme is "skinfile" and view state is always encrypted,
            // the same settings as the Default3 page.
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.@InitializeCulture();
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control2();
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            // With a render delegate set, the page renders through __Render__control1 instead of
            // rendering its children in turn. Any text outside the head and form is written there.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http" +
                    "://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http" +
                    "://www.w3.org/1999/xhtml\">\r\n");
            // Index 0 is the HtmlHead added first in __BuildControlTree.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n<script type=\"text/javascript\" language=\"javascript\">\r\n    function startD" +
                    "ownload() {\r\n    ");
            // Calls clsVersion.GetDownloadFile on every render and concatenates its result into
            // the JavaScript assignment to url inside startDownload. It writes through Response
            // rather than through the writer __w.
            this.Response.Write((" var url = \'https://downloads.example/" + global::clsVersion.GetDownloadFile() + "\'"));
            // Writes a UTF-8 resource slice, chosen by offset and length, between the url line and
            // the form.
            this.@WriteUTF8ResourceString(@__w, 43468, 367, true);
            // Index 1 is the form added second in __BuildControlTree.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n</body>\r\n</html>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void @FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.@SetStringResourcePointer(global::ASP.updateversion_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.@AddWrappedFileDependencies(global::ASP.updateversion_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A fixed constant, the same for every instance of this class.
            return -220279233;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Delegates to the base page unchanged.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
