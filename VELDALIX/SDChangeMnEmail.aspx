<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDChangeMnEmail" Theme="skinfile" StyleSheetTheme="skinfile" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Verify Mobile No.</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h3 id="pageTitle" runat="server">Verify Your Mobile No.</h3>
        <p><asp:Label ID="lblOTPMessage" runat="server" Text="An OTP will be sent on the new Mobile No provided below:"></asp:Label></p>
        <p><asp:Label ID="lblNewContactPrompt" runat="server" Text="Please provide the new Mobile No"></asp:Label></p>
        <asp:TextBox ID="txtMobileNoEmail" runat="server" CssClass="form-control mobile-number-input"></asp:TextBox>
        <asp:Button ID="btnSendOTP" runat="server" Text="SEND" CssClass="btn btn-send" OnClick="btnSendOTP_Click" />
        <asp:Button ID="btnCancel" runat="server" Text="CANCEL" CssClass="btn btn-cancel" OnClick="btnCancel_Click" />
    </form>
</body>
</html>
