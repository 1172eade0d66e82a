<%@ Page Language="C#" AutoEventWireup="true" Inherits="Forms_frmCAFootnote"
    Theme="SkinFile" EnableTheming="true" EnableEventValidation="false" ViewStateEncryptionMode="Always"
     %>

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
    <link href="../css/style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div style="width: 100%">
        <asp:ScriptManager ID="ScriptManagerPop" runat="server">
        </asp:ScriptManager>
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
                            <asp:TextBox ID="txtFootNote" runat="server" TextMode="MultiLine" Width="97%" 
                                EnableTheming="false" Rows="4"></asp:TextBox>
                        </td>
                    </tr>
                    <tr>
                        <td align="center">
                            <asp:Button ID="btnImportpYear" runat="server" Text="Import From Previous Year" 
                                CausesValidation="False" OnClientClick="return confirm('Are you sure you want to Import Data From Previous Year?')" 
                                Visible="False" OnClick="btnImportpYear_Click" />
                            <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" Text="Save" />
                            <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" Text="Delete"
                                OnClientClick="return confirm('Are you sure you want to Delete?')" />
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
