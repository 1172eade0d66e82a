<%@ Page Language="C#" AutoEventWireup="true" Inherits="frmForOnlineActivity" EnableEventValidation="false" Theme="skinfile"
    StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:TextBox ID="txtUserId" runat="server" />
        <asp:TextBox ID="txtClientId" runat="server" />
        <asp:TextBox ID="txtCompID" runat="server" />
        <asp:TextBox ID="txtFinYear" runat="server" />
        <asp:TextBox ID="txtSignatoryDetails" runat="server" />
        <asp:Button ID="btnsave" runat="server" OnClick="btnsave_Click" />
    </div>
    </form>
</body>
</html>
