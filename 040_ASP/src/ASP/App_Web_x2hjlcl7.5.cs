/*
 * Builds the control tree for the frmForOnlineActivity.aspx page. The constructor reads the string
 * resource and the file dependency list once per type. FrameworkInitialize then applies the
 * skinfile theme and builds a head and a form that holds five text boxes and a save button, and
 * finally attaches the dependencies. Each builder method creates one control, stores it in the
 * matching page field, sets its ID and returns it to its caller, which adds it as a child. The
 * order of the AddParsedSubObject calls is therefore the order the markup renders. A second
 * namespace holds a factory class with one parameterless creator per page or master type.
 */
namespace ASP {
    using System;
    using System.Drawing.Imaging;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.Caching;
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class frmforonlineactivity_aspx : global::frmForOnlineActivity, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first instance once both static fields below are filled. Later instances skip
        /// that work and share the cached objects.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// String resource returned by ReadStringResource, shared by every instance and passed to
        /// SetStringResourcePointer in FrameworkInitialize.
        /// </summary>
        private static object @__stringResource;

        /// <summary>
        /// Wrapped form of the two-file dependency list. It is built once and added to each
        /// instance's dependencies in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public frmforonlineactivity_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/frmForOnlineActivity.aspx";
            if ((ASP.frmforonlineactivity_aspx.@__initialized == false)) {
                ASP.frmforonlineactivity_aspx.@__stringResource = this.ReadStringResource();
                // Two entries, both app-relative: the markup file and its code file.
                dependencies = new string[2];
                dependencies[0] = "~/frmForOnlineActivity.aspx";
                dependencies[1] = "~/frmForOnlineActivity.aspx.cs";
                ASP.frmforonlineactivity_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.frmforonlineactivity_aspx.@__initialized = true;
            }
            // Runs on every construction, not only the first. The value is in seconds, the unit
            // ScriptTimeout uses.
            this.Server.ScriptTimeout = 30000000;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtUserId() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.ApplyStyleSheetSkin(this);
            this.txtUserId = @__ctrl;
            @__ctrl.ID = "txtUserId";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtClientId() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.ApplyStyleSheetSkin(this);
            this.txtClientId = @__ctrl;
            @__ctrl.ID = "txtClientId";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtCompID() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.ApplyStyleSheetSkin(this);
            this.txtCompID = @__ctrl;
            @__ctrl.ID = "txtCompID";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtFinYear() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.ApplyStyleSheetSkin(this);
            this.txtFinYear = @__ctrl;
            @__ctrl.ID = "txtFinYear";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtSignatoryDetails() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            @__ctrl.ApplyStyleSheetSkin(this);
            this.txtSignatoryDetails = @__ctrl;
            @__ctrl.ID = "txtSignatoryDetails";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            @__ctrl.ApplyStyleSheetSkin(this);
            this.btnsave = @__ctrl;
            @__ctrl.ID = "btnsave";
            @__ctrl.Click += new System.EventHandler(this.btnsave_Click);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n    <div>\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.TextBox @__ctrl2;
            @__ctrl2 = this.@__BuildControltxtUserId();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControltxtClientId();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl5);
            System.Web.UI.WebControls.TextBox @__ctrl6;
            @__ctrl6 = this.@__BuildControltxtCompID();
            @__parser.AddParsedSubObject(@__ctrl6);
            System.Web.UI.LiteralControl @__ctrl7;
            @__ctrl7 = new System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl7);
            System.Web.UI.WebControls.TextBox @__ctrl8;
            @__ctrl8 = this.@__BuildControltxtFinYear();
            @__parser.AddParsedSubObject(@__ctrl8);
            System.Web.UI.LiteralControl @__ctrl9;
            @__ctrl9 = new System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl9);
            System.Web.UI.WebControls.TextBox @__ctrl10;
            @__ctrl10 = this.@__BuildControltxtSignatoryDetails();
            @__parser.AddParsedSubObject(@__ctrl10);
            System.Web.UI.LiteralControl @__ctrl11;
            @__ctrl11 = new System.Web.UI.LiteralControl("\r\n        ");
            @__parser.AddParsedSubObject(@__ctrl11);
            System.Web.UI.WebControls.Button @__ctrl12;
            @__ctrl12 = this.@__BuildControlbtnsave();
            @__parser.AddParsedSubObject(@__ctrl12);
            System.Web.UI.LiteralControl @__ctrl13;
            @__ctrl13 = new System.Web.UI.LiteralControl("\r\n    </div>\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl13);
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.frmforonlineactivity_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            // View state is always encrypted, whether or not any control requests it.
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            // Culture is initialized before any child control is created, so controls built below
            // see it.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.LiteralControl @__ctrl1;
            @__ctrl1 = new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.or" +
                    "g/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html xmlns=\"http://www.w3.org/1999/x" +
                    "html\">\r\n");
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlHead @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.LiteralControl @__ctrl3;
            @__ctrl3 = new System.Web.UI.LiteralControl("\r\n<body>\r\n    ");
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlForm @__ctrl4;
            @__ctrl4 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.LiteralControl @__ctrl5;
            @__ctrl5 = new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n");
            @__parser.AddParsedSubObject(@__ctrl5);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Assigned before the base call and before the tree is built, because every control
            // builder calls ApplyStyleSheetSkin against this page's stylesheet theme.
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            // Points this page at the shared string resource, starting from offset 0, before the
            // tree is built.
            this.SetStringResourcePointer(ASP.frmforonlineactivity_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Adds the two files captured in the constructor to this page's dependencies.
            this.AddWrappedFileDependencies(ASP.frmforonlineactivity_aspx.@__fileDependencies);
            // Turns on checking of request input, so the request's collections are validated when
            // they are read.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Fixed for this type; every instance returns the same number.
            return 1708879755;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Delegates to the base handler, which runs the page life cycle for this request.
            base.ProcessRequest(context);
        }
    }
}

namespace __ASP
{
	using System;
	using System.Web;
	using System.Web.UI;
	
	/// <summary>
	/// Each private method returns a new instance of one page or master type through its
	/// parameterless constructor. None of them takes arguments or keeps state of its own.
	/// </summary>
	internal static class FastObjectFactory_app_web_x2hjlcl7 {
		
		private static Object Create_ASP_icaimasterpage_master() {
			return new ASP.icaimasterpage_master();
		}
		
		private static Object Create_ASP_masterpagei_master() {
			return new ASP.masterpagei_master();
		}
		
		private static Object Create_ASP_sdchangemnemail_aspx() {
			return new ASP.sdchangemnemail_aspx();
		}
		
		private static Object Create_ASP_nlpregmainscreen_aspx() {
			return new ASP.nlpregmainscreen_aspx();
		}
		
		private static Object Create_ASP_welcome_aspx() {
			return new ASP.welcome_aspx();
		}
		
		private static Object Create_ASP_default3_aspx() {
			return new ASP.default3_aspx();
		}
		
		private static Object Create_ASP_previewxml_aspx() {
			return new ASP.previewxml_aspx();
		}
		
		private static Object Create_ASP_sdchangeplan_aspx() {
			return new ASP.sdchangeplan_aspx();
		}
		
		private static Object Create_ASP_emailconfirmation1415_aspx() {
			return new ASP.emailconfirmation1415_aspx();
		}
		
		/// <summary>
		/// Creating this page runs its constructor above. The first call for the type also performs
		/// the one-time static setup, and every call sets the script timeout.
		/// </summary>
		private static Object Create_ASP_frmforonlineactivity_aspx() {
			return new ASP.frmforonlineactivity_aspx();
		}
		
		private static Object Create_ASP_helpfilenlpfull_aspx() {
			return new ASP.helpfilenlpfull_aspx();
		}
	}
}
