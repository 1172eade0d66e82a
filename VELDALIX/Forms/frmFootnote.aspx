<%@ Page Language="C#" AutoEventWireup="true" Inherits="Forms_frmFootnote" Theme="SkinFile" StyleSheetTheme="skinfile" EnableTheming="true" EnableEventValidation="false" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>dalsaNex</title>
    <link href="../css/style.css" rel="stylesheet" type="text/css" />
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
                <table width="100%">
                    <tr style="margin-top: 5px">
                        <td style="width: 90%" class="heading">
                            <asp:Literal ID="ltCaption" runat="server" Text="FootNote"></asp:Literal>
                        </td>
                    </tr>
                    <tr style="margin-top: 5px; width: 100%">
                        <td style="width: 100%;" align="center">
                            <asp:TextBox ID="txtFootNote" runat="server" TextMode="MultiLine" Width="97%" EnableTheming="false" Rows="4"></asp:TextBox>
                        </td>
                    </tr>
                    <tr>
                        <td align="center">
                            <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
                            <asp:Button ID="btnDelete" runat="server" Text="Delete" OnClientClick="return confirm('Are you sure you want to Delete?')" OnClick="btnDelete_Click" />
                            <asp:Button ID="btnClose" runat="server" OnClientClick="SendBack(this);" Text="Close" />
                            <asp:HiddenField ID="hfId" runat="server" Value="0" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    </form>
</body>
</html>
