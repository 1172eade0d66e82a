/*
 * Builds the control tree of the table import page and serves it as an HTTP handler on top of
 * Forms_frmCATableImport, which supplies the control fields and event handlers wired here. The
 * constructor fills the shared string resource and file dependency statics the first time through,
 * and FrameworkInitialize then points each page at that resource, sets the themes and calls
 * __BuildControlTree. That method registers __BuildControlContent1 as the content for
 * ContentPlaceHolder1 of the master page. The content method calls the builder methods in render
 * order: most of them create one control, set its properties, store it in its page field where
 * there is one, and return it to be added to its parent. Changes in ddlForm and DDLYear reach the
 * grid through async postback triggers on two update panels; the three buttons are not triggers of
 * either panel.
 */
namespace ASP {
    #line 2 "..\..\Forms\frmCATableImport.aspx"
    using System;
    
    #line default
    #line hidden
    
    
    #line 4 "..\..\Forms\frmCATableImport.aspx"
    
    #line default
    #line hidden
    
    
    #line 5 "..\..\Forms\frmCATableImport.aspx"
    
    #line default
    #line hidden
    
    
    #line 6 "..\..\Forms\frmCATableImport.aspx"
    
    #line default
    #line hidden
    
    
    #line 7 "..\..\Forms\frmCATableImport.aspx"
    
    #line default
    #line hidden
    
    
    #line 8 "..\..\Forms\frmCATableImport.aspx"
    using System.Web;
    
    #line default
    #line hidden
    
    
    #line 9 "..\..\Forms\frmCATableImport.aspx"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    
    #line 10 "..\..\Forms\frmCATableImport.aspx"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    
    #line 11 "..\..\Forms\frmCATableImport.aspx"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    
    #line 12 "..\..\Forms\frmCATableImport.aspx"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    
    #line 13 "..\..\Forms\frmCATableImport.aspx"
    using System.Web.UI.WebControls.WebParts;
    
    #line default
    #line hidden
    
    
    #line 15 "..\..\Forms\frmCATableImport.aspx"
    
    #line default
    #line hidden
    
    
    #line 16 "..\..\Forms\frmCATableImport.aspx"
    
    #line default
    #line hidden
    
    
    #line 18 "..\..\Forms\frmCATableImport.aspx"
    
    #line default
    #line hidden
    
    
    #line 19 "..\..\Forms\frmCATableImport.aspx"
    using System.Drawing;
    
    #line default
    #line hidden
    
    
    #line 20 "..\..\Forms\frmCATableImport.aspx"
    using System.Drawing.Imaging;
    
    #line default
    #line hidden
    
    
    using System.Web.Configuration;
    
    using System.Globalization;
    
    
    /// <summary>
    /// Page type for the request: it takes its control fields and handlers from
    /// Forms_frmCATableImport and implements IHttpHandler so the runtime can call ProcessRequest on
    /// it directly.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmcatableimport_aspx : Forms_frmCATableImport, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true at the end of the first constructor run; after that, later instances skip
        /// the setup block and reuse the two statics below.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the page's static markup as one resource block; FrameworkInitialize hands it to
        /// SetStringResourcePointer, and CreateResourceBasedLiteralControl reads slices of it by
        /// offset and length.
        /// </summary>
        private static object __stringResource;
        
        /// <summary>
        /// Wrapped list of the page's four source files, built once and attached to each instance
        /// in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path, fills the shared statics when they are not yet set, and
        /// raises the request execution timeout for every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmcatableimport_aspx() {
            // Relative paths on controls, such as ~ URLs passed through ResolveUrl, are resolved
            // against this path, so it has to match where the page lives.
            this.AppRelativeVirtualPath = "~/Forms/frmCATableImport.aspx";
            // Once __initialized is true, this block is skipped and all later requests share the
            // resource and dependency objects set here.
            if ((global::ASP.forms_frmcatableimport_aspx.__initialized == false)) {
                // Loads the page's static markup block so the literal HTML around the server
                // controls is read by slice rather than kept as string constants.
                global::ASP.forms_frmcatableimport_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Four entries: the page markup, its master page, and the code files of both; a
                // change to any of them invalidates the page.
                dependencies = new string[4];
                dependencies[0] = "~/Forms/frmCATableImport.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/frmCATableImport.aspx.cs";
                global::ASP.forms_frmcatableimport_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.forms_frmcatableimport_aspx.__initialized = true;
            }
			// ScriptTimeout is in seconds, so 30000000 s is about 347 days (30000000 / 86400 ≈
			// 347.2); it sits outside the if block, so every instance sets it.
			this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the heading label and stores it in Label1, giving it the page as TemplateControl
        /// before the skin lookup.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label __BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The stylesheet-theme skin is applied before ID and Text are set, so the Text set
            // below wins over any Text in the skinfile skin.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label1";
            
            #line 117 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Text = "Table Import";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the first cell of the message row: a 25px top-aligned, left-aligned cell whose
        /// content is a static info icon. It has no ID and no page field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell(@"td");
            
            #line 119 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.VAlign = "Top";
            
            #line default
            #line hidden
            
            #line 120 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Width = "25px";
            
            #line default
            #line hidden
            
            #line 121 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 122 "..\..\Forms\frmCATableImport.aspx"
            // The icon uses a path relative to the page folder (../Images), not a ~ path, so it
            // goes to the browser as written and resolves against the page's URL.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <img border=\"0\" src=\"../Images/icon_info.gif\" alt=\'\' />\r\n                            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the message literal and stores it in ltMessage; because tblMessage starts hidden,
        /// text set on it shows only once tblMessage is made visible.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal __BuildControlltMessage() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltMessage = @__ctrl;
            
            #line 126 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ID = "ltMessage";
            
            #line default
            #line hidden
            
            #line 126 "..\..\Forms\frmCATableImport.aspx"
            // Transform mode passes the Text through as markup rather than escaping it as Encode
            // would; only elements the requesting browser's markup can't carry are removed.
            @__ctrl.Mode = System.Web.UI.WebControls.LiteralMode.Transform;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the second message cell: whitespace, the ltMessage literal, then whitespace,
        /// added in that order so the literal renders between them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell __BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell(@"td");
            
            #line 124 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 125 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.Literal __ctrl1;
            __ctrl1 = this.__BuildControlltMessage();
            
            #line 127 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 128 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills a row's cell collection with the icon cell first and the message cell second; the
        /// order of the two Add calls fixes their left-to-right order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection __ctrl) {
            
            #line 118 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl1;
            __ctrl1 = this.__BuildControl__control5();
            
            #line 129 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line 123 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.HtmlControls.HtmlTableCell __ctrl2;
            __ctrl2 = this.__BuildControl__control6();
            
            #line 130 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Creates the single message row and lets __BuildControl__control4 fill its cells.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow __BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 117 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control4(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the one message row to tblMessage's row collection.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection __ctrl) {
            
            #line 116 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.HtmlControls.HtmlTableRow __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            
            #line 131 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the message table, stores it in tblMessage, sets its width to 98% and its class
        /// to msgStyle, and hides it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable __BuildControltblMessage() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.tblMessage = @__ctrl;
            @__ctrl.TemplateControl = this;
            
            #line 115 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ID = "tblMessage";
            
            #line default
            #line hidden
            
            #line 115 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Width = "98%";
            
            #line default
            #line hidden
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "msgStyle");
            
            #line 115 "..\..\Forms\frmCATableImport.aspx"
            // A hidden table renders nothing, icon and message included; it is still in the
            // control tree, so code can set it visible on a later request.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 116 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control2(@__ctrl.Rows);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Placeholder item "Select One" with value "0", the first entry of ddlForm.
        /// AppendDataBoundItems is not set here, so a data bind on ddlForm would clear it along
        /// with the other items.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem __BuildControl__control8() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 139 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Text = "Select One";
            
            #line default
            #line hidden
            
            #line 139 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Value = "0";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the placeholder item to ddlForm's item list; it is the only item declared for the
        /// list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control7(System.Web.UI.WebControls.ListItemCollection __ctrl) {
            
            #line 138 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.WebControls.ListItem __ctrl1;
            __ctrl1 = this.__BuildControl__control8();
            
            #line 139 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the form drop-down stored in ddlForm. AutoPostBack posts on each selection
        /// change, and since ddlForm is an async trigger of both UpdatePanel1 and upDataView, that
        /// postback is partial and ddlForm_SelectedIndexChanged runs on the server.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControlddlForm() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlForm = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlForm";
            
            #line 135 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.AutoPostBack = true;
            
            #line default
            #line hidden
            
            #line 136 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(410D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 137 "..\..\Forms\frmCATableImport.aspx"
            // EnableTheming false keeps skins of the page Theme from being applied to this
            // drop-down, so its 410px width and other settings here stay as set.
            @__ctrl.EnableTheming = false;
            
            #line default
            #line hidden
            
            #line 138 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control7(@__ctrl.Items);
            
            #line default
            #line hidden
            
            #line 140 "..\..\Forms\frmCATableImport.aspx"
            // The handler fires during postback event processing only when the posted selection
            // differs from the one kept in view state.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.ddlForm_SelectedIndexChanged);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 20px progress image. It has the ID imgprogress but no page field, since it
        /// lives in a template and a new instance is made each time the template is instantiated.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image __BuildControl__control11() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "imgprogress";
            
            #line 145 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ImageUrl = "~/Images/Vista.gif";
            
            #line default
            #line hidden
            
            #line 146 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Progress template body: the image between two whitespace literals, added to whatever
        /// container the UpdateProgress passes in.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control10(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 144 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.Image __ctrl1;
            __ctrl1 = this.__BuildControl__control11();
            
            #line 147 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 148 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                        "));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the progress indicator stored in UpdProgress. With no AssociatedUpdatePanelID
        /// set, it shows during any async postback on the page; DisplayAfter = 1 shows it 1 ms
        /// after the postback starts.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdateProgress __BuildControlUpdProgress() {
            System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = new System.Web.UI.UpdateProgress();
            this.UpdProgress = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The template is only wrapped here; the UpdateProgress calls
            // __BuildControl__control10 when it creates its child controls.
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control10));
            @__ctrl.ID = "UpdProgress";
            
            #line 143 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.DisplayAfter = 1;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of UpdatePanel1: whitespace around the progress indicator, which is the panel's
        /// only server control.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control9(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 142 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line default
            #line hidden
            
            System.Web.UI.UpdateProgress __ctrl1;
            __ctrl1 = this.__BuildControlUpdProgress();
            
            #line 149 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 150 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Names ddlForm by its ID string; the trigger looks the control up by this ID when the
        /// panel registers it, so renaming ddlForm means changing this string too.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger __BuildControl__control13() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 155 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ControlID = "ddlForm";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the ddlForm trigger to UpdatePanel1; it is that panel's only declared trigger.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control12(System.Web.UI.UpdatePanelTriggerCollection __ctrl) {
            
            #line 154 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.AsyncPostBackTrigger __ctrl1;
            __ctrl1 = this.__BuildControl__control13();
            
            #line 156 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds UpdatePanel1 around the progress indicator and stores it in UpdatePanel1.
        /// UpdateMode is left at Always, so the panel refreshes on any async postback, not only on
        /// ddlForm changes.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel __BuildControlUpdatePanel1() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control9));
            @__ctrl.ID = "UpdatePanel1";
            
            #line 153 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control12(@__ctrl.Triggers);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the year drop-down stored in DDLYear with no items declared, so its list is
        /// whatever code adds. AutoPostBack together with its trigger on upDataView makes a change
        /// refresh that panel and call DDLYear_SelectedIndexChanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControlDDLYear() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLYear = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DDLYear";
            
            #line 159 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.CssClass = "_comboboxList1";
            
            #line default
            #line hidden
            
            #line 160 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.AutoPostBack = true;
            
            #line default
            #line hidden
            
            #line 161 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(98D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 162 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.DDLYear_SelectedIndexChanged);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the destination year drop-down in DDLDestYr. Unlike DDLYear it has no
        /// AutoPostBack and no handler, so its selection reaches the server only with the next
        /// postback, such as an Import click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList __BuildControlDDLDestYr() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.DDLDestYr = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DDLDestYr";
            
            #line 165 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.CssClass = "_comboboxList1";
            
            #line default
            #line hidden
            
            #line 166 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(98D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 167 "..\..\Forms\frmCATableImport.aspx"
            // View state keeps items added by code across postbacks, so the posted selection can
            // be matched against them on the next request.
            @__ctrl.EnableViewState = true;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Header checkbox chkAll of the grid's select column; it has no server handler and no page
        /// field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControl__control18() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkAll";
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template body of the select column: chkAll between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control17(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 180 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.CheckBox __ctrl1;
            __ctrl1 = this.__BuildControl__control18();
            
            #line 181 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 182 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Per-row checkbox chkOne; each grid row gets its own instance from the item template, and
        /// the row's naming container keeps the repeated ID apart.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox __BuildControl__control20() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.CheckBox();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkOne";
            return @__ctrl;
        }
        
        /// <summary>
        /// Per-row hidden field HdnID; its DataBinding handler fills it, so the value is set only
        /// when the row is data bound.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField __BuildControl__control21() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "HdnID";
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control21);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when a grid row is data bound and copies the row's nId field into the row's HdnID
        /// as text. Eval reads the data item the page is currently binding, so it works only during
        /// that row's binding.
        /// </summary>
        public void __DataBinding__control21(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.HiddenField _imgerrDateVerifiedBtn = ((System.Web.UI.WebControls.HiddenField)(sender));
            System.Web.UI.IDataItemContainer Container;
            // The cast expects the binding container to implement IDataItemContainer, as a
            // GridViewRow does; another container would make it throw.
            Container = ((System.Web.UI.IDataItemContainer)(_imgerrDateVerifiedBtn.BindingContainer));
            #line 185 "..\..\Forms\frmCATableImport.aspx"
            // An nId of 42 becomes "42", formatted with the current culture; null or DBNull gives
            // an empty string, and a data item without an nId member makes Eval throw.
            _imgerrDateVerifiedBtn.Value = System.Convert.ToString(Eval("nId"), System.Globalization.CultureInfo.CurrentCulture);
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Item template body: chkOne then HdnID, so each row's cell holds the checkbox and the
        /// row's id side by side, and code can read both from the same row.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control19(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 183 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.CheckBox __ctrl1;
            __ctrl1 = this.__BuildControl__control20();
            
            #line 184 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 185 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.HiddenField __ctrl2;
            __ctrl2 = this.__BuildControl__control21();
            
            #line 186 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 187 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                            "));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the single template column: chkAll in the header, chkOne and HdnID in each row,
        /// both cells centred, with the header cell 10% of the grid width.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TemplateField __BuildControl__control16() {
            System.Web.UI.WebControls.TemplateField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TemplateField();
            
            #line 178 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control17));
            
            #line default
            #line hidden
            
            #line 179 "..\..\Forms\frmCATableImport.aspx"
            // The bindable builder gets no extract method, so there are no two-way bindings;
            // values have to be read from the row's controls themselves.
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control19), null);
            
            #line default
            #line hidden
            
            #line 188 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.HeaderText = "Select Form";
            
            #line default
            #line hidden
            
            #line 189 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            
            #line default
            #line hidden
            
            #line 190 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            
            #line default
            #line hidden
            
            #line 191 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.HeaderStyle.Width = new System.Web.UI.WebControls.Unit(10D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the select column, the only column declared; AutoGenerateColumns keeps its default
        /// of true, so binding also adds one column per field of the bound data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control15(System.Web.UI.WebControls.DataControlFieldCollection __ctrl) {
            
            #line 177 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.WebControls.TemplateField __ctrl1;
            __ctrl1 = this.__BuildControl__control16();
            
            #line 192 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Footer style: the same three settings as the header style in __BuildControl__control23,
        /// set in a different order, which gives the same result.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control22(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            
            #line 197 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            
            #line default
            #line hidden
            
            #line 198 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.ForeColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
            
            #line 199 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Font.Bold = true;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Header style for the grid's header row, which holds the chkAll header template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control23(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            
            #line 200 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(80)), ((int)(124)), ((int)(209)));
            
            #line default
            #line hidden
            
            #line 201 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Font.Bold = true;
            
            #line default
            #line hidden
            
            #line 202 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.ForeColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Pager row style; the pager row appears only with paging on, and AllowPaging keeps its
        /// default of false here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control24(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            
            #line 203 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(36)), ((int)(97)), ((int)(191)));
            
            #line default
            #line hidden
            
            #line 204 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.ForeColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
            
            #line 205 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Style for ordinary data rows: white background only. No alternating row style is set, so
        /// every data row looks the same.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control25(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            
            #line 206 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.BackColor = System.Drawing.Color.White;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Style of the single row the grid renders when the bound data has no rows, the row that
        /// carries EmptyDataText: red bold text, centred both ways.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control26(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            
            #line 207 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(239)), ((int)(243)), ((int)(251)));
            
            #line default
            #line hidden
            
            #line 207 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.ForeColor = System.Drawing.Color.Red;
            
            #line default
            #line hidden
            
            #line 207 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Font.Bold = true;
            
            #line default
            #line hidden
            
            #line 208 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            
            #line default
            #line hidden
            
            #line 209 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Style for the row at SelectedIndex; no row is selected unless code sets SelectedIndex.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control27(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            
            #line 210 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.BackColor = System.Drawing.Color.FromArgb(((int)(209)), ((int)(221)), ((int)(241)));
            
            #line default
            #line hidden
            
            #line 211 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Font.Bold = true;
            
            #line default
            #line hidden
            
            #line 212 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the grid stored in Grdtupple, with no data source set here, so its rows come from
        /// whatever code binds. Grdtupple_RowCreated runs for each row created, whether header,
        /// data, footer or pager, both when binding and when rows are rebuilt from view state on
        /// postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.GridView __BuildControlGrdtupple() {
            System.Web.UI.WebControls.GridView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.GridView();
            this.Grdtupple = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Grdtupple";
            
            #line 175 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.CellPadding = 4;
            
            #line default
            #line hidden
            
            #line 195 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Small;
            
            #line default
            #line hidden
            
            #line 196 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(51)), ((int)(51)), ((int)(51)));
            
            #line default
            #line hidden
            
            #line 175 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(98D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            
            #line 174 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control15(@__ctrl.Columns);
            
            #line default
            #line hidden
            
            #line 195 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control22(@__ctrl.FooterStyle);
            
            #line default
            #line hidden
            
            #line 201 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control23(@__ctrl.HeaderStyle);
            
            #line default
            #line hidden
            
            #line 205 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control24(@__ctrl.PagerStyle);
            
            #line default
            #line hidden
            
            #line 209 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control25(@__ctrl.RowStyle);
            
            #line default
            #line hidden
            
            #line 210 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control26(@__ctrl.EmptyDataRowStyle);
            
            #line default
            #line hidden
            
            #line 214 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control27(@__ctrl.SelectedRowStyle);
            
            #line default
            #line hidden
            
            #line 193 "..\..\Forms\frmCATableImport.aspx"
            // The spaces around the text are kept; an empty bound source renders one row with this
            // text, styled by EmptyDataRowStyle.
            @__ctrl.EmptyDataText = " Record Not Found ";
            
            #line default
            #line hidden
            
            #line 194 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.EnableModelValidation = true;
            
            #line default
            #line hidden
            
            #line 174 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.RowCreated += new System.Web.UI.WebControls.GridViewRowEventHandler(this.Grdtupple_RowCreated);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the div2 container around the grid and stores it in div2. Its client id is
        /// prefixed by the naming containers above it, such as the content placeholder, unless
        /// ClientIDMode is Static.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldiv2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl(@"div");
            this.div2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "div2";
            
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 176 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.GridView __ctrl1;
            __ctrl1 = this.__BuildControlGrdtupple();
            
            #line 215 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 216 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Content of upDataView: the div2 container with the grid, between whitespace literals.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control14(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 175 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line default
            #line hidden
            
            System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            __ctrl1 = this.__BuildControldiv2();
            
            #line 217 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 218 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        "));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Trigger naming ddlForm by ID, the same control that also triggers UpdatePanel1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger __BuildControl__control29() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 223 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ControlID = "ddlForm";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Trigger naming DDLYear by ID; DDLYear is not a trigger of UpdatePanel1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.AsyncPostBackTrigger __BuildControl__control30() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 224 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ControlID = "DDLYear";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds two triggers to upDataView, ddlForm then DDLYear; a change in either posts
        /// asynchronously and refreshes this panel without a full page postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control28(System.Web.UI.UpdatePanelTriggerCollection __ctrl) {
            
            #line 222 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.AsyncPostBackTrigger __ctrl1;
            __ctrl1 = this.__BuildControl__control29();
            
            #line 225 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl1);
            
            #line default
            #line hidden
            
            #line 223 "..\..\Forms\frmCATableImport.aspx"
            System.Web.UI.AsyncPostBackTrigger __ctrl2;
            __ctrl2 = this.__BuildControl__control30();
            
            #line 226 "..\..\Forms\frmCATableImport.aspx"
            __ctrl.Add(__ctrl2);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds upDataView around the grid area and stores it in upDataView. UpdateMode is left
        /// at Always, so this panel also refreshes on any other async postback on the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel __BuildControlupDataView() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.upDataView = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control14));
            @__ctrl.ID = "upDataView";
            
            #line 221 "..\..\Forms\frmCATableImport.aspx"
            this.__BuildControl__control28(@__ctrl.Triggers);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Import button stored in Button1; it lies outside both panels and is not a trigger, so
        /// its click posts the page and runs BtnImportFrm_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button1";
            
            #line 172 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Text = "Import";
            
            #line default
            #line hidden
            
            #line 236 "..\..\Forms\frmCATableImport.aspx"
            // Before Click is raised, Page.Validate("a") runs; Click still fires when validation
            // fails, so the handler has to check IsValid itself.
            @__ctrl.CausesValidation = true;
            
            #line default
            #line hidden
            
            #line 237 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.EnableTheming = false;
            
            #line default
            #line hidden
            
            #line 238 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ValidationGroup = "a";
            
            #line default
            #line hidden
            
            #line 239 "..\..\Forms\frmCATableImport.aspx"
            // When CheckValidation returns false, the click is cancelled in the browser. Otherwise
            // the answer to the confirmation decides whether the postback happens.
            @__ctrl.OnClientClick = "return CheckValidation() && confirm(\'Are you sure to overwrite data\');";
            
            #line default
            #line hidden
            
            #line 240 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Click += new System.EventHandler(this.BtnImportFrm_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Reset button stored in BtnReset. CausesValidation with no ValidationGroup validates only
        /// validators without a group, so validators in group "a" neither run nor block it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlBtnReset() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.BtnReset = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "BtnReset";
            
            #line 242 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Text = "Reset";
            
            #line default
            #line hidden
            
            #line 243 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.EnableTheming = false;
            
            #line default
            #line hidden
            
            #line 244 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.CausesValidation = true;
            
            #line default
            #line hidden
            
            #line 245 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Click += new System.EventHandler(this.BtnReset_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Cancel button stored in Button2, in the same group "a" as Import but without its script,
        /// so client validators of that group can still stop the postback.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button __BuildControlButton2() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button2 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button2";
            
            #line 247 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Text = "Cancel";
            
            #line default
            #line hidden
            
            #line 248 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.CausesValidation = true;
            
            #line default
            #line hidden
            
            #line 249 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.EnableTheming = false;
            
            #line default
            #line hidden
            
            #line 250 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.ValidationGroup = "a";
            
            #line default
            #line hidden
            
            #line 251 "..\..\Forms\frmCATableImport.aspx"
            @__ctrl.Click += new System.EventHandler(this.BtnCancel_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the content put into ContentPlaceHolder1: static markup slices from the string
        /// resource alternate with the server controls, added in the order they render.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 114 "..\..\Forms\frmCATableImport.aspx"
            // The third argument marks the slice as ASCII-only. Slices run one after another in
            // the resource: 26557 + 2583 = 29140 starts the next slice, then 29140 + 663 = 29803,
            // 29803 + 695 = 30498 and 30498 + 314 = 30812.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(26557, 2583, true));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.Label __ctrl1;
            __ctrl1 = this.__BuildControlLabel1();
            
            #line 117 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl1);
            
            #line default
            #line hidden
            
            #line 118 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td width=\"95%\" colspan=\"3\">\r\n                    "));
            
            #line default
            #line hidden
            
            System.Web.UI.HtmlControls.HtmlTable __ctrl2;
            // tblMessage goes in before the form drop-down, so messages render above the selection
            // controls.
            __ctrl2 = this.__BuildControltblMessage();
            
            #line 133 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl2);
            
            #line default
            #line hidden
            
            #line 134 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(29140, 663, true));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.DropDownList __ctrl3;
            // ddlForm is added outside the update panels; its triggers, not its position, make its
            // postbacks partial.
            __ctrl3 = this.__BuildControlddlForm();
            
            #line 141 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl3);
            
            #line default
            #line hidden
            
            #line 141 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </td>\r\n                                        <td>\r\n                                            "));
            
            #line default
            #line hidden
            
            System.Web.UI.UpdatePanel __ctrl4;
            // UpdatePanel1 sits beside ddlForm, so the progress image appears next to the
            // drop-down during async postbacks.
            __ctrl4 = this.__BuildControlUpdatePanel1();
            
            #line 151 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl4);
            
            #line default
            #line hidden
            
            #line 152 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(29803, 695, true));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.DropDownList __ctrl5;
            __ctrl5 = this.__BuildControlDDLYear();
            
            #line 163 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl5);
            
            #line default
            #line hidden
            
            #line 163 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(30498, 314, true));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.DropDownList __ctrl6;
            // DDLDestYr comes right after DDLYear and the slice at 30498 between them.
            __ctrl6 = this.__BuildControlDDLDestYr();
            
            #line 168 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl6);
            
            #line default
            #line hidden
            
            #line 168 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(30812, 379, true));
            
            #line default
            #line hidden
            
            System.Web.UI.UpdatePanel __ctrl7;
            // upDataView is the last control inside the table; the closing tags that follow end
            // it.
            __ctrl7 = this.__BuildControlupDataView();
            
            #line 219 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl7);
            
            #line default
            #line hidden
            
            #line 220 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n        "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.Button __ctrl8;
            // The three buttons come after the table is closed, so they lie outside both update
            // panels.
            __ctrl8 = this.__BuildControlButton1();
            
            #line 241 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl8);
            
            #line default
            #line hidden
            
            #line 241 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.Button __ctrl9;
            __ctrl9 = this.__BuildControlBtnReset();
            
            #line 246 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl9);
            
            #line default
            #line hidden
            
            #line 246 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            
            #line default
            #line hidden
            
            System.Web.UI.WebControls.Button __ctrl10;
            __ctrl10 = this.__BuildControlButton2();
            
            #line 252 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(__ctrl10);
            
            #line default
            #line hidden
            
            #line 253 "..\..\Forms\frmCATableImport.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </div>\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Applies the page settings, runs InitializeCulture, and registers Content1 as the content
        /// for ContentPlaceHolder1, then adds a trailing whitespace literal to the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(forms_frmcatableimport_aspx __ctrl) {
            
            #line 3 "..\..\Forms\frmCATableImport.aspx"
            // An empty title here leaves the page with an empty title unless code or the master
            // page sets another.
            __ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 3 "..\..\Forms\frmCATableImport.aspx"
            // Content for ContentPlaceHolder1 is placed inside this master page, so the master's
            // markup wraps everything built in Content1.
            __ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            
            #line default
            #line hidden
            
            #line 3 "..\..\Forms\frmCATableImport.aspx"
            // With event validation off, posted values and event arguments are not checked against
            // those registered at render, so a posted drop-down value that was never rendered
            // raises no error.
            __ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            
            #line 3 "..\..\Forms\frmCATableImport.aspx"
            // Theme skins apply after control properties and override them, except on controls
            // with EnableTheming false: ddlForm and the three buttons. The stylesheet theme of the
            // same name set in FrameworkInitialize applies before the properties.
            __ctrl.Theme = "skinfile";
            
            #line default
            #line hidden
            
            #line 3 "..\..\Forms\frmCATableImport.aspx"
            // View state is encrypted on every response whether or not a control asks for it.
            __ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            
            #line default
            #line hidden
            
            #line 1 "..\..\Forms\frmCATableImport.aspx"
            // Runs before any controls are built, so a culture set there also governs the
            // CurrentCulture used when HdnID values are formatted.
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 19 "..\..\Forms\frmCATableImport.aspx"
            // The key must match a ContentPlaceHolder ID in MasterPage.master; the template is
            // built when the master instantiates that placeholder.
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            
            #line 256 "..\..\Forms\frmCATableImport.aspx"
            // Trailing whitespace after the content block, the only child added to the page
            // itself.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Sets the stylesheet theme, which must come before base.FrameworkInitialize initializes
        /// theming. It then points the page at the shared resource before building the tree, whose
        /// content slices read from it, attaches file dependencies, and turns on request input
        /// checks.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_frmcatableimport_aspx.__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_frmcatableimport_aspx.__fileDependencies);
            // Turns on request validation, so Form, QueryString and Cookies values are checked for
            // markup-like input when they are first read, and such input raises an exception.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type; the framework uses it when checking posted
        /// view state, so view state must come from a page returning the same value.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -102807322;
        }
        
        /// <summary>
        /// IHttpHandler entry point: passes the context unchanged to the base Page pipeline, which
        /// runs the page lifecycle including the event handlers wired above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
