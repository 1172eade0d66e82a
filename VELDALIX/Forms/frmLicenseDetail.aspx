<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmLicenseDetail" Title="" Theme="skinfile" StyleSheetTheme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td class="pageHeading"><asp:Label ID="Label3" runat="server" Text="License Detail"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>
                    <table width="100%">
                        <tr id="trRegYear" runat="server">
                            <td class="formtxt" style="width: 25%">Registration Year</td>
                            <td align="left" style="width: 70%"><asp:Label ID="lblYear" runat="server"></asp:Label></td>
                        </tr>
                        <tr>
                            <td class="formtxt" style="width: 25%">License Type</td>
                            <td align="left" style="width: 70%"><asp:Label ID="lblLicenseType" runat="server"></asp:Label></td>
                        </tr>
                        <tr>
                            <td class="formtxt" style="width: 25%">Number of Efiling</td>
                            <td align="left" style="width: 70%"><asp:Label ID="lblEfilling" runat="server"></asp:Label>
                                <asp:Label ID="lblREfilling" runat="server" Style="color: Red">Remaining Efiling</asp:Label>&nbsp;
                                <asp:Label ID="lblremainEfilling" runat="server" Text=""></asp:Label>
                            </td>
                        </tr>
                        <tr id="trUserAllowed" runat="server">
                            <td class="formtxt" style="width: 25%">Number of User Allow</td>
                            <td style="width: 70%"><asp:Label ID="lblUserAllowed" runat="server"></asp:Label>
                                <asp:Label ID="lblRUser" runat="server" Style="color: Red">Remaining Users</asp:Label>&nbsp;
                                <asp:Label ID="lblremainUser" runat="server" Text=""></asp:Label>
                            </td>
                        </tr>
                        <tr id="trMailFacility" runat="server">
                            <td class="formtxt" style="width: 25%">E-Mail Facility</td>
                            <td style="width: 70%"><asp:Label ID="lblMailFacility" runat="server"></asp:Label></td>
                        </tr>
                        <tr id="trUserGroupManagement" runat="server">
                            <td class="formtxt" style="width: 25%">User Group Management</td>
                            <td style="width: 70%"><asp:Label ID="lblURM" runat="server"></asp:Label></td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td style="width: 98%">
                    <asp:Repeater ID="rptOscarNominees" runat="server">
                        <HeaderTemplate>
                            <table width="100%" class="grid">
                            <thead>
                            <tr><th></th><th>Client Code</th><th>Company Name</th><th>CIN</th><th>Standalone</th><th>Consolidated</th><th>Cost Audit</th></tr>
                            </thead>
                            <tbody>
                        </HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td style="text-align: center">
                                </td>
                                <td><asp:Label ID="lblclientcode" runat="server" Text='<%# Eval("sClientCode") %>'></asp:Label></td>
                                <td><asp:Label ID="lblCmpnyName" runat="server" Text='<%# Eval("sCompanyName") %>'></asp:Label></td>
                                <td><asp:Label ID="lblCIN" runat="server" Text='<%# Eval("sCIN") %>'></asp:Label></td>
                                <td align="center"><asp:CheckBox ID="chkStad" runat="server" Enabled="false" Checked='<%# Convert.ToBoolean(Eval("standalone")) %>' /></td>
                                <td align="center"><asp:CheckBox ID="CheckBox1" runat="server" Enabled="false" Checked='<%# Convert.ToBoolean(Eval("consolidate")) %>' /></td>
                                <td align="center"><asp:CheckBox ID="CheckBox2" runat="server" Enabled="false" Checked='<%# Convert.ToBoolean(Eval("costaudit")) %>' /></td>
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
