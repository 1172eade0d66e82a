<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Enquiry" EnableTheming="false" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<%@ Register Assembly="MSCaptcha" Namespace="MSCaptcha" TagPrefix="cc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script src="Jquery/j18.js" type="text/javascript"></script>
    <script type="text/javascript">
        function submitOnce() { return typeof (Page_ClientValidate) != 'function' || Page_ClientValidate('VG'); }
        function Reset() { document.getElementById('<%= txtVerify.ClientID %>').value = ''; }
    </script>
    <asp:UpdatePanel ID="EnquiryUP" runat="server">
        <ContentTemplate>
            <table>
                <tr>
                    <td>
                        <asp:TextBox ID="name" runat="server" type="text" name="name" Width="80%"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter Your Name" ControlToValidate="name" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator1"></ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:TextBox ID="comName" runat="server" type="text" name="comName" Width="80%"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:TextBox ID="phone" runat="server" type="text" name="phone" MaxLength="11" Width="80%"></asp:TextBox>
                        <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="phone" FilterType="Numbers"></ajaxToolkit:FilteredTextBoxExtender>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter Contact Number" ControlToValidate="phone" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator2"></ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:TextBox ID="email" runat="server" type="text" name="email" Width="80%"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" Display="None" ErrorMessage="Please enter Email" ControlToValidate="email" SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator3"></ajaxToolkit:ValidatorCalloutExtender>
                        <asp:RegularExpressionValidator ID="regexpName" runat="server" ErrorMessage="Please Enter valid Mail Id !" SetFocusOnError="true" ControlToValidate="email" ValidationGroup="VG" ValidationExpression="^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$" Display="None"></asp:RegularExpressionValidator>
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" PopupPosition="Left" TargetControlID="regexpName"></ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:TextBox ID="Address" runat="server" name="Address" TextMode="MultiLine" Rows="3" Width="80%"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td>
                        <cc1:CaptchaControl ID="ccJoin" runat="server" CaptchaHeight="40" CaptchaWidth="190" CaptchaLength="5" CaptchaFontWarping="None" BackColor="White" CaptchaMinTimeout="5" CaptchaMaxTimeout="240" Width="191px" />
                    </td>
                    <td>
                        <asp:LinkButton ID="btnTrydifferentCode" runat="server" CausesValidation="false" Style="text-align: left">Refresh</asp:LinkButton>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:TextBox ID="txtVerify" runat="server" MaxLength="5"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" Display="None" ErrorMessage="Please Enter Verification Code" ControlToValidate="txtVerify" SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                        <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" TargetControlID="RequiredFieldValidator13"></ajaxToolkit:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:UpdateProgress ID="UpdProgress" runat="server" AssociatedUpdatePanelID="EnquiryUP" DisplayAfter="1">
                            <ProgressTemplate>
                                <asp:Image ID="imgprogress" runat="server" ImageUrl="Images/Vista.gif" Style="margin-left: 150px;" />
                            </ProgressTemplate>
                        </asp:UpdateProgress>
                    </td>
                    <td>
                        <asp:Button ID="btnsave" runat="server" SkinID="BtnNew" Text="Submit" ValidationGroup="VG" OnClientClick="return submitOnce()" OnClick="btnsave_Click" />
                        &nbsp;&nbsp;&nbsp;&nbsp;
                        <asp:Button ID="btnCancel" runat="server" SkinID="BtnNew" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
