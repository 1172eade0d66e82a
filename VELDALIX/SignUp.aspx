<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignUp" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<%@ Register Assembly="MSCaptcha" Namespace="MSCaptcha" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function Confirm() { document.getElementById("divOtp").style.display = "block"; }
        function Confirm1() { document.getElementById("divEmailSent").style.display = "block"; }
        function Reset() { }
        function Redirect() { window.location = "Thankyou.aspx"; }
    </script>
    <asp:HiddenField ID="hdnIsEmail" runat="server" />
    <asp:HiddenField ID="hdnIsMobile" runat="server" />
    <asp:HiddenField ID="hdnUserEmail" runat="server" />
    <asp:HiddenField ID="hdnUserMobile" runat="server" />
    <asp:HiddenField ID="hdnCompanyIDAvbl" runat="server" />
    <asp:HiddenField ID="hdnKeyValue" runat="server" />
    <asp:Timer ID="UpdateTimer" runat="server" Interval="5000" OnTick="UpdateTimer_Tick" />
    <table id="tbStep" runat="server"><tr><td>Step 1: verify e-mail and mobile &nbsp; Step 2: firm details</td></tr></table>
    <asp:Label ID="lblMain" runat="server"></asp:Label>
    <asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
    <div id="divverify" runat="server">
        <table>
            <tr><td>Email ID</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox>
                <asp:LinkButton ID="lnkbtnVerifyEmail" runat="server" OnClick="lnkbtnVerifyEmail_Click">Verify</asp:LinkButton>
                <asp:Image ID="imgEmail" runat="server" ImageUrl="~/Images/right.png" style="display:none" /></td></tr>
            <tr id="trEmail" runat="server"><td colspan="2"><asp:Label ID="lblIsEmailId" runat="server"></asp:Label></td></tr>
            <tr><td>Mobile No.</td><td><asp:TextBox ID="txtMobile" runat="server" MaxLength="10"></asp:TextBox>
                <asp:LinkButton ID="lnkbtnVerifymobile" runat="server" OnClick="lnkbtnVerifymobile_Click">Verify</asp:LinkButton>
                <asp:Image ID="imgMobile" runat="server" ImageUrl="~/Images/right.png" style="display:none" /></td></tr>
            <tr id="trMobile" runat="server"><td colspan="2"><asp:Label ID="lblIsmobileNo" runat="server"></asp:Label></td></tr>
            <tr><td colspan="2">
                <asp:Button ID="btnVerify" runat="server" Text="Verify" OnClick="btnVerify_Click" />
                <asp:Button ID="btnNext" runat="server" Text="Next" Visible="false" OnClick="btnNext_Click" />
                <asp:Button ID="btnLogin" runat="server" Text="Login" Visible="false" PostBackUrl="~/Login.aspx" /></td></tr>
        </table>
        <div id="divOtp" style="display:none">
            Enter the code sent to your mobile: <asp:TextBox ID="txtauthenticationcode" runat="server" MaxLength="4"></asp:TextBox>
            <asp:Button ID="btnsubmit" runat="server" Text="Submit" OnClick="btnsubmit_Click" />
            <asp:Button ID="btnback" runat="server" Text="Back" OnClick="btnback_Click" />
            <asp:LinkButton ID="lbResendCode" runat="server" OnClick="lbResendCode_Click">Resend code</asp:LinkButton>
            <asp:Label ID="lblmsg" runat="server"></asp:Label>
        </div>
        <div id="divEmailSent" style="display:none">
            A verification link has been sent to your e-mail.
            <asp:Button ID="btnResendlink" runat="server" Text="Resend link" OnClick="btnResendlink_Click" />
            <asp:Button ID="btnBackEmail" runat="server" Text="Back" OnClick="btnBackEmail_Click" />
        </div>
    </div>
    <div id="divselect" runat="server" style="display:none">
        <asp:GridView ID="gridselect" runat="server" AutoGenerateColumns="false" OnRowCommand="gridselect_RowCommand">
            <Columns>
                <asp:TemplateField HeaderText="Company"><ItemTemplate><%# Eval("CompanyName") %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Email ID"><ItemTemplate><asp:Label ID="lblEmailID" runat="server" Text='<%# Eval("EmailID") %>'></asp:Label></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="Mobile No."><ItemTemplate><asp:Label ID="lblMobileNo" runat="server" Text='<%# Eval("MobileNo") %>'></asp:Label></ItemTemplate></asp:TemplateField>
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="lnkbtnSelect" runat="server" CommandName="select" CommandArgument='<%# Eval("CompanyUserId") + "," + Eval("PersonID") %>' OnClick="lnkbtnSelect_Click">Select</asp:LinkButton></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnBackMain" runat="server" Text="Back" OnClick="btnBackMain_Click" />
    </div>
    <div id="divdata" runat="server" style="display:none">
        <table>
            <tr><td>Company Name</td><td><asp:TextBox ID="txtCompanyName" runat="server"></asp:TextBox></td></tr>
            <tr><td>Company ID</td><td><asp:TextBox ID="txtCompanyId" runat="server" MaxLength="10" AutoPostBack="true" OnTextChanged="txtCompanyId_TextChanged"></asp:TextBox>
                <asp:LinkButton ID="lbkbtnCheckComanyId" runat="server" OnClick="lbkbtnCheckComanyId_Click">Check availability</asp:LinkButton></td></tr>
            <tr id="trCheck" runat="server"><td colspan="2"><asp:Label ID="lblAvailable" runat="server"></asp:Label></td></tr>
            <tr><td>Name</td><td><asp:DropDownList ID="ddlTitle" runat="server"><asp:ListItem Value="0">Select</asp:ListItem><asp:ListItem Value="1">Mr.</asp:ListItem><asp:ListItem Value="2">Ms.</asp:ListItem><asp:ListItem Value="3">Dr.</asp:ListItem></asp:DropDownList>
                <asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox> <asp:TextBox ID="txtLastName" runat="server"></asp:TextBox></td></tr>
            <tr><td>Mobile No.</td><td><asp:TextBox ID="txtmobile2" runat="server"></asp:TextBox></td></tr>
            <tr><td>Email ID</td><td><asp:TextBox ID="txtEmail2" runat="server"></asp:TextBox></td></tr>
            <tr><td>Office No.</td><td><asp:TextBox ID="txtOfficeNo" runat="server"></asp:TextBox></td></tr>
            <tr><td>Building No.</td><td><asp:TextBox ID="txtBuildingNo" runat="server"></asp:TextBox></td></tr>
            <tr><td>Building Name</td><td><asp:TextBox ID="txtBuildingName" runat="server"></asp:TextBox></td></tr>
            <tr><td>Area</td><td><asp:TextBox ID="txtArea" runat="server"></asp:TextBox></td></tr>
            <tr><td>Country</td><td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged"></asp:DropDownList>
                <asp:TextBox ID="txtCountryCode" runat="server" Width="40px"></asp:TextBox></td></tr>
            <tr><td>State</td><td><asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged"></asp:DropDownList></td></tr>
            <tr><td>City</td><td><asp:DropDownList ID="ddlCity" runat="server"></asp:DropDownList></td></tr>
            <tr><td>PIN</td><td><asp:TextBox ID="txtPin" runat="server" MaxLength="6"></asp:TextBox>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPin" Display="None" ErrorMessage="Please enter a 6-digit PIN" ValidationGroup="VG"></asp:RegularExpressionValidator>
                <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender20" runat="server" TargetControlID="RegularExpressionValidator2"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
            <tr><td>Phone</td><td><asp:TextBox ID="txtStdCode" runat="server" Width="50px"></asp:TextBox> <asp:TextBox ID="txtPhoneNo" runat="server"></asp:TextBox></td></tr>
            <tr><td>User Name</td><td><asp:TextBox ID="txtUserName" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
            <tr><td>Password</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
            <tr><td>Confirm Password</td><td><asp:TextBox ID="txtConfirmPass" runat="server" TextMode="Password"></asp:TextBox>
                <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtConfirmPass" ControlToCompare="txtPassword" Display="Dynamic" ErrorMessage="Passwords do not match" ValidationGroup="VG"></asp:CompareValidator></td></tr>
            <tr><td>Security Question</td><td><asp:DropDownList ID="ddlSecreatQuestion" runat="server"></asp:DropDownList></td></tr>
            <tr><td>Answer</td><td><asp:TextBox ID="txtAnswer" runat="server"></asp:TextBox></td></tr>
            <tr><td></td><td><cc1:CaptchaControl ID="ccJoin" runat="server" CaptchaHeight="40" CaptchaWidth="190" CaptchaLength="5" CaptchaMinTimeout="5" CaptchaMaxTimeout="240" />
                <asp:LinkButton ID="btnTrydifferentCode" runat="server" OnClick="btnTrydifferentCode_Click">Refresh</asp:LinkButton></td></tr>
            <tr><td>Verification Code</td><td><asp:TextBox ID="txtVerify" runat="server" MaxLength="5"></asp:TextBox></td></tr>
            <tr id="trcheckterms" runat="server"><td colspan="2"><asp:CheckBox ID="chkTermsConditions" runat="server" Text="I accept the Terms and Conditions" /></td></tr>
            <tr><td colspan="2">
                <asp:Button ID="btnsave" runat="server" Text="Sign Up" ValidationGroup="VG" OnClick="btnsave_Click" />
                <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" /></td></tr>
        </table>
    </div>
</asp:Content>
