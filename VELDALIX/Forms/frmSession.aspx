<%@ Page Theme="skinfile" Language="C#" AutoEventWireup="true" Inherits="Forms_frmSession" EnableEventValidation="false" ViewStateEncryptionMode="Always" EnableViewStateMac="true"  %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title></title>
    <meta http-equiv="refresh" content="300" />
</head>
<body>
    <form id="form1" runat="server">
    
    <asp:Label ID="lbltime" runat="server" Text=""></asp:Label>
    </form>
</body>
</html>
