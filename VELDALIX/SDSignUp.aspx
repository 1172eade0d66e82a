<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDSignUp" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Sign Up</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hfSendOTPOn" runat="server" />
        <h3>Create your account</h3>
        <table>
            <tr><td>Full Name</td><td><asp:TextBox ID="name" runat="server"></asp:TextBox></td></tr>
            <tr><td>Organization Name</td><td><asp:TextBox ID="organization" runat="server"></asp:TextBox></td></tr>
            <tr><td>Mobile Number</td><td><asp:TextBox ID="mobileNumber" runat="server"></asp:TextBox></td></tr>
            <tr><td>Email</td><td><asp:TextBox ID="email" runat="server"></asp:TextBox></td></tr>
            <tr><td>Password</td><td><asp:TextBox ID="password" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td>Confirm Password</td><td><asp:TextBox ID="confirmpassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td>Pin Code</td><td><asp:TextBox ID="pincode" runat="server"></asp:TextBox></td></tr>
            <tr><td>Organization Type</td>
                <td><asp:RadioButton ID="orgTypeProfessional" runat="server" GroupName="orgType" Text="Professional (CA)" />
                    <asp:RadioButton ID="orgTypeBusiness" runat="server" GroupName="orgType" Text="Business (Corporate)" /></td></tr>
            <tr><td colspan="2"><asp:CheckBox ID="terms" runat="server" Text="I agree to the terms and conditions" /></td></tr>
        </table>
        <asp:Button ID="btnSignUp" runat="server" Text="SIGN UP" OnClick="signUpBtn_Click" />
        <asp:Button ID="btnSignIn" runat="server" Text="Already have an account? Sign In" OnClick="btnSignIn_Click" />
    </form>
</body>
</html>
