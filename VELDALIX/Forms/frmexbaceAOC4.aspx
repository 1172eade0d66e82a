<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmexbaceAOC4" EnableEventValidation="false"
    Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="uc1" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<script type="text/javascript">
function el(id) { return document.querySelector('[id$="_' + id + '"]'); }
function lock(id, off) { var e = el(id); if (e) { e.disabled = off; if (off && e.tagName == 'INPUT') e.value = ''; } }
// The answers that go with the nature of the financial statements (the page's save and report read the same rules).
function validatioOct4() {
    var fs = el('ddlNatureOfFS').value, oafs = fs == 'OAFS', rev = fs == 'R130' || fs == 'R131';
    lock('ddlWhetherProvisionalFnStFlElr', !oafs); lock('ddlWhetherAdoptedAdrndAGM', !oafs);
    lock('ddlNatureofRevision', fs != 'R131'); lock('txtSRNFrmInc28', !rev);
    lock('txtSRNFormAoc4XBRL', !(rev || (oafs && el('ddlWhetherProvisionalFnStFlElr').value == 'YES')));
    lock('txtDateOfAdjournedAGMWchFSAdopted_TextBox1', !(oafs && el('ddlWhetherAdoptedAdrndAGM').value == 'YES'));
    lock('txtDateOfOrderComptentAuthority_TextBox1', !rev);
}
// Closing cash per row: opening + permitted receipts - permitted payments - deposited; totals add both rows.
function CalSum() {
    var n = function (id) { return parseFloat(el(id).value) || 0; };
    for (var i = 1; i <= 4; i++) el('txtTotal' + i).value = n('txtSBN' + i) + n('txtODN' + i);
    el('txtSumSBN').value = n('txtSBN1') + n('txtSBN2') - n('txtSBN3') - n('txtSBN4');
    el('txtSumODN').value = n('txtODN1') + n('txtODN2') - n('txtODN3') - n('txtODN4');
    el('txtSumTotal').value = n('txtSumSBN') + n('txtSumODN');
}
// A date goes with its Yes/No answer: any answer but Yes clears and locks the date.
function RemoveDate(ddl, txt) { lock(txt + '_TextBox1', el(ddl).value.toLowerCase() != 'yes'); return true; }
function CheckBLValidationStaticForms() { return typeof (Page_ClientValidate) != 'function' || Page_ClientValidate('BL'); }
</script>
    <asp:Panel ID="pan" runat="server">
        <div>
            <table>
                <caption>
                <tr>
                    <td colspan="4">
                        <asp:Label ID="lblHeading" runat="server" Text="FORM NO. AOC-4 XBRL"></asp:Label>
                    </td>
                </tr>
                <tr id="trError" runat="server" visible="false" class="heading">
                    <td colspan="4" align="left">
                        <asp:Label ID="lblMessage" runat="server" Style="font-weight: bold; color: Red"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlNatureOfFS" runat="server" CssClass="_comboboxList" onChange="validatioOct4();" Style="width: auto;">
                            <asp:ListItem Text="Select One" Value="0" Selected="True"></asp:ListItem>
                            <asp:ListItem Text="Provisional Unadopted Financial statements" Value="OUFS"></asp:ListItem>
                            <asp:ListItem Text="Adopted Financial statements" Value="OAFS"></asp:ListItem>
                            <asp:ListItem Text="Revised Financial statements u/s 130" Value="R130"></asp:ListItem>
                            <asp:ListItem Text="Revised Financial statements u/s 131" Value="R131"></asp:ListItem>
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Please Select Option"
                            InitialValue="0" ControlToValidate="ddlNatureOfFS" SetFocusOnError="true" ValidationGroup="BL" Display="None"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator1">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlNatureofRevision" runat="server" CssClass="_comboboxList" onChange="validatioOct4();">
                            <asp:ListItem Text="Select One" Value="0" Selected="True"></asp:ListItem>
                            <asp:ListItem Text="Financial Statement" Value="FNST"></asp:ListItem>
                            <asp:ListItem Text="Directors Report" Value="DIRP"></asp:ListItem>
                            <asp:ListItem Text="Both" Value="BOTH"></asp:ListItem>
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlWhetherProvisionalFnStFlElr" runat="server" CssClass="_comboboxList" onChange="validatioOct4();">
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlWhetherAdoptedAdrndAGM" runat="server" CssClass="_comboboxList" onChange="validatioOct4();">
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <uc1:txtDate ID="txtDateOfAdjournedAGMWchFSAdopted" runat="server" EnableTheming="false" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:TextBox ID="txtSRNFrmInc28" runat="server" MaxLength="9"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="req1" runat="server" ControlToValidate="txtSRNFrmInc28" Display="None"
                            ErrorMessage="Please enter SRN of form INC-28." SetFocusOnError="true" InitialValue="0" Enabled="true"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="val1" runat="server" TargetControlID="req1">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:TextBox ID="txtSRNFormAoc4XBRL" runat="server" MaxLength="9"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <uc1:txtDate ID="txtDateOfOrderComptentAuthority" runat="server" EnableTheming="false" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlAnnualgeneralmeeting" runat="server" onchange="return RemoveDate('ddlAnnualgeneralmeeting','txtdateofAGM');" CssClass="_comboboxList">
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <uc1:txtDate ID="txtdateofAGM" runat="server" EnableTheming="false" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <uc1:txtDate ID="txtduedateofAGM" runat="server" EnableTheming="false" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlExtensionforfinancial" runat="server" onchange="return RemoveDate('ddlExtensionforfinancial','txtduedateofAGMaftergrant');" CssClass="_comboboxList">
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <uc1:txtDate ID="txtduedateofAGMaftergrant" runat="server" EnableTheming="false" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlscheduleapplicable" runat="server" CssClass="_comboboxList">
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlconsolidatedannualaccount" runat="server" CssClass="_comboboxList">
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlSubcategory" runat="server" AutoPostBack="true" CssClass="_comboboxList"
                            OnSelectedIndexChanged="ddlSubcategory_SelectedIndexChanged">
                            <asp:ListItem Selected="True" Text="Non-government company" Value="NGOV"></asp:ListItem>
                            <asp:ListItem Text="Government company" Value="GOVT"></asp:ListItem>
                        </asp:DropDownList>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                            <ContentTemplate>
                                <asp:DropDownList ID="ddlGovernmentCompany" runat="server" CssClass="_comboboxList" AutoPostBack="false">
                                </asp:DropDownList>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ErrorMessage="Please Select Option"
                                    InitialValue="0" ControlToValidate="ddlGovernmentCompany" SetFocusOnError="true" ValidationGroup="BL" Display="None"></asp:RequiredFieldValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender6" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator6">
                                </cc1:ValidatorCalloutExtender>
                            </ContentTemplate>
                            <Triggers>
                                <asp:AsyncPostBackTrigger ControlID="ddlSubcategory" />
                            </Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:UpdatePanel ID="up2" runat="server">
                            <ContentTemplate>
                                <asp:TextBox ID="txtdetailsofcomments" runat="server" TextMode="MultiLine"></asp:TextBox>
                            </ContentTemplate>
                            <Triggers>
                                <asp:AsyncPostBackTrigger ControlID="ddlSubcategory" />
                            </Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                            <ContentTemplate>
                                <asp:TextBox ID="txtreplyoncomments" runat="server" TextMode="MultiLine"></asp:TextBox>
                            </ContentTemplate>
                            <Triggers>
                                <asp:AsyncPostBackTrigger ControlID="ddlSubcategory" />
                            </Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                            <ContentTemplate>
                                <asp:DropDownList ID="ddlCAGofIndia" runat="server" CssClass="_comboboxList">
                                </asp:DropDownList>
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ErrorMessage="Please Select Option"
                                    InitialValue="0" ControlToValidate="ddlCAGofIndia" SetFocusOnError="true" ValidationGroup="BL" Display="None"></asp:RequiredFieldValidator>
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator7">
                                </cc1:ValidatorCalloutExtender>
                            </ContentTemplate>
                            <Triggers>
                                <asp:AsyncPostBackTrigger ControlID="ddlSubcategory" />
                            </Triggers>
                        </asp:UpdatePanel>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlWthrSectrAdtAppcble" runat="server" CssClass="_comboboxList">
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ErrorMessage="Please Select Option"
                            InitialValue="0" ControlToValidate="ddlWthrSectrAdtAppcble" SetFocusOnError="true" ValidationGroup="BL" Display="None"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator3">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlWtherDtldDisclosrwthDirRptSec134" runat="server" CssClass="_comboboxList">
                        </asp:DropDownList>


                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ErrorMessage="Please Select Option"
                            InitialValue="0" ControlToValidate="ddlWtherDtldDisclosrwthDirRptSec134" SetFocusOnError="true" ValidationGroup="BL" Display="None"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator2">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:TextBox ID="txtResolutionNumber" runat="server"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txtResolutionNumber"
                            Display="None" ErrorMessage="Please Enter Number" SetFocusOnError="true" ValidationGroup="BL"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender10" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator10">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <uc1:txtDate ID="txtResolutionDate" runat="server" EnableTheming="false" />
                    </td>
                </tr>
                <tr>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtSBN1" runat="server" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtODN1" runat="server" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtTotal1" runat="server" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtSBN2" runat="server" onchange="CalSum();" Width="100px" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtODN2" runat="server" onchange="CalSum();" Width="100px" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtTotal2" runat="server" disabled="disabled" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtSBN3" runat="server" onchange="CalSum();" Width="100px" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtODN3" runat="server" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtTotal3" runat="server" disabled="disabled" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtSBN4" runat="server" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtODN4" runat="server" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtTotal4" runat="server" disabled="disabled" onchange="CalSum();" Enabled="false"></asp:TextBox></td>
                </tr>
                <tr>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtSumSBN" runat="server" disabled="disabled" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtSumODN" runat="server" disabled="disabled" Enabled="false"></asp:TextBox></td>
                    <td align="left" style="margin: 0px">
                        <asp:TextBox ID="txtSumTotal" runat="server" disabled="disabled" Enabled="false"></asp:TextBox></td>
                </tr>
                <tr>
                    <td class="formtxt">
                        <asp:RadioButton ID="opSegment_V_II_Yes" runat="server" GroupName="segment_V_II" Text="Yes" Enabled="false" />
                    </td>
                    <td class="formtxt" >                        
                        <asp:RadioButton ID="opSegment_V_II_No" runat="server" GroupName="segment_V_II" Text="No" Enabled="false" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlCategory" runat="server" CssClass="_comboboxList">
                            <asp:ListItem Selected="True" Text="Select One" Value="0"></asp:ListItem>
                            <asp:ListItem Text="Chartered Accountant" Value="CA"></asp:ListItem>
                            <asp:ListItem Text="Cost accountant" Value="COA"></asp:ListItem>
                            <asp:ListItem Text="Company secretary" Value="CS"></asp:ListItem>
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="ddlCategory"
                            Display="None" ErrorMessage="Please Select Option" InitialValue="0" SetFocusOnError="true" ValidationGroup="BL"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender8" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator8">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlAssociate" runat="server" CssClass="_comboboxList">
                            <asp:ListItem Selected="True" Text="Select One" Value="0"></asp:ListItem>
                            <asp:ListItem Text="Associate" Value="ASS"></asp:ListItem>
                            <asp:ListItem Text="Fellow" Value="FW"></asp:ListItem>
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="ddlAssociate"
                            Display="None" ErrorMessage="Please Select Option" InitialValue="0" SetFocusOnError="true" ValidationGroup="BL"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator9">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:TextBox ID="txtMembershipNo" runat="server"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator12" runat="server" ControlToValidate="txtMembershipNo"
                            Display="None" ErrorMessage="Please enter membership no. " SetFocusOnError="true" ValidationGroup="BL"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender12" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator12">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:TextBox ID="txtCPNO" runat="server" MaxLength="6"></asp:TextBox>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:DropDownList ID="ddlDesignation" runat="server" CssClass="_comboboxList">
                            <asp:ListItem Selected="True" Text="Select One" Value="0"></asp:ListItem>
                            <asp:ListItem Text="Director" Value="DIRT"></asp:ListItem>
                            <asp:ListItem Text="Manager" Value="MANG"></asp:ListItem>
                            <asp:ListItem Text="Secretary" Value="SECR"></asp:ListItem>
                            <asp:ListItem Text="CEO" Value="CEO"></asp:ListItem>
                            <asp:ListItem Text="CFO" Value="CFO"></asp:ListItem>
                        </asp:DropDownList>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator14" runat="server" ControlToValidate="ddlDesignation"
                            Display="None" ErrorMessage="Please Select Option" InitialValue="0" SetFocusOnError="true" ValidationGroup="BL"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender14" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator14">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:TextBox ID="txtDin" runat="server" MaxLength="10"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator13" runat="server" ControlToValidate="txtDin"
                            Display="None" ErrorMessage="Please enter DIN/PAN " SetFocusOnError="true" ValidationGroup="BL"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender13" runat="server" PopupPosition="Right" TargetControlID="RequiredFieldValidator13">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                    <td colspan="4">
                        <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" CssClass="bttnColor" OnClientClick="return CheckBLValidationStaticForms();"
                            Text="Save" ValidationGroup="BL" Width="100px" OnClick="btnSave_Click" />
                        &nbsp;
                         
                            &nbsp;
                            <asp:Button ID="btnReport23ACA" runat="server" SkinID="BtnBlue" CausesValidation="false" CssClass="bttnColor"
                                Text="Report AOC4" Visible="false" Width="150px" OnClick="btnReport23ACA_Click" />
                        &nbsp;
                            <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" CausesValidation="false" CssClass="bttnColor"
                                Text="Reset" Width="100px" OnClick="btnReset_Click" />
                        &nbsp;
                            <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" CausesValidation="false" CssClass="bttnColor"
                                Text="Cancel" Width="100px" OnClick="btnCancel_Click" />
                    </td>
                </tr>
                <asp:HiddenField ID="hffrmId" runat="server" Value="FormsAOC4" />
                <asp:HiddenField ID="hfRecordId" runat="server" Value="0" />
                </caption>
            </table>
        </div>
    </asp:Panel>
    
</asp:Content>
