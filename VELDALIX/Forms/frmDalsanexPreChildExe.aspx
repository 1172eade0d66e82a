<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmDalsanexPreChildExe" Title="" EnableEventValidation="false" Theme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td class="pageHeading"><asp:Label ID="lblHeading" runat="server" Text="Parent-child Exempted"></asp:Label></td>
            </tr>
            <tr>
                <td align="left">
                    <asp:Label ID="ltMessage" runat="server" Style="font-weight: bold; color: #CC3300" Text="Note: Some Parent-Child Exempted Elements are provided in Business Rules but MCA Validator is not compatible with these elements. Therefore, it may cause errors on Validation of Instance Document with Validator. If you are facing such problem, you are advised not to check such Parent-child Exempted Elements link."></asp:Label>
                </td>
            </tr>
            <tr>
                <td>
                    <table id="tbUpper" runat="server" cellpadding="2" cellspacing="2" style="border: solid 1px  #D4E9F9;" width="100%">
                        <tr>
                            <td colspan="3" align="left"><asp:TreeView ID="treeview1" runat="server" ShowCheckBoxes="All" Width="200px"></asp:TreeView></td>
                        </tr>
                        <tr>
                            <td align="center">
                                <asp:Button ID="btnApply" runat="server" SkinID="BtnBlue" Text="Apply" CausesValidation="true" OnClick="btnApply_Click" />&nbsp;&nbsp;
                                <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />&nbsp;&nbsp;
                                <asp:Button ID="btnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" PostBackUrl="~/Forms/Home.aspx" CausesValidation="false" />
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
