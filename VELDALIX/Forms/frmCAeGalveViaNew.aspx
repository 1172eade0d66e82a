<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmCAeGalveViaNew"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // the footnote and text block popups of a tag (tempID / PTempID: the tuple record, 0 for the form, -1 while new)
        function openfootnote(tagid, year, title, tempID) {
            window.open('frmCAFootnote.aspx?frmId=' + document.getElementById('<%= hffrmId.ClientID %>').value + '&tagid=' + tagid + '&year=' + year
                + '&title=' + encodeURIComponent(title) + '&tempID=' + tempID, 'footnote', 'width=700,height=450,resizable=yes,scrollbars=yes');
            return false;
        }
        function opentextblock(tagid, year, title, pid) {
            window.open('frmCATextBlock.aspx?frmId=' + document.getElementById('<%= hffrmId.ClientID %>').value + '&tagid=' + tagid + '&year=' + year
                + '&title=' + encodeURIComponent(title) + '&PTempID=' + pid, 'textblock', 'width=800,height=600,resizable=yes,scrollbars=yes');
            return false;
        }
        // the tag data pane (preview of a document) is shown or hidden beside the form
        function SetHeight(mode) {
            var pane = document.getElementById('divForm');
            if (pane) pane.style.height = mode == 'show' ? '300px' : 'auto';
        }
        // the boxes of the tags (GALNELIOText): Enter does not submit, the box in use is highlighted, values are checked
        function checkEnterkey(e) { if (e.keyCode == 13) { e.preventDefault(); return false; } return true; }
        function disableAllkey(e) { return e.keyCode == 9; }
        function fnTxtFocus(id) { document.getElementById(id).style.backgroundColor = '#FFFFCC'; }
        function fnTxtFocusOut(id) { document.getElementById(id).style.backgroundColor = '#FFFFFF'; }
        function CheckValidNumberFormat(id) { var b = document.getElementById(id); if (b.value != '' && isNaN(b.value)) { alert('Please enter a number'); b.value = ''; } }
        function CheckValidPercentageFormat(id) { CheckValidNumberFormat(id); }
        function CheckValidDate(id) { var b = document.getElementById(id); if (b.value != '' && isNaN(Date.parse(b.value.replace(/\//g, ' ')))) { alert('Please enter a date (dd/MMM/yyyy)'); b.value = ''; } }
        function SYNotAllApplicable() { return true; }
        // the totals of the forms computed from their boxes, for the year (GALNELIO_) and the year before (GALNELIO_P_)
        var CAFormulas = { ProfitOrLossAsPerFinancialAccounts: ['ProfitOrLossAsPerCostAccounts', 'IncomeNotConsideredInCostAccounts', '-ExpensesNotConsideredInCostAccounts'] };
        function CABox(name) { return document.querySelector('input[name$="$' + name + '$GALNELIOText"]'); }
        function CACheckCalculation() {
            for (var f in CAFormulas) {
                ['GALNELIO_', 'GALNELIO_P_'].forEach(function (pre) {
                    var box = CABox(pre + f), s = 0;
                    if (!box) return;
                    CAFormulas[f].forEach(function (t) { var b = CABox(pre + t.replace('-', '')); var v = b ? parseFloat(b.value) || 0 : 0; s += t.charAt(0) == '-' ? -v : v; });
                    box.value = s;
                });
            }
        }
        // before Save: a record whose axis members are those of another record of the year is refused (CheckDuplicateAxis)
        function checkCommanValidation() {
            var names = [], values = [], ids = [], sels = document.getElementsByTagName('select');
            for (var i = 0; i < sels.length; i++) {
                var m = sels[i].id.match(/_axis_(.+)$/);
                if (m) { names.push(m[1]); values.push(sels[i].value); ids.push(sels[i].value.indexOf('-') < 0 ? '' : sels[i].value.split('-').pop()); }
            }
            if (names.length == 0) return true;
            var yr = document.getElementById('<%= ddlYear.ClientID %>') || document.getElementById('<%= SessionYear.ClientID %>');
            var x = new XMLHttpRequest();
            x.open('POST', 'frmCAeGalveViaNew.aspx/CheckDuplicateAxis', false);
            x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            x.send(JSON.stringify({ year: yr.value, tagname: names.join(','), tagvalue: values.join(','),
                nID: document.getElementById('<%= hfcYearId.ClientID %>').value, NIdArray: ids.join(',') }));
            var r = x.status == 200 ? JSON.parse(x.responseText).d : 'error';
            if (r == 'true') return true;
            alert(r);
            return false;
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
                                <asp:DropDownList ID="ddlYear" runat="server" Visible="false" AutoPostBack="true" OnSelectedIndexChanged="ddlYear_SelectedIndexChanged" />
                                <asp:LinkButton ID="lnkBack" runat="server" Text="Back" Visible="false" CausesValidation="false" OnClick="lnkBack_Click" />
                            </td>
                        </tr>
                        <tr>
                            <td id="tb" runat="server" colspan="2"></td>
                        </tr>
                        <tr>
                            <td colspan="2" align="right" style="padding-right: 30px">
                                <asp:Button ID="btnImportpYear" runat="server" Text="Import From Previous Year" Visible="false" CausesValidation="false"
                                    OnClientClick="return confirm('Are you sure you want to Overwrite Existing Data of the previous year?')" OnClick="btnImportpYear_Click" />
                                <asp:Button ID="btnOK" runat="server" Text="Save" ValidationGroup="save" OnClientClick="return checkCommanValidation();" OnClick="btnOK_Click" />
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
