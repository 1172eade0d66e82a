<%@ Page Language="C#" AutoEventWireup="true" Inherits="NLPCongratulation" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Registration</title>
</head>
<body>
    <form id="form1" runat="server">
        Congratulations! Your software is registered. Details are sent to <asp:Literal ID="litEmailID" runat="server"></asp:Literal>.<br />
        <asp:Button ID="btnFinish" runat="server" Text="Finish" OnClick="btnFinish_Click" />
    </form>
</body>
</html>
