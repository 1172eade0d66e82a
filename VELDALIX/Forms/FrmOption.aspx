<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="FrmOption" Title="" Theme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table id="tbUpper" runat="server" cellpadding="2" cellspacing="2" width="100%">
        <tr>
            <td class="pageHeading"><asp:Label ID="Label1" runat="server" Text="MCA Option"></asp:Label></td>
        </tr>
        <tr>
            <td>
                <asp:CheckBoxList ID="chkAutoUpdate" runat="server">
                    <asp:ListItem Text="Auto update Balance Sheet" Value="BS"></asp:ListItem>
                    <asp:ListItem Text="Auto update Profit & Loss" Value="PL"></asp:ListItem>
                </asp:CheckBoxList>
                <asp:HiddenField ID="hfId" runat="server" />
            </td>
        </tr>
        <tr>
            <td>
                <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" Text="Save" OnClick="btnSave_Click" />&nbsp;&nbsp;
                <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
