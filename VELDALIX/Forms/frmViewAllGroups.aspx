<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmViewAllGroups" Title="" Theme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%" cellpadding="2" cellspacing="2" border="0">
        <tr>
            <td class="pageHeading"><asp:Label ID="Label1" runat="server" Text="Group Master"></asp:Label></td>
        </tr>
        <tr>
            <td>
                <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                    <tr><td><asp:Label ID="ltMessage" runat="server"></asp:Label></td></tr>
                </table>
            </td>
        </tr>
        <tr>
            <td><asp:Button ID="btnAddGroup" runat="server" SkinID="BtnBlue" Text="Add Group" OnClick="btnAddGroup_Click" /></td>
        </tr>
        <tr>
            <td>
                <asp:Repeater ID="rptOscarNominees" runat="server">
                    <HeaderTemplate><table width="100%" class="grid"><tr><th>Edit</th><th>Delete</th><th>Group Name</th></tr></HeaderTemplate>
                    <ItemTemplate>
                        <tr>
                            <td><asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" AlternateText="Edit" CommandArgument='<%# Eval("nGroupId") %>' OnClick="imgEdit_Click" /></td>
                            <td><asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png" AlternateText="Delete" CommandArgument='<%# Eval("nGroupId") %>' OnClick="imgDelete_Click" OnClientClick="return confirm('Are you sure you want to delete this record?');" /></td>
                            <td><asp:Label ID="Label2" runat="server" Text='<%# Eval("sGroupName") %>'></asp:Label></td>
                        </tr>
                    </ItemTemplate>
                    <FooterTemplate></table></FooterTemplate>
                </asp:Repeater>
            </td>
        </tr>
    </table>
</asp:Content>
