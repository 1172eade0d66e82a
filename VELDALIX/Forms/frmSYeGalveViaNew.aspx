<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSYeGalveViaNew"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // the footnote and text block popups of a tag (tempID / PTempID: the tuple record, 0 for the form, -1 while new)
        function openfootnote(tagid, year, title, tempID) {
            window.open('frmSYFootnote.aspx?frmId=' + document.getElementById('<%= hffrmId.ClientID %>').value + '&tagid=' + tagid + '&year=' + year
                + '&title=' + encodeURIComponent(title) + '&tempID=' + tempID, 'footnote', 'width=700,height=450,resizable=yes,scrollbars=yes');
            return false;
        }
        function opentextblock(tagid, year, title, pid) {
            window.open('frmSYTextBlock.aspx?frmId=' + document.getElementById('<%= hffrmId.ClientID %>').value + '&tagid=' + tagid + '&year=' + year
                + '&title=' + encodeURIComponent(title) + '&PTempID=' + pid, 'textblock', 'width=800,height=600,resizable=yes,scrollbars=yes');
            return false;
        }
        // the tag data pane (preview of a document) is shown or hidden beside the form
        function SetHeight(mode) {
            var pane = document.getElementById('divForm');
            if (pane) pane.style.height = mode == 'show' ? '300px' : 'auto';
        }
    </script>
    <table width="100%">
        <tr>
            <td id="tdTag" runat="server" visible="false" valign="top">
                <asp:RadioButtonList ID="rbList" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" Visible="false"
                    OnSelectedIndexChanged="rbList_SelectedIndexChanged">
                    <asp:ListItem Text="Excel" Value="0" />
                    <asp:ListItem Text="Word" Value="1" />
                    <asp:ListItem Text="PDF" Value="2" />
                </asp:RadioButtonList>
                <table id="table2" runat="server" visible="false" width="100%">
                    <tr>
                        <td class="formtxt">Selection of File</td>
                    </tr>
                </table>
                <table id="table1" runat="server" visible="false" width="100%">
                    <tr>
                        <td class="formtxt" style="width: 20%">Selection of File</td>
                        <td><asp:FileUpload ID="txtfileValue" runat="server" /></td>
                        <td><asp:Button ID="btnAvailableShtAndChrt" runat="server" Text="List.." CausesValidation="false" OnClick="btnAvailableShtAndChrt_Click" /></td>
                    </tr>
                    <tr id="tr1" runat="server" visible="false">
                        <td colspan="3">
                            <asp:DropDownList ID="drpShtAndChrt" runat="server" AutoPostBack="true" OnSelectedIndexChanged="btnDisplay_Click" />
                        </td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Label ID="lblErrText" runat="server" ForeColor="Red" /></td>
                    </tr>
                    <tr id="tr2" runat="server" visible="false">
                        <td colspan="3"><div id="pnlBottPane" runat="server"></div></td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td align="right">
                <asp:LinkButton ID="LinkButton1" runat="server" Text="Tag Data Show" CausesValidation="false" OnClick="LinkButton1_Click" />
            </td>
        </tr>
        <tr>
            <td>
                <div id="divForm" style="overflow: auto; width: 95%">
                    <table style="width: 98%; text-align: left">
                        <tr>
                            <td align="left" style="width: 65%" class="heading">
                                <asp:Label ID="lblFormName" runat="server" Text="" />
                            </td>
                            <td align="right" style="width: 35%">
                                <asp:Literal ID="ltYear" runat="server" Text="Year" Visible="false" />
                                <asp:DropDownList ID="ddlYear" runat="server" Visible="false" />
                                <asp:LinkButton ID="lnkBack" runat="server" Text="Back" Visible="false" CausesValidation="false" OnClick="lnkBack_Click" />
                                <asp:LinkButton ID="lnkgotoerror" runat="server" Text="Import error" Visible="false" CausesValidation="false" OnClick="inkgotoerror_Click" />
                            </td>
                        </tr>
                        <tr>
                            <td id="ContentCell" runat="server" colspan="2"></td>
                        </tr>
                        <tr>
                            <td colspan="2" align="right" style="padding-right: 30px">
                                <asp:Button ID="btnImportpYear" runat="server" Text="Import From Previous Year" CausesValidation="false" OnClick="btnImportpYear_Click" />
                                <asp:Button ID="btnOK" runat="server" Text="Save" ValidationGroup="save" OnClick="btnOK_Click" />
                                <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                                <asp:Button ID="btnDelete" runat="server" Text="Delete" Visible="false" CausesValidation="false"
                                    OnClientClick="return confirm('Are you sure you want to Delete?')" OnClick="btnDelete_Click" />
                                <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                            </td>
                        </tr>
                    </table>
                    <asp:HiddenField ID="hfMasterInfo" runat="server" />
                    <asp:HiddenField ID="hffrmId" runat="server" />
                    <asp:HiddenField ID="hfcYearId" runat="server" />
                    <asp:HiddenField ID="hfpYearId" runat="server" />
                    <asp:HiddenField ID="hfinsertName" runat="server" />
                    <asp:HiddenField ID="SessionYear" runat="server" />
                </div>
            </td>
        </tr>
    </table>
</asp:Content>
