<%@ Page Title="New Subscriber" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignUpNew" Theme="skinfile" StyleSheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table>
        <tr><td>Company Name</td><td><asp:TextBox ID="txtCompanyName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvCompanyName" runat="server" ControlToValidate="txtCompanyName" Display="None" ErrorMessage="Please enter Company Name" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceCompanyName" runat="server" TargetControlID="rfvCompanyName"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Email Id</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" Display="None" ErrorMessage="Please enter Email Id" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceEmail" runat="server" TargetControlID="rfvEmail"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>First Name</td><td><asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvFirstName" runat="server" ControlToValidate="txtFirstName" Display="None" ErrorMessage="Please enter First Name" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceFirstName" runat="server" TargetControlID="rfvFirstName"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Last Name</td><td><asp:TextBox ID="txtLastName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvLastName" runat="server" ControlToValidate="txtLastName" Display="None" ErrorMessage="Please enter Last Name" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceLastName" runat="server" TargetControlID="rfvLastName"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Mobile</td><td><asp:TextBox ID="txtMobile" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvMobile" runat="server" ControlToValidate="txtMobile" Display="None" ErrorMessage="Please enter Mobile" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceMobile" runat="server" TargetControlID="rfvMobile"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Phone</td><td><asp:TextBox ID="txtStdCode" runat="server"></asp:TextBox> <asp:TextBox ID="txtPhone" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvStdCode" runat="server" ControlToValidate="txtStdCode" Display="None" ErrorMessage="Please enter STD Code" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceStdCode" runat="server" TargetControlID="rfvStdCode"></ajaxToolkit:ValidatorCalloutExtender>
            <asp:RequiredFieldValidator ID="rfvPhone" runat="server" ControlToValidate="txtPhone" Display="None" ErrorMessage="Please enter Phone" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vcePhone" runat="server" TargetControlID="rfvPhone"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Country</td><td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged"></asp:DropDownList></td></tr>
        <tr><td>State</td><td><asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged"></asp:DropDownList>
            <asp:RequiredFieldValidator ID="rfvState" runat="server" ControlToValidate="ddlState" InitialValue="0" Display="None" ErrorMessage="Please select State" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceState" runat="server" TargetControlID="rfvState"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>City</td><td><asp:DropDownList ID="ddlCity" runat="server"></asp:DropDownList>
            <asp:RequiredFieldValidator ID="rfvCity" runat="server" ControlToValidate="ddlCity" InitialValue="0" Display="None" ErrorMessage="Please select City" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceCity" runat="server" TargetControlID="rfvCity"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Plan</td><td><asp:DropDownList ID="ddlPlan" runat="server"></asp:DropDownList></td></tr>
        <tr><td>Password</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvPassword" runat="server" ControlToValidate="txtPassword" Display="None" ErrorMessage="Please enter Password" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vcePassword" runat="server" TargetControlID="rfvPassword"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Confirm Password</td><td><asp:TextBox ID="txtConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvConfirmPassword" runat="server" ControlToValidate="txtConfirmPassword" Display="None" ErrorMessage="Please enter Confirm Password" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceConfirmPassword" runat="server" TargetControlID="rfvConfirmPassword"></ajaxToolkit:ValidatorCalloutExtender>
            <asp:CompareValidator ID="cvConfirmPassword" runat="server" ControlToValidate="txtConfirmPassword" ControlToCompare="txtPassword" Display="None" ErrorMessage="Password and Confirm Password do not match" ValidationGroup="VG"></asp:CompareValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceComparePassword" runat="server" TargetControlID="cvConfirmPassword"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td colspan="2"><asp:Button ID="btnSignUp" runat="server" Text="Sign Up" ValidationGroup="VG" OnClick="btnSignUp_Click" /></td></tr>
    </table>
</asp:Content>
