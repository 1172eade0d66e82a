<%@ Page Title="Import Director from Other Company" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmImportDirectorInterClient"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader" colspan="2">Import Director from Other Company</td>
        </tr>
        <tr>
            <td align="right">Company</td>
            <td align="left"><asp:DropDownList ID="ddlSourceCompany" runat="server" /></td>
        </tr>
        <tr>
            <td align="right">Import from Company</td>
            <td align="left">
                <asp:DropDownList ID="ddlDestinationCompany" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDestinationCompany_SelectedIndexChanged" />
            </td>
        </tr>
        <tr id="trDirectors" runat="server" visible="false">
            <td align="right" valign="top">Directors</td>
            <td align="left"><asp:ListBox ID="lstDirectors" runat="server" SelectionMode="Multiple" Rows="10" Width="300px" /></td>
        </tr>
        <tr>
            <td></td>
            <td align="left">
                <asp:Button ID="btnImport" runat="server" SkinID="BtnBlue" Text="Import" Visible="false" OnClick="btnImport_Click" />
                <input type="button" value="Back" onclick="location.href='DirectorMaster.aspx';" />
            </td>
        </tr>
    </table>
</asp:Content>
