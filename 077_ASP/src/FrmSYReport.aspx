<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" CodeFile="FrmSYReport.aspx.cs" Inherits="Forms_FrmSYReport" Title="" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td>
                    <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
                        <tr>
                            <td valign="top" width="24" align="left">
                                <img border="0" src="../images/icon_info.gif" alt='' />
                            </td>
                            <td align="left">
                                <asp:Literal ID="Literal1" runat="server"></asp:Literal>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td>
                    <table width="100%">
                        <tr>
                            <td align="left">
                                <asp:Label ID="lblHeading" runat="server" Text=""></asp:Label>
                            </td>
                            <td align="right" style="padding-right: 10px">
                                <asp:Button ID="btnGenReport" runat="server" Text="Generate Report" OnClientClick="return confirmMsg();"
                                    OnClick="btnGenReport_Click" />
                                <asp:HiddenField ID="hdConfirmValue" runat="server" />
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td align="left">
                    <asp:Label ID="ltMessage" runat="server" Style="font-weight: bold; color: #CC3300"
                        Text="After generating Report, Validate & Prescrutiny report from MCA Validator before attaching in Form."></asp:Label>
                </td>
            </tr>
            <tr>
                <td style="width: 95%">
                    <asp:Repeater ID="rptOscarNominees" runat="server">
                        <HeaderTemplate>
                            <table width="100%">
                            <tbody>
                        </HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td style="width: 5%">
                                </td>
                                <td style="width: 5%">
                                    <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" CommandName="GOTO"
                                        CommandArgument='<%# Eval("FormNameId") %>' FinYear='<%# Eval("FinYear") %>'
                                        ControlId='<%# DataBinder.Eval(Container.DataItem, "ControlId") %>' Message='<%# Eval("ErrorMsg") %>'
                                        ToolTip="Go To" Enabled="true" OnClick="imgEdit_Click" />
                                </td>
                                <td style="width: 10%">
                                    <asp:Label ID="Label3" runat="server" ToolTip="Form Id" Text='<%# Eval("FormNameId") %>'></asp:Label>
                                </td>
                                <td style="width: 10%">
                                    <asp:Label ID="Label2" runat="server" ToolTip="Finanical Year" Text='<%# Eval("FinYear") %>'></asp:Label>
                                </td>
                                <td style="width: 30%">
                                    <asp:Label ID="Label1" runat="server" Text='<%# Eval("Label") %>'></asp:Label>
                                </td>
                                <td style="width: 40%">
                                    <asp:Label ID="Label6" runat="server" Text='<%# Eval("ErrorMsg") %>'></asp:Label>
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
