<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSYnew400300_DirectorSigningBalanceSheet"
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
                <table style="width: 100%">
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
                <asp:Panel ID="pan" runat="server" GroupingText="Details of directors signing financial statements" Style="width: 100%; padding: 2px; color: Navy;">
                    <table style="text-align: left; width: 99%" border="0">
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltDIN" runat="server" Text="Director identification number of director" />
                                <span style="color: Red">*</span>
                            </td>
                            <td align="left">
                                <asp:DropDownList ID="DirectorIdentificationNumberOfDirector" runat="server" AutoPostBack="true" Style="width: 250px;"
                                    OnSelectedIndexChanged="DirectorIdentificationNumberOfDirector_SelectedIndexChanged" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" Display="None" InitialValue="0"
                                    ErrorMessage="Please select DIN." ControlToValidate="DirectorIdentificationNumberOfDirector" SetFocusOnError="true" />
                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender" runat="server" TargetControlID="RequiredFieldValidator1" />
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="ltFirstName" runat="server" Text="First name of director" /></td>
                            <td align="left"><asp:TextBox ID="FirstNameOfDirector" runat="server" Enabled="false" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="ltMiddleName" runat="server" Text="Middle name of director" /></td>
                            <td align="left"><asp:TextBox ID="MiddleNameOfDirector" runat="server" Enabled="false" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="ltLastName" runat="server" Text="Last name of director" /></td>
                            <td align="left"><asp:TextBox ID="LastNameOfDirector" runat="server" Enabled="false" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt"><asp:Literal ID="ltDesign" runat="server" Text="Designation of director" /></td>
                            <td align="left"><asp:TextBox ID="DesignationOfDirector" runat="server" Enabled="false" /></td>
                        </tr>
                        <tr>
                            <td class="formtxt">
                                <asp:Literal ID="ltDateOfSigning" runat="server" Text="Date of signing of financial statements by director" />
                                <span style="color: Red">*</span>
                            </td>
                            <td align="left"><uc2:TxtDateReq ID="DateOfSigningOfBalanceSheetByDirector" runat="server" /></td>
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
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
