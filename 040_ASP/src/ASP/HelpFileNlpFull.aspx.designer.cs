namespace ASP {
    
    
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class helpfilenlpfull_aspx : global::HelpFileNlpFull, System.Web.IHttpHandler {
        
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public helpfilenlpfull_aspx() {
            this.AppRelativeVirtualPath = "~/HelpFileNlpFull.aspx";
            if ((global::ASP.helpfilenlpfull_aspx.@__initialized == false)) {
                global::ASP.helpfilenlpfull_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/HelpFileNlpFull.aspx";
                dependencies[1] = "~/HelpFileNlpFull.aspx.cs";
                global::ASP.helpfilenlpfull_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.helpfilenlpfull_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// __BuildControl__control2 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
#line 17 "HelpFileNlpFull.aspx"
            
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();

#line default
#line hidden
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 17 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("Help File"));

#line default
#line hidden
            
#line 17 "HelpFileNlpFull.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlHead1 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");

#line default
#line hidden
            
            this.Head1 = @__ctrl;
            
            @__ctrl.ID = "Head1";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 17 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControl__control2());

#line default
#line hidden
            
#line 18 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <link href=\"css/exbac.css\" type=\"text/css\" rel=\"stylesheet\" />\r\n    <link h" +
                        "ref=\"css/LocationStyle.css\" rel=\"Stylesheet\" type=\"text/css\" />\r\n    <script" +
                        " src=\"Script/jquery.js\" type=\"text/javascript\"></script>\r\n    <script type" +
                        "=\"text/javascript\">\r\n        $(document).ready(function () {\r\n            //U" +
                        "SE THIS CHECK ON CLICK \"ACCEPT AND CONTINUE\"\r\n            if (window.location " +
                        "!= window.parent.location) {\r\n                parent.window.Hide();\r\n        " +
                        "        parent.window.popProgressbarhide();\r\n\r\n            }\r\n            els" +
                        "e {\r\n\r\n            }\r\n\r\n\r\n        });\r\n    </script>\r\n    <style type=\"tex" +
                        "t/css\">\r\n        .style1\r\n        {\r\n            width: 5px;\r\n        }\r\n  " +
                        "  </style>\r\n"));

#line default
#line hidden
            
#line 41 "HelpFileNlpFull.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }

        /// <summary>
        /// __BuildControlform1 old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();

#line default
#line hidden
            
            this.form1 = @__ctrl;
            
            @__ctrl.ID = "form1";
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 42 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  <a name=\"Start\">\r\n  </a>\r\n  <DIV  style=\"width:100%; height:50px; backgr" +
                        "ound:#06525F; color:White; vertical-align: middle; font-size:16px;\">\r\n        <" +
                        "table  cellpadding=\"3\">\r\n       <tr>\r\n       <td align=right valign=\"middle\" " +
                        "style=\"width:20px;\">\r\n        <IMG alt=\"XBRL\" src=\"images/xbrl_123.jpg\" width=\"50px" +
                        "\">\r\n      \r\n      <td align=\"left\" style=\"color:White;\">\r\n        &nbsp;<span " +
                        "style=\"font-size:32px; font-weight:bold;\">dalsaNex </span><span style=\"font-size" +
                        ":8px;font-weight:lighter\">(powered by)</span><br />\r\n        &nbsp;XBRL | GALNELIO S" +
                        "oftwares\r\n      </td>\r\n      </tr>\r\n      </table>\r\n      </DIV>\r\n      \r\n  " +
                        "<DIV style=\"font-family: Calibri,Arial,sans-serif\"  >\r\n      <table style=\"fo" +
                        "nt-size:15px\">\r\n      <tr colspan=1>\r\n      <td ></td>\r\n      \r\n      \r\n     " +
                        " <tr ><td >&nbsp;</td></tr>\r\n      \r\n      <tr >\r\n      <td class=\"style1\">\r\n   " +
                        "   </td>\r\n      <td Colspan=7 >\r\n      \r\n      <table  style=\"background: #87C" +
                        "EFA;\" width=\"100%\">\r\n      <tr>\r\n      \r\n      <td align=\"left\" id=\"TblFields\" \r\n " +
                        "     class=\"Label\" style=\"color:Black; font-size:20px; font-weight: bold; border" +
                        ": 1px\">\r\n      <img src=\"Images/info.jpg\"  Width=\"25px\" Height =\"25px\">\r\n\r\n      " +
                        "  What Is New?\r\n      </td>\r\n      </tr>\r\n      </table>\r\n      </td>\r\n      \r\n    " +
                        "  <td >&nbsp;</td>\r\n      </tr>\r\n      \r\n      <tr >\r\n      <td class=\"style1\"" +
                        ">\r\n      </td>\r\n      <td ColSpan=7 Height=\"33\" align=\"justify\" style=\"padding-l" +
                        "eft:0px;padding-right:0px\">\r\n     \r\n                     \r\n      <BLOCKQUOT" +
                        "E dir=ltr style=\"MARGIN-RIGHT: 0px\" >\r\n      <OL>\r\n      <LI ><FONT face=Calibr" +
                        "i color=#365f91 size=3>The new version of <B> dalsaNex </B> &ndash;the most popu" +
                        "lar XBRL software in India comes with different innovative features for your c" +
                        "onvenience.</FONT> \r\n      <LI dir=ltr style=\"PADDING-BOTTOM: 20px; PADDING-LEFT:" +
                        " 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px\"> <FONT face=Calibri color=#365f91" +
                        " size=3 ><B> dalsaNex 2.0.6.0 </B> covers the complete XBRL Process cycle from Bas" +
                        "ic XBRL Details setup to Generation and Validation of XBRL Documents</FONT></LI" +
                        ">\r\n     <LI dir=ltr style=\"PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT:" +
                        " 0px; PADDING-RIGHT: 20px\"> <FONT face=Calibri color=#365f91 size=3 > Reports c" +
                        "an also be viewed in <B> PDF </B> and <B> XLSX </B>formats . </FONT></LI>\r\n     " +
                        " <LI dir=ltr style=\"PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px;" +
                        " PADDING-RIGHT: 20px\"> <FONT face=Calibri color=#365f91 size=3 >  The generatio" +
                        "n and validation process is much <B> more robust and faster </B> than before.<" +
                        "/FONT> </LI>\r\n    <LI dir=ltr style=\"PADDING-BOTTOM: 20px; PADDING-LEFT: 0px; MARG" +
                        "IN-RIGHT: 0px; PADDING-RIGHT: 20px\"> <FONT face=Calibri color=#365f91 size=3 >  " +
                        "A <B> Downloads</B> folder containing important utilities and documents is now" +
                        " available. </FONT></LI>\r\n    <LI dir=ltr style=\"PADDING-BOTTOM: 20px; PADDING-LEFT:" +
                        " 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px\"> <FONT face=Calibri color=#365f91 " +
                        "size=3 > The latest Version of <B> Adobe Reader </B> should be available in you" +
                        "r Computer for viewing dalsaNex or MCA Reports in <B>PDF format </B>.You can down" +
                        "load the latest version of Adobe Reader </FONT> <a href=\"https://get.adobe.com/" +
                        "reader/\" target=\"_blank\"> Here</a>. </LI>\r\n     <LI dir=ltr style=\"PADDING-BOTTO" +
                        "M: 20px; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px\"> <FONT face=" +
                        "Calibri color=#365f91 size=3 >  The latest version of <B> MS Excel </B> pertainin" +
                        "g to the version of your computer should be installed for viewing dalsaNex / MCA " +
                        "Reports in XLSX format.</FONT></LI>\r\n      <LI dir=ltr style=\"PADDING-BOTTOM: 20p" +
                        "x; PADDING-LEFT: 0px; MARGIN-RIGHT: 0px; PADDING-RIGHT: 20px\"> <FONT face=Calibri" +
                        " color=#365f91 size=3 >Other new features of dalsaNex are available in the \"Help f" +
                        "ile\" in the Setup stage</FONT>.\r\n      </LI></OL><br /></BLOCKQUOTE>\r\n      <b" +
                        "r />\r\n      <tr>\r\n      <td align=\"left\" style=\" border-bottom: none; border-left" +
                        ": none; border-right: none; border-top: none\" valign=\"top\">    \r\n      <input ty" +
                        "pe=\"button\" value=\"Close\" ID=\"btnClose\" onclick=\"Javascript:parent.document.locat" +
                        "ion.href = &#39;MainMenu.aspx&#39;\" Style=\"background: #4cffaff; padding: 4px 10p" +
                        "x; width: 149px; height:35px; border: 0.5px solid #000; font-weight: bold; color" +
                        ":#005580; font-family: Calibri; font-size: 16px;cursor:pointer\" />\r\n      </td>\r\n" +
                        "      <td >&nbsp;</td>\r\n      \r\n      </tr>\r\n      </table>\r\n      </DIV>\r\n\r\n  <d" +
                        "iv id=\"Div1\" style=\"padding: 0 0;font-family: Calibri,Arial,sans-serif; font-we" +
                        "ight: bold; text-align: center;\">\r\n        <hr width=\"100%\" color=\"#D3D3D3\" si" +
                        "ze=\"2px\" />\r\n        <span style=\"color:#005580; padding-right:50px\">Copyright &c" +
                        "opy; GALNELIO Softwares 2018</span>\r\n\r\n    </div>\r\n   "));

#line default
#line hidden
            
#line 140 "HelpFileNlpFull.aspx"
            
            return @__ctrl;
    
#line default
#line hidden
        }
        
        /// <summary>
        /// __BuildControlTree old parameter based build method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.helpfilenlpfull_aspx @__ctrl) {
            @__ctrl.EnableEventValidation = false;
            
            @__ctrl.Theme = "skinfile";
            
            @__ctrl.ViewStateEncryptionMode = global::System.Web.UI.ViewStateEncryptionMode.Always;
            
            @__ctrl.InitializeCulture();
            
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
#line 1 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w" +
                        "3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/" +
                        "1999/xhtml\">\r\n"));

#line default
#line hidden
            
#line 16 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlHead1());

#line default
#line hidden
            
#line 41 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));

#line default
#line hidden
            
#line 42 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(this.@__BuildControlform1());

#line default
#line hidden
            
#line 141 "HelpFileNlpFull.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));

#line default
#line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 783430533;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
