<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmMailConfigrationView"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td class="stylephysicalfunction">
                    <asp:Label ID="Label1" runat="server" Text="Email Configuration Master" />
                </td>
            </tr>
            <tr>
                <td>
                    <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                        <tr>
                            <td valign="middle" width="16" align="left">
                                <img id="imgShowMessage" runat="server" border="0" src="../Images/icon_info.gif" alt="" />
                            </td>
                            <td align="left">
                                &nbsp;&nbsp;
                                <asp:Label ID="ltMessage" runat="server" Style="font-weight: bold;" />
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td align="right">
                    <asp:Button ID="btnAddUser" runat="server" Text="Add Configuration" ForeColor="White" OnClick="btnAddUser_Click" />
                </td>
            </tr>
            <tr>
                <td style="width: 100%">
                    <asp:Repeater ID="rptOscarNominees" runat="server">
                        <HeaderTemplate>
                            <table width="100%" class="tableStyle">
                            <thead>
                                <tr><th>Action</th><th>Display Name</th><th>E-Mail Address</th><th>User Name</th></tr>
                            </thead>
                            <tbody>
                        </HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td>
                                    <table>
                                        <tr id="tdEdit" runat="server">
                                            <td>
                                                <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Edit Configuration"
                                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgEdit_Click" />
                                            </td>
                                            <td id="tdDelete" runat="server">
                                                <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png" ToolTip="Delete Configuration"
                                                    OnClientClick="return confirm('Are you sure you want to delete this record?')"
                                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgDelete_Click" />
                                            </td>
                                        </tr>
                                    </table>
                                </td>
                                <td><asp:Label ID="Label2" runat="server" Text='<%# Eval("sDispalyName") %>' /></td>
                                <td><asp:Label ID="Label3" runat="server" Text='<%# Eval("sEmailAddress") %>' /></td>
                                <td><asp:Label ID="Label4" runat="server" Text='<%# Eval("sUserName") %>' /></td>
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
