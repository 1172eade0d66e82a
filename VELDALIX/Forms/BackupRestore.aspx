<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Forms/MasterPage.master" Inherits="Forms_BackupRestore" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" Title=""
    ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        function showMsg() { alert('Backup restored successfully !'); }
    </script>
    <div>
    <table id="trMessage" runat="server" visible="false" width="100%">
        <tr>
            <td width="20px"></td>
            <td class="message"><asp:Literal ID="ltMessage" runat="server"></asp:Literal></td>
        </tr>
    </table>
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px" id="tbMain">
        <tr>
            <td align="left" colspan="2" class="heading">
                <asp:Literal ID="ltTitle" runat="server" Text="Full Database Backup"></asp:Literal>
            </td>
        </tr>
        <tr id="trBackup" runat="server">
            <td colspan="2">
                <asp:Image ID="Image1" runat="server" />
                Database: <asp:Literal ID="dbNameB" runat="server" Text="."></asp:Literal>
                Server: <asp:Literal ID="ServerB" runat="server" Text="."></asp:Literal>
                <asp:Button ID="btnBackupRestore" runat="server" Text="Backup" OnClick="btnBackupRestore_Click" />
                <asp:Button ID="btnBackUpCLientScript" runat="server" Text="Client Backup" ToolTip="Click to generate SELECTED COMPANY SCRIPT" OnClick="btnBackUpCLientScript_Click" />
            </td>
        </tr>
        <tr id="trRestore" runat="server">
            <td colspan="2">
                <asp:Image ID="Image2" runat="server" />
                Database: <asp:Literal ID="dbNameR" runat="server" Text="."></asp:Literal>
                Server: <asp:Literal ID="ServerR" runat="server" Text="."></asp:Literal>
                <asp:FileUpload ID="fuBackupFile" runat="server" />
                <asp:Button ID="btnRestore" runat="server" Text="Restore" OnClick="btnRestore_Click" />
                <asp:FileUpload ID="FuBackupSelectClient" runat="server" />
                <asp:Button ID="Button1" runat="server" Text="Client Restore" ToolTip="Click to RESTORE SELECTED COMPANY DATA" OnClientClick="return confirm('Are you sure to Restore Company Data')" OnClick="btnRestoreCLientScript_Click" />
                <asp:HiddenField ID="hfRestoreFile" runat="server" />
                <asp:HiddenField ID="hfNewFileName" runat="server" />
            </td>
        </tr>
    </table>
    <div id="divInsertslabprice">
        <table width="100%">
            <tr>
                <td colspan="2">Restore the data of this company?</td>
            </tr>
            <tr id="tdover" runat="server">
                <td colspan="2">
                    Company: <asp:Literal ID="LtCompanyName" runat="server" Text=" "></asp:Literal>
                    CIN: <asp:Literal ID="LtsCIN" runat="server" Text=" "></asp:Literal>
                </td>
            </tr>
            <tr>
                <td colspan="2">&nbsp;</td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:UpdatePanel ID="updinsert" runat="server">
                        <ContentTemplate>
                            <asp:Button ID="btnOK" runat="server" Text="Yes" OnClick="btnOK_Click" />
                            <asp:Button ID="btnClose" runat="server" Text="No" OnClick="btnClose_Click" />
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="updinsert">
                        <ProgressTemplate>
                            <asp:Image ID="imgprogress" runat="server" />
                            <asp:Label ID="lblMessage" runat="server" Text="Please wait ..."></asp:Label>
                        </ProgressTemplate>
                    </asp:UpdateProgress>
                </td>
            </tr>
        </table>
    </div>
    </div>
    <asp:LinkButton ID="lnkaddslab" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server" TargetControlID="lnkaddslab" BackgroundCssClass="popup" PopupControlID="divInsertslabprice" />
</asp:Content>
