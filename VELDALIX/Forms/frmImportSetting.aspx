<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmImportSetting"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
        <tr>
            <td valign="top" width="24" align="left"><img border="0" src="../images/icon_info.gif" alt='' /></td>
            <td align="left"><asp:Literal ID="ltMessage" runat="server" /></td>
        </tr>
    </table>
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px" id="tbMain">
        <tr>
            <td align="left" colspan="2" class="heading"><asp:Literal ID="ltTitle" runat="server" Text="Import Setting" /></td>
        </tr>
        <tr id="trBackup" runat="server">
            <td colspan="2" align="left" style="width: 100%">
                <table width="100%">
                    <tr>
                        <td align="right" style="width: 30%">Server Name/IP Address</td>
                        <td align="left">
                            <asp:TextBox ID="txtServerName" runat="server" ValidationGroup="RFV" CssClass="formfields" />
                            <asp:RequiredFieldValidator ID="rfvServerName" runat="server" ControlToValidate="txtServerName" Display="None"
                                ValidationGroup="RFV" ErrorMessage="Please Enter Server Name/IP Address" SetFocusOnError="true" />
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="rfvServerName" />
                        </td>
                    </tr>
                    <tr>
                        <td align="right">User Name</td>
                        <td align="left"><asp:TextBox ID="txtUserName" runat="server" ValidationGroup="RFV" CssClass="formfields" /></td>
                    </tr>
                    <tr>
                        <td align="right">Password</td>
                        <td align="left"><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" ValidationGroup="RFV" CssClass="formfields" /></td>
                    </tr>
                    <tr>
                        <td align="right">Port</td>
                        <td align="left"><asp:TextBox ID="txtPort" runat="server" ValidationGroup="RFV" CssClass="formfields" /></td>
                    </tr>
                    <tr>
                        <td align="right">Database Name</td>
                        <td align="left">
                            <asp:TextBox ID="txtDatabaseName" runat="server" ValidationGroup="RFV" CssClass="formfields" />
                            <asp:RequiredFieldValidator ID="rfvDatabaseName" runat="server" ControlToValidate="txtDatabaseName" Display="None"
                                ValidationGroup="RFV" ErrorMessage="Please Enter Database Name" SetFocusOnError="true" />
                            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="rfvDatabaseName" />
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2" align="center">
                            <asp:Button ID="btnSave" runat="server" Text="Next" ValidationGroup="RFV" OnClick="btnSave_Click" />
                            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
    </table>
</asp:Content>
