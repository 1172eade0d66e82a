<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDProfileSubscriptions" Theme="skinfile" StyleSheetTheme="skinfile" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Profile and Subscriptions</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h3>Profile</h3>
        <p>Customer ID: <asp:Label ID="lblCustomerID" runat="server"></asp:Label></p>
        <table>
            <tr><td>Name</td><td><asp:TextBox ID="name" runat="server"></asp:TextBox></td></tr>
            <tr><td>Mobile No</td><td><asp:TextBox ID="mobileNumber" runat="server" ReadOnly="true"></asp:TextBox>
                <asp:LinkButton ID="mnVerificationStatus" runat="server" OnClick="mnVerificationStatus_Click"></asp:LinkButton>
                <asp:ImageButton ID="btnChangeMobileNo" runat="server" AlternateText="Change" OnClick="btnChangeMobileNo_Click" /></td></tr>
            <tr><td>Email</td><td><asp:TextBox ID="email" runat="server" ReadOnly="true"></asp:TextBox>
                <asp:LinkButton ID="emailVerificationStatus" runat="server" OnClick="emailVerificationStatus_Click"></asp:LinkButton>
                <asp:ImageButton ID="btnChangeEmail" runat="server" AlternateText="Change" OnClick="btnChangeEmail_Click" /></td></tr>
            <tr><td>Employee No</td><td><asp:TextBox ID="employeeNumber" runat="server"></asp:TextBox></td></tr>
            <tr><td>Designation</td><td><asp:TextBox ID="designation" runat="server"></asp:TextBox></td></tr>
            <tr><td>Department</td><td><asp:TextBox ID="department" runat="server"></asp:TextBox></td></tr>
            <tr><td colspan="2"><asp:Button ID="saveProfile" runat="server" Text="Save" OnClick="saveProfile_Click" /></td></tr>
        </table>
        <h3>Organisation</h3>
        <table>
            <tr><td>Organisation Name</td><td><asp:TextBox ID="organizationName" runat="server"></asp:TextBox></td></tr>
            <tr><td>Organisation Type</td><td><asp:TextBox ID="organizationType" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td colspan="2"><asp:Button ID="saveOrganization" runat="server" Text="Save" OnClick="saveOrganization_Click" /></td></tr>
        </table>
        <h3>Password</h3>
        <table>
            <tr><td>Old Password</td><td><asp:TextBox ID="oldPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td>New Password</td><td><asp:TextBox ID="newPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td>Confirm Password</td><td><asp:TextBox ID="confirmPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td colspan="2"><asp:Button ID="savePassword" runat="server" Text="Save" OnClick="savePassword_Click" /></td></tr>
        </table>
        <h3>Subscription</h3>
        <p>Plan: <span id="lblPlanName" runat="server"></span> (<span id="lblPlanType" runat="server"></span>, <span id="lblPlanPrice" runat="server"></span>)</p>
        <p>Status: <span id="lblSubscriptionStatus" runat="server"></span>; subscribed on <span id="lblSubscribedOn" runat="server"></span>, valid till <span id="lblValidTill" runat="server"></span></p>
        <asp:Button ID="btnChangePlan" runat="server" Text="Change Plan" OnClick="btnChangePlan_Click" />
        <asp:Button ID="btnSubscribeNow" runat="server" Text="Subscribe Now" OnClick="btnSubscribeNow_Click" />
        <asp:Button ID="btnRenewNow" runat="server" Text="Renew Now" OnClick="btnRenewNow_Click" />
        <asp:GridView ID="gvSubscribedPlan" runat="server"></asp:GridView>
        <div id="divSubscriptionHistory" runat="server">
            <asp:GridView ID="gvSubscriptionHistory" runat="server"></asp:GridView>
        </div>
    </form>
</body>
</html>
