<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_EventMaster" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <div>
            <div id="tblmsg" runat="server" visible="false" style="width: 96%; padding-bottom: 10px; padding-top: 6px; text-align: left;" clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
            <table style="text-align: left; width: 100%">
                <tr>
                    <td align="left" class="heading">
                        <asp:Label ID="Label1" runat="server" Text="Event Master"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        <asp:LinkButton ID="btnAddEvent" runat="server" SkinID="Btnbootstrap" ToolTip="Click here to add event"
                            CssClass="btn btn-info" ForeColor="White" OnClick="btnAddEvent_Click">
                    <i class="icon-time icon-white"></i>
                    Add Event
                        </asp:LinkButton>
                    </td>
                </tr>
                <tr>
                    <td style="width: 100%">
                        <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="False" EnableModelValidation="True"
                            EmptyDataRowStyle-HorizontalAlign="Center" CellPadding="4" Font-Size="11px" GridLines="Both"
                            Width="100%" EmptyDataText="No Record Found">
                            <AlternatingRowStyle BackColor="White" />
                            <Columns>
                                <asp:TemplateField HeaderText="S.No.">
                                    <HeaderStyle Width="5%" HorizontalAlign="Center" />
                                    <ItemStyle HorizontalAlign="Center" Width="5%" />
                                    <ItemTemplate>
                                        <%# Container.DataItemIndex + 1 %>
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Action">
                                    <HeaderStyle Width="5%" />
                                    <ItemStyle Width="5%" HorizontalAlign="Center" />
                                    <ItemTemplate>
                                        <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Edit Event"
                                            CommandArgument='<%# Eval("nEventId") %>' OnClick="imgEdit_Click" />
                                        <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png"
                                            OnClientClick="return confirm('Are you sure you want to delete this event?')"
                                            ToolTip="Delete Event" CommandArgument='<%# Eval("nEventId") %>' OnClick="imgDelete_Click" />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:BoundField DataField="eventDescription" HeaderText="Description" SortExpression="eventDescription">
                                    <ItemStyle Width="80%" />
                                </asp:BoundField>
                                <asp:BoundField DataField="eventStatus" HeaderText="Status" SortExpression="eventStatus">
                                    <ItemStyle Width="10%" />
                                </asp:BoundField>
                            </Columns>
                            <EditRowStyle BackColor="#2461BF" />
                            <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                            <HeaderStyle BackColor="#CCCCCC" Font-Bold="True" />
                            <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                            <RowStyle BackColor="#F3F7FC" />
                            <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                        </asp:GridView>
                    </td>
                </tr>
            </table>
            <br />
        </div>
    </div>
</asp:Content>
