<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_UserView" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div id="tblmsg" runat="server" clientidmode="Static">
        <asp:Label ID="lblMessage" runat="server" ForeColor="Red" Visible="false"></asp:Label>
    </div>
    <table style="text-align: left; width: 100%">
        <tr>
            <td colspan="2" class="heading"><asp:Label ID="Label1" runat="server" Text="Add New User"></asp:Label></td>
        </tr>
        <tr>
            <td class="label">User Name: <span class="mfield">*</span></td>
            <td class="fields">
                <asp:TextBox ID="txtUserName" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" SetFocusOnError="true" ErrorMessage="User Name cannot be blank" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" PopupPosition="Right" />
            </td>
        </tr>
        <tr>
            <td class="label">Login Id: <span class="mfield">*</span></td>
            <td class="fields">
                <asp:TextBox ID="txtLogin" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLogin" SetFocusOnError="true" ErrorMessage="LoginId cannot be blank" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2" PopupPosition="Right" />
            </td>
        </tr>
        <tr id="trPassword" runat="server">
            <td class="label"><asp:Label ID="lblPasswrd" runat="server" Text="Password"></asp:Label>: <span class="mfield">*</span></td>
            <td class="fields">
                <asp:TextBox ID="txtPaswrd" runat="server" TextMode="Password"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPaswrd" SetFocusOnError="true" ErrorMessage="Password cannot be blank" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator3" PopupPosition="Right" />
            </td>
        </tr>
        <tr id="trConfirmPassword" runat="server">
            <td class="label"><asp:Label ID="lblConPwd" runat="server" Text="Confirm Password"></asp:Label>: <span class="mfield">*</span></td>
            <td class="fields">
                <asp:TextBox ID="txtConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtConfirmPassword" SetFocusOnError="true" ErrorMessage="Confirm Password cannot be blank" Display="None"></asp:RequiredFieldValidator>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToCompare="txtPaswrd" ControlToValidate="txtConfirmPassword" ErrorMessage="Password and Confirm Password should be same" Display="None"></asp:CompareValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator4" PopupPosition="Right" />
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="CompareValidator1" PopupPosition="Right" />
            </td>
        </tr>
        <tr>
            <td class="label">Status:</td>
            <td class="fields">
                <asp:RadioButtonList ID="rblStatus" runat="server" CssClass="span2" RepeatDirection="Horizontal">
                    <asp:ListItem Value="1" Selected="True">Active</asp:ListItem>
                    <asp:ListItem Value="0">Inactive</asp:ListItem>
                </asp:RadioButtonList>
            </td>
        </tr>
        <tr>
            <td class="label">Menu Rights:</td>
            <td class="fields"><asp:TreeView ID="TreeView1" runat="server" ShowCheckBoxes="All"></asp:TreeView></td>
        </tr>
        <tr>
            <td align="center" colspan="2">
                <asp:LinkButton ID="btn_SaveUser" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btn_SaveUser_Click"><i class="icon-ok icon-white"></i> Save</asp:LinkButton>
                <asp:LinkButton ID="btnReset" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" CausesValidation="false" OnClick="btnReset_Click"><i class="icon-refresh icon-white"></i> Reset</asp:LinkButton>
                <asp:LinkButton ID="btn_Cancel" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" CausesValidation="false" OnClick="btn_Cancel_Click"><i class="icon-home icon-white"></i> Cancel</asp:LinkButton>
            </td>
        </tr>
    </table>
</asp:Content>
