<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmClientDetail" Title="" EnableEventValidation="false" Theme="skinfile" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%" cellpadding="2" cellspacing="2">
            <tr>
                <td colspan="3"><asp:Label ID="lblHeader" runat="server" CssClass="_HeaderCaption"></asp:Label></td>
            </tr>
            <tr>
                <td colspan="3">
                    <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                        <tr>
                            <td valign="middle" width="16" align="left"><img id="imgShowMessage" runat="server" border="0" src="../Images/icon_info.gif" alt="" /></td>
                            <td align="left">&nbsp;&nbsp;<asp:Label ID="lblMSg" runat="server" CssClass="_lableError"></asp:Label></td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="Label1" runat="server" Text="Name of Company" CssClass="_LabelCaption"></asp:Label><span style="color: Red">*</span></td>
                <td>
                    <asp:TextBox ID="txtCompanyName" runat="server" CssClass="_InputBox"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="rfvClientCode" runat="server" ControlToValidate="txtCompanyName" Display="None" ValidationGroup="RFV" ErrorMessage="Please Enter Company Name " SetFocusOnError="true"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="rfvClientCode"></cc1:ValidatorCalloutExtender>
                </td>
                <td><asp:LinkButton ID="lnkGetRecord" runat="server" Text="Import From Company Master" CausesValidation="false"></asp:LinkButton></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label2" runat="server" Text="Country of Incorporation" CssClass="_labelCaption"></asp:Label><span style="color: Red">*</span></td>
                <td>
                    <asp:DropDownList ID="ddlCountryName" runat="server" CssClass="_comboboxList" Width="285px"></asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlCountryName" Display="None" ValidationGroup="RFV" ErrorMessage="Please select country" InitialValue="0" SetFocusOnError="true"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1"></cc1:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td><asp:Label ID="Label3" runat="server" Text="CIN" CssClass="_labelCaption"></asp:Label></td>
                <td>
                    <asp:TextBox ID="txtCinNumber" runat="server" CssClass="_InputBoxUpperCase" MaxLength="21"></asp:TextBox>
                    <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ErrorMessage="Please Enter Correct CIN " ValidationGroup="RFV" Display="None" SetFocusOnError="true" ValidationExpression="^[U,L,u,l]{1}\d{5}[A-Za-z]{2}\d{4}[A-Za-z]{3}\d{6}$" ControlToValidate="txtCinNumber"></asp:RegularExpressionValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender15" runat="server" TargetControlID="RegularExpressionValidator4"></cc1:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td></td>
                <td>
                    <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" Text="Save" ValidationGroup="RFV" OnClick="btnSave_Click" />
                    <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                </td>
                <td></td>
            </tr>
            <tr>
                <td colspan="2"><br /><asp:HiddenField ID="hfId" runat="server" /><asp:HiddenField ID="hfPId" runat="server" /></td>
                <td></td>
            </tr>
            <tr>
                <td colspan="3" style="width: 100%">
                    <asp:Repeater ID="Repeater1" runat="server">
                        <HeaderTemplate><table width="100%" class="grid"><tbody><tr><th>Edit</th><th>Delete</th><th>Name of Company</th><th>CIN</th><th>Country</th></tr></HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td><asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Edit Company " CommandArgument='<%# Eval("nId") %>' OnClick="imgEdit_Click" /></td>
                                <td>
                                    <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png" ToolTip="Delete Company" OnClientClick="return confirm('Are you sure you want to delete this record?')" CommandArgument='<%# Eval("nId") %>' OnClick="imgDelete_Click" />
                                    <asp:HiddenField ID="hfPIdGrid" runat="server" Value='<%# Eval("nPId") %>' />
                                </td>
                                <td style="width: 35%"><asp:Label ID="lblCompanyName" runat="server" Text='<%# Eval("sCompName") %>'></asp:Label></td>
                                <td style="width: 25%"><asp:Label ID="lblCIN" runat="server" Text='<%# Eval("sCinNumber") %>'></asp:Label></td>
                                <td style="width: 25%"><asp:Label ID="lblCountry" runat="server" Text='<%# Eval("sCountryName") %>'></asp:Label></td>
                            </tr>
                        </ItemTemplate>
                        <FooterTemplate></tbody></table></FooterTemplate>
                    </asp:Repeater>
                </td>
            </tr>
            <tr>
                <td colspan="3">
                    <cc1:ModalPopupExtender ID="_MPExtendedDate" runat="server" BackgroundCssClass="popup" TargetControlID="lnkGetRecord" PopupControlID="_panExtendDate" CancelControlID="btnClose"></cc1:ModalPopupExtender>
                </td>
            </tr>
        </table>
    </div>
    <div id="_panExtendDate" runat="server" style="width: 650px; margin: 2px; padding: 2px; border: solid 1px navy; overflow: auto; background-color: #000000; display: none">
        <table width="100%" style="background-color: Silver; text-align: left">
            <tr>
                <td style="width: 100%">
                    <asp:Repeater ID="rptOscarNominees" runat="server">
                        <HeaderTemplate><table width="100%"><tbody><tr><th>S.No.</th><th>Code</th><th>Name of Company</th><th>CIN</th><th>Country</th></tr></HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td style="width: 5%">'<%# Eval("SNO") %>'</td>
                                <td style="width: 8%"><asp:LinkButton ID="lnkSelect" runat="server" ToolTip="Select Company" CommandArgument='<%# Eval("nClientId") %>' Text='<%# Eval("sClientCode") %>' OnClick="lnkSelect_Click"></asp:LinkButton></td>
                                <td style="width: 35%"><asp:Label ID="lblCompanyName" runat="server" Text='<%# Eval("sCompanyName") %>'></asp:Label></td>
                                <td style="width: 25%"><asp:Label ID="lblCIN" runat="server" Text='<%# Eval("sCIN") %>'></asp:Label></td>
                                <td style="width: 25%"><asp:Label ID="lblCountry" runat="server" Text='<%# Eval("sCountryName") %>'></asp:Label></td>
                            </tr>
                        </ItemTemplate>
                        <FooterTemplate></tbody></table></FooterTemplate>
                    </asp:Repeater>
                </td>
            </tr>
            <tr>
                <td style="text-align: center"><asp:Button ID="btnClose" runat="server" Text="Close" /></td>
            </tr>
        </table>
    </div>
</asp:Content>
