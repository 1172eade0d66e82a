<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmReportMGT8"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="up1" runat="server">
        <ContentTemplate>
            <table width="100%">
                <tr>
                    <td class="heading">
                        <asp:Literal ID="ltTitle" runat="server" Text="MGT-8 Certificate" />
                    </td>
                </tr>
                <tr>
                    <td>
                        <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
                            <tr>
                                <td><asp:Literal ID="ltMessage" runat="server" /></td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr id="trBackup" runat="server">
                    <td align="center">
                        <asp:HiddenField ID="hfValue" runat="server" />
                        <asp:Button ID="btnReport" runat="server" Text="Generate Report" OnClick="btnReport_Click" />
                        <asp:Button ID="Button1" runat="server" Text="Download" Enabled="false" OnClick="btnButton1_Click" />
                        <asp:UpdateProgress ID="UpdateProgress" runat="server" AssociatedUpdatePanelID="up1">
                            <ProgressTemplate>Please wait...</ProgressTemplate>
                        </asp:UpdateProgress>
                    </td>
                </tr>
            </table>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="Button1" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
