<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmImportRocAuditor"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
        <tr>
            <td valign="top" width="24" align="left"><img border="0" src="../images/icon_info.gif" alt='' /></td>
            <td align="left"><asp:Literal ID="ltMessage" runat="server" /></td>
        </tr>
    </table>
    <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px" id="tbMain">
        <tr>
            <td align="left" class="heading">Import From eROC [ Auditor Master ]</td>
        </tr>
        <tr>
            <td align="left">
                <asp:RadioButtonList ID="rblImportType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true"
                    OnSelectedIndexChanged="rblImportType_SelectedIndexChanged">
                    <asp:ListItem Text="Individual" Value="0" Selected="True" />
                    <asp:ListItem Text="Audit Firm" Value="1" />
                </asp:RadioButtonList>
            </td>
        </tr>
        <tr>
            <td align="right">
                <asp:Button ID="btnImport" runat="server" Text="Import" OnClick="btnImport_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
            </td>
        </tr>
        <tr>
            <td>
                <asp:Repeater ID="rptOscarNominees" runat="server">
                    <HeaderTemplate>
                        <table width="100%" class="tableStyle">
                            <tr>
                                <th></th>
                                <th>Membership No.</th>
                                <th>Name</th>
                                <th>Name of Audit Firm</th>
                                <th>PAN</th>
                                <th>Address</th>
                            </tr>
                    </HeaderTemplate>
                    <ItemTemplate>
                        <tr>
                            <td><asp:CheckBox ID="chk" runat="server" /></td>
                            <td><asp:Label ID="lblMemNo" runat="server" Text='<%# Eval("WitMemberNo") %>' /></td>
                            <td><asp:Label ID="lblName" runat="server" Text='<%# Eval("Witness") %>' /></td>
                            <td><asp:TextBox ID="txtFirmName" runat="server" Text='<%# Eval("FirmName") %>' /></td>
                            <td><asp:TextBox ID="txtPanNumber" runat="server" MaxLength="10" Text='<%# Eval("WitPAN") %>' /></td>
                            <td><%# Eval("Address") %><asp:HiddenField ID="hfAddress" runat="server" Value='<%# Eval("Address") %>' /></td>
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
