<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmexbace23AC"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="uc1" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
<script type="text/javascript">
// A date goes with its Yes/No answer: any answer but Yes clears and locks the date.
function RemoveDate(ddl, txt) {
    var d = document.querySelector('[id$="_' + ddl + '"]'), t = document.querySelector('[id$="_' + txt + '_TextBox1"]');
    if (d && t) { t.disabled = d.value.toLowerCase() != 'yes'; if (t.disabled) t.value = ''; }
    return true;
}
function CheckBLValidationStaticForms() {
    return typeof (Page_ClientValidate) != 'function' || Page_ClientValidate('BL');
}
</script>
    <asp:Panel ID="pan" runat="server">
        <div>
            <table width="100%">
                <tr>
                    <td colspan="4" class="tdheader">
                        <asp:Label ID="lblHeading" runat="server" Text="Annual Forms ( Form 23AC &amp; Form 23ACA )" />
                    </td>
                </tr>
                <tr id="trError" runat="server" visible="false" class="heading">
                    <td colspan="4" align="left">
                        <asp:Label ID="lblMessage" runat="server" Style="font-weight: bold; color: Red" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Whether annual accounts audited by auditors <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlannualaccountauditedbyauditors" runat="server" CssClass="_comboboxList" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Please Select Option" InitialValue="0"
                            ControlToValidate="ddlannualaccountauditedbyauditors" SetFocusOnError="true" ValidationGroup="BL" Display="None" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator1" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Whether annual general meeting held <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlAnnualgeneralmeeting" runat="server" onchange="return RemoveDate('ddlAnnualgeneralmeeting','txtdateofAGM');" CssClass="_comboboxList" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ErrorMessage="Please Select Option" InitialValue="0"
                            ControlToValidate="ddlAnnualgeneralmeeting" SetFocusOnError="true" ValidationGroup="BL" Display="None" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator2" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Date of AGM</td>
                    <td colspan="3"><uc1:txtDate ID="txtdateofAGM" runat="server" EnableTheming="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Due date of AGM</td>
                    <td colspan="3"><uc1:txtDate ID="txtduedateofAGM" runat="server" EnableTheming="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Date of AGM in which annual accounts were adopted by shareholders</td>
                    <td colspan="3"><uc1:txtDate ID="txtDateofAGMadoptedbyshareholders" runat="server" EnableTheming="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Whether any extension for financial year or AGM granted <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlExtensionforfinancial" runat="server" onchange="return RemoveDate('ddlExtensionforfinancial','txtduedateofAGMaftergrant');" CssClass="_comboboxList" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ErrorMessage="Please Select Option" InitialValue="0"
                            ControlToValidate="ddlExtensionforfinancial" SetFocusOnError="true" ValidationGroup="BL" Display="None" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator3" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Due date of AGM after grant of extension</td>
                    <td colspan="3"><uc1:txtDate ID="txtduedateofAGMaftergrant" runat="server" EnableTheming="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Whether Schedule VI is applicable <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlscheduleapplicable" runat="server" CssClass="_comboboxList" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ErrorMessage="Please Select Option" InitialValue="0"
                            ControlToValidate="ddlscheduleapplicable" SetFocusOnError="true" ValidationGroup="BL" Display="None" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator4" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Whether consolidated annual accounts are filed <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlconsolidatedannualaccount" runat="server" CssClass="_comboboxList" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ErrorMessage="Please Select Option" InitialValue="0"
                            ControlToValidate="ddlconsolidatedannualaccount" SetFocusOnError="true" ValidationGroup="BL" Display="None" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator5" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Subcategory of the company</td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlSubcategory" runat="server" AutoPostBack="true" CssClass="_comboboxList" OnSelectedIndexChanged="ddlSubcategory_SelectedIndexChanged">
                            <asp:ListItem Selected="True" Text="Non-government company" Value="NGOV" />
                            <asp:ListItem Text="Government company" Value="GOVT" />
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Whether government company</td>
                    <td colspan="3">
                        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                            <ContentTemplate>
                                <asp:DropDownList ID="ddlGovernmentCompany" runat="server" CssClass="_comboboxList" AutoPostBack="false" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ErrorMessage="Please Select Option" InitialValue="0"
                                    ControlToValidate="ddlGovernmentCompany" SetFocusOnError="true" ValidationGroup="BL" Display="None" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator6" />
                            </ContentTemplate>
                            <Triggers><asp:AsyncPostBackTrigger ControlID="ddlSubcategory" /></Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Details of comments of the Comptroller and Auditor-General of India</td>
                    <td colspan="3">
                        <asp:UpdatePanel ID="up2" runat="server">
                            <ContentTemplate><asp:TextBox ID="txtdetailsofcomments" runat="server" TextMode="MultiLine" /></ContentTemplate>
                            <Triggers><asp:AsyncPostBackTrigger ControlID="ddlSubcategory" /></Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Reply of the board of directors on the comments</td>
                    <td colspan="3">
                        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                            <ContentTemplate><asp:TextBox ID="txtreplyoncomments" runat="server" TextMode="MultiLine" /></ContentTemplate>
                            <Triggers><asp:AsyncPostBackTrigger ControlID="ddlSubcategory" /></Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Whether the Comptroller and Auditor-General of India has commented</td>
                    <td colspan="3">
                        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                            <ContentTemplate>
                                <asp:DropDownList ID="ddlCAGofIndia" runat="server" CssClass="_comboboxList" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ErrorMessage="Please Select Option" InitialValue="0"
                                    ControlToValidate="ddlCAGofIndia" SetFocusOnError="true" ValidationGroup="BL" Display="None" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator7" />
                            </ContentTemplate>
                            <Triggers><asp:AsyncPostBackTrigger ControlID="ddlSubcategory" /></Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Board resolution number <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:TextBox ID="txtResolutionNumber" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txtResolutionNumber"
                            Display="None" ErrorMessage="Please Enter Number" SetFocusOnError="true" ValidationGroup="BL" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator10" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Date of board resolution</td>
                    <td colspan="3"><uc1:txtDate ID="txtResolutionDate" runat="server" EnableTheming="false" /></td>
                </tr>
                <tr>
                    <td class="formtxt">Certified by <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlCategory" runat="server" CssClass="_comboboxList">
                            <asp:ListItem Selected="True" Text="Select One" Value="0" />
                            <asp:ListItem Text="Chartered Accountant" Value="CA" />
                            <asp:ListItem Text="Cost accountant" Value="COA" />
                            <asp:ListItem Text="Company secretary" Value="CS" />
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="ddlCategory"
                            Display="None" ErrorMessage="Please Select Option" InitialValue="0" SetFocusOnError="true" ValidationGroup="BL" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator8" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Associate or fellow <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlAssociate" runat="server" CssClass="_comboboxList">
                            <asp:ListItem Selected="True" Text="Select One" Value="0" />
                            <asp:ListItem Text="Associate" Value="ASS" />
                            <asp:ListItem Text="Fellow" Value="FW" />
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="ddlAssociate"
                            Display="None" ErrorMessage="Please Select Option" InitialValue="0" SetFocusOnError="true" ValidationGroup="BL" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator9" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Membership number <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:TextBox ID="txtMembershipNo" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ControlToValidate="txtMembershipNo"
                            Display="None" ErrorMessage="Please enter membership no. " SetFocusOnError="true" ValidationGroup="BL" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator12" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">Designation of the signatory <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:DropDownList ID="ddlDesignation" runat="server" CssClass="_comboboxList">
                            <asp:ListItem Selected="True" Text="Select One" Value="0" />
                            <asp:ListItem Text="Director" Value="DIRT" />
                            <asp:ListItem Text="Managing Director" Value="MDIR" />
                            <asp:ListItem Text="Manager" Value="MANG" />
                            <asp:ListItem Text="Secretary" Value="SECR" />
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator14" runat="server" ControlToValidate="ddlDesignation"
                            Display="None" ErrorMessage="Please Select Option" InitialValue="0" SetFocusOnError="true" ValidationGroup="BL" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator14" />
                    </td>
                </tr>
                <tr>
                    <td class="formtxt">DIN or PAN of the signatory <span style="color: Red">*</span></td>
                    <td colspan="3">
                        <asp:TextBox ID="txtDin" runat="server" MaxLength="10" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" ControlToValidate="txtDin"
                            Display="None" ErrorMessage="Please enter DIN/PAN " SetFocusOnError="true" ValidationGroup="BL" />
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender13" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator13" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" CssClass="bttnColor" Text="Save" Width="100px"
                            OnClientClick="return CheckBLValidationStaticForms();" ValidationGroup="BL" OnClick="btnSave_Click" />&nbsp;
                        <asp:Button ID="btnReport23AC" runat="server" SkinID="BtnBlue" CssClass="bttnColor" Text="Report 23AC" Width="100px"
                            CausesValidation="false" Visible="false" OnClick="btnReport23AC_Click" />&nbsp;
                        <asp:Button ID="btnReport23ACA" runat="server" SkinID="BtnBlue" CssClass="bttnColor" Text="Report 23ACA" Width="100px"
                            CausesValidation="false" Visible="false" OnClick="btnReport23ACA_Click" />&nbsp;
                        <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" CssClass="bttnColor" Text="Reset" Width="100px"
                            CausesValidation="false" OnClick="btnReset_Click" />&nbsp;
                        <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" CssClass="bttnColor" Text="Cancel" Width="100px"
                            CausesValidation="false" OnClick="btnCancel_Click" />
                    </td>
                </tr>
                <asp:HiddenField ID="hffrmId" runat="server" Value="Forms23Ac" />
                <asp:HiddenField ID="hfRecordId" runat="server" Value="0" />
            </table>
        </div>
    </asp:Panel>
</asp:Content>
