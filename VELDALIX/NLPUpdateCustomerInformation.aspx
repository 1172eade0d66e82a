<%@ Page Language="C#" AutoEventWireup="true" Inherits="NLPUpdateCustomerInformation" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Customer Information</title>
    <script type="text/javascript">
        function updating() { alert('Customer information updated.'); }
        function updating2() { alert('Please verify your e-mail id and mobile number.'); }
        function Blankemail() { alert('Please enter e-mail id.'); }
        function wrongemail() { alert('Please enter a valid e-mail id.'); }
        function enable() { }
        function disable() { }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <asp:Timer ID="UpdateTimer" runat="server" Interval="5000" OnTick="UpdateTimer_Tick"></asp:Timer>
        <table>
            <tr><td>Company Name</td><td><asp:TextBox ID="txtCompanyname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Address</td><td><asp:TextBox ID="txtAddress" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Country</td><td><asp:TextBox ID="txtCountry" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>State</td><td><asp:TextBox ID="txtState" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>City</td><td><asp:TextBox ID="txtCity" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>First Name</td><td><asp:TextBox ID="txtFirstname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Middle Name</td><td><asp:TextBox ID="txtMiddleName" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Last Name</td><td><asp:TextBox ID="txtLastName" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Mobile No</td><td><asp:TextBox ID="txtMobileNo" runat="server" MaxLength="10" AutoPostBack="true" OnTextChanged="txtmobileno_TextChanged"></asp:TextBox>
                <asp:LinkButton ID="lnkEditMobile" runat="server" Text="Edit" OnClick="lnkEditMobile_Click"></asp:LinkButton>
                <asp:LinkButton ID="lnkmobileverification" runat="server" Text="Verify" OnClick="lnkmobileverification_Click"></asp:LinkButton>
                <asp:Image ID="imgMobile" runat="server" AlternateText="Verified" /></td></tr>
            <tr><td>Alternate No</td><td><asp:TextBox ID="txtAlternateNo" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>E-mail Id</td><td><asp:TextBox ID="txtEmailID" runat="server" AutoPostBack="true" OnTextChanged="txtemailid_TextChanged"></asp:TextBox>
                <asp:LinkButton ID="lnkEditEmail" runat="server" Text="Edit" OnClick="lnkEditEmail_Click"></asp:LinkButton>
                <asp:LinkButton ID="lnkEmailVerification" runat="server" Text="Verify" OnClick="lnkEmailVerification_Click"></asp:LinkButton>
                <asp:Image ID="imgEmail" runat="server" AlternateText="Verified" />
                <asp:Button ID="btnresendlink" runat="server" Text="Resend link" OnClick="btnresendlink_Click" /></td></tr>
            <tr><td>System Id</td><td><asp:TextBox ID="txtSystemID" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>License No</td><td><asp:TextBox ID="txtLicenseNo" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Product Name</td><td><asp:TextBox ID="txtProductname" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Verification code</td><td><asp:TextBox ID="txtauthenticationcode" runat="server"></asp:TextBox>
                <asp:LinkButton ID="lbResendCode" runat="server" Text="Resend code" OnClick="lbResendCode_Click"></asp:LinkButton>
                <asp:Button ID="btnsubmit" runat="server" Text="Submit" OnClick="btnsubmit_Click" />
                <asp:Button ID="btnback2" runat="server" Text="Back" OnClick="btnback2_Click" />
                <asp:Label ID="lblmsg" runat="server" ForeColor="Red"></asp:Label></td></tr>
            <tr><td colspan="2" align="right">
                <asp:Button ID="btnback" runat="server" Text="Back" OnClick="btnback_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="Update" Enabled="false" OnClick="btnUpdate_Click" />
                <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" />
                <asp:Button ID="btnremindmelater" runat="server" Text="Remind me later" OnClick="btnremindmelater_Click" />
            </td></tr>
        </table>
    </form>
</body>
</html>
