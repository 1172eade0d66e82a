<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_RegProduct" Title="" Theme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table id="Table1" runat="server" width="100%">
                <tr><td colspan="3" class="pageHeading"><asp:Label ID="Label1" runat="server" Text="Register Product"></asp:Label></td></tr>
                <tr><td colspan="3"><asp:Label ID="lblAvailable" runat="server" ForeColor="Red"></asp:Label></td></tr>
                <tr><td>Company Id</td><td><asp:TextBox ID="txtID" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="rfvId" runat="server" ControlToValidate="txtID" Display="None" ErrorMessage="Please Enter Company Id" ValidationGroup="ID"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="rfvId"></cc1:ValidatorCalloutExtender></td>
                    <td><asp:Button ID="btnGetSysId" runat="server" Text="Get System Id" ValidationGroup="ID" OnClick="btnGetSysId_Click" /></td></tr>
                <tr><td>System Id</td><td colspan="2"><asp:TextBox ID="txtSysId" runat="server" ReadOnly="true" Width="400px"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtSysId" Display="None" ErrorMessage="Please Get System Id" ValidationGroup="Save"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1"></cc1:ValidatorCalloutExtender></td></tr>
                <tr><td>License Key</td><td colspan="2"><asp:TextBox ID="txtLicKey" runat="server" Width="400px"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLicKey" Display="None" ErrorMessage="Please Enter License Key" ValidationGroup="Save"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2"></cc1:ValidatorCalloutExtender></td></tr>
                <tr><td colspan="3" align="right">
                    <asp:Button ID="btnSave" runat="server" Text="Save" ValidationGroup="Save" OnClick="btnSave_Click" />
                    <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                </td></tr>
            </table>
            <asp:HiddenField ID="hfId" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
