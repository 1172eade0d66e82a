<%@ Page Title="Change Password" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignupChangePassword" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table>
        <tr><td>Current Password</td><td><asp:TextBox ID="txtCurrentPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>New Password</td><td><asp:TextBox ID="txtNewPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>Confirm New Password</td><td><asp:TextBox ID="txtConfirmNewPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td colspan="2"><asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" /></td></tr>
    </table>
</asp:Content>
