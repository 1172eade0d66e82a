<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_OnlineBackup" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table style="width: 100%">
        <tr>
            <td class="heading"><asp:Literal ID="ltTitle" runat="server"></asp:Literal></td>
        </tr>
    </table>
    <table id="trMessage" runat="server" visible="false" style="width: 100%">
        <tr>
            <td><asp:Literal ID="ltMessage" runat="server"></asp:Literal></td>
        </tr>
    </table>
    <table style="width: 100%">
        <tr id="trBackup" runat="server" visible="false">
            <td>
                <asp:Image ID="Image1" runat="server" Visible="false" />
                Database: <asp:Literal ID="dbNameB" runat="server"></asp:Literal>
                Server: <asp:Literal ID="ServerB" runat="server"></asp:Literal>
                <asp:LinkButton ID="btnBackupRestore" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnBackupRestore_Click">Backup</asp:LinkButton>
            </td>
        </tr>
    </table>
</asp:Content>
