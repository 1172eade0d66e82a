<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmImportNonFinancialData"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function test() {
            if (Page_ClientValidate() == true) {
                var anyChecked = false;
                var importList = document.getElementById('<%= chkImportList.ClientID %>');
                var boxes = importList.getElementsByTagName('input');
                for (var i = 0; i < boxes.length; i++) {
                    if (boxes[i].checked) anyChecked = true;
                }
                if (!anyChecked) {
                    alert('Select at least one item to import.');
                    return false;
                }
                if (document.getElementById('<%= CmbClientNameFrom.ClientID %>').value == document.getElementById('<%= CmbClientNameTo.ClientID %>').value) {
                    if (document.getElementById('<%= ddlReportTypeFrom.ClientID %>').value == document.getElementById('<%= ddlReportTypeTo.ClientID %>').value) {
                        alert('Data cannot be imported into the same company and nature of report.');
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
    </script>
    <div>
        <table width="100%">
            <tr>
                <td colspan="4" class="tdheader">
                    Import Data from other Company
                </td>
            </tr>
            <tr>
                <td colspan="4" align="right" class="formtxt">
                    <asp:CheckBox ID="ChkWithPreYear" runat="server" Text="Current Year(2010-2011) With Previous Year" Checked="true" Enabled="false" Visible="false" />
                    <asp:CheckBox ID="ChkWithCurrYear" runat="server" Text="Current Year(2011-2012) With Previous Year" Checked="true" Enabled="false" Visible="false" />
                    <asp:CheckBox ID="ChkWithNewYear" runat="server" Text="Current Year(2012-2013) With Previous Year" Checked="true" Enabled="false" Visible="false" />
                    <asp:CheckBox ID="chkWithLatestYear" runat="server" Text="Current Year(2013-2014) With Previous Year" Checked="true" Enabled="false" Visible="false" />
                    <asp:CheckBox ID="CheckBoxNewFinYear" runat="server" Text="Current Year(2014-2015) With Previous Year" Checked="true" Enabled="false" Visible="false" />
                </td>
            </tr>
            <tr>
                <td class="formtxt">Import to Company <span style="color: Red">*</span></td>
                <td class="formtxt">
                    <asp:DropDownList ID="CmbClientNameTo" runat="server" CssClass="_comboboxList" Enabled="false" ValidationGroup="a" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CmbClientNameTo" Display="None"
                        ErrorMessage="Select Company" InitialValue="0" ValidationGroup="a" />
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator1" />
                </td>
                <td class="formtxt">Nature of report <span style="color: Red">*</span></td>
                <td class="formtxt">
                    <asp:DropDownList ID="ddlReportTypeTo" runat="server" CssClass="_comboboxList" Width="100px">
                        <asp:ListItem Text="Select One" Value="-1" />
                        <asp:ListItem Text="Standalone" Value="0" />
                        <asp:ListItem Text="Consolidated" Value="1" />
                    </asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlReportTypeTo" Display="None"
                        ErrorMessage="Select Nature of report To" InitialValue="-1" ValidationGroup="a" />
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator3" PopupPosition="Left" />
                </td>
            </tr>
            <tr>
                <td class="formtxt">Import from Company <span style="color: Red">*</span></td>
                <td class="formtxt">
                    <asp:DropDownList ID="CmbClientNameFrom" runat="server" CssClass="_comboboxList" ValidationGroup="a" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="CmbClientNameFrom" Display="None"
                        ErrorMessage="Select Company" InitialValue="0" ValidationGroup="a" />
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator2" />
                </td>
                <td class="formtxt">Nature of report <span style="color: Red">*</span></td>
                <td class="formtxt">
                    <asp:DropDownList ID="ddlReportTypeFrom" runat="server" CssClass="_comboboxList" Width="100px">
                        <asp:ListItem Text="Select One" Value="-1" />
                        <asp:ListItem Text="Standalone" Value="0" />
                        <asp:ListItem Text="Consolidated" Value="1" />
                    </asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlReportTypeFrom" Display="None"
                        ErrorMessage="Select Nature of report From" InitialValue="-1" ValidationGroup="a" />
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator4" PopupPosition="Left" />
                </td>
            </tr>
            <tr>
                <td class="formtxt" valign="top">Import</td>
                <td colspan="3" class="formtxt">
                    <asp:CheckBoxList ID="chkImportList" runat="server" RepeatDirection="Horizontal" RepeatColumns="1" />
                </td>
            </tr>
            <tr>
                <td colspan="4" align="center">
                    <asp:Button ID="BtnProceed" runat="server" SkinID="BtnBlue" Text="Import" OnClientClick="return test();" ValidationGroup="a" OnClick="BtnProceed_Click" />
                    <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                    <asp:Button ID="BtnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" OnClick="BtnCancel_Click" />
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
