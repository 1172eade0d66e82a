<%@ Page Title="Import Director from Other Year" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmImportDirectorOtherYear"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader" colspan="2">Import Director from Other Year</td>
        </tr>
        <tr>
            <td align="right">From Year</td>
            <td align="left"><asp:DropDownList ID="ddlDestinationYear" runat="server" /></td>
        </tr>
        <tr>
            <td align="right">To Year</td>
            <td align="left"><asp:DropDownList ID="ddlSourceYear" runat="server" /></td>
        </tr>
        <tr>
            <td align="right" valign="top">Directors</td>
            <td align="left"><asp:ListBox ID="lstDirectors" runat="server" SelectionMode="Multiple" Rows="10" Width="300px" /></td>
        </tr>
        <tr>
            <td></td>
            <td align="left">
                <asp:Button ID="btnImport" runat="server" SkinID="BtnBlue" Text="Import" OnClick="btnImport_Click" />
                <input type="button" value="Back" onclick="location.href='DirectorMaster.aspx';" />
            </td>
        </tr>
    </table>
</asp:Content>
