<%@ Page EnableEventValidation="false" MasterPageFile="~/Forms/MasterPage.master" Language="C#" AutoEventWireup="true" Inherits="Forms_FrmCAReport" Theme="skinfile" Title="" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // setcinLocked: the code found this return counted already, or no more can be counted.
        function setcinLocked() { }
    </script>
    <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
        <tr>
            <td width="24" align="left" valign="top"><img border="0" src="../images/icon_info.gif" alt='' /></td>
            <td align="left"><asp:Literal ID="Literal1" runat="server" /></td>
        </tr>
    </table>
    <table width="98%" border="0">
        <tr>
            <td align="left"><asp:Label ID="lblHeading" runat="server"></asp:Label></td>
            <td align="right">
                <asp:Button ID="btnGenReport" runat="server" Text="Generate Report" OnClick="btnGenReport_Click" />
            </td>
        </tr>
    </table>
    <asp:Repeater ID="rptOscarNominees" runat="server">
        <HeaderTemplate><table width="100%" border="0"></HeaderTemplate>
        <ItemTemplate>
            <tr>
                <td style="width: 5%">
                    <asp:ImageButton ID="imgEdit" ImageUrl="~/Images/edit.png" OnClick="imgEdit_Click" runat="server" ToolTip="Go To"
                        CommandArgument='<%# Eval("FormNameIDF")%>' ControlId='<%# Eval("ControlId") %>' Message='<%# Eval("ErrorMsg") %>' />
                </td>
                <td style="width: 10%"><%# Eval("FormNameIDF") %></td>
                <td style="width: 10%"><%# Eval("FinYear") %></td>
                <td style="width: 35%"><%# Eval("Label") %></td>
                <td style="width: 40%"><%# Eval("ErrorMsg") %></td>
            </tr>
        </ItemTemplate>
        <FooterTemplate></table></FooterTemplate>
    </asp:Repeater>
</asp:Content>
