<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Forms/MasterPage.master" Inherits="Forms_FrmMailConfigration" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" Title=""
    EnableTheming="true" EnableViewState="True" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc2" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
<asp:UpdatePanel ID="up1" runat="server">
        <ContentTemplate>
            <div class="main-container">
                <table id="table1" border="0" cellpadding="0" cellspacing="0" width="100%">
                    <tr>
                        <td class="stylephysicalfunction" align="left" style="width: 100%">
                            <asp:Label ID="Label1" runat="server" Text="Email Configuration ">
                            </asp:Label>
                        </td>
                    </tr>
                   


                    <tr>
                    
                    <td colspan="2">
                    
                    <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                                <tr>
                                    <td valign="middle" width="16" align="left">
                                        <img id="imgShowMessage" runat="server" border="0" src="../Images/icon_info.gif"
                                            alt="" />
                                    </td>
                                    <td align="left">
                                        &nbsp;&nbsp;
                                        <asp:Label ID="lblAvailable" runat="server" ForeColor="Red" Text=""></asp:Label>
                                    </td>
                                </tr>
                            </table>
                    <table id="Table2" border="0" cellpadding="0" cellspacing="1" class="control-group-single-res">
                        <tr>
                            <td>
                                <span class="control-label-left">Display Name&nbsp;&nbsp;<span class="mandatory">*</span></span>
                                <span class="control-value">
                                    <asp:TextBox ID="txtDisplayname" runat="server" ValidationGroup="RFV" MaxLength="75"
                                        CssClass="formfields"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" ControlToValidate="txtDisplayname" 
                                        Display="None" runat="server" ValidationGroup="RFV" ErrorMessage="Enter Display Name" SetFocusOnError="True">
                                    </asp:RequiredFieldValidator>
                                    <cc2:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" TargetControlID="RequiredFieldValidator1" runat="server">
                                    </cc2:ValidatorCalloutExtender>
                                </span></td>
                            <td>
                                <span class="control-label-left">E-Mail Address&nbsp;&nbsp;<span class="mandatory">*</span></span>
                                <span class="control-value">
                                    <asp:TextBox ID="txtEmailAddress" runat="server" ValidationGroup="RFV" MaxLength="75"
                                        CssClass="formfields"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" ControlToValidate="txtEmailAddress" Display="None" runat="server"
                                        ValidationGroup="RFV" ErrorMessage="Enter eMail Address " SetFocusOnError="True">
                                    </asp:RequiredFieldValidator>
                                    <cc2:ValidatorCalloutExtender ID="ValidatorCalloutExtender19" TargetControlID="RequiredFieldValidator2" runat="server">
                                    </cc2:ValidatorCalloutExtender>
                                    <asp:RegularExpressionValidator ID="regexpName" runat="server" ErrorMessage="Invalid Email Id." SetFocusOnError="True"
                                        ControlToValidate="txtEmailAddress" ValidationGroup="RFV" 
                            ValidationExpression="^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$"
                                        Display="None"></asp:RegularExpressionValidator>
                                        <cc2:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" TargetControlID="regexpName" runat="server">
                                    </cc2:ValidatorCalloutExtender>
                                </span></td>
                        </tr>
                        <tr>
                            <td>
                                <span class="control-label-left">Outgoing Mail Server&nbsp;&nbsp;<span class="mandatory">*</span></span>
                                <span class="control-value">
                                    <asp:TextBox ID="TxtIncomeMailServer" runat="server" ValidationGroup="RFV"
                                        MaxLength="75" CssClass="formfields"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" ControlToValidate="TxtIncomeMailServer" Display="None"
                                        runat="server" ValidationGroup="RFV" ErrorMessage="Outgoing mail Server Required" SetFocusOnError="True">
                                    </asp:RequiredFieldValidator>
                                    <cc2:ValidatorCalloutExtender ID="ValidatorCalloutExtender21" TargetControlID="RequiredFieldValidator3" runat="server">
                                    </cc2:ValidatorCalloutExtender>
                                </span></td>
                            <td>
                                <span class="control-label-left">Outgoing Port&nbsp;&nbsp;<span class="mandatory">*</span></span>
                                <span class="control-value">
                                    <asp:TextBox ID="txtPort" runat="server" ValidationGroup="RFV" MaxLength="5"
                                        CssClass="formfields"></asp:TextBox>
                                        <cc2:FilteredTextBoxExtender ID="FilteredTextBox1" TargetControlID="txtPort" FilterType="Numbers" 
                                        runat="server">
                                    </cc2:FilteredTextBoxExtender>
                                    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" ControlToValidate="txtPort" Display="None"
                                        runat="server" ValidationGroup="RFV" ErrorMessage="Outgoing Port Required" SetFocusOnError="True">
                                    </asp:RequiredFieldValidator>
                                    <cc2:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" TargetControlID="RequiredFieldValidator4" runat="server">
                                    </cc2:ValidatorCalloutExtender>
                                </span></td>
                        </tr>
                        <tr>
                            <td>
                                <span class="control-label-left">Use SSL</span>
                                <span class="control-value">
                                    <asp:CheckBox ID="ChkUseSSL" runat="server" />
                                </span></td>
                            <td>&nbsp;</td>
                        </tr>
                        <tr>
                            <td>
                                <span class="control-label-left">User Name&nbsp;&nbsp;<span class="mandatory">*</span></span>
                                <span class="control-value">
                                    <asp:TextBox ID="txtUserName" runat="server" ValidationGroup="RFV" MaxLength="75"
                                        CssClass="formfields"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" ControlToValidate="txtUserName" Display="None" runat="server"
                                        ValidationGroup="RFV" ErrorMessage="Please Enter User Name " SetFocusOnError="True">
                                    </asp:RequiredFieldValidator>
                                    <cc2:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" TargetControlID="RequiredFieldValidator5" runat="server">
                                    </cc2:ValidatorCalloutExtender>
                                </span></td>
                            <td>
                                <span class="control-label-left">Password&nbsp;&nbsp;<span class="mandatory" >*</span></span>
                                <span class="control-value">
                                    <asp:TextBox ID="txtPassword" runat="server" ValidationGroup="RFV" MaxLength="30"
                                        CssClass="formfields" TextMode="Password"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" ControlToValidate="txtPassword" Display="None" runat="server"
                                        ValidationGroup="RFV" ErrorMessage="Password Required" SetFocusOnError="True">
                                    </asp:RequiredFieldValidator>
                                    <cc2:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" TargetControlID="RequiredFieldValidator6" runat="server" >
                                    </cc2:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="4" align="center">
                            <br />
                            <asp:Button ID="btnSave" runat="server" Text="Save" SkinID="BtnBlue" OnClick="BtnSave_Click"
                                ValidationGroup="RFV"></asp:Button>
                            <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" CausesValidation="false"
                                SkinID="BtnBlue"></asp:Button>
                            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" CausesValidation="false"
                                SkinID="BtnBlue"></asp:Button>
                            <asp:Button ID="BtnTestConnection" runat="server" ValidationGroup="RFV" Text="Test Account" 
                                SkinID="BtnBlue" OnClientClick="return submitOnce();" onclick="BtnTestConnection_Click"
                                ></asp:Button>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="3" align="center">
                            <asp:UpdateProgress ID="UpdProgress" runat="server" AssociatedUpdatePanelID="up1" DisplayAfter="1">
                                <ProgressTemplate>
                                    <asp:Image ID="imgprogress" ImageUrl="~/Images/Vista.gif" runat="server" Style="margin-left: 150px;" />
                                </ProgressTemplate>
                            </asp:UpdateProgress>
                        </td>
                    </tr>
                </table>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
