<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmXmlViewer"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader" colspan="2">XBRL Viewer</td>
        </tr>
        <tr>
            <td colspan="2">
                <table id="tblMessage" runat="server" visible="false" width="100%">
                    <tr>
                        <td width="20px"><img id="imgShowMessage" runat="server" alt="" /></td>
                        <td class="message"><asp:Label ID="LblError" runat="server"></asp:Label></td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td class="formtxt" align="right">XBRL file :</td>
            <td align="left">
                <asp:FileUpload ID="ofdAttachment1" runat="server" />
                <asp:Button ID="BtnView" runat="server" Text="View" OnClick="BtnView_Click" />
            </td>
        </tr>
        <tr>
            <td colspan="2">
                <asp:DataGrid ID="Datagrid1" runat="server" AutoGenerateColumns="true" Width="100%"></asp:DataGrid>
            </td>
        </tr>
    </table>
</asp:Content>
