<%@ page language="C#" autoeventwireup="true" inherits="AdminDefault" masterpagefile="~/Admin/LoginMasterPage.master" title="" theme="skinfile" stylesheettheme="skinfile" viewstateencryptionmode="Always" enableEventValidation="false" %>
<%@ register assembly="AjaxControlToolkit" namespace="AjaxControlToolkit" tagprefix="cc1" %>

<asp:content id="Content1" contentplaceholderid="ContentPlaceHolder1" runat="Server">
    <h3>
        <asp:Image ImageUrl="../images/eXB_giff.gif" runat="server"
            Style="vertical-align: middle" />
        &nbsp;eXBOSS Login
    </h3>
    <p>
    </p>
    <table border="0" cellspacing="0" cellpadding="0" id="userInfo" class="formtbl">
        <tbody>
            <tr>
                <td style="width: 20%;">
                    Login&nbsp;Id
                </td>
                <td>:</td>
                <td>
                    <asp:textbox id="txtLoginId" runat="server"
                        class="formfields" enabletheming="False" style="width: 95%;"></asp:textbox>
                </td>
            </tr>
            <tr>
                <td colspan="3" align="right">
                    <asp:requiredfieldvalidator id="RequiredFieldValidator2"
                        runat="server" setfocusonerror="True" controltovalidate="txtLoginId" errormessage="Please Enter User Id"
                        display="None"></asp:requiredfieldvalidator>
                    <cc1:ValidatorCalloutExtender runat="server" PopupPosition="Right"
                        ID="vce" TargetControlID="RequiredFieldValidator2" />
                </td>
            </tr>
            <tr>
                <td>
                    Password
                </td>
                <td>:</td>
                <td>
                    <asp:textbox id="txtPassword" runat="server"
                        class="formfields" enabletheming="False" style="width: 95%;" textmode="Password"></asp:textbox>
                </td>
            </tr>
            <tr style="height: 10px">
                <td colspan="3" align="right">
                    <asp:requiredfieldvalidator id="RequiredFieldValidator3"
                        runat="server" setfocusonerror="True" controltovalidate="txtPassword" errormessage="Please Enter Password"
                        display="None"></asp:requiredfieldvalidator>
                    <cc1:ValidatorCalloutExtender runat="server" PopupPosition="Right"
                        ID="ValidatorCalloutExtender2" TargetControlID="RequiredFieldValidator3" />
                    <asp:label id="lblMessage" runat="server" forecolor="Red"></asp:label>
                </td>
            </tr>
            <tr>
                <td colspan="3" style="text-align: right">
                    <asp:linkbutton skinid="Btnbootstrap" ID="btnSubmit" type="submit"
                        runat="server" CssClass="btn btn-info" OnClick="btnSubmit_Click">
                                <i class="icon-ok icon-white"></i>
                                Login
                                <asp:ImageButton ID="btnsubmitimg" runat="server" Height="0px" Width="0px"
                                    value="" OnClick="btnSubmit_Click" />
                        </asp:linkbutton>
                </td>
            </tr>
        </tbody>
    </table>
</asp:content>
