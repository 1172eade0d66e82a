<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master"  Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" ViewStateEncryptionMode="Always"  AutoEventWireup="true" Inherits="Forms_frmAuditInformation" Title="" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">

<asp:UpdatePanel ID="up1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
            <asp:Panel ID="audit" runat="server" Style="width: 100%; padding: 2px; color: Navy;">
               <div align="center">
                <table width="70%">
                        
                    <tr>
                        <td colspan="4">
                            <asp:Label ID="lblHeading" runat="server" Text="Audit Information"></asp:Label>
                        </td>
                    </tr>
                    
                    <tr>
                        <td width="15%">
                        </td>
                        <td class="formtxt">
                            <asp:Label ID="lblCashFlowStatement" runat="server" CssClass="formtxt" Text="Cash Flow Statement Applicable"></asp:Label>
                        </td>
                        <td class="formtxt">
                            <asp:RadioButton ID="rdbCashFlowStatementYes" runat="server" Text="Yes" GroupName="qq" />&nbsp;&nbsp;
                            <asp:RadioButton ID="rdbCashFlowStatementNo" runat="server" Text="No" GroupName="qq" 
                                Checked="true" />
                        </td>
                        <td class="formtxt">
                            <asp:Label ID="lblCAROApplicable" runat="server" CssClass="formtxt" Text="CARO Applicable"></asp:Label>
                        </td>
                        <td class="formtxt">
                            <asp:RadioButton ID="rdbCAROApplicableyes" runat="server" Text="Yes" GroupName="aa" />&nbsp;&nbsp;
                            <asp:RadioButton ID="rdbCAROApplicableNo" runat="server" Text="No" GroupName="aa" Checked="true" />
                        </td>
                        <td class="formtxt">
                            <asp:Label ID="lblProfitorLoss" runat="server" CssClass="formtxt" Text="Whether Profit or Loss"></asp:Label>
                        </td>
                        <td>
                            <asp:DropDownList ID="ddlProfitorLoss" CssClass="_comboboxList" runat="server">
                                <asp:ListItem Value="0">Select One</asp:ListItem>
                                <asp:ListItem Value="1">Profit</asp:ListItem>
                                <asp:ListItem Value="2">Loss</asp:ListItem>
                            </asp:DropDownList>
                        </td>
                        <td>
                            <asp:Label ID="lblDateofsigningAuditReport" runat="server" CssClass="formtxt" 
                                Text="Date of signing Audit-Report"></asp:Label>
                        </td>
                        <td>
                            <asp:TextBox ID="txtDateofsigningAuditReport" runat="server" onblur="CheckDate(this);" onkeypress="checkDateEnter(event);"></asp:TextBox>
                            <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/calendar.gif" Style="cursor: pointer" />
                            <cc1:CalendarExtender ID="chooserSpan" TargetControlID="txtDateofsigningAuditReport"
                                PopupButtonID="Image1" Format="dd/MMM/yyyy" runat="server">
                            </cc1:CalendarExtender>
                        </td>
                        <td>
                            <asp:Label ID="lblDateofsigningBalanceSheet" runat="server" CssClass="formtxt" 
                                Text="Date of signing Balance-Sheet"></asp:Label>
                        </td>
                        <td>
                            <asp:TextBox ID="txtDateofsigningBalanceSheet" runat="server" onblur="CheckDate(this);" onkeypress="checkDateEnter(event);"></asp:TextBox>
                            <asp:Image ID="Image2" runat="server" ImageUrl="~/Images/calendar.gif" Style="cursor: pointer" />
                            <cc1:CalendarExtender ID="CalendarExtender1" TargetControlID="txtDateofsigningBalanceSheet"
                                PopupButtonID="Image2" Format="dd/MMM/yyyy" runat="server">
                            </cc1:CalendarExtender>
                        </td>
                        <td>
                            <asp:Label ID="lblPlace" runat="server" CssClass="formtxt" Text="Place"></asp:Label>
                        </td>
                        <td>
                            <asp:TextBox ID="txtPlace" runat="server" MaxLength="150"></asp:TextBox>
                        </td>
                        <td>
                        </td>
                    </tr>
                    </table>
                    <br />
                                <div id="divEvents" runat="server" style="border: thin solid #C0C0C0;" width="100%">
                                    
                                    <asp:GridView ID="gridEvents" runat="server" AutoGenerateColumns="false" GridLines="Both" CellPadding="0" 
                                    EnableTheming="False" Width="100%" EmptyDataText="No Data Found" 
                                    EmptyDataRowStyle-HorizontalAlign="Center" 
                                    EmptyDataRowStyle-VerticalAlign="Middle" 
                                    ForeColor="#333333" Font-Size="Small"
                                        onrowdeleting="gridEvents_RowDeleting">
                                <FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                                            
                                <asp:TemplateField HeaderText="S.No." ItemStyle-HorizontalAlign="Center" ItemStyle-Width="5%" HeaderStyle-Width="5%"  HeaderStyle-HorizontalAlign="Center">
                                <ItemTemplate>
                                                    <%#Convert.ToString(Container.DataItemIndex + 1, System.Globalization.CultureInfo.CurrentCulture)%>
                                                </ItemTemplate>
                                                </asp:TemplateField>
                                                
                                                
<asp:TemplateField HeaderText="Name of Chartered Accounts" HeaderStyle-HorizontalAlign="Center"  ItemStyle-HorizontalAlign="Center" HeaderStyle-Width="25%" ItemStyle-Width="30%">
                                                <ItemTemplate>
                                                <asp:Label ID="lblId" runat="server" Visible="False"></asp:Label>
                                                    <asp:DropDownList ID="ddlCharteredAccounts" Width="96%" runat="server" OnSelectedIndexChanged="ddlCharteredAccounts_SelectedIndexChanged"
                                                        AutoPostBack="True"></asp:DropDownList>
                                                </ItemTemplate>
                                                
                                                
                                                </asp:TemplateField>        
                                      <asp:TemplateField HeaderText="FirmName" HeaderStyle-HorizontalAlign="Center"  ItemStyle-HorizontalAlign="Center" HeaderStyle-Width="30%" ItemStyle-Width="25%">
                                                <ItemTemplate>
                                                    <asp:DropDownList ID="ddlFirmName" Width="96%" runat="server" >
                                                    </asp:DropDownList>
                                                    
                                                </ItemTemplate>
                                                </asp:TemplateField>                                  
                                       <asp:TemplateField HeaderText="Status</center>" HeaderStyle-HorizontalAlign="Center"  ItemStyle-HorizontalAlign="Center" HeaderStyle-Width="30%" ItemStyle-Width="10%"> 
                                                <ItemTemplate>
                                                    <asp:DropDownList ID="ddlStatus" Width="96%" runat="server">
                                                    <asp:ListItem Text="Proprietor" Value="1"></asp:ListItem>
                                                    <asp:ListItem Text="Partner" Value="2"></asp:ListItem>
                                                    </asp:DropDownList>
                                                </ItemTemplate>
                                                </asp:TemplateField> 
                                    <asp:CommandField ShowDeleteButton="True" ButtonType="Image" DeleteImageUrl="~/Images/delete.png"/>
                                </Columns>
                                <EditRowStyle BackColor="#2461BF" />
                                <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" 
                                        HorizontalAlign="Center" />
                                <RowStyle BackColor="#EFF3FB" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                
                                </asp:GridView>
                                </div>
                               <br />
                    <div style="text-align: right;">
                                    <asp:Button ID="btnAddEvents" runat="server" Text="Add Row" 
                                        onclick="btnAddEvents_Click" />
                                </div>
                                <br />
                            <asp:Button ID="btnSave" runat="server" SkinID="BtnBlue" Text="Save" OnClientClick="return validation();" OnClick="btnSave_Click" />&nbsp;&nbsp;
                            <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" OnClick="btnReset_Click" />&nbsp;&nbsp;
                            <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" OnClick="btnCancel_Click" />
            </div>
            </asp:Panel>
        
    </ContentTemplate>
    
</asp:UpdatePanel>
</asp:Content>
