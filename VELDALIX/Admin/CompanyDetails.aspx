<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_CompanyDetails" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div id="tblmsg" runat="server" visible="false" clientidmode="Static">
        <asp:Label ID="lblAvailable" runat="server"></asp:Label>
    </div>
    <table style="width: 100%">
        <tr><td>Company ID</td><td><asp:TextBox ID="txtCompID" runat="server" ReadOnly="true"></asp:TextBox></td>
            <td>Company Name</td><td><asp:TextBox ID="txtCompany" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>Company Type</td><td><asp:TextBox ID="txtCompType" runat="server" ReadOnly="true"></asp:TextBox></td>
            <td>Address</td><td><asp:TextBox ID="txtAddress" runat="server" ReadOnly="true" TextMode="MultiLine"></asp:TextBox></td></tr>
        <tr><td>Login ID</td><td><asp:TextBox ID="txtUser" runat="server" ReadOnly="true"></asp:TextBox></td>
            <td>Status</td><td><asp:TextBox ID="txtStatus" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>E-mail ID</td><td><asp:TextBox ID="txtEmail" runat="server" ReadOnly="true"></asp:TextBox></td>
            <td>Mobile No.</td><td><asp:TextBox ID="txtMobile" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>Security Question</td><td><asp:TextBox ID="txtSeqQues" runat="server" ReadOnly="true"></asp:TextBox></td>
            <td>Answer</td><td><asp:TextBox ID="txtSeqAns" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td colspan="4" align="center">
            <asp:HiddenField ID="hfv" runat="server" />
            <asp:LinkButton ID="btnReset" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnReset_Click">Reset Password</asp:LinkButton>
            <asp:LinkButton ID="btnMigration" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnMigration_Click">Migrate Company</asp:LinkButton>
            <asp:LinkButton ID="btnBack" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnBack_Click">Back</asp:LinkButton>
        </td></tr>
    </table>
</asp:Content>
