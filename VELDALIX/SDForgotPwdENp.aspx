<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDForgotPwdENp" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Reset Password</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>Enter your new password</h3>
        <asp:TextBox ID="password" runat="server" TextMode="Password" placeholder="New Password"></asp:TextBox>
        <asp:TextBox ID="confirmpassword" runat="server" TextMode="Password" placeholder="Confirm New Password"></asp:TextBox>
        <asp:Button ID="btnUpdatePassword" runat="server" Text="UPDATE PASSWORD" OnClick="btnUpdatePassword_Click" />
    </form>
</body>
</html>
