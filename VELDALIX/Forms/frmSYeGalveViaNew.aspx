<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSYeGalveViaNew"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<script runat="server">
    // the form's calculated tags ([field, formula, IsCalculationField]) whose CalculationValue adds and subtracts tags of
    // this form, in their order on it; a formula on another form's table (table.column) is filled by the server
    protected string SYFormulas()
    {
        System.Collections.Hashtable parameters = new System.Collections.Hashtable();
        parameters.Add("Action", "GetControl");
        parameters.Add("FormNumber", Request.QueryString["frmID"]);
        System.Data.DataSet details = new clsDBOperation().GetDataSet("spSYFormsDetail", System.Data.CommandType.StoredProcedure, parameters);
        System.Collections.Generic.List<string[]> formulas = new System.Collections.Generic.List<string[]>();
        if (details != null && details.Tables.Count > 1)
            foreach (System.Data.DataRow r in details.Tables[1].Rows)
                if (r["CalculationValue"].ToString() != "" && !r["CalculationValue"].ToString().Contains("."))
                    formulas.Add(new string[] { r["FieldName"].ToString(), r["CalculationValue"].ToString(), r["IsCalculationField"].ToString().ToLower() });
        return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(formulas);
    }
</script>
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
        // the tag boxes (GALNELIOText) and drop-downs: the one in use is highlighted, Enter does not submit
        function fnTxtFocus(id) { document.getElementById(id).style.backgroundColor = '#FFFFCC'; }
        function fnTxtFocusOut(id) { document.getElementById(id).style.backgroundColor = '#FFFFFF'; }
        function fnDDLFocus(id) { var d = document.getElementById(id); if (d) d.style.backgroundColor = '#FFFFCC'; }
        function fnDDLFocusOut(id) { var d = document.getElementById(id); if (d) d.style.backgroundColor = '#FFFFFF'; }
        function checkEnterkey(e) { if (e.keyCode == 13) { e.preventDefault(); } }
        function disableAllkey(e) { return e.keyCode == 9; }
        function CheckValidPercentageFormat(id, len, decimals) { return CheckValidNumberFormat(id, len, decimals); }
        function CheckValidDate(id) {
            var t = document.getElementById(id);
            if (t.value != '' && isNaN(Date.parse(t.value.replace(/\//g, ' ')))) { alert('Please enter a date as dd/MMM/yyyy'); t.value = ''; return false; }
            return true;
        }
        // the number boxes (GALNELIOText): a value that is no number is refused
        function CheckValidNumberFormat(id, len, decimals) {
            var t = document.getElementById(id), v = t.value.replace(/,/g, '');
            if (v == '') return true;
            if (isNaN(Number(v))) { alert('Please enter a number'); t.value = ''; return false; }
            var n = Number(v), s = decimals > 0 ? n.toFixed(decimals).replace(/\.?0+$/, '') : Math.round(n).toString();
            if (s.replace('-', '').split('.')[0].length > len) { alert('The number is too long'); t.value = ''; return false; }
            t.value = s; return true;
        }
        // the startup script calls it before SYCheckCalculation (as do the members' lists of some tables); as on
        // frmSyDalsanexNew1415 it has nothing to do here
        function SYNotAllApplicable() { }
        // the calculated boxes, for the year (GALNELIO_) and the year before (GALNELIO_P_), from the boxes their formula names
        var SYFormulas = <%= SYFormulas() %>;
        function SYBox(name) { return document.querySelector('input[name$="$' + name + '$GALNELIOText"]'); }
        function SYCheckCalculation() {
            SYFormulas.forEach(function (f) {
                ['GALNELIO_', 'GALNELIO_P_'].forEach(function (pre) {
                    var box = SYBox(pre + f[0]), s = 0, any = false;
                    if (!box || f[2] == (pre == 'GALNELIO_' ? 'p' : 'c')) return;
                    f[1].match(/[+-]?[^+-]+/g).forEach(function (t) {
                        var b = SYBox(pre + t.replace(/^[+-]/, '')), v = b ? parseFloat(b.value) : NaN;
                        if (!isNaN(v)) { any = true; s += t.charAt(0) == '-' ? -v : v; }
                    });
                    box.value = any ? +s.toFixed(6) : '';
                });
            });
        }
        // before Save: a record whose axis members are those of another record of the year is refused (CheckDuplicateAxis)
        function checkCommanValidation() {
            var names = [], values = [], sels = document.getElementsByTagName('select');
            for (var i = 0; i < sels.length; i++) {
                var m = sels[i].id.match(/_axis_(.+)$/);
                if (m) { names.push(m[1]); values.push(sels[i].value); }
            }
            if (names.length == 0) return true;
            var yr = document.getElementById('<%= ddlYear.ClientID %>') || document.getElementById('<%= SessionYear.ClientID %>');
            var x = new XMLHttpRequest();
            x.open('POST', 'frmSYeGalveViaNew.aspx/CheckDuplicateAxis', false);
            x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            x.send(JSON.stringify({ year: yr.value, tagname: names.join(','), tagvalue: values.join(','), nID: document.getElementById('<%= hfcYearId.ClientID %>').value }));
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
