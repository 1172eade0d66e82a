<%@ Page Title="Company Master" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="ASP.Forms_frmClientMaster"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function ShowMessage(msg, title) { alert(msg); }
    </script>
    <table width="100%">
        <tr>
            <td class="tdheader" colspan="2">
                <asp:Label ID="Label1" runat="server" Text="Company Master" />
            </td>
        </tr>
        <tr>
            <td colspan="2">
                <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                    <tr>
                        <td valign="top" width="25" align="left">
                            <img id="imgShowMessage" runat="server" border="0" src="../Images/icon_info.gif" alt="" />
                        </td>
                        <td align="left">
                            <asp:Label ID="lblAvailable" runat="server" />
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td class="formtxt">Company Code <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtClientCode" runat="server" />
                <asp:LinkButton ID="lnkCheckCode" runat="server" Text="Check Availability" OnClick="lnkCheckCode_Click" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">CIN <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtCinNummber" runat="server" />
                <asp:LinkButton ID="lnkGetDetail" runat="server" Text="Get Details" OnClick="lnkGetDetail_Click" />
                <asp:LinkButton ID="LinkButton1" runat="server" Text="Check Availability" ValidationGroup="CIN" OnClick="LinkButton1_Click" />
                <asp:RequiredFieldValidator ID="rfvCinNumber" runat="server" ControlToValidate="txtCinNummber" ValidationGroup="RFV"
                    Display="Dynamic" ForeColor="Red" ErrorMessage="Please Enter CIN" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtCinNummber" ValidationGroup="RFV"
                    Display="Dynamic" ForeColor="Red" ErrorMessage="Please Enter Correct CIN" ValidationExpression="^[ULul]\d{5}[A-Za-z]{2}\d{4}[A-Za-z]{3}\d{6}$" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtCinNummber" ValidationGroup="CIN"
                    Display="Dynamic" ForeColor="Red" ErrorMessage="Please Enter Correct CIN" ValidationExpression="^[ULul]\d{5}[A-Za-z]{2}\d{4}[A-Za-z]{3}\d{6}$" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Company Name <span style="color: Red">*</span></td>
            <td><asp:TextBox ID="txtClientCompanyName" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Address <span style="color: Red">*</span></td>
            <td><asp:TextBox ID="txtAddress1" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt"></td>
            <td><asp:TextBox ID="txtAddress2" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Country <span style="color: Red">*</span></td>
            <td><asp:DropDownList ID="ddlCountryList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountryList_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td class="formtxt">State <span style="color: Red">*</span></td>
            <td><asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td class="formtxt">District</td>
            <td><asp:DropDownList ID="ddlDistrict" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">City <span style="color: Red">*</span></td>
            <td><asp:TextBox ID="txtCity" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Pin Code <span style="color: Red">*</span></td>
            <td><asp:TextBox ID="txtPinCode" runat="server" MaxLength="6" /></td>
        </tr>
        <tr>
            <td class="formtxt">Email Id <span style="color: Red">*</span></td>
            <td><asp:TextBox ID="txtEmailId" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">PAN <span style="color: Red">*</span></td>
            <td><asp:TextBox ID="txtAccountNumber" runat="server" MaxLength="10" /></td>
        </tr>
        <tr>
            <td class="formtxt">Taxonomy</td>
            <td><asp:DropDownList ID="ddlTaxonomyList" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Type of Company <span style="color: Red">*</span></td>
            <td><asp:DropDownList ID="ddlTypeofCompany" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Having Share Capital <span style="color: Red">*</span></td>
            <td><asp:DropDownList ID="ddlHavingShareCapital" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Class of Company <span style="color: Red">*</span></td>
            <td><asp:RadioButtonList ID="rbClassofCompany" runat="server" RepeatDirection="Horizontal" /></td>
        </tr>
        <tr>
            <td class="formtxt">Date of Incorporation</td>
            <td><uc1:txtDate ID="DateofIncorporation" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Company Type <span style="color: Red">*</span></td>
            <td><asp:DropDownList ID="ddlCompanyType" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Proper Case</td>
            <td>
                <asp:RadioButton ID="rdbpropercaseYes" runat="server" GroupName="propercase" Text="Yes" />
                <asp:RadioButton ID="rdbpropercaseNo" runat="server" GroupName="propercase" Text="No" Checked="true" />
            </td>
        </tr>
        <tr>
            <td></td>
            <td>
                <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" EnableTheming="false" Text="Save" ValidationGroup="RFV" OnClick="btnSave_Click" />
                <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" EnableTheming="false" Text="Reset" OnClick="btnReset_Click" />
                <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" EnableTheming="false" Text="Cancel"
                    OnClientClick="window.location.href='frmSelectClientMaster.aspx'; return false;" />
            </td>
        </tr>
    </table>
    <asp:HiddenField ID="hfId" runat="server" />
</asp:Content>
