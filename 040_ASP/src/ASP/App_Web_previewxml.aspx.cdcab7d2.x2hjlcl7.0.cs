/*
 * Reads App_Data\ITBookStore.xml under the application's physical path and lists every element in
 * Label1, one line per element. Each line is indented by depth and shows the element's name, its
 * leading text and any ID attribute. Page_Load does this with a forward-only XmlReader. Any
 * exception replaces the listing with an error message. The rest of the class builds the head, the
 * title, a heading and Label1 in the same way as the other page types, loading the string resource
 * and file dependencies into statics on first construction.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml;
    using System.Xml.Xsl;
    using Telerik.Web.UI;
    using Telerik.Web.UI.Calendar;
    using Telerik.Web.UI.Skins;
    
    
    /// <summary>
    /// Derives from Page directly, so its controls are declared here; IRequiresSessionState gives
    /// the handler read and write session access.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class previewxml_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected System.Web.UI.WebControls.Label Label1;
        
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        /// <summary>
        /// The path joins the physical application root with a backslash-separated relative path.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            System.String path = Request.PhysicalApplicationPath + @"App_Data\ITBookStore.xml";
            try
            {
                using (XmlReader reader = XmlReader.Create(path))
                {
                    bool advanced = false;
                    // When the previous step already moved the reader, advanced skips Read so that
                    // node is not passed over. After ReadString stops at a child element's start
                    // tag, that child is handled on the next turn.
                    while (advanced || reader.Read())
                    {
                        advanced = false;
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // In this method, after obtain the element name, 
                            // we try to read the value which is next to element name.  
                            string s1 = "";
                            // Adds three dashes per depth level: the root at depth 0 gets none,
                            // and a depth-2 element gets six.
                            for (int i = 1; (i <= reader.Depth); i = (i + 1))
                            {
                                s1 = (s1 + "---");
                            }
                            string name = reader.Name;
                            string id = reader.GetAttribute("ID");
                            bool empty = reader.IsEmptyElement;
                            // ReadString joins the element's leading text, CDATA and whitespace
                            // and stops at the first markup. An element with children therefore
                            // yields only the text before its first child, often just whitespace.
                            string s2 = (reader.ReadString().ToString() + "::");
                            // the reader now rests on the node after the text, unless the element was empty
                            advanced = !empty;
                            if ((id != null))
                            {
                                // Only elements with an ID attribute get the extra text. For
                                // example, a depth-1 book with ID "5" and only whitespace before
                                // its first child gives "--- book << " plus that whitespace plus
                                // "::Book ID: 5<br />>><br />".
                                s2 = (s2 + ("Book ID: " + (id + "<br />")));
                            }
                            System.String s3 = s1;
                            s1 = (s3 + (" " + (name + ((" << " 
                                            + (s2 + ">>")) + "<br />"))));
                            // Appends to whatever Label1 already holds, so lines come out in
                            // document order. For example, a depth-2 title with text "XML" adds
                            // "------ title << XML::>><br />".
                            Label1.Text = (Label1.Text + s1);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A missing file, unreadable XML or any other exception overwrites all lines added
                // so far with this single message.
                Label1.Text = ("An Error Occured: " + ex.Message);
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public previewxml_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/previewxml.aspx";
            // Only the first instance fills the shared statics; later ones skip this block.
            if ((global::ASP.previewxml_aspx.@__initialized == false))
            {
                global::ASP.previewxml_aspx.@__stringResource = this.ReadStringResource();
                // One dependency, the page markup, because this class has no separate code file.
                dependencies = new string[1];
                dependencies[0] = "~/previewxml.aspx";
                global::ASP.previewxml_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.previewxml_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Typed view of the request context's profile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Context's application instance cast to global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Title with fixed literal text.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("XmlReader: How to read and process Xml file element name in asp.net"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Head stored in Head1, holding the title.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        /// <summary>
        /// Label1 holds the listing built in Page_Load; its font and colour are set here after the
        /// skin is applied, so they override the skin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Label1";
            @__ctrl.Font.Bold = false;
            @__ctrl.ForeColor = System.Drawing.Color.PaleVioletRed;
            @__ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Large;
            @__ctrl.Font.Names = new string[] {
                    "Comic Sans MS"};
            return @__ctrl;
        }
        
        /// <summary>
        /// Form with an italic navy heading followed by Label1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n     <div>  \r\n         <h2 style=\"color:Navy; font-style:italic;\">XML Examp" +
                        "le: Reading Xml Element Name</h2>  \r\n         "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n     </div>  \r\n     "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Page options and culture are set before the doctype, html, head, body and form are added
        /// in render order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.previewxml_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n   \r\n <!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN" +
                        "\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">  \r\n   \r\n "));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n   \r\n <html xmlns=\"http://www.w3.org/1999/xhtml\" >  \r\n "));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n <body>  \r\n     "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("  \r\n </body>  \r\n </html>  "));
        }
        
        /// <summary>
        /// Same fixed order as the other pages: theme, base setup, string resource, tree,
        /// dependencies, input validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.previewxml_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.previewxml_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed constant shared by all instances.
            return -77708331;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
