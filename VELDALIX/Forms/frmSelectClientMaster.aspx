<%@ Page Title="Company Master" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSelectClientMaster"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td class="tdheader">
                    <asp:Label ID="Label1" runat="server" Text="Company Master" />
                </td>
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
                                <asp:LinkButton ID="lnkGoHome" runat="server" Visible="false" Text="Please Click Here to Migrate/Register your version."
                                    OnClientClick="return confirm('Do you want to Sign Out for Registration/Migration ?')" OnClick="lnkGoHome_Click" />
                            </td>
                        </tr>
                    </table>
                    <table width="100%">
                        <tr>
                            <td align="right">
                                <asp:Button ID="btnAddNew" runat="server" SkinID="BtnBlue" EnableTheming="false" Text="Add Company" OnClick="btnAddNew_Click1" />
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td style="width: 100%">
                    <asp:Repeater ID="rptOscarNominees" runat="server">
                        <HeaderTemplate>
                            <table width="100%">
                            <thead>
                            <tr>
                                <th>S.No.</th>
                                <th>Action</th>
                                <th>Company Code</th>
                                <th>Company Name</th>
                                <th>CIN</th>
                                <th>PAN</th>
                                <th>Company Type</th>
                            </tr>
                            </thead>
                            <tbody>
                        </HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td style="width: 5%">
                                    <%# Eval("SNO") %>
                                </td>
                                <td style="width: 5%">
                                    <table>
                                        <tr>
                                            <td>
                                                <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Edit Company"
                                                    CommandArgument='<%# Eval("nClientId") %>' OnClick="imgEdit_Click" />
                                            </td>
                                            <td>
                                                <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png" ToolTip="Delete Company"
                                                    OnClientClick="return confirm('Are you sure you want to delete this record?')"
                                                    CommandArgument='<%# Eval("nClientId") %>' OnClick="imgDelete_Click" />
                                            </td>
                                        </tr>
                                    </table>
                                </td>
                                <td style="width: 10%">
                                    <asp:LinkButton ID="lnkSelect" runat="server" ToolTip="Select Company" CommandArgument='<%# Eval("nClientId") %>'
                                        Text='<%# Eval("sClientCode") %>' OnClick="lnkSelect_Click" />
                                </td>
                                <td style="width: 32%">
                                    <asp:LinkButton ID="LinkButton1" runat="server" ToolTip="Company Name" CommandArgument='<%# Eval("nClientId") %>'
                                        Text='<%# Eval("sCompanyName") %>' OnClick="lnkSelect_Click" />
                                </td>
                                <td style="width: 18%">
                                    <asp:Label ID="Label1" runat="server" Text='<%# Eval("sCIN") %>' />
                                </td>
                                <td style="width: 10%">
                                    <asp:Label ID="Label6" runat="server" Text='<%# Eval("sPermanentAccountNo") %>' />
                                </td>
                                <td style="width: 20%">
                                    <asp:Label ID="Label5" runat="server" Text='<%# Eval("CompanyType") %>' />
                                </td>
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
