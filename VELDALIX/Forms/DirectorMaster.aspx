<%@ Page Title="Director Master" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_DirectorMaster"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader">Director Master</td>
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
                <asp:Button ID="btnAddNew" runat="server" SkinID="BtnBlue" Text="Add Director" OnClick="btnAddNew_Click1" />
                <asp:Button ID="btnImport" runat="server" SkinID="BtnBlue" Text="Import from Other Company" OnClick="btnImport_Click" />
                <asp:Button ID="btnImportOtherYear" runat="server" SkinID="BtnBlue" Text="Import from Other Year" Visible="false" OnClick="btnImportOtherYear_Click" />
                <asp:Button ID="btnROC" runat="server" SkinID="BtnBlue" Text="Import from ROC" OnClick="btnROC_Click" />
                <asp:Button ID="btnPrefill" runat="server" SkinID="BtnBlue" Text="Prefill from MCA" OnClick="btnPrefill_Click" />
            </td>
        </tr>
        <tr>
            <td>
                <asp:Repeater ID="rptOscarNominees" runat="server">
                    <HeaderTemplate>
                        <table width="100%">
                            <tr>
                                <th>Action</th>
                                <th>DIN</th>
                                <th>First Name</th>
                                <th>Middle Name</th>
                                <th>Last Name</th>
                                <th>Designation</th>
                                <th>PAN</th>
                            </tr>
                    </HeaderTemplate>
                    <ItemTemplate>
                        <tr>
                            <td>
                                <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Edit Director"
                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgEdit_Click" />
                                <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png" ToolTip="Delete Director"
                                    OnClientClick="return confirm('Are you sure you want to delete this record?')"
                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgDelete_Click" />
                            </td>
                            <td><%# Eval("DIN") %></td>
                            <td><%# Eval("DirectorFirstName") %></td>
                            <td><%# Eval("DirectorMiddleName") %></td>
                            <td><%# Eval("DirectorLastName") %></td>
                            <td><%# Eval("Designation") %></td>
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
