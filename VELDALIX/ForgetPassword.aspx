<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true"
    Inherits="frmForgetPassword" EnableEventValidation="false"
    Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<%@ Register Assembly="MSCaptcha" Namespace="MSCaptcha" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script src="Jquery/j18.js" type="text/javascript"></script>
    <script type="text/javascript">
        $(document).ready(
                        function () {
                            $("#<%= txtEmail.ClientID %>").blur(
                            function () {
                                document.getElementById("<%= txtEmail.ClientID %>").value = document.getElementById("<%= txtEmail.ClientID %>").value.toLowerCase();
                                return true;
                            });
                        });
    
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <table width="100%" cellpadding="2" cellspacing="2">
                <tr>
                    <td colspan="4" align="center">
                        <asp:Label ID="Label1" runat="server" Text="Forgot Password"></asp:Label> &nbsp;&nbsp;&nbsp;
                            <asp:UpdateProgress ID="UpdProgress" runat="server" AssociatedUpdatePanelID="UpdatePanel1" DisplayAfter="1">
                                <ProgressTemplate>
                                    <asp:Image ID="imgprogress" runat="server" ImageUrl="~/Images/progress.gif" Style="margin-left: 200px;" />
                                    Please wait...
                                </ProgressTemplate>
                            </asp:UpdateProgress>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="4" align="center">
                            <asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td align="right">Company ID</td>
                    <td colspan="3">
                        <asp:TextBox ID="txtCompanyId" runat="server" CssClass="textbox" MaxLength="10"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" Display="None"
                                ErrorMessage="Please Enter Company ID" ControlToValidate="txtCompanyId" SetFocusOnError="true"
                                ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server"
                                TargetControlID="RequiredFieldValidator2">
                            </ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td align="right">Email</td>
                    <td colspan="3">
                        <asp:TextBox ID="txtEmail" runat="server" CssClass="textbox"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" Display="None"
                                ErrorMessage="Please Enter Email" ControlToValidate="txtEmail" SetFocusOnError="true"
                                ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server"
                                TargetControlID="RequiredFieldValidator10">
                            </ajaxToolkit:ValidatorCalloutExtender>
                            <asp:RegularExpressionValidator ID="regexpName" runat="server" ErrorMessage="Please Enter Correct Email Address!."
                                SetFocusOnError="true" ControlToValidate="txtEmail" ValidationGroup="VG"
                                ValidationExpression="^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"
                                Display="None"></asp:RegularExpressionValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender19" runat="server"
                                TargetControlID="regexpName">
                            </ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td align="right">User Name</td>
                    <td colspan="3">
                        <asp:TextBox ID="txtUserName" runat="server" Enabled="false" CssClass="textbox" MaxLength="20"
                            Text="Administrator" ReadOnly="true"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td align="right">Security Question</td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlSecreatQuestion" runat="server" Width="285px">
                        </asp:DropDownList>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="ddlSecreatQuestion"
                                ValidationGroup="VG" Display="None" ErrorMessage="Please select security question"
                                SetFocusOnError="true" InitialValue="0"></asp:RequiredFieldValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server"
                                TargetControlID="RequiredFieldValidator7" PopupPosition="Right">
                            </ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td align="right">Answer</td>
                    <td colspan="3">
                        <asp:TextBox ID="txtAnswer" runat="server" MaxLength="50"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" Display="None"
                                ErrorMessage="Please Give Answer of above question" ControlToValidate="txtAnswer"
                                SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server"
                                TargetControlID="RequiredFieldValidator11">
                            </ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td colspan="3">
                        <table>
                            <tr>
                                <td>
                                    <cc1:CaptchaControl ID="ccJoin" runat="server" CaptchaHeight="40" CaptchaWidth="190"
                                        CaptchaLength="5" CaptchaFontWarping="None" BackColor="White" CaptchaMinTimeout="5"
                                        CaptchaMaxTimeout="240" Width="191px" />
                                    </td>
                                    <td>
                                        <asp:LinkButton ID="btnTrydifferentCode" runat="server" Style="text-align: left">Refresh</asp:LinkButton>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
                <tr>
                    <td align="right">Verification Code</td>
                    <td colspan="3">
                        <asp:TextBox ID="txtVerify" runat="server" MaxLength="5"></asp:TextBox>
                            <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" Display="None"
                                ErrorMessage="Please Enter Verification Code" ControlToValidate="txtVerify"
                                SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server"
                                TargetControlID="RequiredFieldValidator13">
                            </ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4" align="center">
                        <asp:Button ID="btnsave" runat="server" SkinID="BtnNew" Text="Submit" ValidationGroup="VG"
                            OnClick="btnsave_Click" />
                            <asp:Button ID="btnCancel" runat="server" SkinID="BtnNew" Text="Cancel" CausesValidation="false"
                                OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
