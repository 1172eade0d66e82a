<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_ChangeUserCIN" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table style="width: 100%">
        <tr>
            <td class="heading" colspan="2"><asp:Label ID="Label1" runat="server" Text="CIN Update"></asp:Label></td>
        </tr>
        <tr>
            <td>Company ID</td>
            <td>
                <asp:TextBox ID="txtCompanyID" runat="server" ValidationGroup="RFV" MaxLength="75"></asp:TextBox>
                <asp:RequiredFieldValidator ID="rfvId" runat="server" ControlToValidate="txtCompanyID" ValidationGroup="RFV"
                    ErrorMessage="Please Enter Company Id " Display="None" SetFocusOnError="true"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="rfvId"></cc1:ValidatorCalloutExtender>
                <asp:LinkButton ID="btnGetClients" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" ValidationGroup="RFV"
                    OnClick="btnGetClients_Click">Get Clients</asp:LinkButton>
            </td>
        </tr>
        <tr>
            <td>Client</td>
            <td>
                <asp:DropDownList ID="ddlClientList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlClientList_SelectedIndexChanged">
                    <asp:ListItem Value="0" Text="Select"></asp:ListItem>
                </asp:DropDownList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlClientList" InitialValue="0"
                    ValidationGroup="LIC" ErrorMessage="Please Select Client " Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1"></cc1:ValidatorCalloutExtender>
            </td>
        </tr>
        <tr>
            <td>Old CIN</td>
            <td>
                <asp:TextBox ID="txtCIN" runat="server" ReadOnly="true"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtCIN" ValidationGroup="LIC"
                    ErrorMessage="Please Select Client to fill Old-CIN" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2"></cc1:ValidatorCalloutExtender>
            </td>
        </tr>
        <tr>
            <td>New CIN</td>
            <td>
                <asp:TextBox ID="txtNewCIN" runat="server" MaxLength="21"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtNewCIN" ValidationGroup="LIC"
                    ErrorMessage="Please Enter New CIN" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator3"></cc1:ValidatorCalloutExtender>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtNewCIN" ValidationGroup="LIC"
                    ErrorMessage="Please Enter Correct CIN\FCRN " Display="None"
                    ValidationExpression="^[U,L,u,l]{1}\d{5}[A-Za-z]{2}\d{4}[A-Za-z]{3}\d{6}$|[A-Za-z]{1}\d{5}"></asp:RegularExpressionValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RegularExpressionValidator4"></cc1:ValidatorCalloutExtender>
                <asp:LinkButton ID="btnUpdateCIN" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" ValidationGroup="LIC"
                    OnClick="btnUpdateCIN_Click">Update CIN</asp:LinkButton>
            </td>
        </tr>
    </table>
</asp:Content>
