<%@ Page Language="C#" AutoEventWireup="true" Inherits="NLPNew" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Activate License</title>
    <script type="text/javascript">
        function InvalidLicenseKey() { alert('The license key is not valid for this system.'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        Activate the license key of your account on this system.<br />
        <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" />
        <asp:Button ID="btncancel" runat="server" Text="Cancel" OnClick="btncancel_Click" />
    </form>
</body>
</html>
