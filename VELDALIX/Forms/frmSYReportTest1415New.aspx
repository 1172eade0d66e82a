<%@ Page EnableEventValidation ="false" MasterPageFile="~/Forms/MasterPage.master" Language="C#" AutoEventWireup="true" Inherits="Forms_frmSYReportTest1415New" Theme="skinfile" Title="" %>
<%@ Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="Ctr" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // setcinLocked: the code found this return counted already, or no more can be counted.
        function setcinLocked() { document.getElementById("<%= hdConfirmValue.ClientID %>").value = "1"; }
        function confirmMsg() {
            if (document.getElementById("<%= chkcalculation.ClientID %>").checked == true && document.getElementById("<%= chkcalculation1.ClientID %>").checked == true) {
                alert("Select only one option.");
                return false;
            }
            return true;
        }
    </script>
    <div style="width:100%">
        <table width="98%" border="0">
            <tr>
                <td align="left">
                             <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
                    <tr>
                        <td width="24" align="left" valign="top">
                            <img border="0" src="../images/icon_info.gif" alt='' />
                        </td>
                        <td align="left">
                            <asp:Literal ID="Literal1" runat="server" />
                        </td>
                    </tr>
                </table>
                    <table width="100%" border="0">
                        <tr>
                            <td align="left">
		          <asp:Label ID="lblHeading" runat=server></asp:Label>
                            </td>
                            <td align="right" style="padding-right: 10px">
                  <asp:Button ID="btntxterror" runat="server" Text="Import Error" Visible="false" OnClick="btntxterror_Click"/>&nbsp;
                        <asp:Button ID="btnGenReport" runat="server" Text="Generate Report" OnClientClick="return confirmMsg();"
                            OnClick="btnGenReport_Click" />
                        <asp:HiddenField ID="hdConfirmValue" runat="server" />
                            </td>
                        </tr>
                    </table>
                   
                </td>
            </tr>
            <tr>
                <td align="left">
                    <asp:Label ID="ltMessage" style="font-weight: bold; color: #CC3300" runat="server" Text="After generating Report, Validate & Prescrutiny report from MCA Validator before attaching in Form."></asp:Label>
                </td>
            </tr>
             
           <tr><td></td><td></td></tr>
             <tr> 
                <td align="left">
                    <asp:Label ID="Label5" Style="font-weight: bold; " runat="server" 
                  Text="Select Anyone Option Below in Case Value of Shares Paid Up is not Equal to Share Capital in Balance Sheet "></asp:Label>
                    
                </td>
            </tr>
            <tr>
                <td align="left">
                  
                    
                    <asp:CheckBox ID="chkcalculation" runat="server" 
                        Text="Share Capital in Balance Sheet is Rounded Off to Higher Figure" />
                        
                        </td>
            </tr>
            <tr>
            <td align="left">
                     <asp:CheckBox ID="chkcalculation1" runat="server" 
                        Text="Share Capital in Balance Sheet is Rounded Off to Lower Figure(ignoring Decimals)" /></td>
            </tr>
            <tr>
                <td style="width: 95%">
                    <asp:Repeater ID="rptOscarNominees" runat="server">
                    <HeaderTemplate>
                    <table width="100%" border="0">
                    <tbody>
                    </HeaderTemplate>
                    <ItemTemplate>
                        <tr>
                            <td style="width: 5%">
                            </td>
                            <td style="width: 5%">
                                <asp:ImageButton ID="imgEdit" ImageUrl="~/Images/edit.png" OnClick="imgEdit_Click"
                                    runat="server" CommandName="GOTO" CommandArgument='<%# Eval("FormNameIDF")%>' FinYear='<%# Eval("FinYear") %>'
                                    ToolTip="Go To" Enabled="true" ControlId='<%#DataBinder.Eval(Container.DataItem, "ControlId") %>'
                                    Message='<%#Eval("ErrorMsg") %>' />
                            </td>
                            <td style="width: 10%">
                                <asp:Label ID="Label3" Text='<%#Eval("FormNameIdF") %>' ToolTip="Form Id" runat="server" />
                            </td>
                            <td style="width: 10%">
                                <asp:Label ID="Label2" Text='<%#Eval("FinYear") %>' ToolTip="Finanical Year" runat="server" />
                            </td>
                            <td style="width: 30%">
                                <asp:Label ID="Label1" Text='<%#Eval("Label") %>' runat="server" />
                            </td>
                            <td style="width: 40%">
                                <asp:Label ID="Label6" Text='<%#Eval("ErrorMsg") %>' runat="server" />
                            </td>
                        </tr>
                    </ItemTemplate>
                    <FooterTemplate>
                    </tbody>
                    <tfoot>
                     
                    </tfoot>
                    </table>
                    </FooterTemplate>
                    </asp:Repeater>
                </td>
            </tr>
            
           
        </table>
    </div>
</asp:Content>
