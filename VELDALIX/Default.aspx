<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPageI.master" AutoEventWireup="true" Inherits="_Default" EnableEventValidation="false" StylesheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // _Default's callback: "login" or "already", company id, user id and password joined by U+251C (_Default.RaiseCallbackEvent).
        // The company id is the one FillForm put in when the company row is hidden.
        function defaultField(id) { return document.querySelector('[id$="' + id + '"]'); }
        function defaultLogin(action) {
            var company = defaultField('txtCompanyId') ? defaultField('txtCompanyId').value : '<%= HttpUtility.JavaScriptStringEncode(txtCompanyId.Text) %>';
            var arg = [action, company, defaultField('txtLoginId').value, defaultField('txtPassword').value].join('\u251c');
            WebForm_DoCallback('__Page', arg, showResult, action, showResult, false);
            return false;
        }
        function showResult(result) {
            if (result == 'true') { window.location.href = 'Forms/main.htm'; return; }
            if (result == 'already' && confirm('This user is already logged in. Close that session and log in here?')) { defaultLogin('already'); return; }
            defaultField('lblMessage').innerHTML = result == 'invalid' ? 'Invalid Company Id, User Id or Password' : result == 'Failed' ? 'Too many failed attempts: try again after 30 minutes' : '';
        }
    </script>
    <div class="innerbox" style="margin: 0 auto; width: 474px">
        <table style="width: 100%" cellspacing="0" cellpadding="2" border="0" align="center">
            <tr id="trCompany" runat="server">
                <td>Company Id</td>
                <td><asp:TextBox ID="txtCompanyId" runat="server" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox></td>
            </tr>
            <tr id="tr1" runat="server"><td colspan="2"></td></tr>
            <tr>
                <td>User Id</td>
                <td><asp:TextBox ID="txtLoginId" runat="server" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Password</td>
                <td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" autocomplete="off" class="formfields" EnableTheming="false" Style="width: 95%;"></asp:TextBox></td>
            </tr>
            <tr>
                <td colspan="2"><asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label></td>
            </tr>
            <tr>
                <td>IP: <asp:Literal ID="ltipaddress" runat="server"></asp:Literal></td>
                <td style="text-align: right">
                    <asp:LinkButton ID="lnkbtnForgetPass" runat="server" Text="Forgot Password?" CausesValidation="false" OnClick="lnkbtnForgetPass_Click"></asp:LinkButton>
                    <asp:Button ID="btnSignUp" runat="server" Text="Sign Up" CausesValidation="false" OnClick="btnSignUp_Click" />
                    <asp:LinkButton ID="lnkbtnFreeTrail" runat="server" Text="Free Trial" CausesValidation="false" OnClick="lnkbtnFreeTrail_Click"></asp:LinkButton>
                    <input type="button" id="btnSubmit" value="Login" onclick="return defaultLogin('login');" />
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
