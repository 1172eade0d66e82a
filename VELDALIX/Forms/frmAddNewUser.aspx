<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmAddNewUser" Title="" EnableEventValidation="false" Theme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:HiddenField ID="hdnpassword" runat="server" />
    <asp:HiddenField ID="hdpass" runat="server" />
    <table width="100%" cellpadding="2" cellspacing="2" border="0">
        <tr>
            <td colspan="2" class="pageHeading"><asp:Label ID="lblUSer" runat="server"></asp:Label></td>
        </tr>
        <tr>
            <td colspan="2"><asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label></td>
        </tr>
        <tr>
            <td align="right">Login Id :</td>
            <td>
                <asp:TextBox ID="txtUserId" runat="server" MaxLength="50"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ValidationGroup="VG" ControlToValidate="txtUserId" ErrorMessage="Please enter Login Id" ForeColor="Red"></asp:RequiredFieldValidator>
                <asp:LinkButton ID="lbkbtnCheckComanyId" runat="server" Text="Check Availability" CausesValidation="false" OnClick="lbkbtnCheckComanyId_Click"></asp:LinkButton>
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </td>
        </tr>
        <tr>
            <td align="right">First Name :</td>
            <td><asp:TextBox ID="txtFirstName" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr>
            <td align="right">Last Name :</td>
            <td><asp:TextBox ID="txtLastName" runat="server" MaxLength="50"></asp:TextBox></td>
        </tr>
        <tr>
            <td align="right"><asp:Label ID="p1" runat="server" Text="Password :"></asp:Label></td>
            <td>
                <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" MaxLength="50"></asp:TextBox>
                <asp:Button ID="btnResetPassword" runat="server" Text="Reset Password" CausesValidation="false" OnClick="btnResetPassword_Click" />
            </td>
        </tr>
        <tr>
            <td align="right"><asp:Label ID="p2" runat="server" Text="Confirm Password :"></asp:Label></td>
            <td>
                <asp:TextBox ID="txtConfirmPass" runat="server" TextMode="Password" MaxLength="50"></asp:TextBox>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ValidationGroup="VG" ControlToValidate="txtConfirmPass" ControlToCompare="txtPassword" ErrorMessage="Confirm password should be same as Password" ForeColor="Red"></asp:CompareValidator>
            </td>
        </tr>
        <tr>
            <td align="right" valign="top">Groups :</td>
            <td>
                <table>
                    <tr>
                        <td><asp:ListBox ID="lstboxGroup" runat="server" SelectionMode="Multiple" Rows="8" Width="180px"></asp:ListBox></td>
                        <td>
                            <asp:Button ID="btnAdd" runat="server" Text="&gt;" CausesValidation="false" OnClick="btnAdd_Click" /><br />
                            <asp:Button ID="btnAddAll" runat="server" Text="&gt;&gt;" CausesValidation="false" OnClick="btnAddAll_Click" /><br />
                            <asp:Button ID="btnRemove" runat="server" Text="&lt;" CausesValidation="false" OnClick="btnRemove_Click" /><br />
                            <asp:Button ID="btnRemoveAll" runat="server" Text="&lt;&lt;" CausesValidation="false" OnClick="btnRemoveAll_Click" />
                        </td>
                        <td><asp:ListBox ID="lstboxGroup1" runat="server" SelectionMode="Multiple" Rows="8" Width="180px"></asp:ListBox></td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td></td>
            <td>
                <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" Text="Save" ValidationGroup="VG" OnClick="btnSave_Click" />
                <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
