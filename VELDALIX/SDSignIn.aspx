<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPageI.master" AutoEventWireup="true" Inherits="SDSignIn" EnableEventValidation="false" StylesheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div class="innerbox" style="margin: 0 auto; width: 474px">
        <table style="width: 100%" cellspacing="0" cellpadding="2" border="0" align="center">
            <tr>
                <td><asp:Image ID="compType" runat="server" ImageUrl="images/eXB_giff.gif" Style="vertical-align: middle" /> Mobile Number</td>
                <td><asp:TextBox ID="txtSigninId" runat="server" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtSigninId" Display="None" ErrorMessage="Please Enter Mobile Number" ValidationGroup="LoginGroup"></asp:RequiredFieldValidator>
                    <ajax:ValidatorCalloutExtender ID="vce" runat="server" TargetControlID="RequiredFieldValidator2"></ajax:ValidatorCalloutExtender></td>
            </tr>
            <tr>
                <td>Enter Password</td>
                <td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" autocomplete="off" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPassword" Display="None" ErrorMessage="Please Enter Password" ValidationGroup="LoginGroup"></asp:RequiredFieldValidator>
                    <ajax:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator3"></ajax:ValidatorCalloutExtender></td>
            </tr>
            <tr>
                <td colspan="2"><asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label><asp:HiddenField ID="hfvalue" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:CheckBox ID="chkRememberMe" runat="server" Text="Remember Me" /></td>
                <td style="text-align: right">
                    <asp:Button ID="btnSignUp" runat="server" Text="Sign Up" CausesValidation="false" OnClick="btnSignUp_Click" />
                    <asp:Button ID="btnForgotPassword" runat="server" Text="Forgot Password?" CausesValidation="false" OnClick="btnForgotPassword_Click" />
                    <asp:Button ID="btnSubmit" runat="server" Text="LOGIN" ValidationGroup="LoginGroup" OnClick="btnSubmit_Click" />
                </td>
            </tr>
            <tr>
                <td colspan="2" style="text-align: center"><asp:Button ID="ProfileSubs" runat="server" Text="Show Profile" PostBackUrl="~/SDProfileSubscriptions.aspx" Visible="false" /></td>
            </tr>
        </table>
    </div>
</asp:Content>
