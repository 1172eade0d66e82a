<%@ Page Language="C#" AutoEventWireup="true" Inherits="Forms_Decode" EnableEventValidation="false" Theme="skinfile" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
        // Called by the page's startup script: the address it was opened with was changed, so its values are refused.
        function error() {
            document.getElementById("msg").style.display = "";
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div id="msg" class="msgStyle" style="display: none">The address of the page is not valid. Please open the page again from the menu.</div>
    </form>
</body>
</html>
