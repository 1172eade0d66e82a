<%@ Page EnableEventValidation="false" Title="" Language="C#" ViewStateEncryptionMode="Always" MasterPageFile="~/MasterPageI.master" AutoEventWireup="true" Inherits="Login" EnableViewState="true" StylesheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">

    <script language="javascript" type="text/javascript">
        var isSDWorkFlow = <%= clsIMS2SD.isSDWorkFlow.ToString().ToLower() %>;

        function checkhfValue() {
            // Access the checkbox using its client-side ID
            var chkRememberMe = document.getElementById('<%= chkRememberMe.ClientID %>');

            // Set the value based on the checkbox state
            var hfValue = document.getElementById('<%= chkRememberMe.ClientID %>');
            hfValue.value = chkRememberMe.checked ? "1" : "0";

            // Return true unconditionally, as checkbox selection is not mandatory
            var login = document.getElementById('<%= btnSubmit.ClientID %>');
            login.onclick = function () {setTimeout(function () {login.disabled = true;}, 0);};
            return true;
        }

        function togglePasswordVisibility() {
            var passwordInput = document.getElementById('<%= txtPassword.ClientID %>');
            var toggleIcon = document.getElementById('togglePassword');

            if (passwordInput.type === "password") {
                passwordInput.type = "text";
                toggleIcon.src = '<%= this.ResolveUrl("~/Images/eye1.jpg") %>'; // No need for escaping
            } else {
            passwordInput.type = "password";
                toggleIcon.src = '<%= this.ResolveUrl("~/Images/eye.jpg") %>';
            }
        }

    </script>
    <script src="Script/Login.js" type="text/javascript"></script>

    <div class="innerbox" style="margin: 0 auto; width: 474px; height: 310px">
        <table style="width: 100%; height:100%" cellspacing="0" cellpadding="2" border="0" align="center">
            <tr>
                <td style="width: 100%; color:maroon" align="center">
                    <span style="white-space: nowrap">
                        <asp:Image ID="compType" runat="server" ImageUrl="images/eXB_giff.gif" style="vertical-align: middle" />
                        <asp:Literal ID="lblLoginId" runat="server"></asp:Literal>
                    </span>
                </td>
                <td>
                    <asp:TextBox class="formfields" ID="txtLoginId" style="width: 95%;" EnableTheming="false" runat="server"></asp:TextBox>
                </td>
            </tr>
            <tr>
                <td colspan="3" align="right">
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" ControlToValidate="txtLoginId" Display="None" ErrorMessage="Please Enter User Id"
                        SetFocusOnError="True" ValidationGroup="LoginGroup" ForeColor="Red" runat="server"></asp:RequiredFieldValidator>
                    <ajax:ValidatorCalloutExtender ID="vce" PopupPosition="Right" TargetControlID="RequiredFieldValidator2" runat="server"></ajax:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td align="center">
                    <span style="white-space: nowrap">
                      <asp:Literal ID="lblPassword" runat="server"></asp:Literal>
                  </span>
                </td>
                <td style="display: flex; justify-content: flex-end; align-items: center;">
                    <asp:TextBox ID="txtPassword" style="width: 95%;" autocomplete="off" class="formfields" EnableTheming="false" TextMode="Password" runat="server"></asp:TextBox>
                    <img id="togglePassword" src="<%= this.ResolveUrl("~/Images/eye.jpg") %>" alt="Toggle Password Visibility" onclick="togglePasswordVisibility()" style="cursor: pointer; height: 20px; width: 20px; display: <%# clsIMS2SD.isSDWorkFlow ? "inline-block" : "none" %>;" />
                </td>
            </tr>
            <tr style="height: 5px">
                <td colspan="3" align="right">
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" ControlToValidate="txtPassword" Display="None" ErrorMessage="Please Enter Password"
                        SetFocusOnError="True" ValidationGroup="LoginGroup" ForeColor="Red" runat="server"></asp:RequiredFieldValidator>
                    <ajax:ValidatorCalloutExtender PopupPosition="Right" ID="ValidatorCalloutExtender2" TargetControlID="RequiredFieldValidator3" runat="server"></ajax:ValidatorCalloutExtender>
                    <asp:Label ID="lblMessage" ForeColor="Red" runat="server"></asp:Label>
                </td>
            </tr>
            <tr id="chkRememberMeRow" runat="server" style="height: 5px">
                <td></td>
                <td></td>
                <td>
                    <asp:CheckBox ID="chkRememberMe" Text="Remember Me" EnableViewState="true" style="margin-top: -5px; margin-bottom: 10px;" runat="server" ></asp:CheckBox>
                </td>
            </tr>
            <tr id="LoginRow" runat="server">
                <td colspan="2"></td>
                <td style="text-align: right; padding-top: 10px;">
                    <div style="display: flex; justify-content: flex-end; width: 96%; padding-right: 5px;">
                        <asp:HiddenField ID="hfvalue" runat="server" />                                
                        <span style="white-space: nowrap;">
                            <asp:Label ID="lblDontHaveAccount" Text="Don't have an account?" Visible="false" runat="server"></asp:Label>
                            <asp:Button ID="btnSignUp" Text="Sign Up" Visible="false" style="margin-top: 5px;" OnClick="btnSignUp_Click" runat="server" />
                            <asp:Button ID="btnForgotPassword" Text="Forgot Password?" Visible="false" style="margin-top: 10px;" OnClick="btnForgotPassword_Click" runat="server" />
                            &nbsp;
                        </span>
                            <asp:Button ID="btnSubmit" Text="Login" OnClientClick="return checkhfValue();" ValidationGroup="LoginGroup" runat="server" />            
                    </div>
                </td>
            </tr>
            
           <tr id="profileRow" runat="server">
                <td colspan="3" style="text-align: center">
                    <asp:Button ID="ProfileSubs" Text="Show Profile" PostBackUrl="~/SDProfileSubscriptions.aspx" style="margin-top: 10px;" Visible="false" runat="server" />
                </td>
            </tr>

            <tr style="height: 5px">
                <td colspan="3">
                    <asp:LinkButton ID="Registration" runat="server" Text="" CausesValidation="False" OnClick="Registration_Click"></asp:LinkButton>
                    <asp:LinkButton ID="changePlan" runat="server" Text="Change Plan" CausesValidation="False" OnClick="changePlan_Click"></asp:LinkButton>
                    <asp:LinkButton ID="subscribeNow" runat="server" Text="Subscribe Now" CausesValidation="False" OnClick="subscribeNow_Click"></asp:LinkButton>
                    <asp:LinkButton ID="renewNow" runat="server" Text="Renew Now" CausesValidation="False" OnClick="renewNow_Click"></asp:LinkButton>
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
