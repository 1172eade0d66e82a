<%@ Page Language="C#" AutoEventWireup="true" Inherits="Registrationnew1" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Registration</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:RadioButton ID="rdbNewReg" runat="server" GroupName="Reg" Text="New registration / migration" Checked="true" /><br />
        <asp:RadioButton ID="rdbOldReg" runat="server" GroupName="Reg" Text="Register with a registration key" /><br />
        <asp:Button ID="btnBack" runat="server" Text="Back" OnClick="btnBack_Click" />
        <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" />
    </form>
</body>
</html>
