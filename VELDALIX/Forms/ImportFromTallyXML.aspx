<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_ImportFromTallyXML" Title="" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
<script type="text/javascript">
    function Validate() {

        if (document.getElementById("<%= ddlImportType.ClientID %>").selectedIndex == 3) {
            return confirm("Selected Level of Rounding will be Implemented on Data ! ");
        }
        else {
            if (document.getElementById("<%= FUPImportTallyXML.ClientID %>").value == '') {
                alert("Please Select a Group Master XML File !");
                return false;
            }
            else if (document.getElementById("<%= FUPImportTrailXML.ClientID %>").value == '') {
                alert("Please Select a Trial Balance XML File !");
                return false;
            }
            return true;
        }
    }
</script>
    <div>
             <table>
                     <tr>
                         <td colspan="2">
                            <asp:Label ID="lblMsg" runat="server" Font-Bold="True" ForeColor="Green" Visible="False" style="padding-left:15px;padding-bottom:10px;text-decoration:blink;"></asp:Label>
                         </td>
                     </tr>
                     <tr>
                         <td style="color:Gray;width:200px;padding-left:20px;">
                            Import Type
                         </td>
                         <td align="left">
                            <asp:DropDownList ID="ddlImportType" runat="server" AutoPostBack="True" Height="22px" Width="200px" OnSelectedIndexChanged="ddlImportType_SelectedIndexChanged">
                                <asp:ListItem Text="Tally ERP" Value="1"></asp:ListItem>
                                <asp:ListItem Text="Tally 9" Value="2"></asp:ListItem>
                                <asp:ListItem Text="Tally 9.2" Value="3"></asp:ListItem>
                                <asp:ListItem Text="Tally Direct" Value="4"></asp:ListItem>
                            </asp:DropDownList>
                         </td>
                         
                         
                     </tr>
                     <tr>
                            <td colspan="2" style="background-color:#E2E2E2;">
                                <b id="Select" runat="server" style="text-decoration:none;color:Gray;font-family:Verdana;float:left;font-size:11px;padding-left:19px;margin-top:-3px;height:20px;">Select XML </b>
                            </td>
                     </tr>             
                    <asp:MultiView ID="mvImportType" runat="server" ActiveViewIndex="0">
                    <asp:View ID="view1" runat="server">
                    <tr>
                        <td style="color:Gray;width:200px;padding-left:20px;">
                            Group Master XML
                        </td>
                        <td align="left">
                            <asp:FileUpload ID="FUPImportTallyXML" runat="server" Height="22px" />
                            <asp:RequiredFieldValidator ID="rfvMaster" runat="server" ErrorMessage="*" ControlToValidate="FUPImportTallyXML" SetFocusOnError="True" ValidationGroup="aa"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    <tr>
                        <td style="color:Gray;width:200px;padding-left:20px;">
                            Trial Balance XML
                        </td>
                        <td align="left">
                            <asp:FileUpload ID="FUPImportTrailXML" runat="server" Height="22px" />
                            <asp:RequiredFieldValidator ID="rfvTrialBalance" runat="server" ErrorMessage="*" ControlToValidate="FUPImportTrailXML" SetFocusOnError="True" ValidationGroup="aa"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                    </asp:View>
                    <asp:View ID="view2" runat="server">
                        <tr>
                            <td style="color:Gray;width:200px;padding-left:20px;">
                                Select Company
                            </td>
                            <td align="left">
                                <asp:DropDownList ID="ddlSelectCompany" runat="server" Height="22px" DataTextField="TABLE_CAT" DataValueField="TABLE_CAT" Width="200px">
                                    <asp:ListItem Text="--Select Company--" Value="0"></asp:ListItem>
                                </asp:DropDownList>
                                <asp:RequiredFieldValidator ID="rfvSelectCompany" runat="server" ErrorMessage="*" ControlToValidate="ddlSelectCompany" SetFocusOnError="True" InitialValue="0" ValidationGroup="aa"></asp:RequiredFieldValidator>
                            </td>
                        </tr>
                    </asp:View>
                    </asp:MultiView>
                     <tr>
                         <td style="color:Gray;width:200px;padding-left:20px;">
                            
                         </td>
                         <td align="left">
                            <asp:CheckBox ID="chkOverWrite" runat="server" Text="Overwrite Existing Data" Checked="True" Enabled="False" />
                         </td>
                         
                         
                     </tr>
                    <tr>
                        <td></td>
                        <td align="left">
                            <asp:Button ID="btnImportTallyData" runat="server" Text="Import" OnClientClick="return Validate();" OnClick="btnImportTallyData_Click" />&nbsp;
                            <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="False" OnClick="btnReset_Click" />&nbsp;
                            <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="False" OnClick="btnCancel_Click" />
                        </td>
                    </tr>
                    <tr>
                        <td></td>
                        <td align="left">
                             <asp:UpdateProgress ID="upProgress" runat="server">
                                    <ProgressTemplate>
                                       <img src="../Images/Vista.gif" alt="Processing.." />
                                    </ProgressTemplate>
                             </asp:UpdateProgress>
                        </td>
                    </tr>
             </table>
          
        
    </div>
</asp:Content>
