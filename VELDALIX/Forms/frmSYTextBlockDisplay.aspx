<%@ Page Language="C#" AutoEventWireup="true" Inherits="Forms_frmSYTextBlockDisplay" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script type="text/javascript">
        function SendBack(id) {
            window.returnValue = "";
            window.close();
        }   
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <div style="width: 100%">
        <asp:ScriptManager ID="ScriptManagerPop" runat="server" />
        <asp:UpdatePanel ID="update" runat="server">
            <ContentTemplate>
                <table style="width: 100%; height: 300px;" border="0">
                    <tr>
                        <td align="center">
                            <asp:TextBox ID="txtBody" runat="server" TextMode="MultiLine" EnableTheming="false" Width="98%" Height="205px"></asp:TextBox>
                        </td>
                    </tr>
                    <tr>
                        <td align="center">
                            <asp:Button ID="btnClose" runat="server" OnClientClick="SendBack(this);" Text="Close" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    </form>
</body>
</html>
