<%@ Page Language="C#" AutoEventWireup="true" Inherits="NLPRegMainScreen" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Registration</title>
    <script type="text/javascript">
        function KeyIDNone() { alert('No license was found for the license key of this installation.'); }
        function Onlinecheck() { alert('Please check your internet connection.'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <asp:Button ID="btnNext" runat="server" Text="Next" CssClass="btn btn-info" Width="120px" OnClick="btnNext_Click" />&nbsp;&nbsp;&nbsp;<asp:Button ID="btnRemindMeLater" runat="server" CssClass="btn btn-info" Width="120px" Text="Remind Me later" OnClick="btnRemindMeLater_Click" />
    </form>
</body>
</html>
