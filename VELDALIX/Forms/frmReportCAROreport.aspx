<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmReportCAROreport"
    Title="" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px">
        <tr>
            <td align="left" class="heading">Export CARO Report</td>
        </tr>
        <tr>
            <td align="left">
                <asp:HiddenField ID="hfValue" runat="server" />
                <asp:Button ID="btnReport" runat="server" Text="Generate Report" CausesValidation="false" OnClick="btnReport_Click" />
            </td>
        </tr>
        <tr>
            <td align="center">
                <asp:Button ID="Button1" runat="server" Enabled="false" Text="Download Report" OnClick="btnButton1_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
