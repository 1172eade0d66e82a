<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPageI.master" AutoEventWireup="true"
    Inherits="UserInfo" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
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
                        <td>
                            <asp:Label ID="lblCompanyName" runat="server" Text="Company Name"></asp:Label>
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtcname" runat="server" MaxLength="100" class="formfieldsProper" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Please Enter Company Name"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtcname" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr id="EVROTEC" runat="server">
                        <td>
                            Membership No.
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtMSN" runat="server" MaxLength="20" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ErrorMessage="Please Enter Membership No."
                                Display="None" SetFocusOnError="true" ControlToValidate="txtMSN" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender13" runat="server" TargetControlID="RequiredFieldValidator12">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            User Name
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtuname" runat="server" MaxLength="75" class="formfieldsProper" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ErrorMessage="Please Enter User Name"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtuname" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator2">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Mobile Number
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtcnumber" runat="server" MaxLength="10" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ErrorMessage="Please Enter Mobile Number"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtcnumber" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator3">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Email
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtEmail" runat="server" CssClass="formfieldslower" MaxLength="75" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" Display="None"
                                ErrorMessage="Please Enter Email" ControlToValidate="txtEmail" SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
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
                        </td>
                        <td>
                            <asp:TextBox ID="txtLine1" runat="server" class="formfieldsProper" EnableTheming="false" MaxLength="75" Style="width: 95%;"></asp:TextBox>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Address Line 2
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtArea" runat="server" class="formfieldsProper" EnableTheming="false" MaxLength="75" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtArea"
                                Display="None" SetFocusOnError="true" ErrorMessage="Please Enter Address Line 2" ValidationGroup="VG"></asp:RequiredFieldValidator>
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
                                Display="None" ErrorMessage="Please Select State" SetFocusOnError="true" ValidationGroup="VG" InitialValue="0"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="RequiredFieldValidator7">
                            </cc1:ValidatorCalloutExtender>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="ddlState"
                                Display="None" ErrorMessage="Please Select State" SetFocusOnError="true" ValidationGroup="VG" InitialValue=""></asp:RequiredFieldValidator>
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
                                Display="None" ErrorMessage="Please Select City" SetFocusOnError="true" ValidationGroup="VG" InitialValue="0"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" TargetControlID="RequiredFieldValidator9">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Password
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" MaxLength="50" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ErrorMessage="Please Enter Password"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtPassword" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" TargetControlID="RequiredFieldValidator10">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                            Confirm Password
                            <span style="color: Red">*</span>
                        </td>
                        <td>
                            <asp:TextBox ID="txtConfirmPass" runat="server" TextMode="Password" MaxLength="50" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ErrorMessage="Please Confirm Password"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtConfirmPass" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender11" runat="server" TargetControlID="RequiredFieldValidator11">
                            </cc1:ValidatorCalloutExtender>
                            <asp:CompareValidator ID="CompareValidator1" runat="server" ErrorMessage="Password and Confirm Password do not match"
                                Display="None" SetFocusOnError="true" ControlToValidate="txtConfirmPass" ControlToCompare="txtPassword" ValidationGroup="VG"></asp:CompareValidator>
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" TargetControlID="CompareValidator1">
                            </cc1:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td>
                        </td>
                        <td colspan="2" style="text-align: right">
                            <asp:Button ID="btnNext" runat="server" SkinID="BtnNew" Text="Next" ValidationGroup="VG" OnClick="btnNext_Click" />
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</asp:Content>
