/*
 * Builds the e-mail confirmation page's control tree, which holds a head with an empty title and a
 * form. The form holds a message label and a styled div whose literal markup surrounds an e-mail
 * literal. The first instance loads the string resource and file dependencies into static fields,
 * and the rest reuse them. FrameworkInitialize then sets the theme, attaches the resource, builds
 * the tree, registers the dependencies and switches on input validation. Page_Load in
 * EmailConfirmation1415 later hides div1 or fills litEmailID through the fields these builders
 * set.
 */
namespace ASP {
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
    using Telerik.Web.UI;
    using Telerik.Web.UI.Calendar;
    using Telerik.Web.UI.Skins;
    
    
    /// <summary>
    /// Serves ~/EmailConfirmation1415.aspx, with the fields and Page_Load it inherits from
    /// EmailConfirmation1415.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class emailconfirmation1415_aspx : global::EmailConfirmation1415, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by all instances; it makes the resource and dependency load in the
        /// constructor run once.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public emailconfirmation1415_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/EmailConfirmation1415.aspx";
            if ((global::ASP.emailconfirmation1415_aspx.@__initialized == false)) {
                // The string resource is what the resource-based literal in div1 reads from.
                global::ASP.emailconfirmation1415_aspx.@__stringResource = this.ReadStringResource();
                // Two dependencies: the page markup and its code file.
                dependencies = new string[2];
                dependencies[0] = "~/EmailConfirmation1415.aspx";
                dependencies[1] = "~/EmailConfirmation1415.aspx.cs";
                global::ASP.emailconfirmation1415_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.emailconfirmation1415_aspx.@__initialized = true;
            }
            // Set on every instance, in seconds.
            this.Server.ScriptTimeout = 30000000;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        /// <summary>
        /// Head stored in Head1 with only the empty title inside.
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
        /// Message label, skinned before its ID is set, with no text of its own here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControllblMsg() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblMsg = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMsg";
            return @__ctrl;
        }
        
        /// <summary>
        /// Starts as "##"; at its end Page_Load replaces this with the HTML-encoded EmailID query
        /// value, so the placeholder only shows if that step does not run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControllitEmailID() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.litEmailID = @__ctrl;
            @__ctrl.ID = "litEmailID";
            @__ctrl.Text = "##";
            return @__ctrl;
        }
        
        /// <summary>
        /// Inline style and class are set before the ID. Every piece of this div's markup,
        /// including the e-mail literal, is a child of div1, so hiding div1 hides all of it at
        /// once.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl @__BuildControldiv1() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.div1 = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 100%; margin-left: auto; margin-right: auto;");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "panelClass");
            @__ctrl.ID = "div1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Opening markup comes from the shared string resource by offset and length, which
            // requires SetStringResourcePointer to have run first.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(32701, 430, true));
            System.Web.UI.WebControls.Literal @__ctrl1 = this.@__BuildControllitEmailID();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</span>..!!!</td>\r\n            \r\n            </tr>\r\n          <tr><" +
                        "td><br /></td></tr>\r\n            \r\n            \r\n\r\n            \r\n\r\n  " +
                        "         \r\n            </table> \r\n            "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Form content: lblMsg inside a plain div, a line break, then div1, so the label stays
        /// visible when div1 is hidden.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n     <div>"));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblMsg();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</div><br />\r\n   "));
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl2 = this.@__BuildControldiv1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Page options are set and InitializeCulture is called before the doctype, head, body,
        /// form and closing tags are added in render order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.emailconfirmation1415_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"

<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">

<html xmlns=""http://www.w3.org/1999/xhtml"">
"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n   \r\n\r\n     "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The string resource pointer is attached before __BuildControlTree, because div1's
        /// builder reads from it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.emailconfirmation1415_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.emailconfirmation1415_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Fixed constant shared by every instance of this page type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1335263375;
        }
        
        /// <summary>
        /// Hands the request to the inherited Page.ProcessRequest.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
