<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSYImportpYearInterClient"
    ViewStateEncryptionMode="Always" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader">Apply the previous year import setting of <asp:Label ID="lblCompany" runat="server" /> to other companies</td>
        </tr>
        <tr>
            <td>
                <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="False" CellPadding="3" Width="90%">
                    <Columns>
                        <asp:TemplateField HeaderText="Select">
                            <ItemTemplate>
                                <asp:CheckBox ID="chkOne" runat="server" />
                                <asp:HiddenField ID="hfnID" runat="server" Value='<%# Eval("nID") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="sClientCode" HeaderText="Code" />
                        <asp:BoundField DataField="sCompanyName" HeaderText="Company Name" />
                        <asp:BoundField DataField="sCIN" HeaderText="CIN" />
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
        <tr>
            <td align="center"><asp:Button ID="btnImport" runat="server" SkinID="BtnBlue" Text="Apply" OnClick="btnImport_Click" /></td>
        </tr>
    </table>
</asp:Content>
