<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmChangePassword" Title="" EnableTheming="false" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" ValidateRequest="true" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <div>
        <table width="100%" cellpadding="2" cellspacing="2" border="0">
            <tr>
                <td colspan="2" align="left" class="pageHeading">
                    <asp:Label ID="Label1" runat="server" Text="Change Password "></asp:Label>
                </td>
            </tr>
            <tr>
                <td colspan="2" align="left">
                    <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                        <tr>
                            <td valign="middle" width="16" align="left">
                                <img id="imgShowMessage" runat="server" border="0" src="../Images/success.png" alt="" />
                            </td>
                            <td align="left">
                                &nbsp;&nbsp;
                               <asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td align="right" width="40%">
                    Old Password :
                </td>
                <td align="left">
                    <asp:TextBox ID="txtOldPass" runat="server" CssClass="formfields" TextMode="Password"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter old Password !" ControlToValidate="txtOldPass" SetFocusOnError="true"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator1"></cc1:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td align="right">
                    New Password :
                </td>
                <td align="left">
                    <asp:TextBox ID="txtNewPass" runat="server" CssClass="formfields" TextMode="Password" MaxLength="100"></asp:TextBox>
                    <asp:RegularExpressionValidator ID="REVPwd" runat="server" ValidationGroup="VG" ControlToValidate="txtNewPass" ValidationExpression="^(?=.*[A-Za-z])(?=.*\d)(?=.*[$@$!%*<>/()^_=+|~#?&])[A-Za-z\d$@$!%*<>/()^_=+|~#?&]{8,}$" ErrorMessage="Minimum 8 characters atleast 1 Alphabet, 1 Number and 1 Special Character" ForeColor="Red"></asp:RegularExpressionValidator>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter new Password !" ControlToValidate="txtNewPass" SetFocusOnError="true"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator2"></cc1:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td align="right">
                    Confirm Password :
                </td>
                <td align="left">
                    <asp:TextBox ID="txtConfirmPass" runat="server" CssClass="formfields" TextMode="Password" MaxLength="20"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter Confirm Password !" ControlToValidate="txtConfirmPass" SetFocusOnError="true"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator3"></cc1:ValidatorCalloutExtender>
                    <asp:CompareValidator ID="CompareValidator1" runat="server" Display="None" ErrorMessage="Confirm password should be same as New password !" ValidationGroup="VG" ControlToValidate="txtConfirmPass" ControlToCompare="txtNewPass" CssClass="Light1" SetFocusOnError="true"></asp:CompareValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" PopupPosition="Left" TargetControlID="CompareValidator1"></cc1:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td>
                </td>
                <td align="left">
                    <asp:Button ID="btnSubmit" runat="server" SkinID="BtnBlue" Text="Change" ValidationGroup="VG" OnClick="btnSubmit_Click" />
                    &nbsp;&nbsp;&nbsp;
                     <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" /> &nbsp;&nbsp;&nbsp;
                    <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
