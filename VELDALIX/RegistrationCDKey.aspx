<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPageI.master" AutoEventWireup="true"
    Inherits="RegistrationCDKey" EnableEventValidation="false"
    Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function CheckValidation() {
            return Page_ClientValidate('VG');
        }
    </script>
    <div>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <table width="100%">
                    <tr>
                        <td colspan="3">
                            <asp:Image ID="Image1" runat="server" ImageUrl="images/eXB_giff.gif" Style="vertical-align: middle" />
                        </td>
                    </tr>
                    <tr>
                        <td colspan="3">
                            <asp:Label ID="lblError" runat="server" Text="" ForeColor="Red"></asp:Label>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            CD Key
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtCDKey" runat="server" MaxLength="100" class="formfieldsProper"
                                EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ErrorMessage="Please Enter CD Key"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtCDKey" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender13" runat="server" TargetControlID="RequiredFieldValidator12">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            System Id
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtSystemId" runat="server" Enabled="false" MaxLength="100" class="formfields"
                                EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" ErrorMessage="Please Enter System Id"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtSystemId" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" TargetControlID="RequiredFieldValidator13">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            <asp:Label ID="lblCompanyName" runat="server" Text="Company Name"></asp:Label>
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtcname" runat="server" MaxLength="100" class="formfieldsProper"
                                EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Please Enter Company Name"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtcname" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            User Name
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtuname" runat="server" MaxLength="75" class="formfieldsProper"
                                EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ErrorMessage="Please Enter User Name"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtuname" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Phone Number
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <table>
                                <tr>
                                    <td>
                                        <asp:TextBox ID="txtStdCode" runat="server" MaxLength="6" class="formfields" EnableTheming="false"
                                            CssClass="formfields" Width="60px"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ErrorMessage="Please Enter STD code"
                                            Display="None" SetFocusOnError="true" ControlToValidate="txtStdCode" ValidationGroup="VG"></asp:RequiredFieldValidator>
                                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender11" runat="server" TargetControlID="RequiredFieldValidator11">
                                        </cc1:ValidatorCalloutExtender>
                                        <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" FilterType="Numbers"
                                            TargetControlID="txtStdCode">
                                        </cc1:FilteredTextBoxExtender>
                                    </td>
                                    <td>
                                        <asp:TextBox ID="txtcnumber" runat="server" MaxLength="8" class="formfields" EnableTheming="false"
                                            CssClass="formfields" Width="80px"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ErrorMessage="Please Enter Phone Number"
                                            Display="None" SetFocusOnError="true" ControlToValidate="txtcnumber" ValidationGroup="VG"></asp:RequiredFieldValidator>
                                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator3">
                                        </cc1:ValidatorCalloutExtender>
                                        <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" FilterType="Numbers"
                                            TargetControlID="txtcnumber">
                                        </cc1:FilteredTextBoxExtender>
                                    </td>
                                </tr>
                            </table>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Mobile Number
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtMobileNumber" runat="server" MaxLength="10" class="formfields"
                                EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ErrorMessage="Please Enter Mobile Number"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtMobileNumber" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" TargetControlID="RequiredFieldValidator10">
                            </cc1:ValidatorCalloutExtender>
                            <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" FilterType="Numbers"
                                TargetControlID="txtMobileNumber">
                            </cc1:FilteredTextBoxExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Email
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtEmail" runat="server" CssClass="formfieldslower" MaxLength="75"
                                EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" Display="None"
                                ErrorMessage="Please Enter Email" ControlToValidate="txtEmail" SetFocusOnError="true"
                                ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator4">
                            </cc1:ValidatorCalloutExtender>
                            <asp:RegularExpressionValidator ID="RequiredFieldValidator5" runat="server" ErrorMessage="Please Enter valid Mail Id !"
                                SetFocusOnError="true" ControlToValidate="txtEmail" ValidationGroup="VG" ValidationExpression="^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"
                                Display="None"></asp:RegularExpressionValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="RequiredFieldValidator5">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Address Line 1
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtLine1" runat="server" class="formfieldsProper" EnableTheming="false"
                                MaxLength="75" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator14" runat="server" ControlToValidate="txtLine1"
                                Display="None" SetFocusOnError="true" ErrorMessage="Please Enter Address Line 1"
                                ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" TargetControlID="RequiredFieldValidator14">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Address Line 2
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtArea" runat="server" class="formfieldsProper" EnableTheming="false"
                                MaxLength="75" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtArea"
                                Display="None" SetFocusOnError="true" ErrorMessage="Please Enter Address Line 2"
                                ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="RequiredFieldValidator6">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            State
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:DropDownList ID="ddlState" runat="server" CssClass="_comboboxList" AutoPostBack="true"
                                Style="width: 95%;" OnSelectedIndexChanged="ddlState_SelectedIndexChanged">
                            </asp:DropDownList>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="ddlState"
                                Display="None" ErrorMessage="Please Select State" SetFocusOnError="true" ValidationGroup="VG"
                                InitialValue="0"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="RequiredFieldValidator7">
                            </cc1:ValidatorCalloutExtender>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="ddlState"
                                Display="None" ErrorMessage="Please Select State" SetFocusOnError="true" ValidationGroup="VG"
                                InitialValue=""></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" TargetControlID="RequiredFieldValidator8">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            City
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:DropDownList ID="ddlCity" runat="server" CssClass="_comboboxList" Style="width: 95%;">
                            </asp:DropDownList>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="ddlCity"
                                Display="None" ErrorMessage="Please Select City" SetFocusOnError="true" ValidationGroup="VG"
                                InitialValue="0"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" TargetControlID="RequiredFieldValidator9">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Pin code
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtPinCode" runat="server" class="formfieldsProper" EnableTheming="false"
                                MaxLength="6" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator15" runat="server" ControlToValidate="txtPinCode"
                                Display="None" SetFocusOnError="true" ErrorMessage="Please Enter Pin code" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender15" runat="server" TargetControlID="RequiredFieldValidator15">
                            </cc1:ValidatorCalloutExtender>
                            <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" FilterType="Numbers"
                                TargetControlID="txtPinCode">
                            </cc1:FilteredTextBoxExtender>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="3">
                            <asp:Label ID="lblRegKey" runat="server"></asp:Label>
                    </td>
                    </tr>
                    <tr>
                        <td>
                        </td>
                        <td colspan="2" style="text-align: right">
                         <asp:Button ID="btnLater" runat="server" SkinID="BtnNew" Text="Register Later" CausesValidation="false"
                                OnClick="btnLater_Click" />
                            <asp:Button ID="btnNext" runat="server" SkinID="BtnNew" Text="Next" ValidationGroup="VG"
                                OnClientClick="return CheckValidation();" OnClick="btnNext_Click" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</asp:Content>
