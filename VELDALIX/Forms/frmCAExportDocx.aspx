<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmCAExportDocx" EnableEventValidation="false"
    Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px">
        <tr>
            <td align="left" class="heading">
                <asp:Literal ID="ltTitle" runat="server"></asp:Literal>
            </td>
        </tr>
        <tr>
            <td align="center">
                <asp:HiddenField ID="hfValue" runat="server" />
                <asp:Button ID="btnWordExport" runat="server" SkinID="BtnBlue" Text="Export" OnClick="btnWordExport_Click" />
                <asp:Button ID="Button1" runat="server" SkinID="BtnBlue" Text="Download" Enabled="false" OnClick="btnButton1_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
