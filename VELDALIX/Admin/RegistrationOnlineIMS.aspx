<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="RegistrationOnlineIMS" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="tblmsg" runat="server" visible="false" clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
            <table style="width: 100%">
                <tr><td class="heading" colspan="2"><asp:Label ID="Label1" runat="server" Text="Registration New"></asp:Label></td></tr>
                <tr><td>Company ID</td><td>
                    <asp:TextBox ID="txtCompanyID" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="rfvId" runat="server" ControlToValidate="txtCompanyID" ValidationGroup="RFV" ErrorMessage="Please Enter Company Id" Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="rfvId"></cc1:ValidatorCalloutExtender>
                    <asp:LinkButton ID="btnGetSysId" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" ValidationGroup="RFV" OnClick="btnGetSysId_Click">Get Details</asp:LinkButton>
                </td></tr>
                <tr><td>Company Type</td><td><asp:TextBox ID="txtCompanyType" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
                <tr><td>System ID</td><td>
                    <asp:TextBox ID="txtCompanyGuid" runat="server" ReadOnly="true"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtCompanyGuid" ValidationGroup="REG" ErrorMessage="Please get the company details" Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2"></cc1:ValidatorCalloutExtender>
                </td></tr>
                <tr><td colspan="2" align="center">
                    <asp:LinkButton ID="btnSave" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" ValidationGroup="REG" OnClick="btnSave_Click">Save</asp:LinkButton>
                    <asp:LinkButton ID="btnunregister" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnunregister_Click">Unregister</asp:LinkButton>
                    <asp:LinkButton ID="btnReset" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnReset_Click">Reset</asp:LinkButton>
                    <asp:LinkButton ID="btnCancel" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnCancel_Click">Cancel</asp:LinkButton>
                    <asp:HiddenField ID="hfCompanyGuid" runat="server" />
                    <asp:HiddenField ID="hfRecordId" runat="server" />
                </td></tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
