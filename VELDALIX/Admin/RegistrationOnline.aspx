<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="RegistrationOnline" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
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
                <tr><td class="heading" colspan="2"><asp:Label ID="Label1" runat="server" Text="Registration"></asp:Label></td></tr>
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
                <tr><td>Product</td><td>
                    <asp:DropDownList ID="ddlProductName" runat="server"></asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlProductName" InitialValue="0" ValidationGroup="REG" ErrorMessage="Please Select Product" Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator3"></cc1:ValidatorCalloutExtender>
                </td></tr>
                <tr><td>Year</td><td>
                    <asp:DropDownList ID="ddlYear" runat="server"></asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlYear" InitialValue="0" ValidationGroup="REG" ErrorMessage="Please Select Year" Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator4"></cc1:ValidatorCalloutExtender>
                </td></tr>
                <tr><td>No. of Returns</td><td>
                    <asp:TextBox ID="txtNoofReturn" runat="server" MaxLength="5"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtNoofReturn" ValidationGroup="REG" ErrorMessage="Please Enter No. of Returns" Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1"></cc1:ValidatorCalloutExtender>
                    <cc1:FilteredTextBoxExtender ID="filetr" runat="server" TargetControlID="txtNoofReturn" FilterType="Numbers"></cc1:FilteredTextBoxExtender>
                </td></tr>
                <tr><td>No. of Sub Users</td><td>
                    <asp:TextBox ID="txtNoofSubUsers" runat="server" MaxLength="5"></asp:TextBox>
                    <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtNoofSubUsers" FilterType="Numbers"></cc1:FilteredTextBoxExtender>
                </td></tr>
                <tr><td>Sales Person</td><td><asp:TextBox ID="txtNameSalesPerson" runat="server"></asp:TextBox></td></tr>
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
