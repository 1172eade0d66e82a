<%@ Page Language="C#" AutoEventWireup="true" Inherits="EVROTECWelcome" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>dalsaNex</title>
</head>
<body>
    <form id="FrmWelcome" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server">
    </asp:ScriptManager>
    <asp:UpdatePanel ID="UpdateP" runat="server">
        <ContentTemplate>
            <div style="width: 100%; text-align: center">
                <asp:Image ID="Image1" runat="server" ImageUrl="images/eXB_giff.gif" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    </form>
</body>
</html>
