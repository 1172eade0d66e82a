<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDChangePlan" Theme="skinfile" StyleSheetTheme="skinfile" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Change Plan</title>
</head>
<body>
    <form id="form2" runat="server">
        <div id="planWarningContainer" runat="server" style="display: none">
            <asp:Image ID="imgWarning" runat="server" />
            <div id="messageDiv" runat="server"></div>
            <asp:Button ID="btnChangePlan" runat="server" Text="Change Plan" OnClick="btnChangePlan_Click" />
            <asp:Button ID="btnClose" runat="server" Text="Close" OnClick="btnClose_Click" />
        </div>
    </form>
</body>
</html>
