<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmEditAdmintI" Title="" EnableEventValidation="false" Theme="skinfile" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <table width="100%" cellpadding="2" cellspacing="2" border="0">
                <tr>
                    <td colspan="4">
                        <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                            <tr>
                                <td valign="middle" width="16" align="left"><img border="0" src="../Images/icon_info.gif" alt="" /></td>
                                <td align="left">&nbsp;&nbsp;<asp:Label ID="ltMessage" runat="server" Style="font-weight: bold;"></asp:Label></td>
                            </tr>
                        </table>
                        <asp:Label ID="lblMessage" runat="server" ForeColor="Red"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td width="10%"></td>
                    <td class="formtxt"><asp:Label ID="lblCompanyName" runat="server" Text="Company Name"></asp:Label> <span style="color: Red">*</span></td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtCompanyName" runat="server" CssClass="textbox" MaxLength="100"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None" ValidationGroup="VG" ErrorMessage="Please enter Company Name" ControlToValidate="txtCompanyName" SetFocusOnError="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator1"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td class="formtxt">User Name <span style="color: Red">*</span></td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtFirstName" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" Display="None" ErrorMessage="Please Enter User Name" ControlToValidate="txtFirstName" SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator5"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td class="formtxt">Mobile/Phone No <span style="color: Red">*</span></td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtMobile" runat="server" CssClass="textbox" MaxLength="11"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" Display="None" ErrorMessage="Please Enter Mobile/Phone No" ControlToValidate="txtMobile" SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator8"></cc1:ValidatorCalloutExtender>
                        <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="txtMobile" FilterType="Numbers"></cc1:FilteredTextBoxExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td class="formtxt">Email <span style="color: Red">*</span></td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtEmail" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" Display="None" ErrorMessage="Please enter Email" ControlToValidate="txtEmail" SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" TargetControlID="RequiredFieldValidator10"></cc1:ValidatorCalloutExtender>
                        <asp:RegularExpressionValidator ID="regexpName" runat="server" ErrorMessage="Please Enter valid Mail Id !" SetFocusOnError="true" ControlToValidate="txtEmail" ValidationGroup="VG"
                            ValidationExpression="^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$" Display="None"></asp:RegularExpressionValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender19" runat="server" PopupPosition="Left" TargetControlID="regexpName"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td class="formtxt">Address Line 1</td>
                    <td colspan="2" align="left"><asp:TextBox ID="txtBuildingName" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox></td>
                </tr>
                <tr>
                    <td></td>
                    <td class="formtxt">Address Line 2 <span style="color: Red">*</span></td>
                    <td colspan="2" align="left">
                        <asp:TextBox ID="txtArea" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" Display="None" ErrorMessage="Please Enter Line 2" ControlToValidate="txtArea" SetFocusOnError="true" ValidationGroup="VG"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator4"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td class="formtxt">State <span style="color: Red">*</span></td>
                    <td colspan="2" align="left">
                        <asp:DropDownList ID="ddlState" runat="server" CssClass="_comboboxList" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator15" runat="server" ControlToValidate="ddlState" Display="None" ErrorMessage="Please Select State" SetFocusOnError="true" ValidationGroup="VG" InitialValue="0"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender13" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator15"></cc1:ValidatorCalloutExtender>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator16" runat="server" ControlToValidate="ddlState" Display="None" ErrorMessage="Please Select State" SetFocusOnError="true" ValidationGroup="VG" InitialValue=""></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator16"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td class="formtxt">City <span style="color: Red">*</span></td>
                    <td colspan="2" align="left">
                        <asp:DropDownList ID="ddlCity" runat="server" CssClass="_comboboxList"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator17" runat="server" ControlToValidate="ddlCity" Display="None" ErrorMessage="Please Select City" SetFocusOnError="true" ValidationGroup="VG" InitialValue="0"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender15" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator17"></cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr id="Tr1" runat="server" visible="false">
                    <td width="10%"></td>
                    <td colspan="3" align="left" class="heading" style="font-size: small"><span>Branding</span></td>
                </tr>
                <tr id="Tr2" runat="server" visible="false">
                    <td width="10%"></td>
                    <td class="formtxt">Product Name</td>
                    <td colspan="2" width="56%" align="left"><asp:TextBox ID="TextBox1" runat="server" CssClass="textbox" MaxLength="75"></asp:TextBox></td>
                </tr>
                <tr id="Tr3" runat="server" visible="false">
                    <td width="10%"></td>
                    <td class="formtxt">Product Logo</td>
                    <td colspan="2" width="56%" align="left"><input id="ofdAttachment1" runat="server" type="file" size="20" accept="*.gif" /> GIF File only</td>
                </tr>
                <tr id="Tr4" runat="server" visible="false">
                    <td width="10%"></td>
                    <td class="formtxt">Logo Preview</td>
                    <td id="logo" runat="server" colspan="2" width="56%" align="left"></td>
                </tr>
                <tr>
                    <td></td>
                    <td></td>
                    <td colspan="2" align="left">
                        <asp:Button ID="btnsave" runat="server" SkinID="BtnBlue" Text="Update" ValidationGroup="VG" OnClick="btnsave_Click" />
                        &nbsp;&nbsp;
                        <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                        &nbsp;&nbsp;
                        <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="btnsave" />
            <asp:AsyncPostBackTrigger ControlID="ddlState" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
