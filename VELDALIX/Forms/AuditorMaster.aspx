<%@ Page Title="Auditor Master" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_AuditorMaster"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader">Auditor Master</td>
        </tr>
        <tr>
            <td>
                <table id="tblMessage" runat="server" width="100%" class="msgStyle" visible="false">
                    <tr>
                        <td valign="top" width="25" align="left">
                            <img id="imgShowMessage" runat="server" border="0" src="../Images/icon_info.gif" alt="" />
                        </td>
                        <td align="left">
                            <asp:Literal ID="ltMessage" runat="server" Mode="Transform" />
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td align="right">
                <asp:Button ID="btnAddNew" runat="server" SkinID="BtnBlue" Text="Add Auditor" OnClick="btnAddNew_Click1" />
                <asp:Button ID="btnROC" runat="server" SkinID="BtnBlue" Text="Import from ROC" OnClick="btnROC_Click" />
            </td>
        </tr>
        <tr>
            <td>
                <asp:Repeater ID="rptOscarNominees" runat="server">
                    <HeaderTemplate>
                        <table width="100%">
                            <tr>
                                <th>Action</th>
                                <th>Membership No.</th>
                                <th>Auditor Name</th>
                                <th>Name of Audit Firm</th>
                                <th>Firm Registration No.</th>
                                <th>PAN</th>
                            </tr>
                    </HeaderTemplate>
                    <ItemTemplate>
                        <tr>
                            <td>
                                <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Edit Auditor"
                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgEdit_Click" />
                                <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png" ToolTip="Delete Auditor"
                                    OnClientClick="return confirm('Are you sure you want to delete this record?')"
                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgDelete_Click" />
                            </td>
                            <td><%# Eval("MembershipNo") %></td>
                            <td><%# Eval("AuditorName") %></td>
                            <td><%# Eval("NameOfAuditFirm") %></td>
                            <td><%# Eval("FirmsRegistrationNumber") %></td>
                            <td><%# Eval("PAN") %></td>
                        </tr>
                    </ItemTemplate>
                    <FooterTemplate>
                        </table>
                    </FooterTemplate>
                </asp:Repeater>
            </td>
        </tr>
    </table>
</asp:Content>
