<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSelectYear"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
<script language="javascript" type="text/javascript">
function msg () {
    var year = document.getElementById("<%= ddlYear.ClientID %>").value;
    var taxonomy = document.getElementById("<%= ddlTaxonomy.ClientID %>").value;
    if (taxonomy == "-1") {
        alert('Please Select Taxonomy.');
        document.getElementById("<%= ddlTaxonomy.ClientID %>").focus();
        return false;
    }
    if (year == "-1") {
        alert('Please Select Financial Year.');
        document.getElementById("<%= ddlYear.ClientID %>").focus();
        return false;
    }
    return true;
}
</script>
    <table width="100%">
        <tr>
            <td class="tdheader" colspan="3">
                <asp:Label ID="Label1" runat="server" Text="Select Year" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">
                Taxonomy <span style="color: Red">*</span>
            </td>
            <td>
                <asp:DropDownList ID="ddlTaxonomy" runat="server" CssClass="_comboboxList" AutoPostBack="true" OnTextChanged="ddlTaxonomy_TextChanged">
                    <asp:ListItem Text="Select One" Value="-1" Selected="True" />
                    <asp:ListItem Text="C&amp;I" Value="CI" />
                    <asp:ListItem Text="Cost Audit" Value="CA" />
                </asp:DropDownList>
            </td>
            <td>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ErrorMessage="Please Select Taxonomy" InitialValue="-1"
                    ControlToValidate="ddlTaxonomy" SetFocusOnError="true" ValidationGroup="RFV" Display="None" />
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">
                Select Financial Year <span style="color: Red">*</span>
            </td>
            <td>
                <asp:DropDownList ID="ddlYear" runat="server" CssClass="_comboboxList" AutoPostBack="true" OnSelectedIndexChanged="ddlYear_SelectedIndexChanged" />
            </td>
            <td>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator" runat="server" ErrorMessage="Please Select Financial Year" InitialValue="-1"
                    ControlToValidate="ddlYear" SetFocusOnError="true" ValidationGroup="RFV" Display="None" />
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">
                Nature of Report <span style="color: Red">*</span>
            </td>
            <td>
                <asp:DropDownList ID="ddlReportType" runat="server" CssClass="_comboboxList" />
            </td>
            <td>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Please Select Nature of Report" InitialValue="-1"
                    ControlToValidate="ddlReportType" SetFocusOnError="true" ValidationGroup="RFV" Display="None" />
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">
                Taxonomy Type <span style="color: Red">*</span>
            </td>
            <td>
                <asp:DropDownList ID="ddltypeoftax" runat="server" CssClass="_comboboxList">
                    <asp:ListItem Text="Old" Value="1" />
                    <asp:ListItem Text="New" Value="2" Selected="True" />
                </asp:DropDownList>
            </td>
            <td></td>
        </tr>
        <tr>
            <td></td>
            <td colspan="2">
                <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" EnableTheming="false" ValidationGroup="RFV" Text="Ok"
                    OnClientClick="return msg();" OnClick="btnSave_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
