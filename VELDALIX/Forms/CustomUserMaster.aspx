<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" EnableEventValidation="false" Theme="skinfile" Inherits="Forms_CustomUserMaster" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:Panel ID="pan" EnableTheming="false" runat="server" GroupingText="Custom Report Master" Sstyle="border: solid 1px  #D4E9F9;">
        <table id="tbUpper" cellpadding="2" cellspacing="2" runat="server" style="border: solid 1px  #D4E9F9;"
            width="100%">
            <tr>
                <td align="center" colspan="3">
                    <asp:GridView ID="grdeGalvevia" ApplyStyleSheetSkin="true" runat="Server" AutoGenerateColumns="false" EnableModelValidation="true" DataKeyNames="FormId,Status"
                        CellPadding="4" Font-Size="Small" ForeColor="#333333" GridLines="Both" Width="100%">
                        <Columns>
                            <asp:TemplateField HeaderText="S.No.">
                                <ItemTemplate>
                                    <%# Convert.ToString((int)Container.DataItemIndex + 1) %>
                                    <asp:HiddenField ID="hdDeducteeId" Value='<%# Eval("FormId")%>' runat="server" Visible="false" />
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Form Id">
                                <ItemTemplate>
                                    <asp:Label ID="lblFormId" ApplyStyleSheetSkin="true" Text='<%#Eval("FormId") %>' runat="server" />
                                </ItemTemplate>
                                <ItemStyle HorizontalAlign="Center" />
                                <HeaderStyle HorizontalAlign="Center" />
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Form Name">
                                <ItemTemplate>
                                    <asp:Label ID="lblFormName" ApplyStyleSheetSkin="true" Text='<%#Eval("FormName") %>' runat="server" />
                                </ItemTemplate>
                                <ItemStyle HorizontalAlign="Left" />
                            </asp:TemplateField>

                            <asp:TemplateField HeaderText="Type of Report">
                                <ItemTemplate>
                                    <asp:DropDownList ApplyStyleSheetSkin="true" ID="ddlStatus" runat="server" Text='<%#Eval("Status") %>' Style="width: 120px;">
                                        <asp:ListItem Text="Both" Value="Both"></asp:ListItem>
                                        <asp:ListItem Text="Balance Sheet" Value="BS"></asp:ListItem>
                                        <asp:ListItem Text="Profit & Loss" Value="PL"></asp:ListItem>
                                    </asp:DropDownList>
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                        <AlternatingRowStyle BackColor="#FFFFFF" />
                        <EditRowStyle BackColor="#2461BF" />
                        <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                        <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                        <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                        <RowStyle BackColor="#EFF3FB" />
                        <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                    </asp:GridView>
                </td>
            </tr>
            <tr>
                <td>
                    <asp:Button ID="btnApply" SkinID="BtnBlue" ApplyStyleSheetSkin="true" CausesValidation="true" 
                        Text="Apply" runat="server" 
                        onclick="btnApply_Click"/>&nbsp;&nbsp;
                    <asp:Button ID="btnReset" SkinID="BtnBlue" ApplyStyleSheetSkin="true" 
                        CausesValidation="false" Text="Reset" runat="server" 
                        onclick="btnReset_Click"/>&nbsp;&nbsp;
                    <asp:Button ID="btnCancel" SkinID="BtnBlue" ApplyStyleSheetSkin="true" Text="Cancel" 
                        PostBackUrl="~/Forms/Home.aspx" CausesValidation="false" runat="server" />
                    
                </td>
            </tr>
        </table>
    </asp:Panel>
</asp:Content>
