<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmDalsanex"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function openfootnote(tag, year, title) {
            window.open('frmFootnote.aspx?PId=' + document.getElementById('<%= hfCYear.ClientID %>').value + '&frmId=' + document.getElementById('<%= hffrmId.ClientID %>').value
                + '&tagName=' + tag + '&year=' + year + '&title=' + encodeURIComponent(title), 'footnote', 'width=600,height=400,scrollbars=yes');
            return false;
        }
        function openWindow(tag, year, title) {
            window.open('popup.aspx?frmId=' + document.getElementById('<%= hffrmId.ClientID %>').value + '&tagId=' + tag + '&year=' + year
                + '&title=' + encodeURIComponent(title), 'textblock', 'width=700,height=500,scrollbars=yes');
            return false;
        }
        function disableAllkey(e) { return (e.keyCode || e.which) == 9; }
        function GetValue(id) { var v = parseFloat(document.getElementById(id).value); return isNaN(v) ? 0 : v; }
        function fix(v) { return Math.round(v * 100) / 100; }
        function fixinteger(v) { return Math.round(v); }
        function SetHeight(s) { var d = document.getElementById('<%= pnlBottPane.ClientID %>'); if (d) d.style.display = s == 'show' ? '' : 'none'; }
    </script>
    <asp:HiddenField ID="hffrmId" runat="server" />
    <asp:HiddenField ID="hfCYear" runat="server" />
    <asp:HiddenField ID="hfPYear" runat="server" />
    <table width="100%">
        <tr>
            <td class="tdheader">
                <asp:Label ID="lblFormName" runat="server" />
            </td>
            <td align="right">
                <asp:LinkButton ID="lnkBack" runat="server" Text="Back" OnClick="lnkBack_Click" />
                <asp:LinkButton ID="lnkGoto" runat="server" Text="Import" CausesValidation="false" OnClick="lnkGoto_Click" />
                <asp:LinkButton ID="LinkButton1" runat="server" Text="Tag Data Show" CausesValidation="false" OnClick="LinkButton1_Click" />
            </td>
        </tr>
        <tr>
            <td colspan="2" class="formtxt">
                <asp:Literal ID="ltYear" runat="server" Text="Year " />
                <asp:DropDownList ID="ddlYear" runat="server" />
            </td>
        </tr>
        <tr>
            <td colspan="2">
                <asp:Panel ID="tb" runat="server" Width="100%" />
            </td>
        </tr>
        <tr>
            <td colspan="2" align="center">
                <asp:Button ID="btnSave" runat="server" Text="Save" ValidationGroup="BL" OnClick="btnSave_Click" />
                <asp:Button ID="btnDelete" runat="server" Text="Delete" CausesValidation="false" OnClick="btnDelete_Click"
                    OnClientClick="return confirm('Delete this record?');" />
                <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
            </td>
        </tr>
        <tr>
            <td id="tdTag" runat="server" visible="false" colspan="2">
                <asp:RadioButtonList ID="rbList" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" Visible="false"
                    OnSelectedIndexChanged="rbList_SelectedIndexChanged">
                    <asp:ListItem Text="Excel" Value="0" />
                    <asp:ListItem Text="Word" Value="1" />
                    <asp:ListItem Text="PDF" Value="2" />
                    <asp:ListItem Text="HTML" Value="3" />
                </asp:RadioButtonList>
                <table id="table1" runat="server" visible="false">
                    <tr>
                        <td class="formtxt">File :</td>
                        <td>
                            <asp:FileUpload ID="txtfileValue" runat="server" />
                            <asp:Button ID="btnAvailableShtAndChrt" runat="server" Text="Show" CausesValidation="false" OnClick="btnAvailableShtAndChrt_Click" />
                            <asp:Label ID="lblErrText" runat="server" ForeColor="Red" />
                        </td>
                    </tr>
                    <tr id="tr1" runat="server" visible="false">
                        <td class="formtxt">Sheet / Chart :</td>
                        <td>
                            <asp:DropDownList ID="drpShtAndChrt" runat="server" />
                            <asp:Button ID="btnDisplay" runat="server" Text="Display" CausesValidation="false" OnClick="btnDisplay_Click" />
                        </td>
                    </tr>
                </table>
                <table id="table2" runat="server" visible="false">
                    <tr>
                        <td></td>
                    </tr>
                </table>
                <table width="100%">
                    <tr id="tr2" runat="server" visible="false">
                        <td>
                            <div id="pnlBottPane" runat="server"></div>
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
    </table>
</asp:Content>
