<%@ Page Title="Company Master" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="ASP.Forms_frmClientMaster"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="uc1" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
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
                <asp:LinkButton ID="lnkCheckCode" runat="server" Text="Check Availability" ValidationGroup="Code" OnClick="lnkCheckCode_Click" />
                <asp:RequiredFieldValidator ID="rfvClientCode" runat="server" ControlToValidate="txtClientCode" Display="None" ErrorMessage="Please Enter Company Code"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="rfvClientCode" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ControlToValidate="txtClientCode" Display="None" ErrorMessage="Please Enter Company Code"
                    SetFocusOnError="true" ValidationGroup="Code" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender17" runat="server" TargetControlID="RequiredFieldValidator11" />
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
                <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txtCinNummber" Display="None" ErrorMessage="Please Enter CIN"
                    SetFocusOnError="true" ValidationGroup="CIN" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender16" runat="server" TargetControlID="RequiredFieldValidator10" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtCinNummber" ValidationGroup="CIN"
                    Display="Dynamic" ForeColor="Red" ErrorMessage="Please Enter Correct CIN" ValidationExpression="^[ULul]\d{5}[A-Za-z]{2}\d{4}[A-Za-z]{3}\d{6}$" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Company Name <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtClientCompanyName" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtClientCompanyName" Display="None" ErrorMessage="Please Enter Company Name"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator1" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Address <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtAddress1" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtAddress1" Display="None" ErrorMessage="Please Enter Address"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator2" />
            </td>
        </tr>
        <tr>
            <td class="formtxt"></td>
            <td><asp:TextBox ID="txtAddress2" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Country <span style="color: Red">*</span></td>
            <td>
                <asp:DropDownList ID="ddlCountryList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountryList_SelectedIndexChanged" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlCountryList" Display="None" ErrorMessage="Please Select Country"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator3" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">State <span style="color: Red">*</span></td>
            <td>
                <asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlState" Display="None" ErrorMessage="Please Select State" InitialValue="0"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="RequiredFieldValidator4" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">District</td>
            <td><asp:DropDownList ID="ddlDistrict" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">City <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtCity" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtCity" Display="None" ErrorMessage="Please Enter City"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="RequiredFieldValidator5" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Pin Code <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtPinCode" runat="server" MaxLength="6" />
                <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBox1" runat="server" TargetControlID="txtPinCode" FilterType="Numbers" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtPinCode" Display="None" ErrorMessage="Please Enter Pin Code"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="RequiredFieldValidator7" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPinCode" Display="None" ErrorMessage="Please Enter Correct Pin Code"
                    ValidationExpression="\d{6}" SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" TargetControlID="RegularExpressionValidator1" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Email Id <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtEmailId" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtEmailId" Display="None" ErrorMessage="Please Enter Email Id"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" TargetControlID="RequiredFieldValidator6" />
                <asp:RegularExpressionValidator ID="regexpName" runat="server" ControlToValidate="txtEmailId" Display="None" ErrorMessage="Please Enter Correct Email Id"
                    ValidationExpression="^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$" SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" TargetControlID="regexpName" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">PAN <span style="color: Red">*</span></td>
            <td>
                <asp:TextBox ID="txtAccountNumber" runat="server" MaxLength="10" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtAccountNumber" Display="None" ErrorMessage="Please Enter PAN"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender11" runat="server" TargetControlID="RequiredFieldValidator8" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtAccountNumber" Display="None" ErrorMessage="Please Enter Correct PAN"
                    ValidationExpression="[A-Za-z]{5}\d{4}[A-Za-z]" SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" TargetControlID="RegularExpressionValidator3" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Taxonomy</td>
            <td><asp:DropDownList ID="ddlTaxonomyList" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Type of Company <span style="color: Red">*</span></td>
            <td>
                <asp:DropDownList ID="ddlTypeofCompany" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ControlToValidate="ddlTypeofCompany" Display="None" ErrorMessage="Please Select Type of Company" InitialValue="0"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender18" runat="server" TargetControlID="RequiredFieldValidator12" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Having Share Capital <span style="color: Red">*</span></td>
            <td>
                <asp:DropDownList ID="ddlHavingShareCapital" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" ControlToValidate="ddlHavingShareCapital" Display="None" ErrorMessage="Please Select Having Share Capital" InitialValue="0"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender19" runat="server" TargetControlID="RequiredFieldValidator13" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Class of Company <span style="color: Red">*</span></td>
            <td>
                <asp:RadioButtonList ID="rbClassofCompany" runat="server" RepeatDirection="Horizontal" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator14" runat="server" ControlToValidate="rbClassofCompany" Display="None" ErrorMessage="Please Select Class of Company"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender20" runat="server" TargetControlID="RequiredFieldValidator14" />
            </td>
        </tr>
        <tr>
            <td class="formtxt">Date of Incorporation</td>
            <td><uc1:txtDate ID="DateofIncorporation" runat="server" /></td>
        </tr>
        <tr>
            <td class="formtxt">Company Type <span style="color: Red">*</span></td>
            <td>
                <asp:DropDownList ID="ddlCompanyType" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="ddlCompanyType" Display="None" ErrorMessage="Please Select Company Type" InitialValue="0"
                    SetFocusOnError="true" ValidationGroup="RFV" />
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" TargetControlID="RequiredFieldValidator9" />
            </td>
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
