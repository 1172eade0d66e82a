namespace ASP {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class forms_backuprestore_aspx : global::Forms_BackupRestore, System.Web.IHttpHandler {
        
        private static bool @__initialized;

        private static object @__stringResource;

        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public forms_backuprestore_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Forms/BackupRestore.aspx";
            if ((global::ASP.forms_backuprestore_aspx.@__initialized == false)) {
                global::ASP.forms_backuprestore_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[4];
                dependencies[0] = "~/Forms/BackupRestore.aspx";
                dependencies[1] = "~/Forms/MasterPage.master";
                dependencies[2] = "~/Forms/MasterPage.master.cs";
                dependencies[3] = "~/Forms/BackupRestore.aspx.cs";
                global::ASP.forms_backuprestore_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.forms_backuprestore_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "top";
            @__ctrl.Width = "24";
            @__ctrl.Align = "left";

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <img border=\"0\" src=\"../images/icon_info.gif\" alt=\'\' />\r\n            "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlltMessage() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltMessage = @__ctrl;

            @__ctrl.ID = "ltMessage";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.Align = "left";

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                "));
            global::System.Web.UI.WebControls.Literal @__control7 = this.@__BuildControlltMessage();
            @__parser.AddParsedSubObject(@__control7);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            global::System.Web.UI.HtmlControls.HtmlTableCell @__control5 = this.@__BuildControl__control5();
            @__ctrl.Add(@__control5);

            global::System.Web.UI.HtmlControls.HtmlTableCell @__control6 = this.@__BuildControl__control6();
            @__ctrl.Add(@__control6);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();

            this.@__BuildControl__control4(@__ctrl.Cells);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {

            global::System.Web.UI.HtmlControls.HtmlTableRow @__control3 = this.@__BuildControl__control3();
            @__ctrl.Add(@__control3);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltrMessage() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.trMessage = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trMessage";
            @__ctrl.Width = "100%";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "msgStyle");
            @__ctrl.Visible = false;

            this.@__BuildControl__control2(@__ctrl.Rows);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlltTitle() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ltTitle = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "ltTitle";
            @__ctrl.Text = "Full Database Backup";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControlImage1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.Image1 = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Image1";
            @__ctrl.ImageUrl = "../images/restore-icon.png";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "vertical-align: middle");
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControldbNameB() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.dbNameB = @__ctrl;

            @__ctrl.ID = "dbNameB";
            @__ctrl.Text = ".";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlServerB() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ServerB = @__ctrl;

            @__ctrl.ID = "ServerB";
            @__ctrl.Text = ".";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnBackupRestore() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnBackupRestore = @__ctrl;

            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnBackupRestore";
            @__ctrl.Text = "Backup";
            @__ctrl.Click += new System.EventHandler(this.btnBackupRestore_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnBackUpCLientScript() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnBackUpCLientScript = @__ctrl;

            @__ctrl.SkinID = "BtnClientBackup";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnBackUpCLientScript";
            @__ctrl.Text = "Client Backup";
            @__ctrl.ToolTip = "Click to generate SELECTED COMPANY SCRIPT";
            @__ctrl.Click += new System.EventHandler(this.btnBackUpCLientScript_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control8() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            @__ctrl.Align = "center";

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <table width=\"100%\">\r\n                    <tr>\r\n                        <td align=\"center\" style=\"width: 100px\">\r\n                            "));
            global::System.Web.UI.WebControls.Image @__control9 = this.@__BuildControlImage1();
            @__parser.AddParsedSubObject(@__control9);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td align=\"left\">\r\n                            <b>Backup (Full)</b>\r\n                            <br />\r\n                            Database Name : &nbsp;"));
            global::System.Web.UI.WebControls.Literal @__control10 = this.@__BuildControldbNameB();
            @__parser.AddParsedSubObject(@__control10);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <br />\r\n                            Server Name :&nbsp;"));
            global::System.Web.UI.WebControls.Literal @__control11 = this.@__BuildControlServerB();
            @__parser.AddParsedSubObject(@__control11);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td align=\"left\" valign=\"bottom\">\r\n                            "));
            global::System.Web.UI.WebControls.Button @__control12 = this.@__BuildControlbtnBackupRestore();
            @__parser.AddParsedSubObject(@__control12);

            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(21371, 872, true));
            global::System.Web.UI.WebControls.Button @__control13 = this.@__BuildControlbtnBackUpCLientScript();
            @__parser.AddParsedSubObject(@__control13);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            global::System.Web.UI.HtmlControls.HtmlTableCell @__control8 = this.@__BuildControl__control8();
            @__ctrl.Add(@__control8);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrBackup() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.trBackup = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trBackup";

            this.@__BuildControl__control7(@__ctrl.Cells);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControlImage2() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.Image2 = @__ctrl;

            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Image2";
            @__ctrl.ImageUrl = "../images/restore-icon.png";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "vertical-align: middle");
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControldbNameR() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.dbNameR = @__ctrl;

            @__ctrl.ID = "dbNameR";
            @__ctrl.Text = ".";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlServerR() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.ServerR = @__ctrl;

            @__ctrl.ID = "ServerR";
            @__ctrl.Text = ".";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.FileUpload @__BuildControlfuBackupFile() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            this.fuBackupFile = @__ctrl;

            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "fuBackupFile";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(25D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnRestore() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnRestore = @__ctrl;

            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnRestore";
            @__ctrl.Text = "Restore";
            @__ctrl.Click += new System.EventHandler(this.btnRestore_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.FileUpload @__BuildControlFuBackupSelectClient() {
            System.Web.UI.WebControls.FileUpload @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.FileUpload();
            this.FuBackupSelectClient = @__ctrl;

            @__ctrl.SkinID = "BtnBlue";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "FuBackupSelectClient";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(25D, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;

            @__ctrl.SkinID = "BtnClientBackup";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Button1";
            @__ctrl.Text = "Client Restore";
            @__ctrl.ToolTip = "Click to RESTORE SELECTED COMPANY DATA";
            @__ctrl.OnClientClick = "return confirm(\'Are you sure to Restore Company Data\')";
            @__ctrl.Click += new System.EventHandler(this.btnRestoreCLientScript_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfRestoreFile() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfRestoreFile = @__ctrl;

            @__ctrl.ID = "hfRestoreFile";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.HiddenField @__BuildControlhfNewFileName() {
            System.Web.UI.WebControls.HiddenField @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.HiddenField();
            this.hfNewFileName = @__ctrl;

            @__ctrl.ID = "hfNewFileName";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control10() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;
            @__ctrl.Align = "center";

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                <table width=\"100%\">\r\n                    <tr>\r\n                        <td align=\"center\" style=\"width: 100px\">\r\n                            "));
            global::System.Web.UI.WebControls.Image @__control11 = this.@__BuildControlImage2();
            @__parser.AddParsedSubObject(@__control11);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td align=\"left\">\r\n                            <b>Restore (Full)</b>\r\n                            <br />\r\n                            Database Name :&nbsp;"));
            global::System.Web.UI.WebControls.Literal @__control12 = this.@__BuildControldbNameR();
            @__parser.AddParsedSubObject(@__control12);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <br />\r\n                            Server Name :&nbsp;"));
            global::System.Web.UI.WebControls.Literal @__control13 = this.@__BuildControlServerR();
            @__parser.AddParsedSubObject(@__control13);

            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22243, 400, true));
            global::System.Web.UI.WebControls.FileUpload @__control19 = this.@__BuildControlfuBackupFile();
            @__parser.AddParsedSubObject(@__control19);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td align=\"left\" valign=\"bottom\">\r\n                            "));
            global::System.Web.UI.WebControls.Button @__control14 = this.@__BuildControlbtnRestore();
            @__parser.AddParsedSubObject(@__control14);

            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(22643, 762, true));
            global::System.Web.UI.WebControls.FileUpload @__control15 = this.@__BuildControlFuBackupSelectClient();
            @__parser.AddParsedSubObject(@__control15);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                        <td align=\"left\" valign=\"bottom\">\r\n                            "));
            global::System.Web.UI.WebControls.Button @__control16 = this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(@__control16);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        </td>\r\n                    </tr>\r\n                    <tr>\r\n                    <td colspan=\"3\">\r\n                        "));
            global::System.Web.UI.WebControls.HiddenField @__control17 = this.@__BuildControlhfRestoreFile();
            @__parser.AddParsedSubObject(@__control17);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    "));
            global::System.Web.UI.WebControls.HiddenField @__control18 = this.@__BuildControlhfNewFileName();
            @__parser.AddParsedSubObject(@__control18);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                    </td>\r\n                    </tr>\r\n                </table>\r\n            "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            global::System.Web.UI.HtmlControls.HtmlTableCell @__control10 = this.@__BuildControl__control10();
            @__ctrl.Add(@__control10);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltrRestore() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.trRestore = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "trRestore";
            @__ctrl.Visible = false;

            this.@__BuildControl__control9(@__ctrl.Cells);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLtCompanyName() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.LtCompanyName = @__ctrl;

            @__ctrl.ID = "LtCompanyName";
            @__ctrl.Text = " ";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Literal @__BuildControlLtsCIN() {
            System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Literal();
            this.LtsCIN = @__ctrl;

            @__ctrl.ID = "LtsCIN";
            @__ctrl.Text = " ";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control12() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.ColSpan = 2;

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23405, 382, true));
            global::System.Web.UI.WebControls.Literal @__control13 = this.@__BuildControlLtCompanyName();
            @__parser.AddParsedSubObject(@__control13);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("               \r\n            </td>\r\n            </tr>\r\n            <tr>\r\n            <td colspan=\"2\">\r\n                <b> CIN : </b>"));
            global::System.Web.UI.WebControls.Literal @__control14 = this.@__BuildControlLtsCIN();
            @__parser.AddParsedSubObject(@__control14);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n            </tr>\r\n           </table>\r\n           "));
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {

            global::System.Web.UI.HtmlControls.HtmlTableCell @__control12 = this.@__BuildControl__control12();
            @__ctrl.Add(@__control12);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControltdover() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.tdover = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "tdover";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "visibility:hidden;");

            this.@__BuildControl__control11(@__ctrl.Cells);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnOK() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnOK = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOK";
            @__ctrl.Text = "Yes";
            @__ctrl.Click += new System.EventHandler(this.btnOK_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlbtnClose() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnClose = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.SkinID = "BtnNew";
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnClose";
            @__ctrl.Text = "No";
            @__ctrl.Click += new System.EventHandler(this.btnClose_Click);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control13(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <table width=\"100%\"  align=\"center\">\r\n                                <tr>\r\n                                    <td>\r\n                                        "));
            global::System.Web.UI.WebControls.Button @__control14 = this.@__BuildControlbtnOK();
            @__parser.AddParsedSubObject(@__control14);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        "));
            global::System.Web.UI.WebControls.Button @__control15 = this.@__BuildControlbtnClose();
            @__parser.AddParsedSubObject(@__control15);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n                        "));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdatePanel @__BuildControlupdinsert() {
            System.Web.UI.UpdatePanel @__ctrl;
            @__ctrl = new System.Web.UI.UpdatePanel();
            this.updinsert = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ContentTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control13));
            @__ctrl.ID = "updinsert";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Image @__BuildControl__control16() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();

            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "imgprogress";
            @__ctrl.ImageUrl = "~/Images/progress5.gif";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Label @__BuildControl__control17() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();

            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblMessage";
            @__ctrl.ForeColor = System.Drawing.Color.Red;
            @__ctrl.Text = "Please wait ...";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control14(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                            <table width=\"100%\">\r\n                                <tr>\r\n                                    <td align=\"center\">\r\n                                        "));
            global::System.Web.UI.WebControls.Image @__control16 = this.@__BuildControl__control16();
            @__parser.AddParsedSubObject(@__control16);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                </tr>\r\n                                <tr>\r\n                                    <td align=\"center\">\r\n                                        "));
            global::System.Web.UI.WebControls.Label @__control17 = this.@__BuildControl__control17();
            @__parser.AddParsedSubObject(@__control17);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n                        "));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.UpdateProgress @__BuildControlUpdateProgress1() {
            System.Web.UI.UpdateProgress @__ctrl;
            @__ctrl = new System.Web.UI.UpdateProgress();
            this.UpdateProgress1 = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ProgressTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control14));
            @__ctrl.ID = "UpdateProgress1";
            @__ctrl.AssociatedUpdatePanelID = "updinsert";
            @__ctrl.DisplayAfter = 1;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControllnkaddslab() {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.lnkaddslab = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lnkaddslab";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private AjaxControlToolkit.ModalPopupExtender @__BuildControlmpdaddSlab() {
            AjaxControlToolkit.ModalPopupExtender @__ctrl;
            @__ctrl = new AjaxControlToolkit.ModalPopupExtender();
            this.mpdaddSlab = @__ctrl;

            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "mpdaddSlab";
            @__ctrl.TargetControlID = "lnkaddslab";
            @__ctrl.BackgroundCssClass = "popup";
            @__ctrl.PopupControlID = "divInsertslabprice";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));

            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(23787, 264, true));
            System.Web.UI.HtmlControls.HtmlTable @__control3 = this.@__BuildControltrMessage();
            @__parser.AddParsedSubObject(@__control3);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <table cellspacing=\"1\" width=\"100%\" class=\"tableStyle\" cellpadding=\"5px\" id=\"tbMain\">\r\n        <tr>\r\n            <td align=\"left\" colspan=\"2\" class=\"heading\">\r\n                "));
            global::System.Web.UI.WebControls.Literal @__control4 = this.@__BuildControlltTitle();
            @__parser.AddParsedSubObject(@__control4);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n            </td>\r\n        </tr>\r\n        "));
            System.Web.UI.HtmlControls.HtmlTableRow @__control5 = this.@__BuildControltrBackup();
            @__parser.AddParsedSubObject(@__control5);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            System.Web.UI.HtmlControls.HtmlTableRow @__control6 = this.@__BuildControltrRestore();
            @__parser.AddParsedSubObject(@__control6);

            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(24051, 656, true));
            System.Web.UI.HtmlControls.HtmlTableRow @__control7 = this.@__BuildControltdover();
            @__parser.AddParsedSubObject(@__control7);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
           
            <tr>
                <td colspan=""2"">
                    &nbsp;
                </td>
            </tr>
            <tr>
                <td colspan=""2"">
                    "));
            System.Web.UI.UpdatePanel @__control8 = this.@__BuildControlupdinsert();
            @__parser.AddParsedSubObject(@__control8);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td colspan=\"2\">\r\n                    "));
            System.Web.UI.UpdateProgress @__control9 = this.@__BuildControlUpdateProgress1();
            @__parser.AddParsedSubObject(@__control9);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    </div>\r\n    "));
            System.Web.UI.WebControls.LinkButton @__control10 = this.@__BuildControllnkaddslab();
            @__parser.AddParsedSubObject(@__control10);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            AjaxControlToolkit.ModalPopupExtender @__control11 = this.@__BuildControlmpdaddSlab();
            @__parser.AddParsedSubObject(@__control11);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.forms_backuprestore_aspx @__ctrl) {

            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Forms/MasterPage.master";
            @__ctrl.EnableEventValidation = false;
            @__ctrl.Theme = "skinfile";
            @__ctrl.ViewStateEncryptionMode = System.Web.UI.ViewStateEncryptionMode.Always;
            this.InitializeCulture();
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            this.StyleSheetTheme = "skinfile";
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.forms_backuprestore_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.forms_backuprestore_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -130595112;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
