<%@ Page Language="C#" AutoEventWireup="true" Inherits="AppLogin" EnableEventValidation="false" StylesheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>dalsaNex</title>
    <script type="text/javascript">
        // The launcher's login: "login" or "already", company id, user id and password joined by U+251C (AppLogin.RaiseCallbackEvent).
        function appField(id) { return document.querySelector('[id$="' + id + '"]'); }
        function appLogin(action) {
            var arg = [action, appField('txtCompanyId').value, appField('txtLoginId').value, appField('txtPassword').value].join('\u251c');
            WebForm_DoCallback('__Page', arg, showResult, action, showResult, false);
            return false;
        }
        function showResult(result) {
            if (result == 'true') { window.location.href = 'Forms/main.htm'; return; }
            if (result == 'already' && confirm('This user is already logged in. Close that session and log in here?')) { appLogin('already'); return; }
            appField('lblMessage').innerHTML = result == 'invalid' ? 'Invalid User Id or Password' : '';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <asp:UpdatePanel ID="UpdateP" runat="server">
            <ContentTemplate>
                <table>
                    <tr id="trCompany" runat="server">
                        <td>Company Id</td>
                        <td><asp:TextBox ID="txtCompanyId" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCompanyId" Display="None" ErrorMessage="Please Enter Company Id"></asp:RequiredFieldValidator>
                            <ajax:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator1"></ajax:ValidatorCalloutExtender></td>
                    </tr>
                    <tr id="tr1" runat="server">
                        <td>User Id</td>
                        <td><asp:TextBox ID="txtLoginId" runat="server"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLoginId" Display="None" ErrorMessage="Please Enter User Id"></asp:RequiredFieldValidator>
                            <ajax:ValidatorCalloutExtender ID="vce" runat="server" TargetControlID="RequiredFieldValidator2"></ajax:ValidatorCalloutExtender></td>
                    </tr>
                    <tr>
                        <td>Password</td>
                        <td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtPassword" Display="None" ErrorMessage="Please Enter Password"></asp:RequiredFieldValidator>
                            <ajax:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator3"></ajax:ValidatorCalloutExtender></td>
                    </tr>
                    <tr>
                        <td colspan="2"><asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
                            <asp:HiddenField ID="hfvalue" runat="server" />
                            <asp:Button ID="btnSubmit" runat="server" Text="Login" OnClientClick="return appLogin('login');" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
