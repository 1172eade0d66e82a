<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmImportExcelNew1415"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // The Excel templates (with the add-in that calls the site's web services) and the help file, from the Downloads folder.
        function DonwloadFile() { window.open("../Downloads/ExcelImport2010-2011.xls"); return false; }
        function DownloadSYFile() { window.open("../Downloads/ExcelImport1415.xls"); return false; }
        function DonwloadHelpFile() { window.open("../Downloads/ExcelImportHelp.pdf"); return false; }
    </script>
    <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
        <tr>
            <td valign="top" width="24" align="left"><img border="0" src="../images/icon_info.gif" alt='' /></td>
            <td align="left"><asp:Literal ID="Literal1" runat="server" /></td>
        </tr>
    </table>
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px" id="tbMain">
        <tr>
            <td align="left" class="heading"><asp:Literal ID="ltTitle" runat="server" Text="Excel Import " /></td>
        </tr>
        <tr>
            <td width="100%" align="right"><asp:LinkButton ID="lnkDonwload" runat="server" Text="Support files" CausesValidation="false" OnClick="lnkDonwload_Click" /><br/></td>
        </tr>
        <tr>
            <td width="100%" align="right"><asp:LinkButton ID="LinkButton1" runat="server" Text="Download Excel Help file" OnClientClick="return DonwloadHelpFile();" CausesValidation="false" /><br/></td>
        </tr>
        <tr id="Prvyear" runat="server" visible="false">
            <td width="100%" align="center"><asp:Button ID="Button1" runat="server" Text="Download Template 2010-2011" OnClientClick="return DonwloadFile();" OnClick="Button1_Click" /></td>
        </tr>
        <tr id="Curryear" runat="server" visible="false">
            <td width="100%" align="center"><asp:Button ID="Button3" runat="server" Text="Download Template" OnClientClick="return DownloadSYFile();" OnClick="Button3_Click" /></td>
        </tr>
    </table>
</asp:Content>
