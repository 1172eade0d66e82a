<%@ Page Language="C#" AutoEventWireup="true" Inherits="Forms_frmCATextBlock1415" Theme="SkinFile" StylesheetTheme="skinfile" EnableTheming="true" EnableEventValidation="false" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>dalsaNex</title>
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
                            <asp:Button ID="btnImportpYear" runat="server" Text="Import From Previous Taxonomy" CausesValidation="false" OnClientClick="return confirm('Are you sure you want to Import Data From Previous Year?')" Visible="false" OnClick="btnImportpYear_Click" />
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
