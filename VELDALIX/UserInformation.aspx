<%@ Page Title="User Information" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="UserInformation" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:ImageButton ID="imgBack" runat="server" AlternateText="Back" PostBackUrl="~/SignUpSubscriberManager.aspx" />
    <table id="tbLogin" runat="server">
        <tr id="tblMessage" runat="server"><td colspan="2"><asp:Literal ID="ltMessage" runat="server"></asp:Literal></td></tr>
        <tr><td>User Name / Email Id</td><td><asp:Literal ID="ltUserName_EmailId" runat="server"></asp:Literal></td></tr>
        <tr><td>Company Name</td><td><asp:Literal ID="ltCompanyname" runat="server"></asp:Literal></td></tr>
        <tr><td>First Name</td><td><asp:Literal ID="ltFirstName" runat="server"></asp:Literal></td></tr>
        <tr><td>Last Name</td><td><asp:Literal ID="ltLastName" runat="server"></asp:Literal></td></tr>
        <tr><td>Office No</td><td><asp:Literal ID="ltOfficeNo" runat="server"></asp:Literal></td></tr>
        <tr><td>Building No</td><td><asp:Literal ID="ltBuildingNo" runat="server"></asp:Literal></td></tr>
        <tr><td>Building Name</td><td><asp:Literal ID="ltBuildingName" runat="server"></asp:Literal></td></tr>
        <tr><td>Area</td><td><asp:Literal ID="ltArea" runat="server"></asp:Literal></td></tr>
        <tr><td>City</td><td><asp:Literal ID="ltCity" runat="server"></asp:Literal></td></tr>
        <tr><td>State</td><td><asp:Literal ID="ltState" runat="server"></asp:Literal></td></tr>
        <tr><td>Pin Code</td><td><asp:Literal ID="ltPinCode" runat="server"></asp:Literal></td></tr>
        <tr><td>Plan Name</td><td><asp:Literal ID="ltPlanName" runat="server"></asp:Literal></td></tr>
        <tr><td>Subscription Type</td><td><asp:Literal ID="ltSubscriptionType" runat="server"></asp:Literal></td></tr>
        <tr><td>Subscription Status</td><td><asp:Literal ID="ltSubcriptionStatus" runat="server"></asp:Literal></td></tr>
        <tr><td>Valid Till</td><td><asp:Literal ID="ltValidDate" runat="server"></asp:Literal></td></tr>
        <tr><td>Account Created By</td><td><asp:Literal ID="ltAccountCreatedBy" runat="server"></asp:Literal></td></tr>
        <tr><td>Date Of Creation</td><td><asp:Literal ID="ltDateOfCreation" runat="server"></asp:Literal></td></tr>
    </table>
</asp:Content>
