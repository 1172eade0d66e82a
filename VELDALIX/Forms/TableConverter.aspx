<%@ Page Language="C#" AutoEventWireup="true" Inherits="_TableConverter" EnableEventValidation="false" Theme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit.HTMLEditor" TagPrefix="HTMLEditor" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <HTMLEditor:Editor ID="hEditor" runat="server" EnableTheming="false" EnableViewState="false" IgnoreTab="true" InitialCleanUp="true" NoScript="true" />
    </div>
    <asp:Button ID="Button1" runat="server" Text="Convert" OnClick="Button1_Click" />
    <br />
    <asp:TextBox ID="TextBox1" runat="server" Height="268px" TextMode="MultiLine" Width="660px"></asp:TextBox>
    </form>
</body>
</html>
