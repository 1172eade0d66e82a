<%@ Page Language="C#" MasterPageFile="~/CafinoMaster.master" AutoEventWireup="true"
    CodeFile="frmCAROreport1415.aspx.cs" Inherits="Forms_frmCAROreport1415" Title="CAR Report CA" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:Panel ID="Panel4" Width="98%" runat="server" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                <ContentTemplate>
                    <table style="padding: 0; border-spacing: 0; border: 0; border-spacing: 0; background-image: url(drawout.png);
                        background-color: White; background-repeat: repeat-x; width: 100%; table-layout: fixed;">
                        <tr style="display: none;">
                            <td colspan="3" style="padding: 4px;" align="left">
                                <asp:Label ID="Label3" runat="server"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure4" runat="server"></asp:LinkButton>
                            </td>
                        </tr>
                        
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="False" Font-Size="Small"
        					Width="100%" CellPadding="3" GridLines="Both" onrowdatabound="GridView4_RowDataBound" 
                                    ForeColor="#333333" EnableModelValidation="True">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="3%" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                                <%# Convert.ToString(Container.DataItemIndex + 1) %>
                                                <asp:HiddenField ID="hfdAnnexure4" Value='<%#Eval("recordid") %>' runat="server"/>
                                        </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Description of Transaction" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="30%"> 
                                         <ItemTemplate> 
                                                <asp:TextBox ID="txtNameofLender" Text='<%#Eval("NameofLender") %>' runat="server" 
                                                     Style="width: 320px;" Wrap="True" MaxLength="255"></asp:TextBox>
                                         </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Periodicity of Payment" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="30%"> 
                                         <ItemTemplate> 
                                                <asp:TextBox ID="txtPeriodofDefault" Text='<%#Eval("PeriodofDefault") %>' 
                                                     runat="server" Style="width: 320px;" Wrap="True" MaxLength="50"></asp:TextBox>
                                         </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Transaction Amount" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="30%"> 
                                         <ItemTemplate> 
                                                <asp:TextBox ID="txtAmount" Text='<%#Eval("Amount") %>' runat="server" Style="width: 320px;" 
                                                     Wrap="True" onkeypress="return isnumeric3(event, this);" MaxLength="17"></asp:TextBox>
                                         </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove" ItemStyle-HorizontalAlign="Center" 
                        HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="5%">
                                             <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo4" runat="server" CommandArgument= '<%#Eval("SRNo") %>'
                                                    OnClick="imgActiontwo4_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                     <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                    <RowStyle BackColor="#EFF3FB" />
                                    <EditRowStyle BackColor="#2461BF" />
                                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <AlternatingRowStyle BackColor="White" />
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <SelectedRowStyle BackColor="#D1DDF1" ForeColor="#333333" Font-Bold="True" />
                                </asp:GridView>
                                <br />
                                <asp:Button ID="btnAddRow4" runat="server" Text="Add Row" 
                                    onclick="btnAddRow4_Click" Width="65px" />
                                &nbsp;
                                <asp:Button ID="btnsave4" runat="server" Text="Save" Width="65px" 
                                    onclick="btnsave4_Click" />
                                &nbsp;
                                <asp:Button ID="btnReset4" runat="server" Text="Reset" Width="65px" 
                                    onclick="btnReset4_Click" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
        <asp:LinkButton ID="lnkbutton4" runat="server"></asp:LinkButton><asp:ModalPopupExtender
            ID="ModalPopupExtender4" TargetControlID="lnkbutton4" runat="server" BackgroundCssClass="popup"
            PopupControlID="divAnnexure4"> </asp:ModalPopupExtender>
            
        <asp:Panel ID="Panel8" Width="98%" runat="server" Style="overflow:auto;">
            <asp:UpdatePanel ID="UpdatePanel8" runat="server">
                <ContentTemplate>
                    <table style="padding: 0; border-spacing: 0; border: 0; border-spacing: 0; background-image: url(drawout.png);
                        background-color: White; background-repeat: repeat-x; width: 100%; table-layout: fixed;">
                        <tr style="display: none;">
                            <td colspan="3" style="padding: 4px;" align="left">
                                <asp:Label ID="Label4" runat="server" Text="Annexure Detail of (8)"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure8" runat="server" onclick="lnkCloseannexure8_Click">Close</asp:LinkButton>
                            </td>
                        </tr>
                        
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView8" runat="server" AutoGenerateColumns="False" Font-Size="Small"
        					Width="100%" CellPadding="3" GridLines="Both" 
                                    onrowdatabound="GridView8_RowDataBound" ForeColor="#333333">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="3%" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                                <%# Convert.ToString(Container.DataItemIndex + 1) %>
                                                <asp:HiddenField ID="hfdAnnexure8" Value='<%#Eval("recordid") %>' runat="server"/>
                                        </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Name of Lender" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="30%"> 
                                         <ItemTemplate> 
                                                <asp:TextBox ID="txtNameofLender" Text='<%#Eval("NameofLender") %>' runat="server" 
                                                     Style="width: 320px;" Wrap="True" MaxLength="255"></asp:TextBox>
                                         </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Period of Default" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="30%"> 
                                         <ItemTemplate> 
                                                <asp:TextBox ID="txtPeriodofDefault" Text='<%#Eval("PeriodofDefault") %>' 
                                                     runat="server" Style="width: 320px;" Wrap="True" MaxLength="50"></asp:TextBox>
                                         </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Amount" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="30%"> 
                                         <ItemTemplate> 
                                                <asp:TextBox ID="txtAmount" Text='<%#Eval("Amount") %>' runat="server" Style="width: 320px;" 
                                                     Wrap="True" onkeypress="return isnumeric3(event, this);" MaxLength="17"></asp:TextBox>
                                         </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove" ItemStyle-HorizontalAlign="Center" 
                        HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="5%">
                                             <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo8" runat="server" CommandArgument= '<%#Eval("SRNo") %>'
                                                    OnClick="imgActiontwo8_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                     <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                    <RowStyle BackColor="#EFF3FB" />
                                    <EditRowStyle BackColor="#2461BF" />
                                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <AlternatingRowStyle BackColor="White" />
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <SelectedRowStyle BackColor="#D1DDF1" ForeColor="#333333" Font-Bold="True" />
                                </asp:GridView>
                                <br />
                                <asp:Button ID="btnAddRow8" runat="server" Text="Add Row" 
                                    onclick="btnAddRow8_Click" Width="65px" />
                                &nbsp;
                                <asp:Button ID="btnsave8" runat="server" Text="Save" Width="65px" 
                                    onclick="btnsave8_Click" />
                                &nbsp;
                                <asp:Button ID="btnReset8" runat="server" Text="Reset" Width="65px" 
                                    onclick="btnReset8_Click" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
        <asp:LinkButton ID="lnkbutton8" runat="server"></asp:LinkButton>
            <asp:ModalPopupExtender
            ID="ModalPopupExtender8" TargetControlID="lnkbutton8" runat="server" BackgroundCssClass="popup"
            PopupControlID="divAnnexure8"> </asp:ModalPopupExtender>
</asp:Content>
