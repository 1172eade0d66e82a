<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_DirectorMasterDetail"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">

    <script type="text/javascript">
        function checkDIN2() {
            var DIN = document.getElementById("<%= txtDIN.ClientID %>").value.trim();
            if (DIN == '') {
                alert('Please enter DIN');
                document.getElementById("<%= txtDIN.ClientID %>").focus();
                return false;
            }

            if (DIN != '' && DIN.toString().length != 8) {
                alert('Please enter correct DIN ');
                document.getElementById("<%= txtDIN.ClientID %>").focus();
                return false;
            }
            return true;
        }

        function checkDIN() {
            if (document.getElementById("<%= ddlDesignation.ClientID %>") != null) {
                var DesignationIndex = document.getElementById("<%= ddlDesignation.ClientID %>").selectedIndex;
                var DIN = document.getElementById("<%= txtDIN.ClientID %>").value.trim();
                if (DIN == '') {
                    alert('Please enter DIN');
                    document.getElementById("<%= txtDIN.ClientID %>").focus();
                    return false;
                }
            }
            else if (document.getElementById("<%= txtDesignation.ClientID %>") != null) {
                var DIN = document.getElementById("<%= txtDIN.ClientID %>").value.trim();
                if (DIN == '') {
                    alert('Please enter DIN');
                    document.getElementById("<%= txtDIN.ClientID %>").focus();
                    return false;
                }
            }

            if (document.getElementById("<%= txtFirstName.ClientID %>").value == '') {
                alert('Please enter Directors First Name');
                document.getElementById("<%= txtFirstName.ClientID %>").focus();
                return false;
            }

            if (document.getElementById("<%= TextBox1.ClientID %>").value == '') {
                alert('Please enter Date of Birth');
                document.getElementById("<%= TextBox1.ClientID %>").focus();
                return false;
            }

            if (document.getElementById("<%= txtQualification.ClientID %>").value == '') {
                alert('Please enter Directors Qualification');
                document.getElementById("<%= txtQualification.ClientID %>").focus();
                return false;
            }

            if (document.getElementById("<%= ddlDesignation.ClientID %>") != null) {
                var DesignationIndex = document.getElementById("<%= ddlDesignation.ClientID %>").selectedIndex;
                if (DesignationIndex == 0) {
                    alert('Please select Director Designation');
                    document.getElementById("<%= ddlDesignation.ClientID %>").focus();
                    return false;
                }
            }
            if (document.getElementById("<%= txtDesignation.ClientID %>") != null) {
                var Designation = document.getElementById("<%= txtDesignation.ClientID %>").value.trim();
                if (Designation == '') {
                    alert('Please enter Director Designation');
                    document.getElementById("<%= txtDesignation.ClientID %>").focus();
                    return false;
                }
            }

            var DIN = document.getElementById("<%= txtDIN.ClientID %>").value.trim();
            if (DIN != '' && DIN.toString().length != 8) {
                alert('Please enter correct DIN ');
                document.getElementById("<%= txtDIN.ClientID %>").focus();
                return false;
            }

            return true;
        }
    </script>

    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table width="100%">
                <tr>
                    <td>
                        <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                            <tr>
                                <td valign="middle" width="16" align="left">
                                    <img id="imgShowMessage" runat="server" border="0" src="../Images/icon_info.gif" alt="" />
                                </td>
                                <td align="left">
                                    &nbsp;&nbsp;
                                    <asp:Label ID="ltMessage" runat="server" Mode="Transform" Style="font-weight: bold;color:Red;"></asp:Label>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
            <table width="100%">
                <tr>
                    <td align="right">
                        DIN <span id="spn1" runat="server" style="color: Red">*</span>
                    </td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtDIN" runat="server" MaxLength="8" ToolTip="Enter 8 Digit DIN."
                            onkeypress="return onlynumber(event)"></asp:TextBox>
                        &nbsp;
                        <asp:LinkButton ID="lnkGetDetail" runat="server" ForeColor="Blue" EnableTheming="false"
                            OnClientClick="return checkDIN2();" OnClick="lnkGetDetail_Click">Prefill</asp:LinkButton>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        First Name
                    </td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtFirstName" runat="server" MaxLength="75"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        Middle Name
                    </td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtMiddleName" runat="server" MaxLength="75"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        Last Name
                    </td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtLastName" runat="server" MaxLength="75"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        Date of Birth
                    </td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="TextBox1" runat="server" onblur="CheckDate(this);" MaxLength="11"
                            onkeypress="checkDateEnter(event);"></asp:TextBox>
                        <asp:Image ID="Image1" runat="server" Style="cursor: pointer" ImageUrl="~/Images/calendar.gif" />&nbsp;
                        <cc1:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="TextBox1"
                            PopupButtonID="Image1" Format="dd/MMM/yyyy">
                        </cc1:CalendarExtender>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        Qualification
                    </td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtQualification" runat="server" MaxLength="75"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        Designation
                    </td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtDesignation" runat="server" MaxLength="75"></asp:TextBox>
                        <asp:DropDownList ID="ddlDesignation" runat="server" Width="200px" Visible="false">
                            <asp:ListItem Text="Select One" Value="0"></asp:ListItem>
                            <asp:ListItem Text="Managing Director" Value="Managing Director"></asp:ListItem>
                            <asp:ListItem Text="Whole Time Director" Value="Whole Time Director"></asp:ListItem>
                            <asp:ListItem Text="Independent Director" Value="Independent Director"></asp:ListItem>
                            <asp:ListItem Text="Other Non Executive Director" Value="Other Non Executive Director"></asp:ListItem>
                            <asp:ListItem Text="Nominee Director" Value="Nominee Director"></asp:ListItem>
                            <asp:ListItem Text="Alternate Director" Value="Alternate Director"></asp:ListItem>
                            <asp:ListItem Text="Additional Director" Value="Additional Director"></asp:ListItem>
                            <asp:ListItem Text="Director appointed in casual vacancy" Value="Director appointed in casual vacancy"></asp:ListItem>
                            <asp:ListItem Text="Manager" Value="Manager"></asp:ListItem>
                            <asp:ListItem Text="CEO" Value="CEO"></asp:ListItem>
                            <asp:ListItem Text="Company Secretary" Value="Company Secretary"></asp:ListItem>
                            <asp:ListItem Text="CFO" Value="CFO"></asp:ListItem>
                            <asp:ListItem Text="Director" Value="Director"></asp:ListItem>
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        PAN
                    </td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtPAN" runat="server" SkinID="txtuppercase" MaxLength="10"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td>
                    </td>
                    <td colspan="2" align="left">
                        <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" ValidationGroup="BL" Text="Save"
                            CausesValidation="true" OnClientClick="return checkDIN();" OnClick="btnSave_Click" />&nbsp;&nbsp;
                        <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false"
                            OnClick="btnReset_Click" />&nbsp;&nbsp;
                        <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false"
                            OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
