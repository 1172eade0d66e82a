<%@ Page Title="New Subscriber" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignUpNew" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table>
        <tr><td>Company Name</td><td><asp:TextBox ID="txtCompanyName" runat="server"></asp:TextBox></td></tr>
        <tr><td>Email Id</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td></tr>
        <tr><td>First Name</td><td><asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox></td></tr>
        <tr><td>Last Name</td><td><asp:TextBox ID="txtLastName" runat="server"></asp:TextBox></td></tr>
        <tr><td>Mobile</td><td><asp:TextBox ID="txtMobile" runat="server"></asp:TextBox></td></tr>
        <tr><td>Phone</td><td><asp:TextBox ID="txtStdCode" runat="server"></asp:TextBox> <asp:TextBox ID="txtPhone" runat="server"></asp:TextBox></td></tr>
        <tr><td>Country</td><td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged"></asp:DropDownList></td></tr>
        <tr><td>State</td><td><asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged"></asp:DropDownList></td></tr>
        <tr><td>City</td><td><asp:DropDownList ID="ddlCity" runat="server"></asp:DropDownList></td></tr>
        <tr><td>Plan</td><td><asp:DropDownList ID="ddlPlan" runat="server"></asp:DropDownList></td></tr>
        <tr><td>Password</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td>Confirm Password</td><td><asp:TextBox ID="txtConfirmPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
        <tr><td colspan="2"><asp:Button ID="btnSignUp" runat="server" Text="Sign Up" OnClick="btnSignUp_Click" /></td></tr>
    </table>
</asp:Content>
