<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true"
    Inherits="Admin_UserMaster" EnableEventValidation="false"
    Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        <div>
            <div id="tblmsg" runat="server" visible="false" style="width: 96%;  text-align: left;" clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
            <table style="text-align: left; width: 100%;">
                <tr>
                    <td align="left" class="heading">
                        <asp:Label ID="Label1" runat="server" Text="User Master"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td align="right">
                        <asp:LinkButton ID="btnAddUser" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info"
                            ToolTip="Click here to add user" ForeColor="White" OnClick="btnAddUser_Click">
                            <i class="icon-user icon-white"></i>
                            Add User
                            </asp:LinkButton> &nbsp;&nbsp;
                    </td>
                </tr>
                <tr>
                    <td style="width: 100%">
                        <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="False" EnableModelValidation="True"
                            CellPadding="4" GridLines="Both" Width="100%" Font-Size="11px" PageSize="10"
                            EmptyDataText="No Record Found">
                            <AlternatingRowStyle BackColor="White" />
                            <Columns>
                                <asp:TemplateField HeaderText="S.No.">
                                    <ItemTemplate>
                                        <%# Container.DataItemIndex + 1 %>
                                    </ItemTemplate>
                                    <HeaderStyle HorizontalAlign="Center" Width="7%" />
                                    <ItemStyle HorizontalAlign="Center" Width="7%" />
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Action">
                                    <ItemTemplate>
                                        <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Edit User"
                                            CommandArgument='<%# Eval("nUserId") %>' OnClick="imgEdit_Click" />
                                        <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png"
                                            OnClientClick="return confirm('Are you sure you want to delete this user?')"
                                            ToolTip="Delete User" CommandArgument='<%# Eval("nUserId") %>' OnClick="imgDelete_Click" />
                                    </ItemTemplate>
                                    <HeaderStyle Width="7%" />
                                    <ItemStyle HorizontalAlign="Center" Width="7%" />
                                </asp:TemplateField>
                                <asp:BoundField DataField="sLoginID" HeaderText="Login ID" SortExpression="sLoginID">
                                    <ItemStyle Width="15%" />
                                </asp:BoundField>
                                <asp:BoundField DataField="sUserName" HeaderText="User Name" SortExpression="sUserName">
                                    <ItemStyle Width="40%" />
                                </asp:BoundField>
                                <asp:BoundField DataField="sStatusName" HeaderText="Status" SortExpression="sStatusName">
                                    <ItemStyle Width="15%" />
                                </asp:BoundField>
                            </Columns>
                            <EditRowStyle BackColor="#2461BF" />
                            <EmptyDataRowStyle HorizontalAlign="Center" />
                            <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                            <HeaderStyle Font-Bold="True" BackColor="#CCCCCC" />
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
