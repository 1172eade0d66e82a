<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSY400200_DetailsRegardingAuditors"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/txtDateReq.ascx" TagName="TxtDateReq" TagPrefix="uc2" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function CallPrint(strid) {
            var WinPrint = window.open('', '', 'left=10,top=10,width=700,height=500,toolbar=0,scrollbars=1,status=0');
            WinPrint.document.write(document.getElementById(strid).innerHTML);
            WinPrint.document.close();
            WinPrint.focus();
            WinPrint.print();
            WinPrint.close();
        }
    </script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div id="div1">
                <table id="tbl" runat="server" style="width: 100%">
                    <tr>
                        <td align="right" colspan="2">
                            <asp:ImageButton ID="imgPrint" runat="server" ImageUrl="~/images/Print.gif" Width="20px" AlternateText="Print" OnClientClick="CallPrint('div1'); return false;" />
                        </td>
                    </tr>
                    <tr>
                        <td align="left" style="width: 45%">
                            Year&nbsp;&nbsp;&nbsp;
                            <asp:DropDownList ID="ddl" runat="server">
                                <asp:ListItem Text="Current Year" Value="Current Year" />
                            </asp:DropDownList>
                        </td>
                        <td align="right" style="width: 35%">
                            <asp:LinkButton ID="lnk" runat="server" CausesValidation="false" Text="Back" />
                        </td>
                    </tr>
                </table>
                <asp:Panel ID="pan" runat="server" GroupingText="Details of auditors" Style="width: 100%; padding: 2px; color: Navy;">
                    <table style="text-align: left; width: 99%" border="0">
                        <tr>
                            <td class="formtxt"><asp:Literal ID="Literal1" runat="server" Text="Category of auditor" /></td>
                            <td align="left"><asp:DropDownList ID="ddlCategoryOfAuditor" runat="server" Style="width: 250px;" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="Literal2" runat="server" Text="Membership number of auditor" />
                                <span style="color: Red">*</span>
                            </td>
                            <td align="left">
                                <asp:DropDownList ID="MembershipNumberOfAuditor" runat="server" AutoPostBack="true" Style="width: 250px;"
                                    OnSelectedIndexChanged="MembershipNumberOfAuditor_SelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None" InitialValue="0"
                                    ErrorMessage="Please select membership number." ControlToValidate="MembershipNumberOfAuditor" SetFocusOnError="true" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator1" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="Literal3" runat="server" Text="Name of audit firm" /></td>
                            <td align="left"><asp:TextBox ID="NameOfAuditFirm" runat="server" Enabled="false" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="Literal4" runat="server" Text="Name of auditor signing report" /></td>
                            <td align="left">
                                <asp:TextBox ID="NameOfAuditorSigningReport" runat="server" Enabled="false" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" Display="None"
                                    ErrorMessage="Name of auditor signing report cannot be blank." ControlToValidate="NameOfAuditorSigningReport" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator2" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="Literal5" runat="server" Text="Address of auditors" /></td>
                            <td align="left">
                                <asp:TextBox ID="AddressOfAuditors" runat="server" Enabled="false" TextMode="MultiLine" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" Display="None"
                                    ErrorMessage="Address of auditors cannot be blank." ControlToValidate="AddressOfAuditors" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="RequiredFieldValidator3" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="Literal6" runat="server" Text="Permanent account number of auditor or auditor's firm" /></td>
                            <td align="left">
                                <asp:TextBox ID="PermanentAccountNumberOfAuditorOrAuditorsFirm" runat="server" Enabled="false" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" Display="None"
                                    ErrorMessage="Permanent account number cannot be blank." ControlToValidate="PermanentAccountNumberOfAuditorOrAuditorsFirm" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator4" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="Literal7" runat="server" Text="Firm's registration number of audit firm" /></td>
                            <td align="left"><asp:TextBox ID="txtAuditFirmNo" runat="server" Enabled="false" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="Literal8" runat="server" Text="SRN of form 23B" />
                                <span style="color: Red">*</span>
                            </td>
                            <td align="left">
                                <asp:TextBox ID="SRNOfForm23B" runat="server" MaxLength="9" />
                                <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" Display="None" ControlToValidate="SRNOfForm23B"
                                    ErrorMessage="Please enter a valid SRN (a letter and 8 digits)." ValidationExpression="[A-Za-z][0-9]{8}" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" TargetControlID="RegularExpressionValidator3" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" Display="None"
                                    ErrorMessage="SRN of form 23B cannot be blank." ControlToValidate="SRNOfForm23B" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator5" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="Literal9" runat="server" Text="Date of signing audit report by auditors" />
                                <span style="color: Red">*</span>
                            </td>
                            <td align="left"><uc2:TxtDateReq ID="DateOfSigningAuditReportByAuditors" runat="server" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="Literal10" runat="server" Text="Date of signing of balance sheet by auditors" />
                                <span style="color: Red">*</span>
                            </td>
                            <td align="left"><uc2:TxtDateReq ID="DateOfSigningOfBalanceSheetByAuditors" runat="server" /></td>
                        </tr>
                        <tr>
                            <td align="center" colspan="2">
                                <asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_Click" />
                                <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                                <asp:Button ID="btnDelete" runat="server" Text="Delete" Visible="false" CausesValidation="false"
                                    OnClientClick="return window.confirm('Are you sure you want to Delete?');" OnClick="btnDelete_Click" />
                                <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
                            </td>
                        </tr>
                    </table>
                </asp:Panel>
                <asp:HiddenField ID="hfMasterInfo" runat="server" Value="" />
                <asp:HiddenField ID="hffrmId" runat="server" Value="400202" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
