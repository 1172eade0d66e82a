<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmEditAdmint" Title="" EnableEventValidation="false" Theme="skinfile" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table width="100%" cellpadding="2" cellspacing="2" border="0">
                <tr>
                    <td colspan="4">
                        <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                            <tr>
                                <td valign="middle" width="16" align="left"><img id="imgShowMessage" runat="server" border="0" src="../Images/info.png" alt="" /></td>
                                <td align="left">&nbsp;&nbsp;<asp:Label ID="ltMessage" runat="server" Style="font-weight: bold;"></asp:Label></td>
                            </tr>
                        </table>
                        <asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Company Name <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtCompanyName" runat="server" MaxLength="100"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter Company Name" ControlToValidate="txtCompanyName" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator1"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Company Id <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtCompanyId" runat="server" CssClass="textbox" MaxLength="10" Enabled="false" Style="background-color: Gray;"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Enter Company Id" ControlToValidate="txtCompanyId" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator2"></cc1:ValidatorCalloutExtender>
                        <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" TargetControlID="txtCompanyId" FilterType="Numbers, UppercaseLetters, LowercaseLetters"></cc1:FilteredTextBoxExtender>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator18" runat="server" Display="None" ValidationGroup="VG1" ErrorMessage="Please Enter Company Id" ControlToValidate="txtCompanyId" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender16" runat="server" TargetControlID="RequiredFieldValidator18"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr id="trCheck" runat="server">
                    <td colspan="2" align="right"></td>
                    <td colspan="2" width="56%" align="left"><asp:Label ID="lblAvailable" runat="server" CssClass="Light1" Text=""></asp:Label></td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">First Name <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtFirstName" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Enter First Name" ControlToValidate="txtFirstName" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator5"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Last Name <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtLastName" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Enter Last Name" ControlToValidate="txtLastName" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="RequiredFieldValidator6"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Mobile No <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtMobile" runat="server" CssClass="textbox" MaxLength="11"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Enter Mobile No." ControlToValidate="txtMobile" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" TargetControlID="RequiredFieldValidator8"></cc1:ValidatorCalloutExtender>
                        <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="txtMobile" FilterType="Numbers"></cc1:FilteredTextBoxExtender>
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ErrorMessage="Please Enter Correct Mobile Number" ValidationGroup="VG" Display="None" SetFocusOnError="true" ValidationExpression="^\d{10,11}$" ControlToValidate="txtMobile"></asp:RegularExpressionValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender18" runat="server" TargetControlID="RegularExpressionValidator1"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Phone No</td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtPhone" runat="server" CssClass="textbox" MaxLength="11"></asp:TextBox>
                        <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtPhone" FilterType="Numbers"></cc1:FilteredTextBoxExtender>
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ErrorMessage="Please Enter Correct Phone Number" ValidationGroup="RFV2" Display="None" SetFocusOnError="true" ValidationExpression="^\d{5,11}$" ControlToValidate="txtPhone"></asp:RegularExpressionValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender17" runat="server" TargetControlID="RegularExpressionValidator4"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Email <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtEmail" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter Email" ControlToValidate="txtEmail" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" TargetControlID="RequiredFieldValidator10"></cc1:ValidatorCalloutExtender>
                        <asp:RegularExpressionValidator ID="regexpName" runat="server" ErrorMessage="Please Enter valid Mail Id !" ValidationGroup="VG" Display="None" SetFocusOnError="true" ValidationExpression="^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$" ControlToValidate="txtEmail"></asp:RegularExpressionValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender19" runat="server" TargetControlID="regexpName"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Office No</td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtOfficeNo" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Building No</td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtBuildingNo" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Building Name</td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtBuildingName" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Area <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtArea" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Enter Area" ControlToValidate="txtArea" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator4"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Country <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:DropDownList ID="ddlCountry" runat="server" CssClass="_comboboxList" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator14" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Select Country " ControlToValidate="ddlCountry" SetFocusOnError="true" InitialValue="0"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="RequiredFieldValidator14_ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator14"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">State <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:DropDownList ID="ddlState" runat="server" CssClass="_comboboxList" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator15" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Select State" ControlToValidate="ddlState" SetFocusOnError="true" InitialValue="0"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender13" runat="server" TargetControlID="RequiredFieldValidator15"></cc1:ValidatorCalloutExtender>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator16" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Select State" ControlToValidate="ddlState" SetFocusOnError="true" InitialValue=""></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" TargetControlID="RequiredFieldValidator16"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">City <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:DropDownList ID="ddlCity" runat="server" CssClass="_comboboxList"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator17" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please Select City" ControlToValidate="ddlCity" SetFocusOnError="true" InitialValue="0"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender15" runat="server" TargetControlID="RequiredFieldValidator17"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Pin Code</td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtPin" runat="server" Width="200px" MaxLength="75"></asp:TextBox>
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ErrorMessage="Invalid Pin Code." ControlToValidate="txtPin" ValidationGroup="VG" ValidationExpression="^(\d{6}$)" Display="None" SetFocusOnError="true"></asp:RegularExpressionValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender20" runat="server" TargetControlID="RegularExpressionValidator2"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Secret Question <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:DropDownList ID="ddlSecreatQuestion" runat="server" CssClass="_comboboxList" Width="285px"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please select question" ControlToValidate="ddlSecreatQuestion" SetFocusOnError="true" InitialValue="0"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" TargetControlID="RequiredFieldValidator7"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt">Answer <span style="color: Red">*</span></td>
                    <td colspan="2" width="56%" align="left">
                        <asp:TextBox ID="txtAnswer" runat="server" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please give answer of above question" ControlToValidate="txtAnswer" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" TargetControlID="RequiredFieldValidator11"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td></td>
                    <td colspan="2" align="left">
                        <asp:Button ID="btnsave" runat="server" SkinID="BtnBlue" Text="Update" ValidationGroup="VG" OnClick="btnsave_Click" />
                        &nbsp;&nbsp;
                        <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                        &nbsp;&nbsp;
                        <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="ddlCountry" />
            <asp:AsyncPostBackTrigger ControlID="ddlState" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
