<%@ Page Title="Auditor Detail" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_AuditorMasterDetail"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                <tr>
                    <td align="left"><asp:Label ID="ltMessage" runat="server" /></td>
                </tr>
            </table>
            <table width="100%">
                <tr>
                    <td align="right">Membership No.</td>
                    <td align="left">
                        <asp:TextBox ID="txtMembershipNo" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtMembershipNo"
                            Display="None" ErrorMessage="Please enter Membership No." ValidationGroup="AM" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator1" />
                        <cc1:FilteredTextBoxExtender ID="filetr" runat="server" TargetControlID="txtMembershipNo" FilterType="Numbers" />
                    </td>
                </tr>
                <tr>
                    <td align="right">Auditor Name</td>
                    <td align="left">
                        <asp:TextBox ID="txtAuditorName" runat="server" MaxLength="200" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtAuditorName"
                            Display="None" ErrorMessage="Please enter Auditor Name" ValidationGroup="AM" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator2" />
                    </td>
                </tr>
                <tr>
                    <td align="right">Name of Audit Firm</td>
                    <td align="left"><asp:TextBox ID="txtAuditFirm" runat="server" MaxLength="200" /></td>
                </tr>
                <tr>
                    <td align="right">PAN</td>
                    <td align="left">
                        <asp:TextBox ID="txtPAN" runat="server" SkinID="txtuppercase" MaxLength="10" />
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtPAN"
                            Display="None" ErrorMessage="Please enter a valid PAN" ValidationExpression="[A-Za-z]{5}[0-9]{4}[A-Za-z]{1}" ValidationGroup="AM" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" TargetControlID="RegularExpressionValidator3" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtPAN"
                            Display="None" ErrorMessage="Please enter PAN" ValidationGroup="AM" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator4" />
                    </td>
                </tr>
                <tr>
                    <td align="right">Firm's Registration Number</td>
                    <td align="left"><asp:TextBox ID="txtFirmsRegistrationNumberOfAuditFirm" runat="server" MaxLength="50" /></td>
                </tr>
                <tr>
                    <td align="right">Address of Auditor</td>
                    <td align="left">
                        <asp:TextBox ID="txtAddressAuditor" runat="server" TextMode="MultiLine" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtAddressAuditor"
                            Display="None" ErrorMessage="Please enter Address of Auditor" ValidationGroup="AM" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator3" />
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td align="left">
                        <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" Text="Save" ValidationGroup="AM" OnClick="btnSave_Click" />
                        <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                        <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
