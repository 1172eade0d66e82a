<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmCAeGalveViaNew1415"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // The form's id (frmId) and the popups of a tag: its footnote and its text block.
        function formId() { return new URLSearchParams(location.search).get('frmID') || new URLSearchParams(location.search).get('frmId') || ''; }
        function openfootnote(tagid, year, title, tempid) {
            window.open('frmCAFootnote1415.aspx?frmId=' + formId() + '&tagid=' + tagid + '&year=' + year + '&title=' + encodeURIComponent(title) + '&tempID=' + tempid,
                'footnote', 'width=650,height=450,scrollbars=yes,resizable=yes');
            return false;
        }
        function opentextblock(tagid, year, title, tempid) {
            window.open('frmCATextBlock1415.aspx?frmId=' + formId() + '&tagid=' + tagid + '&year=' + year + '&title=' + encodeURIComponent(title) + '&PTempID=' + tempid,
                'textblock', 'width=800,height=600,scrollbars=yes,resizable=yes');
            return false;
        }
        // Save: the page's validators of the group "save" first; then a record whose axis members are those of another
        // record of the year is refused (CheckDuplicateAxis).
        function checkCommanValidation() {
            if (typeof (Page_ClientValidate) == 'function' && !Page_ClientValidate('save')) return false;
            var names = [], values = [], ids = [], sels = document.getElementsByTagName('select');
            for (var i = 0; i < sels.length; i++) {
                var m = sels[i].id.match(/_axis_(.+)$/);
                if (m) { names.push(m[1]); values.push(sels[i].value); ids.push(sels[i].value.indexOf('-') < 0 ? '' : sels[i].value.split('-').pop()); }
            }
            if (names.length == 0) return true;
            var yr = document.getElementById('<%= ddlYear.ClientID %>') || document.getElementById('<%= SessionYear.ClientID %>');
            var x = new XMLHttpRequest();
            x.open('POST', 'frmCAeGalveViaNew1415.aspx/CheckDuplicateAxis', false);
            x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            x.send(JSON.stringify({ year: yr.value, tagname: names.join(','), tagvalue: values.join(','),
                nID: document.getElementById('<%= hfcYearId.ClientID %>').value, NIdArray: ids.join(',') }));
            var r = x.status == 200 ? JSON.parse(x.responseText).d : 'error';
            if (r == 'true') return true;
            alert(r);
            return false;
        }
        // The calculated fields are filled by the server from their formulas (other forms' values); these have nothing to redo here.
        function CACheckCalculation() { }
        function SYNotAllApplicable() { }
        // The tag-data pane (an uploaded Excel sheet, Word document, PDF or HTML page shown beside the form).
        function SetHeight(mode) { var d = document.getElementById('<%= div2.ClientID %>'); if (d) d.style.height = mode == 'show' ? '600px' : ''; }
        function GetID() { }
        function Get() { }
        function OpenFromLocal() { return true; }
        function CloseDoc() { var p = document.getElementById('<%= pnlBottPane.ClientID %>'); if (p) p.innerHTML = ''; return false; }
        function CheckValidation() {
            if (document.getElementById('<%= txtfileValue.ClientID %>').value == '') { alert('Please select a file'); return false; }
            return true;
        }
        function CallPrint(id) {
            var w = window.open('', 'print'); w.document.write(document.getElementById(id).innerHTML); w.document.close(); w.print(); return false;
        }
        // The tag text boxes (~/CONTROLS/GALNELIOText.ascx).
        function fnTxtFocus(id) { document.getElementById(id).style.backgroundColor = '#FFFFCC'; }
        function fnTxtFocusOut(id) { document.getElementById(id).style.backgroundColor = '#FFFFFF'; }
        function checkEnterkey(e) { if (e.keyCode == 13) { e.preventDefault(); } }
        function disableAllkey(e) { return e.keyCode == 9; }
        function CheckValidNumberFormat(id, len, decimals) {
            var t = document.getElementById(id), v = t.value.replace(/,/g, '');
            if (v == '') return true;
            if (isNaN(Number(v))) { alert('Please enter a number'); t.value = ''; return false; }
            var n = Number(v), s = decimals > 0 ? n.toFixed(decimals).replace(/\.?0+$/, '') : Math.round(n).toString();
            if (s.replace('-', '').split('.')[0].length > len) { alert('The number is too long'); t.value = ''; return false; }
            t.value = s; return true;
        }
        function CheckValidPercentageFormat(id, len, decimals) { return CheckValidNumberFormat(id, len, decimals); }
        function CheckValidDate(id) {
            var t = document.getElementById(id);
            if (t.value != '' && isNaN(Date.parse(t.value.replace(/\//g, ' ')))) { alert('Please enter a date as dd/MMM/yyyy'); t.value = ''; return false; }
            return true;
        }
    </script>
    <table width="100%">
        <tr>
            <td align="right" colspan="2">
                <asp:LinkButton ID="LinkButton1" runat="server" Text="Tag Data Show" OnClick="LinkButton1_Click" />
                <hr />
            </td>
        </tr>
        <tr align="left">
            <td id="tdTag" runat="server" visible="false" style="vertical-align: top; overflow: scroll">
                <div id="div2" runat="server" style="width: 95%; overflow: scroll; vertical-align: top">
                    <table style="width: 95%">
                        <tr>
                            <td style="width: 100%; height: 10px">
                                <asp:RadioButtonList ID="rbList" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rbList_SelectedIndexChanged">
                                    <asp:ListItem Text="Excel" Value="0" />
                                    <asp:ListItem Text="Word" Value="1" />
                                    <asp:ListItem Text="PDF" Value="2" />
                                </asp:RadioButtonList>
                            </td>
                        </tr>
                        <tr>
                            <td style="width: 100%" align="left">
                                <asp:UpdatePanel ID="uptable2" runat="server">
                                    <ContentTemplate>
                                        <table id="table2" runat="server" width="95%">
                                            <tr>
                                                <td style="width: 20%">Selection of File</td>
                                                <td style="width: 80%">
                                                    <asp:Button ID="btnOfficeOpen" runat="server" Text="Open.." Width="70px" OnClientClick="return OpenFromLocal()" />
                                                    <asp:Button ID="Button1" runat="server" Text="Close" Width="70px" OnClientClick="return CloseDoc()" />
                                                    <asp:HyperLink ID="hpHelp" runat="server" Target="_blank" NavigateUrl="~/Forms/TagHelp.aspx">Help</asp:HyperLink>
                                                </td>
                                            </tr>
                                        </table>
                                    </ContentTemplate>
                                    <Triggers>
                                        <asp:PostBackTrigger ControlID="rbList" />
                                    </Triggers>
                                </asp:UpdatePanel>
                            </td>
                        </tr>
                        <tr>
                            <td style="width: 100%" align="left">
                                <asp:UpdatePanel ID="uptable1" runat="server">
                                    <ContentTemplate>
                                        <table id="table1" runat="server" width="95%">
                                            <tr>
                                                <td style="width: 40%">Selection of File</td>
                                                <td style="width: 30%">
                                                    <asp:FileUpload ID="txtfileValue" runat="server" />
                                                </td>
                                                <td style="width: 40%">
                                                    <asp:Button ID="btnAvailableShtAndChrt" runat="server" Text="List.." Width="70px" OnClientClick="return CheckValidation();" OnClick="btnAvailableShtAndChrt_Click" />
                                                </td>
                                            </tr>
                                            <tr id="tr1" runat="server" visible="false">
                                                <td colspan="3">
                                                    <asp:DropDownList ID="drpShtAndChrt" runat="server" AutoPostBack="true" Width="210px" OnSelectedIndexChanged="btnDisplay_Click" />
                                                </td>
                                            </tr>
                                            <tr>
                                                <td colspan="3">
                                                    <asp:Label ID="lblErrText" runat="server" ForeColor="Red" />
                                                </td>
                                            </tr>
                                            <tr id="tr2" runat="server">
                                                <td style="margin-left: 5px; margin-right: 5px" colspan="3">
                                                    <div id="pnlBottPane" runat="server" ondblclick="Get();"></div>
                                                </td>
                                            </tr>
                                        </table>
                                    </ContentTemplate>
                                    <Triggers>
                                        <asp:PostBackTrigger ControlID="rbList" />
                                        <asp:PostBackTrigger ControlID="btnAvailableShtAndChrt" />
                                        <asp:PostBackTrigger ControlID="drpShtAndChrt" />
                                    </Triggers>
                                </asp:UpdatePanel>
                            </td>
                        </tr>
                    </table>
                </div>
            </td>
            <td style="width: 100%; overflow: scroll">
                <asp:UpdatePanel ID="up1" runat="server">
                    <ContentTemplate>
                        <div id="div1" onclick="GetID();" style="overflow: auto; width: 95%">
                            <table style="width: 98%; text-align: left; margin-left: auto; margin-right: auto">
                                <tr>
                                    <td align="left" style="width: 65%" class="heading">
                                        <asp:Label ID="lblFormName" runat="server" Text="" />
                                    </td>
                                    <td style="margin-right: 5%; width: 25%" align="right">
                                        <asp:ImageButton ID="imgPrint" runat="server" ImageUrl="~/images/Print.gif" Width="20px" AlternateText="Print" OnClientClick="CallPrint('ctl00_ContentPlaceHolder1_tb');" />
                                        <asp:Literal ID="ltYear" runat="server" Visible="false" Text="Year" />
                                        <asp:DropDownList ID="ddlYear" runat="server" Visible="false" AutoPostBack="true" OnSelectedIndexChanged="ddlYear_SelectedIndexChanged" />
                                    </td>
                                    <td align="left" style="width: 10%">
                                        <asp:LinkButton ID="lnkBack" runat="server" Visible="false" Text="Back" OnClick="lnkBack_Click" />
                                    </td>
                                </tr>
                                <tr id="tr" runat="server">
                                    <td id="tb" runat="server" colspan="3" style="width: 100%; text-align: left; margin-left: auto; margin-right: auto">
                                    </td>
                                </tr>
                                <tr>
                                    <td align="right" style="padding-right: 30px" colspan="3">
                                        <asp:Button ID="btnImportpYear22" runat="server" Text="Import From Previous Year" CausesValidation="false" Enabled="false"
                                            OnClientClick="return confirm('Are you sure you want to Overwrite  Data for Previous year only ?')" OnClick="btnImportpYear22_Click" />
                                        <asp:Button ID="btnImportpYear" runat="server" Text="Import From Previous Taxonomy" CausesValidation="false" Visible="false"
                                            OnClientClick="return confirm('Are you sure you want to Overwrite Existing Data for both year?')" OnClick="btnImportpYear_Click" />
                                        <asp:Button ID="btnOK" runat="server" Text="Save" OnClientClick="return checkCommanValidation();" ValidationGroup="save" CausesValidation="true" OnClick="btnOK_Click" />
                                        <asp:Button ID="btnSave" runat="server" Style="display: none;" EnableTheming="false" CausesValidation="true" ValidationGroup="save" OnClick="btnOK_Click" />
                                        <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                                        <asp:Button ID="btnDelete" runat="server" Visible="false" Text="Delete" OnClientClick="return confirm('Are you sure you want to Delete?')" CausesValidation="false" OnClick="btnDelete_Click" />
                                        <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                                    </td>
                                </tr>
                            </table>
                            <asp:HiddenField ID="hfMasterInfo" runat="server" Value="" />
                            <asp:HiddenField ID="hffrmId" runat="server" Value="" />
                            <asp:HiddenField ID="hfcYearId" runat="server" Value="" />
                            <asp:HiddenField ID="hfpYearId" runat="server" Value="" />
                            <asp:HiddenField ID="hfinsertName" runat="server" Value="" />
                            <asp:HiddenField ID="SessionYear" runat="server" Value="" />
                        </div>
                    </ContentTemplate>
                    <Triggers>
                        <asp:AsyncPostBackTrigger ControlID="btnOK" />
                        <asp:AsyncPostBackTrigger ControlID="btnSave" />
                        <asp:AsyncPostBackTrigger ControlID="btnDelete" />
                        <asp:AsyncPostBackTrigger ControlID="btnCancel" />
                        <asp:AsyncPostBackTrigger ControlID="btnReset" />
                    </Triggers>
                </asp:UpdatePanel>
            </td>
        </tr>
    </table>
</asp:Content>
