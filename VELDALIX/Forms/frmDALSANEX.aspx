<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmDALSANEX"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px">
        <tr>
            <td align="left" class="heading"><asp:Literal ID="ltTitle" runat="server" /></td>
        </tr>
        <tr>
            <td align="center"><asp:Button ID="btnexbackup" runat="server" Text="Back-up" OnClick="btnexbackup_Click" /></td>
        </tr>
    </table>
</asp:Content>
