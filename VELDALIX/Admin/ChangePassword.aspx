<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_ChangePassword" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div id="tblmsg" runat="server" visible="false" clientidmode="Static">
        <asp:Label ID="lblAvailable" runat="server"></asp:Label>
    </div>
    <table style="text-align: left; width: 100%">
        <tr>
            <td colspan="2" class="heading"><asp:Label ID="Label2" runat="server" Text="Change Password"></asp:Label></td>
        </tr>
        <tr>
            <td class="label">User Name:</td>
            <td class="fields">
                <asp:DropDownList ID="ddlUser" runat="server" Width="202px"></asp:DropDownList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlUser" InitialValue="0" ErrorMessage="Please Select User Name" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="RequiredFieldValidator4" PopupPosition="Right" />
            </td>
        </tr>
        <tr>
            <td class="label">Current Password:</td>
            <td class="fields">
                <asp:TextBox ID="txtCurrentPwd" runat="server" TextMode="Password"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCurrentPwd" ErrorMessage="Please enter old Password !" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" PopupPosition="Right" />
                <asp:LinkButton ID="btn" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" CausesValidation="false" OnClick="btn_Click">Get Password</asp:LinkButton>
            </td>
        </tr>
        <tr>
            <td class="label">New Password:</td>
            <td class="fields">
                <asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNewPwd" ErrorMessage="Please enter new Password !" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2" PopupPosition="Right" />
            </td>
        </tr>
        <tr>
            <td class="label">Confirm Password:</td>
            <td class="fields">
                <asp:TextBox ID="txtConfirmPwd" runat="server" TextMode="Password"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtConfirmPwd" ErrorMessage="Please enter Confirm Password !" Display="None"></asp:RequiredFieldValidator>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtConfirmPwd" ControlToCompare="txtNewPwd" ErrorMessage="Confirm password should be same as New password !" Display="None"></asp:CompareValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator3" PopupPosition="Right" />
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="CompareValidator1" PopupPosition="Right" />
            </td>
        </tr>
        <tr>
            <td align="center" colspan="2">
                <asp:LinkButton ID="btnSave" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnSave_Click"><i class="icon-ok icon-white"></i> Save</asp:LinkButton>
                <asp:LinkButton ID="btnReset" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" CausesValidation="false" OnClick="btnReset_Click"><i class="icon-refresh icon-white"></i> Reset</asp:LinkButton>
                <asp:LinkButton ID="btnCancel" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" CausesValidation="false" OnClick="btnCancel_Click"><i class="icon-home icon-white"></i> Cancel</asp:LinkButton>
            </td>
        </tr>
    </table>
    <asp:HiddenField ID="hfgetpassword" runat="server" Value="" />
</asp:Content>
