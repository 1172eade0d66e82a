<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_620000_DetailsRegardingAuditors"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/txtDateReq.ascx" TagName="TxtDateReq" TagPrefix="uc2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Panel ID="pan" runat="server" GroupingText="Details regarding auditors" Style="width: 100%; padding: 2px; color: Navy;">
                <table style="text-align: left; width: 99%" border="0">
                    <tr>
                        <td class="formtxt">Membership number of auditor</td>
                        <td align="left">
                            <asp:DropDownList ID="MembershipNumberOfAuditor" runat="server" AutoPostBack="true" Style="width: 250px;"
                                OnSelectedIndexChanged="MembershipNumberOfAuditor_SelectedIndexChanged" />
                        </td>
                    </tr>
                    <tr>
                        <td class="formtxt">Name of audit firm</td>
                        <td align="left"><asp:TextBox ID="NameOfAuditFirm" runat="server" Enabled="false" /></td>
                    </tr>
                    <tr>
                        <td class="formtxt">Name of auditor signing report</td>
                        <td align="left"><asp:TextBox ID="NameOfAuditorSigningReport" runat="server" Enabled="false" /></td>
                    </tr>
                    <tr>
                        <td class="formtxt">Address of auditors</td>
                        <td align="left"><asp:TextBox ID="AddressOfAuditors" runat="server" Enabled="false" TextMode="MultiLine" /></td>
                    </tr>
                    <tr>
                        <td class="formtxt">Permanent account number of auditor or auditor's firm</td>
                        <td align="left"><asp:TextBox ID="PermanentAccountNumberOfAuditorOrAuditorsFirm" runat="server" Enabled="false" /></td>
                    </tr>
                    <tr>
                        <td class="formtxt">SRN of form 23B</td>
                        <td align="left"><asp:TextBox ID="SRNOfForm23B" runat="server" MaxLength="9" /></td>
                    </tr>
                    <tr>
                        <td class="formtxt">Date of signing audit report by auditors</td>
                        <td align="left"><uc2:TxtDateReq ID="DateOfSigningAuditReportByAuditors" runat="server" /></td>
                    </tr>
                    <tr>
                        <td class="formtxt">Date of signing of balance sheet by auditors</td>
                        <td align="left"><uc2:TxtDateReq ID="DateOfSigningOfBalanceSheetByAuditors" runat="server" /></td>
                    </tr>
                    <tr>
                        <td align="center" colspan="2">
                            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
                            <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                            <asp:Button ID="btnDelete" runat="server" Text="Delete" Visible="false" CausesValidation="false"
                                OnClientClick="return window.confirm('Are you sure you want to Delete?');" OnClick="btnDelete_Click" />
                            <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                        </td>
                    </tr>
                </table>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
