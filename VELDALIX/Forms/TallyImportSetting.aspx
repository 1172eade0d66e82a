<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_TallyImportSetting" Title="" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        <asp:UpdatePanel ID="uPanel" runat="server">
            <ContentTemplate>
                    <asp:GridView ID="GrdTallyImportSetting" runat="server" AutoGenerateColumns="False"
                        EmptyDataText="No Data Found" EnableModelValidation="True" CellPadding="3"
                        Font-Size="Small" ForeColor="#333333" DataKeyNames="nID" GridLines="Both"
                        Width="90%" OnRowDataBound="GrdTallyImportSetting_RowDataBound">
                        <AlternatingRowStyle BackColor="White" />
                        <Columns>
                            <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="5%" ItemStyle-Width="5%"
                                HeaderStyle-HorizontalAlign="Left">
                                <ItemTemplate>
                                        <%# Container.DataItemIndex + 1 %>
                                    </ItemTemplate>
                                <HeaderStyle HorizontalAlign="Left" Width="5%" />
                                <ItemStyle HorizontalAlign="Center" Width="5%" />
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Tally Group Name" ItemStyle-HorizontalAlign="Left"
                                HeaderStyle-HorizontalAlign="Left" ItemStyle-Width="25%">
                                <ItemTemplate>
                                        <asp:Label ID="lblAccountGroupNameInTally" runat="server" Text='<%# Server.HtmlEncode(Convert.ToString(Eval("TallyGroupName"))) %>'></asp:Label>
                                    </ItemTemplate>
                                <EditItemTemplate>
                                        <asp:Label ID="lblAccountGroupNameInTally" runat="server" Text='<%# Server.HtmlEncode(Convert.ToString(Eval("TallyGroupName"))) %>'></asp:Label>
                                    </EditItemTemplate>
                                <HeaderStyle HorizontalAlign="Left" />
                                <ItemStyle HorizontalAlign="Left" Width="25%" />
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Tally Account Name" ItemStyle-HorizontalAlign="Left"
                                HeaderStyle-HorizontalAlign="Left" ItemStyle-Width="25%">
                                <ItemTemplate>
                                        <asp:Label ID="lblAccountNameInTally" runat="server" Text='<%# Server.HtmlEncode(Convert.ToString(Eval("TallyAccountName"))) %>'></asp:Label>
                                    </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Dalsanex Label Name " ItemStyle-HorizontalAlign="Left"
                                HeaderStyle-HorizontalAlign="Left" ItemStyle-Width="50%">
                                <ItemTemplate>
                                        <asp:Label ID="lblLabelName" runat="server" Text='<%# Server.HtmlEncode(Convert.ToString(Eval("DalsanexLabel"))) %>'></asp:Label>
                                    </ItemTemplate>
                                <EditItemTemplate>
                                        <asp:DropDownList ID="ddlLabelName" runat="server" DataTextField="Label" DataValueField="Label"
                                            Width="450px" DataSource='<%# ReadLabel() %>' SelectedIndex='<%# GetLabelSelectedIndex() %>'>
                                        </asp:DropDownList>
                                    </EditItemTemplate>
                                <HeaderStyle HorizontalAlign="Left" />
                                <ItemStyle HorizontalAlign="Left" Width="50%" />
                            </asp:TemplateField>
                            <asp:TemplateField HeaderStyle-Width="8%" HeaderText="Modification" ItemStyle-HorizontalAlign="Center"
                                ItemStyle-Width="8%" HeaderStyle-HorizontalAlign="Center">
                                <ItemTemplate>
                                        <asp:UpdatePanel ID="upGrid1" runat="server">
                                            <ContentTemplate>
                                                <asp:ImageButton ID="imgAction" runat="server" ToolTip="Modification" ImageUrl="~/Images/editrecord.png"
                                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgAction_Click" />
                                                <asp:ImageButton ID="imgReset" runat="server" OnClientClick="return confirm('Are you sure to Reset this Calculation ?')"
                                                    ToolTip="Reset" ImageUrl="~/Images/restore.gif" CommandName="reset"
                                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgReset_Click" />
                                            </ContentTemplate>
                                            <Triggers>
                                                <asp:AsyncPostBackTrigger ControlID="imgAction" />
                                            </Triggers>
                                        </asp:UpdatePanel>
                                    </ItemTemplate>
                                <EditItemTemplate>
                                        <asp:UpdatePanel ID="upEditPanel" runat="server">
                                            <ContentTemplate>
                                                <asp:ImageButton ID="imgUpdate" runat="server" ToolTip="Update" ImageUrl="~/Images/editrecord.png"
                                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgUpdate_Click" />
                                                 <asp:ImageButton ID="ImgBtnCancel" runat="server" ToolTip="Cancel" ImageUrl="~/Images/editrecord.png"
                                                    CommandArgument='<%# Eval("nId") %>' OnClick="ImgBtnCancel_Click" />
                                            </ContentTemplate>
                                            <Triggers>
                                                <asp:AsyncPostBackTrigger ControlID="imgUpdate" />
                                            </Triggers>
                                        </asp:UpdatePanel>
                                    </EditItemTemplate>
                                <HeaderStyle HorizontalAlign="Center" Width="8%" />
                                <ItemStyle HorizontalAlign="Center" Width="8%" />
                            </asp:TemplateField>
                        </Columns>
                        <EditRowStyle BackColor="#EFF3FB" />
                        <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                        <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                        <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                        <RowStyle BackColor="#EFF3FB" />
                        <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                    </asp:GridView>
                     <asp:Label ID="lblGrdMsg" runat="server"></asp:Label>
                    <table>
                        <tr>
                            <td align="center">
                                <asp:Button ID="btnBack" runat="server" Text="Back" PostBackUrl="~/Forms/ImportFromTallyXML.aspx"
                                    CommandName="Back" CausesValidation="True" OnClick="btnBack_Click" />
                                <asp:Button ID="btnFinish" runat="server" Text="Finish" CommandName="Finish"
                                    CausesValidation="True" OnClick="btnFinish_Click" />
                                <asp:Button ID="BtnCancel" runat="server" SkinID="BtnBlue" Text="Cancel"
                                    CausesValidation="False" OnClick="BtnCancel_Click" />
                            </td>
                        </tr>
                    </table>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>



</asp:Content>
