<%@ Page Language="C#" AutoEventWireup="true" Inherits="Default3" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile"
    ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/GALNELIOText.ascx" TagName="GALNELIOText" TagPrefix="uc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="D" runat="server" />
    <div>
        <table>
            <tr id="tr" runat="server">
                <td id="tb" runat="server" style="width: 98%; text-align: left; margin-left: auto; margin-right: auto">
                </td>
            </tr>
        </table>
        <asp:Button ID="btnSave" runat="server" Text="save Record" ValidationGroup="save" OnClick="btnSave_Click" />
        <asp:Button ID="btncancel" runat="server" Text="cancel" CausesValidation="false" OnClick="btncancel_Click" />
        <uc1:GALNELIOText ID="GALNELIOText1" runat="server" Enabled="true" ReadOnly="false" Width="100px" Required="true"
            ValidationGroup="save" PopupPosition="BottomLeft" Type="Integer" />
        <uc1:GALNELIOText ID="GALNELIOText2" runat="server" ReadOnly="false" Required="true" ValidationGroup="save" Type="Integer" />
        <uc1:GALNELIOText ID="GALNELIOText3" runat="server" Required="true" ValidationGroup="save" />
        <uc1:GALNELIOText ID="GALNELIOText4" runat="server" Required="false" ValidationGroup="save" Type="Decimal" />
    </div>
    <asp:ImageButton ID="ImageButton1" runat="server" OnClick="ImageButton1_Click" />
    </form>
</body>
</html>
