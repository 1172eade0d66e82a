<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDSetPassword" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Set Password</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3>Set your password</h3>
        <p>At least 8 characters, with a letter and a digit.</p>
        <asp:TextBox ID="password" runat="server" TextMode="Password" placeholder="New Password"></asp:TextBox>
        <asp:Button ID="btnUpdatePassword" runat="server" Text="SET PASSWORD" OnClick="btnUpdatePassword_Click" />
    </form>
</body>
</html>
