<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" EnableEventValidation="false" Theme="skinfile"
    Inherits="Forms_401000_Detailsofamountandnatureofrelatedpartytransactions" viewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <script language="javascript" type="text/javascript">
        
    function CallPrint(strid) {
            var prtContent = document.getElementById(strid);
            var WinPrint = window.open('', '', 'left=0,top=0,toolbar=0,scrollbars=0,status=0');
            //Hide the field when we give print
            document.getElementById('<%=imgPrint.ClientID%>').style.display = 'none';
            document.getElementById('<%=lnk.ClientID%>').style.display = 'none';
            document.getElementById('<%=btnSave.ClientID%>').style.display = 'none';
            document.getElementById('<%=btnCancel.ClientID%>').style.display = 'none';
            if ('<%=HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"])%>' != '')
                document.getElementById('<%=btnDelete.ClientID%>').style.display = 'none';
            WinPrint.document.write(prtContent.innerHTML);
            WinPrint.document.close();
            WinPrint.focus();
            WinPrint.print();
            WinPrint.close();
            if ('<%=HttpUtility.JavaScriptStringEncode(Request.QueryString["RecordId"])%>' != '')
                document.getElementById('<%=btnDelete.ClientID%>').style.display = 'block';
            document.getElementById('<%=btnCancel.ClientID%>').style.display = 'block';
            document.getElementById('<%=btnSave.ClientID%>').style.display = 'block';
            document.getElementById('<%=lnk.ClientID%>').style.display = 'block';
            document.getElementById('<%=imgPrint.ClientID%>').style.display = 'block';
    }
    </script>
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>       
        <div id="div1">
            <table runat="server" style="width: 95%">
                <tr>
                    <td align="right" colspan="2">
                        <asp:ImageButton ID="imgPrint" runat="server" ImageUrl="~/images/Print.gif" Width="20px" AlternateText="Print" OnClientClick="CallPrint('div1');" />
                    </td>
                </tr>
                <tr>
                    <td align="left" style="width: 45%">
                        Year&nbsp;&nbsp;&nbsp;
                        <asp:DropDownList ID="ddl" runat="server">
                            <asp:ListItem Text="Current Year" Value="2010-2011"></asp:ListItem>
                            <asp:ListItem Text="Previous Year" Value="2009-2010"></asp:ListItem>
                        </asp:DropDownList>
                    </td>
                    <td align="right" style="width: 35%">
                        <asp:LinkButton ID="lnk" runat="server" Text="Back" CausesValidation="false" OnClick="lnk_Click"></asp:LinkButton>
                    </td>
                </tr>
            </table>
            <asp:Panel ID="pan" runat="server" GroupingText="Details of related party transactions"
                Style="width: 100%; padding: 2px; color: Navy;">
                <table width="100%">
                    <tr>    
                        <td style="padding-right: 15px;" align="right" valign="top" colspan="3">
                            Description of related party, transaction and amount outstanding balance as at the balance sheet date and provisions of doubtful debts relating to the amount of such outstanding&nbsp;&nbsp;
                            <sup><font color="red">*</font></sup><asp:TextBox ID="txt_DescriptionOfRelatedPartyTransaction" runat="server" MaxLength="450"></asp:TextBox>
                                <asp:RequiredFieldValidator ID="req_DescriptionOfRelatedPartyTransaction" runat="server" ControlToValidate="txt_DescriptionOfRelatedPartyTransaction"
                                    SetFocusOnError="True" Display="None" ErrorMessage="Please Enter Value"></asp:RequiredFieldValidator>
                                <ajaxToolkit:ValidatorCalloutExtender ID="VCE_DescriptionOfRelatedPartyTransaction"
                                    runat="server" TargetControlID="req_DescriptionOfRelatedPartyTransaction">
                                </ajaxToolkit:ValidatorCalloutExtender>
                         </td>
                    </tr>
                    <tr>
                        <td style="padding-right: 15px;" align="right" valign="top" colspan="3">
                                Total amount of outstanding balances of all such transactions&nbsp;&nbsp;
                            <sup><font color="red">*</font></sup><asp:TextBox ID="txt_AmountOfRelatedPartyTransaction" runat="server" MaxLength="20" CssClass="formfieldsNumber"></asp:TextBox>
                                <asp:RequiredFieldValidator ID="RFV_AmountOfRelatedPartyTransaction" runat="server" ControlToValidate="txt_AmountOfRelatedPartyTransaction"
                                    SetFocusOnError="True" Display="None" ErrorMessage="Please Enter Value"></asp:RequiredFieldValidator>
                                <ajaxToolkit:ValidatorCalloutExtender ID="VCE_RFV_AmountOfRelatedPartyTransaction"
                                    runat="server" TargetControlID="RFV_AmountOfRelatedPartyTransaction">
                                </ajaxToolkit:ValidatorCalloutExtender>
                                <asp:RegularExpressionValidator ID="req_AmountOfRelatedPartyTransaction" runat="server" ControlToValidate="txt_AmountOfRelatedPartyTransaction"
                                    Display="None" SetFocusOnError="True" ErrorMessage="Please enter Only Numeric value"
                                    ValidationExpression="^(-)?\d+(\.\d{1,2})?$">
                                </asp:RegularExpressionValidator>
                                <ajaxToolkit:ValidatorCalloutExtender ID="VCE_AmountOfRelatedPartyTransaction" runat="server"
                                    TargetControlID="req_AmountOfRelatedPartyTransaction">
                                </ajaxToolkit:ValidatorCalloutExtender>
                        </td>
                    </tr>
                    <tr>
                        <td align="center" colspan="3">
                            <asp:Button ID="btnSave" runat="server" CausesValidation="true" Text="Save" OnClick="btnSave_Click" />
                             <asp:Button ID="btnReset" runat="server" CausesValidation="false" Text="Reset" OnClick="btnReset_Click" />
                            <asp:Button ID="btnDelete" runat="server" OnClientClick="return window.confirm('Are you sure you want to Delete?');"
                                Text="Delete" Visible="false" OnClick="btnDelete_Click" />
                            <asp:Button ID="btnCancel" runat="server" CausesValidation="false" Text="Cancel" OnClick="btnCancel_Click" />
                        </td>
                    </tr>
                </table>
            </asp:Panel>
        </div>
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
