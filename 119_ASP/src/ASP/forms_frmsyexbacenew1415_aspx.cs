/*
 * Builds and renders a data-entry page that sits inside a master page. The constructor loads a
 * string resource and a list of file dependencies into static fields on first use.
 * FrameworkInitialize hands that resource to the page, then builds the control tree, which
 * registers one content template for ContentPlaceHolder1. That template adds three controls: a
 * link button, a hidden cell holding a format radio list and two update panels, and an update
 * panel wrapping the main form. A render delegate then writes resource text around those three
 * children by index. Named controls go into fields inherited from Forms_frmSyDalsanexNew1415, and
 * their events are wired to inherited handlers.
 */
namespace ASP {
    
    
    /// <summary>
    /// forms_frmsyexbacenew1415_aspx
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_frmsyexbacenew1415_aspx : global::Forms_frmSyDalsanexNew1415, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has loaded the shared resource and the dependency
        /// list. Every later constructor skips that work and reuses the two static fields below.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource, read in the constructor and handed to
        /// SetStringResourcePointer in FrameworkInitialize. Every CreateResourceBasedLiteralControl
        /// and WriteUTF8ResourceString call here reads a slice of it by offset and length, so it
        /// must be in place before the control tree is built.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped form of the six dependency paths listed in the constructor. It is built once and
        /// attached to each page instance in FrameworkInitialize through
        /// AddWrappedFileDependencies, so later instances do not repeat the wrapping.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_frmsyexbacenew1415_aspx() {
            string[] dependencies;
            // App-relative path of the page's markup, given to this instance so that "~/" URLs and
            // relative paths on the page resolve against the Forms folder.
            this.AppRelativeVirtualPath = "~/Forms/frmSyDalsanexNew1415.aspx";
            // Guard so the resource read and the dependency wrapping happen on the first
            // construction only. The flag is set last, after both static fields hold their values,
            // so a constructor that sees true finds both ready.
            if ((global::ASP.forms_frmsyexbacenew1415_aspx.@__initialized == false)) {
                // Loads the page's string resource. The literal slices read later start at offset
                // 299 and run contiguously up to 11358 + 7968 = 19326.
                global::ASP.forms_frmsyexbacenew1415_aspx.@__stringResource = this.ReadStringResource();
                // Six entries: the page markup and its code file, the master page and its code
                // file, and the KDKText user control and its code file.
                dependencies = new string[6];
                dependencies[0] = "~/Forms/frmSyDalsanexNew1415.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/frmSyDalsanexNew1415.aspx.cs";
                dependencies[4] = "~/CONTROLS/KDKText.ascx";
                dependencies[5] = "~/CONTROLS/KDKText.ascx.cs";
                // Wraps the path array once and caches the result in the static field, where
                // FrameworkInitialize picks it up for each request.
                global::ASP.forms_frmsyexbacenew1415_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both static fields are filled, so any later instance can rely on
                // __stringResource and __fileDependencies without reloading them.
                global::ASP.forms_frmsyexbacenew1415_aspx.@__initialized = true;
            }
            // Raises the request execution limit, counted in seconds, to 30,000,000 seconds, about
            // 347 days (30,000,000 / 86,400 ≈ 347.2). It is set on every instance, not only the
            // first.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlLinkButton1() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 37 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.LinkButton1 = @__ctrl;
            
            #line 37 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Makes this page the control's template owner, so the Click delegate below and any
            // relative path the control resolves belong to this page.
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            // Applies the matching skin from the skinfile stylesheet theme before any value from
            // the markup is assigned. The ID, Text and handler set below therefore override the
            // skin and not the other way round; moving this call below them would let the skin
            // win.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line 37 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "LinkButton1";
            
            #line default
            #line hidden
            
            #line 37 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Tag Data Show";
            
            #line default
            #line hidden
            
            #line 37 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // A postback from this link raises Click, which runs LinkButton1_Click inherited from
            // Forms_frmSyDalsanexNew1415. The handler is bound to this instance, so it sees this
            // request's control fields.
            @__ctrl.Click += new System.EventHandler(this.LinkButton1_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 53 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 53 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Excel";
            
            #line default
            #line hidden
            
            #line 53 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "0";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 54 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 54 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Word";
            
            #line default
            #line hidden
            
            #line 54 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "1";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "PDF";
            
            #line default
            #line hidden
            
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "2";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            #line 53 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control3();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl2;
            #line 54 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl2 = this.@__BuildControl__control4();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl3;
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl3 = this.@__BuildControl__control5();
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RadioButtonList @__BuildControlrbList() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            #line 51 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            // Stored before anything else is set because __RenderContent1 later writes
            // rbList.ClientID into the page text through this field. Rendering happens after the
            // tree is built, so the field is filled by then.
            this.rbList = @__ctrl;
            
            #line 51 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 51 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "rbList";
            
            #line default
            #line hidden
            
            #line 51 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Each change of selection posts back immediately, without waiting for a button, and
            // the handler wired below runs during that postback.
            @__ctrl.AutoPostBack = true;
            
            #line default
            #line hidden
            
            #line 51 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            
            #line default
            #line hidden
            this.@__BuildControl__control2(@__ctrl.Items);
            
            #line 51 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // SelectedIndexChanged is raised on a postback when the posted selection differs from
            // the one kept in view state. It then runs rbList_SelectedIndexChanged, inherited from
            // the base class.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.rbList_SelectedIndexChanged);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 58 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 58 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 20%");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The label text and its trailing whitespace become one LiteralControl child, so they
            // render exactly as written inside the td.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Selection of File\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOfficeOpen() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 62 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOfficeOpen = @__ctrl;
            
            #line 62 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 62 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnOfficeOpen";
            
            #line default
            #line hidden
            
            #line 62 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // The leading "return" is what lets OpenFromLocal() stop the form submit by returning
            // false. Without it, the submit would go ahead whatever the function returned.
            @__ctrl.OnClientClick = "return OpenFromLocal()";
            
            #line default
            #line hidden
            
            #line 62 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Open..";
            
            #line default
            #line hidden
            
            #line 62 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Fixed 70-pixel width, the same width given to Button1 and btnAvailableShtAndChrt.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(70D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 63 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            
            #line 63 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 63 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "Button1";
            
            #line default
            #line hidden
            
            #line 63 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.OnClientClick = "return CloseDoc()";
            
            #line default
            #line hidden
            
            #line 63 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Close";
            
            #line default
            #line hidden
            
            #line 63 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(70D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HyperLink @__BuildControlhpHelp() {
            System.Web.UI.WebControls.HyperLink @__ctrl;
            #line 64 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.HyperLink();
            this.hpHelp = @__ctrl;
            
            #line 64 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 64 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "hpHelp";
            
            #line default
            #line hidden
            
            #line 64 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Target = "_blank";
            
            #line default
            #line hidden
            
            #line 64 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.NavigateUrl = "~/Forms/TagHelp.aspx";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The link text "Help" is added as a literal child instead of through the Text
            // property, and it renders as the anchor's content.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Help"));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 61 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 61 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 80%");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 62 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl1;
            
            #line default
            #line hidden
            // The Open.. button is built and added first, so it renders leftmost in the cell.
            @__ctrl1 = this.@__BuildControlbtnOfficeOpen();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 63 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl2;
            
            #line default
            #line hidden
            @__ctrl2 = this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 64 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.HyperLink @__ctrl3;
            
            #line default
            #line hidden
            @__ctrl3 = this.@__BuildControlhpHelp();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 58 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control10();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            #line 61 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl2 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 57 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 57 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control9(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control14() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 68 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 68 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%; border: 1px");
            
            #line default
            #line hidden
            
            #line 68 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ColSpan = 2;
            
            #line default
            #line hidden
            
            #line 68 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Align = "left";
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Reads 971 characters starting at offset 299, covering 299 to 1270. The slice in
            // __BuildControl__control25 starts exactly at 1270, so the resource is consumed in one
            // unbroken sequence.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(299, 971, true));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 68 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control14();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 67 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 67 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control13(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            #line 57 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control8();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            #line 67 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl2 = this.@__BuildControl__control12();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltable2() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            #line 56 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.table2 = @__ctrl;
            
            #line 56 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 56 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "table2";
            
            #line default
            #line hidden
            
            #line 56 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Width = "95%";
            
            #line default
            #line hidden
            this.@__BuildControl__control7(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            
            #line 56 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.HtmlControls.HtmlTable @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControltable2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control16() {
            System.Web.UI.PostBackTrigger @__ctrl;
            #line 78 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.PostBackTrigger();
            
            #line 78 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "rbList";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control15(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.UpdatePanelTrigger @__ctrl1;
            #line 78 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control16();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControluptable2() {
            System.Web.UI.UpdatePanel @__ctrl;
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.uptable2 = @__ctrl;
            
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // The template method runs when the panel builds its content, not at this point, so
            // table2 and its controls exist only after the panel has instantiated the template.
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));
            
            #line default
            #line hidden
            
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "uptable2";
            
            #line default
            #line hidden
            this.@__BuildControl__control15(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control21() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 127 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 127 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 40%");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Selection of File\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.FileUpload @__BuildControltxtfileValue() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            #line 131 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            this.txtfileValue = @__ctrl;
            
            #line 131 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 131 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "txtfileValue";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control22() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 30%");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 131 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.FileUpload @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControltxtfileValue();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnAvailableShtAndChrt() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnAvailableShtAndChrt = @__ctrl;
            
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnAvailableShtAndChrt";
            
            #line default
            #line hidden
            
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.OnClientClick = "return CheckValidation();";
            
            #line default
            #line hidden
            
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "List..";
            
            #line default
            #line hidden
            
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(70D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Runs btnAvailableShtAndChrt_Click, inherited from the base class, once the client
            // check has let the submit through.
            @__ctrl.Click += new System.EventHandler(this.btnAvailableShtAndChrt_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control23() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 134 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 134 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 40%");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 133 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControlbtnAvailableShtAndChrt();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control20(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 127 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl2 = this.@__BuildControl__control22();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl3;
            #line 134 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl3 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control19() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control20(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldrpShtAndChrt() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.drpShtAndChrt = @__ctrl;
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "drpShtAndChrt";
            
            #line default
            #line hidden
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.AutoPostBack = true;
            
            #line default
            #line hidden
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(210D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // The selection change is handled by btnDisplay_Click from the base class, the only
            // handler attached to this list.
            @__ctrl.SelectedIndexChanged += new System.EventHandler(this.btnDisplay_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control25() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ColSpan = 3;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Slice 1270 to 1681 of the resource, written before the drop-down.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1270, 411, true));
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.DropDownList @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControldrpShtAndChrt();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Slice 1681 to 2265 (1681 + 584). The next slice, in __BuildControl__control35,
            // begins at 2265.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1681, 584, true));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control24(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr1() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 147 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr1 = @__ctrl;
            
            #line 147 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "tr1";
            
            #line default
            #line hidden
            
            #line 147 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // A row with Visible false sends no HTML at all, so the drop-down inside it is neither
            // shown nor reachable by client script until server code sets tr1.Visible to true.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 147 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control24(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblErrText() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 153 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblErrText = @__ctrl;
            
            #line 153 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 153 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "lblErrText";
            
            #line default
            #line hidden
            
            #line 153 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // The red fore color is set after the skin has been applied, so it overrides any color
            // the skinfile skin gives labels.
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control28() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 151 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 151 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ColSpan = 3;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 153 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Label @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControllblErrText();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control27(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 151 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control28();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control26() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 150 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            
            #line 150 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control27(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControlpnlBottPane() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 158 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.pnlBottPane = @__ctrl;
            
            #line 158 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "pnlBottPane";
            
            #line default
            #line hidden
            
            #line 159 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("scrollbars", "Auto");
            
            #line default
            #line hidden
            
            #line 160 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("width", "100%");
            
            #line default
            #line hidden
            
            #line 164 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ondblclick", "Get();");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // This whitespace literal is the div's only child here, so the div starts empty apart
            // from whitespace.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control30() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 167 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            
            #line 167 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-left: 5px; margin-right: 5px");
            
            #line default
            #line hidden
            
            #line 167 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ColSpan = 3;
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 168 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControlpnlBottPane();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control29(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 167 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control30();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr2() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 166 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr2 = @__ctrl;
            
            #line 166 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "tr2";
            
            #line default
            #line hidden
            
            #line 166 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control29(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control18(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control19();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl2;
            #line 147 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl2 = this.@__BuildControltr1();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl3;
            #line 150 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl3 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl4;
            #line 166 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl4 = this.@__BuildControltr2();
            @__ctrl.Add(@__ctrl4);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltable1() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.table1 = @__ctrl;
            
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "table1";
            
            #line default
            #line hidden
            
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Width = "95%";
            
            #line default
            #line hidden
            this.@__BuildControl__control18(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control17(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            
            #line 126 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.HtmlControls.HtmlTable @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControltable1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control32() {
            System.Web.UI.PostBackTrigger @__ctrl;
            #line 53 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.PostBackTrigger();
            
            #line 53 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "rbList";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control33() {
            System.Web.UI.PostBackTrigger @__ctrl;
            #line 134 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.PostBackTrigger();
            
            #line 134 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "btnAvailableShtAndChrt";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control34() {
            System.Web.UI.PostBackTrigger @__ctrl;
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.PostBackTrigger();
            
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "drpShtAndChrt";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control31(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.UpdatePanelTrigger @__ctrl1;
            #line 53 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control32();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.UpdatePanelTrigger @__ctrl2;
            #line 134 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl2 = this.@__BuildControl__control33();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.UpdatePanelTrigger @__ctrl3;
            #line 148 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl3 = this.@__BuildControl__control34();
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControluptable1() {
            System.Web.UI.UpdatePanel @__ctrl;
            #line 125 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.uptable1 = @__ctrl;
            
            #line 125 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control17));
            
            #line default
            #line hidden
            
            #line 125 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "uptable1";
            
            #line default
            #line hidden
            this.@__BuildControl__control31(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldiv2() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            #line 48 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.div2 = @__ctrl;
            
            #line 48 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "div2";
            
            #line default
            #line hidden
            
            #line 49 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 95%; overflow: scroll; vertical-align: top");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens the inner table, its first row and its cell before rbList is added; the
            // literal after rbList closes them.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    \r\n                    <table style=\"width: 95%\">\r\n                        <tr>\r\n                            <td style=\"width: 100%; height: 10px\">\r\n                                "));
            
            #line 51 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.RadioButtonList @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControlrbList();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td style=\"width: 100%\" align=\"left\">\r\n                                "));
            
            #line 55 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.UpdatePanel @__ctrl2;
            
            #line default
            #line hidden
            @__ctrl2 = this.@__BuildControluptable2();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Closes uptable2's row and opens the row and cell that will hold uptable1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                        <tr>\r\n                            <td style=\"width: 100%\" align=\"left\">\r\n                                "));
            
            #line 125 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.UpdatePanel @__ctrl3;
            
            #line default
            #line hidden
            @__ctrl3 = this.@__BuildControluptable1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Closes the last cell, row and inner table, balancing the opening literal added
            // before rbList.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n                    \r\n                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltdTag() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 45 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tdTag = @__ctrl;
            
            #line 45 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 45 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // A hidden control still goes through the page events; it is only skipped when HTML is
            // written.
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 45 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "tdTag";
            
            #line default
            #line hidden
            
            #line 46 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "vertical-align: top; overflow: scroll");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            
            #line 48 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControldiv2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 76 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            
            #line 76 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 76 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "Label1";
            
            #line default
            #line hidden
            
            #line 76 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "font-weight: bold; color: #CC3300");
            
            #line default
            #line hidden
            
            #line 76 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "In Categorization of Tangible Assets, Computer Equipment is now not a part of Office Equipment.So you are requested to make changes in table for both members accordingly and update Balance Sheet.";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control37() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 73 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 76 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Label @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control36(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 73 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control37();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr201000() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 72 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr201000 = @__ctrl;
            
            #line 72 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 72 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "tr201000";
            
            #line default
            #line hidden
            
            #line 72 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 73 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control36(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblFormName() {
            System.Web.UI.WebControls.Label @__ctrl;
            #line 84 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblFormName = @__ctrl;
            
            #line 84 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 84 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 84 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "lblFormName";
            
            #line default
            #line hidden
            
            #line 84 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ImageButton @__BuildControlimgPrint() {
            System.Web.UI.WebControls.ImageButton @__ctrl;
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.ImageButton();
            this.imgPrint = @__ctrl;
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "imgPrint";
            
            #line default
            #line hidden
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ImageUrl = "~/images/Print.gif";
            
            #line default
            #line hidden
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(20D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.AlternateText = "Print";
            
            #line default
            #line hidden
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.OnClientClick = "CallPrint(\'ctl00_ContentPlaceHolder1_tb\');";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlltYear() {
            System.Web.UI.WebControls.Literal @__ctrl;
            #line 93 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltYear = @__ctrl;
            
            #line 93 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 93 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "ltYear";
            
            #line default
            #line hidden
            
            #line 93 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 93 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Year";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlddlYear() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            #line 95 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlYear = @__ctrl;
            
            #line 95 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 95 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 95 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "ddlYear";
            
            #line default
            #line hidden
            
            #line 95 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllnkBack() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkBack = @__ctrl;
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "lnkBack";
            
            #line default
            #line hidden
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Back";
            
            #line default
            #line hidden
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.lnkBack_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllnkgotoerror() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkgotoerror = @__ctrl;
            
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "lnkgotoerror";
            
            #line default
            #line hidden
            
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Import error";
            
            #line default
            #line hidden
            
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.inkgotoerror_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControltb() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            #line 112 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            this.tb = @__ctrl;
            
            #line 112 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "tb";
            
            #line default
            #line hidden
            
            #line 113 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%; text-align: left; margin-left: auto;\r\n                                        margin" +
                        "-right: auto");
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    "));
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control38(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1;
            #line 112 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControltb();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltr() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            #line 111 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tr = @__ctrl;
            
            #line 111 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 111 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "tr";
            
            #line default
            #line hidden
            
            #line 111 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            this.@__BuildControl__control38(@__ctrl.Cells);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnImportpYear22() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnImportpYear22 = @__ctrl;
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnImportpYear22";
            
            #line default
            #line hidden
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Enabled = false;
            
            #line default
            #line hidden
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.OnClientClick = "return confirm(\'Are you sure you want to Overwrite  Data for Previous year only ?\')" +
                "";
            
            #line default
            #line hidden
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Import From Previous Year";
            
            #line default
            #line hidden
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnImportpYear22_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnImportpYear() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnImportpYear = @__ctrl;
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnImportpYear";
            
            #line default
            #line hidden
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Enabled = false;
            
            #line default
            #line hidden
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.OnClientClick = "return confirm(\'Are you sure you want to Overwrite Existing Data for both year?\')";
            
            #line default
            #line hidden
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Import From Previous Taxonomy";
            
            #line default
            #line hidden
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnImportpYear_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnOK";
            
            #line default
            #line hidden
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Save";
            
            #line default
            #line hidden
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.OnClientClick = "return checkCommanValidation();";
            
            #line default
            #line hidden
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ValidationGroup = "save";
            
            #line default
            #line hidden
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.CausesValidation = true;
            
            #line default
            #line hidden
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates btnSave, hidden with display:none and left out of the page Theme by
        /// EnableTheming false. It shares the "save" validation group and btnOK_Click with btnOK
        /// but has no client script. A submit through it therefore skips checkCommanValidation()
        /// and goes straight to server validation and btnOK_Click.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnSave() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSave = @__ctrl;
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnSave";
            
            #line default
            #line hidden
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "display: none;");
            
            #line default
            #line hidden
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.EnableTheming = false;
            
            #line default
            #line hidden
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.CausesValidation = true;
            
            #line default
            #line hidden
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ValidationGroup = "save";
            
            #line default
            #line hidden
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Same handler as btnOK, so both buttons lead into one server save path.
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnReset() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnReset = @__ctrl;
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnReset";
            
            #line default
            #line hidden
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Reset";
            
            #line default
            #line hidden
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnReset_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnDelete() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnDelete = @__ctrl;
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnDelete";
            
            #line default
            #line hidden
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Visible = false;
            
            #line default
            #line hidden
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Delete";
            
            #line default
            #line hidden
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.OnClientClick = "return confirm(\'Are you sure you want to Delete?\')";
            
            #line default
            #line hidden
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnDelete_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnCancel() {
            System.Web.UI.WebControls.Button @__ctrl;
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnCancel = @__ctrl;
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            
            #line default
            #line hidden
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "btnCancel";
            
            #line default
            #line hidden
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Text = "Cancel";
            
            #line default
            #line hidden
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.CausesValidation = false;
            
            #line default
            #line hidden
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Click += new System.EventHandler(this.btnCancel_Click);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfMasterInfo() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            #line 138 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfMasterInfo = @__ctrl;
            
            #line 138 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 138 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "hfMasterInfo";
            
            #line default
            #line hidden
            
            #line 138 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhffrmId() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            #line 139 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hffrmId = @__ctrl;
            
            #line 139 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 139 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "hffrmId";
            
            #line default
            #line hidden
            
            #line 139 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfcYearId() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            #line 140 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfcYearId = @__ctrl;
            
            #line 140 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 140 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "hfcYearId";
            
            #line default
            #line hidden
            
            #line 140 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfpYearId() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            #line 141 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfpYearId = @__ctrl;
            
            #line 141 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 141 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "hfpYearId";
            
            #line default
            #line hidden
            
            #line 141 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfinsertName() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            #line 142 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfinsertName = @__ctrl;
            
            #line 142 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 142 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "hfinsertName";
            
            #line default
            #line hidden
            
            #line 142 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlSessionYear() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            #line 145 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.SessionYear = @__ctrl;
            
            #line 145 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 145 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "SessionYear";
            
            #line default
            #line hidden
            
            #line 145 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.Value = "<%= Session[\'finyear\'] %>";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control35(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opens div1, which calls GetID() on click, and the table that the closing literal at
            // the end of this method shuts.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <div id=\"div1\" onclick=\"GetID();\" style=\"overflow: auto; width: 95" +
                        "%\">\r\n                            <table style=\"width: 98%; text-align: left; marg" +
                        "in-left: auto; margin-right: auto\">\r\n\r\n                            "));
            
            #line 72 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControltr201000();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n\r\n                                <tr>\r\n                                    <td align=" +
                        "\"left\" style=\"width: 65%\" class=\"heading\">\r\n                                        "));
            
            #line 84 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Label @__ctrl2;
            
            #line default
            #line hidden
            @__ctrl2 = this.@__BuildControllblFormName();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                    <td style=\"margin-right: 5%; width: 25%\" align=\"right\">\r\n                                        "));
            
            #line 90 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.ImageButton @__ctrl3;
            
            #line default
            #line hidden
            @__ctrl3 = this.@__BuildControlimgPrint();
            @__parser.AddParsedSubObject(@__ctrl3);
            // Resource slice from 2265 to 2883 (2265 + 618), following on directly from where
            // __BuildControl__control25's last slice ended.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2265, 618, true));
            
            #line 93 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Literal @__ctrl4;
            
            #line default
            #line hidden
            @__ctrl4 = this.@__BuildControlltYear();
            @__parser.AddParsedSubObject(@__ctrl4);
            // Resource slice from 2883 to 3139 (2883 + 256), placed between ltYear and ddlYear.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2883, 256, true));
            
            #line 95 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.DropDownList @__ctrl5;
            
            #line default
            #line hidden
            @__ctrl5 = this.@__BuildControlddlYear();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                </td>\r\n                                                <td align=\"left\" style=\"width: 10%\">\r\n                                                    \r\n                                                    "));
            
            #line 130 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl6;
            
            #line default
            #line hidden
            @__ctrl6 = this.@__BuildControllnkBack();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                    "));
            
            #line 128 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl7;
            
            #line default
            #line hidden
            @__ctrl7 = this.@__BuildControllnkgotoerror();
            @__parser.AddParsedSubObject(@__ctrl7);
            // Resource slice from 3139 to 3411 (3139 + 272). The first write in __RenderContent1
            // begins at 3411.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(3139, 272, true));
            
            #line 111 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl8;
            
            #line default
            #line hidden
            @__ctrl8 = this.@__BuildControltr();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                <tr>\r\n                                    <td align=\"right\" style=\"padding-right: 30px\">\r\n                                        \r\n                                             "));
            
            #line 120 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl9;
            
            #line default
            #line hidden
            // The buttons in this row render in the order Import From Previous Year, Import From
            // Previous Taxonomy, Save, the hidden btnSave, Reset, Delete, Cancel.
            @__ctrl9 = this.@__BuildControlbtnImportpYear22();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    " +
                        "                    "));
            
            #line 121 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl10;
            
            #line default
            #line hidden
            @__ctrl10 = this.@__BuildControlbtnImportpYear();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                " +
                        "        "));
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl11;
            
            #line default
            #line hidden
            @__ctrl11 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__ctrl11);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                              " +
                        "          "));
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl12;
            
            #line default
            #line hidden
            @__ctrl12 = this.@__BuildControlbtnSave();
            @__parser.AddParsedSubObject(@__ctrl12);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            " +
                        "            "));
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl13;
            
            #line default
            #line hidden
            @__ctrl13 = this.@__BuildControlbtnReset();
            @__parser.AddParsedSubObject(@__ctrl13);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl14;
            
            #line default
            #line hidden
            @__ctrl14 = this.@__BuildControlbtnDelete();
            @__parser.AddParsedSubObject(@__ctrl14);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            " +
                        "            "));
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.Button @__ctrl15;
            
            #line default
            #line hidden
            @__ctrl15 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl15);
            // Closes the button row and the table. The hidden fields that follow lie outside the
            // table but still inside div1.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                </tr>\r\n                                \r\n                            </table>\r\n                            "));
            
            #line 138 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl16;
            
            #line default
            #line hidden
            // The hidden fields sit inside up1's content and not inside any row, so they render
            // and post back whichever rows are hidden.
            @__ctrl16 = this.@__BuildControlhfMasterInfo();
            @__parser.AddParsedSubObject(@__ctrl16);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 139 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl17;
            
            #line default
            #line hidden
            @__ctrl17 = this.@__BuildControlhffrmId();
            @__parser.AddParsedSubObject(@__ctrl17);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 140 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl18;
            
            #line default
            #line hidden
            @__ctrl18 = this.@__BuildControlhfcYearId();
            @__parser.AddParsedSubObject(@__ctrl18);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 141 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl19;
            
            #line default
            #line hidden
            @__ctrl19 = this.@__BuildControlhfpYearId();
            @__parser.AddParsedSubObject(@__ctrl19);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            "));
            
            #line 142 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl20;
            
            #line default
            #line hidden
            @__ctrl20 = this.@__BuildControlhfinsertName();
            @__parser.AddParsedSubObject(@__ctrl20);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n                            "));
            
            #line 145 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.HiddenField @__ctrl21;
            
            #line default
            #line hidden
            @__ctrl21 = this.@__BuildControlSessionYear();
            @__parser.AddParsedSubObject(@__ctrl21);
            // Closes div1, balancing the opening literal at the start of this method.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            " +
                        "\r\n                        </div>\r\n                    "));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control40() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "btnOK";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control41() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "btnSave";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control42() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "btnDelete";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control43() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "btnCancel";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanelTrigger @__BuildControl__control44() {
            System.Web.UI.AsyncPostBackTrigger @__ctrl;
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.AsyncPostBackTrigger();
            
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ControlID = "btnReset";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control39(System.Web.UI.UpdatePanelTriggerCollection @__ctrl) {
            System.Web.UI.UpdatePanelTrigger @__ctrl1;
            #line 115 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl1 = this.@__BuildControl__control40();
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.UpdatePanelTrigger @__ctrl2;
            #line 116 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl2 = this.@__BuildControl__control41();
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.UpdatePanelTrigger @__ctrl3;
            #line 117 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl3 = this.@__BuildControl__control42();
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
            System.Web.UI.UpdatePanelTrigger @__ctrl4;
            #line 123 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl4 = this.@__BuildControl__control43();
            @__ctrl.Add(@__ctrl4);
            
            #line default
            #line hidden
            System.Web.UI.UpdatePanelTrigger @__ctrl5;
            #line 122 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl5 = this.@__BuildControl__control44();
            @__ctrl.Add(@__ctrl5);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlup1() {
            System.Web.UI.UpdatePanel @__ctrl;
            #line 71 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            #line default
            #line hidden
            
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.up1 = @__ctrl;
            
            #line 71 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.TemplateControl = this;
            
            #line default
            #line hidden
            
            #line 71 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control35));
            
            #line default
            #line hidden
            
            #line 71 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__ctrl.ID = "up1";
            
            #line default
            #line hidden
            this.@__BuildControl__control39(@__ctrl.Triggers);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 37 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.WebControls.LinkButton @__ctrl1;
            
            #line default
            #line hidden
            @__ctrl1 = this.@__BuildControlLinkButton1();
            @__parser.AddParsedSubObject(@__ctrl1);
            
            #line 45 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl2;
            
            #line default
            #line hidden
            @__ctrl2 = this.@__BuildControltdTag();
            @__parser.AddParsedSubObject(@__ctrl2);
            
            #line 71 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            System.Web.UI.UpdatePanel @__ctrl3;
            
            #line default
            #line hidden
            @__ctrl3 = this.@__BuildControlup1();
            @__parser.AddParsedSubObject(@__ctrl3);
            // From here on the container renders through __RenderContent1 instead of writing its
            // children one after another.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        /// <summary>
        /// Writes the content region: resource text, the ShowPanel session value, more resource
        /// text, rbList's client ID, more resource text, then each of the three children with
        /// literal HTML between them. The resource slices run from 3411 to 9997, 9997 to 11358 and
        /// 11358 to 19326, continuing the unbroken sequence used by the builders.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 37 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Slice from 3411 to 9997 (3411 + 6586), the first text written for the content
            // region.
            this.WriteUTF8ResourceString(@__w, 3411, 6586, true);
            
            #line default
            #line hidden
            
            #line 38 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Writes Session["ShowPanel"] as text, exactly as stored. HtmlTextWriter.Write(object)
            // writes nothing for a null value, so a missing entry leaves nothing between the two
            // slices.
            @__w.Write(Session["ShowPanel"]);
            
            #line default
            #line hidden
            
            #line 38 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Slice from 9997 to 11358 (9997 + 1361).
            this.WriteUTF8ResourceString(@__w, 9997, 1361, true);
            
            #line default
            #line hidden
            
            #line 42 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Writes rbList's rendered client ID, so page script can find the list even though
            // naming containers prefix its HTML ID.
            @__w.Write(rbList.ClientID);
            
            #line default
            #line hidden
            
            #line 43 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Slice from 11358 to 19326 (11358 + 7968), the last resource text on the page.
            this.WriteUTF8ResourceString(@__w, 11358, 7968, true);
            
            #line default
            #line hidden
            
            #line 172 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Controls[0] is LinkButton1, the first child added in __BuildControlContent1.
            parameterContainer.Controls[0].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 172 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__w.Write("\r\n                <hr />\r\n            </td>\r\n        </tr>\r\n        <tr align=\"left" +
                    "\">\r\n            ");
            
            #line 177 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Controls[1] is tdTag. While it is hidden, this call writes nothing.
            parameterContainer.Controls[1].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 177 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__w.Write("\r\n            <td style=\"width: 100%; overflow: scroll\">\r\n                ");
            
            #line 179 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            // Controls[2] is up1, the update panel around the main form.
            parameterContainer.Controls[2].RenderControl(@__w);
            
            #line default
            #line hidden
            
            #line 179 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
            @__w.Write("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(forms_frmsyexbacenew1415_aspx @__ctrl) {
            

#line 23 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
__ctrl.Title = "";

#line default
#line hidden


#line 24 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
// Set during FrameworkInitialize, before PreInit has ended; after that point the master page can
// no longer be changed.
__ctrl.MasterPageFile = "~/Forms/MasterPage.master";

#line default
#line hidden


#line 25 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
__ctrl.EnableEventValidation = false;

#line default
#line hidden


#line 26 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
// The skinfile Theme applies after the values set in the builders and overrides them, while the
// stylesheet theme set in FrameworkInitialize applies before. btnSave opts out of this Theme with
// EnableTheming false.
__ctrl.Theme = "skinfile";

#line default
#line hidden


#line 27 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
// View state is encrypted on every request, whether or not any control asks for encryption.
__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;

#line default
#line hidden


#line 1 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
// Lets the page set its culture before the control tree is built.
this.InitializeCulture();

#line default
#line hidden


#line 35 "C:\Users\builder\Desktop\ASP\Forms\frmSyDalsanexNew1415.aspx"
// Registers __BuildControlContent1 under the name ContentPlaceHolder1; the master page's
// placeholder with that ID instantiates it.
this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));

#line default
#line hidden

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Hands this instance the static resource loaded by the constructor, so its slice
            // reads have a source.
            this.SetStringResourcePointer(global::ASP.forms_frmsyexbacenew1415_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Attaches the six cached dependency paths to this request's page.
            this.AddWrappedFileDependencies(global::ASP.forms_frmsyexbacenew1415_aspx.@__fileDependencies);
            // Marks the Form, QueryString and Cookies collections for request validation. Later
            // reads of them throw when they hold input the validator rejects.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1957901984;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
