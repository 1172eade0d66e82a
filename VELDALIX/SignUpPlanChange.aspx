<%@ Page Title="Change Plan" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignUpPlanChange" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <p><asp:Literal ID="ltMessage" runat="server"></asp:Literal></p>
    <table>
        <tr><td>Product</td><td><asp:DropDownList ID="ddlPlan" runat="server"></asp:DropDownList></td></tr>
        <tr><td>Current Plan</td><td><asp:TextBox ID="txtPlanName" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>No. of Returns</td><td><asp:TextBox ID="txtNoOfReturns" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>No. of Sub Users</td><td><asp:TextBox ID="txtNoOfSubUsers" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>Person Name</td><td><asp:TextBox ID="txtpersonname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>Company Name</td><td><asp:TextBox ID="txtcompanyname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>User Type</td><td><asp:RadioButton ID="rdbEmployee" runat="server" GroupName="UserType" Text="Employee" /> <asp:RadioButton ID="rdbVendor" runat="server" GroupName="UserType" Text="Vendor" Checked="true" /></td></tr>
        <tr><td>Current Keys</td><td><asp:TextBox ID="txtCurrentkey" runat="server"></asp:TextBox></td></tr>
        <tr><td>Keys After Enabling</td><td><asp:TextBox ID="txtkeyafterenabling" runat="server"></asp:TextBox></td></tr>
        <tr><td>Approved By</td><td><asp:TextBox ID="txtApprovedby" runat="server"></asp:TextBox></td></tr>
        <tr><td>Payment Mode</td><td>
            <asp:RadioButton ID="rdbCash" runat="server" GroupName="Payment" Text="Cash" Checked="true" />
            <asp:RadioButton ID="rdbCheque" runat="server" GroupName="Payment" Text="Cheque" />
            <asp:RadioButton ID="rdbNeft" runat="server" GroupName="Payment" Text="NEFT" />
            <asp:RadioButton ID="rdbNetBanking" runat="server" GroupName="Payment" Text="Net Banking" />
            <asp:RadioButton ID="rdbCreditCard" runat="server" GroupName="Payment" Text="Credit Card" /></td></tr>
        <tr><td>Cheque/DD/Transaction No</td><td><asp:TextBox ID="txtchequeno" runat="server"></asp:TextBox></td></tr>
        <tr><td>Cheque Date</td><td><asp:TextBox ID="txtChequeDate" runat="server"></asp:TextBox></td></tr>
        <tr><td>Date of Transaction</td><td><asp:TextBox ID="txtdatoftransfer" runat="server"></asp:TextBox></td></tr>
        <tr><td>Amount</td><td><asp:TextBox ID="txtamount" runat="server"></asp:TextBox></td></tr>
        <tr><td>Renew Subscription Date</td><td><asp:TextBox ID="txtRenew" runat="server"></asp:TextBox></td></tr>
        <tr><td colspan="2"><asp:Button ID="btnAdd" runat="server" Text="Save" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" /></td></tr>
    </table>
</asp:Content>
