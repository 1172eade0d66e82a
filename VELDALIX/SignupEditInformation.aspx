<%@ Page Title="Edit Subscriber" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignupEditInformation" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="Update1" runat="server">
        <ContentTemplate>
            <asp:ImageButton ID="imgBack" runat="server" AlternateText="Back" OnClick="btnCancel_Click" CausesValidation="false" />
            <table id="tbLogin" runat="server">
                <tr id="tblMessage" runat="server"><td colspan="2"><asp:Literal ID="ltMessage" runat="server"></asp:Literal></td></tr>
                <tr><td>Company Name</td><td><asp:TextBox ID="txtCompanyName" runat="server"></asp:TextBox></td></tr>
                <tr><td>Email Id</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td></tr>
                <tr><td>First Name</td><td><asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox></td></tr>
                <tr><td>Last Name</td><td><asp:TextBox ID="txtLastName" runat="server"></asp:TextBox></td></tr>
                <tr><td>Mobile</td><td><asp:TextBox ID="txtMobile" runat="server"></asp:TextBox></td></tr>
                <tr><td>Phone</td><td><asp:TextBox ID="txtStdCode" runat="server"></asp:TextBox> <asp:TextBox ID="txtPhone" runat="server"></asp:TextBox></td></tr>
                <tr><td>Office No</td><td><asp:TextBox ID="txtOfficeNo" runat="server"></asp:TextBox></td></tr>
                <tr><td>Building No</td><td><asp:TextBox ID="txtBuildingNo" runat="server"></asp:TextBox></td></tr>
                <tr><td>Building Name</td><td><asp:TextBox ID="txtBuildingName" runat="server"></asp:TextBox></td></tr>
                <tr><td>Area</td><td><asp:TextBox ID="txtArea" runat="server"></asp:TextBox></td></tr>
                <tr><td>Country</td><td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged"></asp:DropDownList></td></tr>
                <tr><td>State</td><td><asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged"></asp:DropDownList></td></tr>
                <tr><td>City</td><td><asp:DropDownList ID="ddlCity" runat="server"></asp:DropDownList></td></tr>
                <tr><td>Pin Code</td><td><asp:TextBox ID="txtPinCode" runat="server"></asp:TextBox></td></tr>
                <tr><td>Security Question</td><td><asp:DropDownList ID="ddlSquestion" runat="server"></asp:DropDownList></td></tr>
                <tr><td>Answer</td><td><asp:TextBox ID="txtAnswer" runat="server"></asp:TextBox></td></tr>
                <tr><td>Business Type</td><td><asp:DropDownList ID="ddlBusinessType" runat="server"></asp:DropDownList></td></tr>
                <tr><td colspan="2">
                    <asp:Button ID="btnChangePassword" runat="server" Text="Change Password" CausesValidation="false" OnClick="btnChangePassword_Click" />
                    <asp:Button ID="btnAdd" runat="server" Text="Update" OnClick="btnAdd_Click" />
                    <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                </td></tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
