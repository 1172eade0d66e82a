<%@ Page Title="Excel Import" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmImportExcel"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader" colspan="2">Excel Import</td>
        </tr>
        <tr>
            <td align="right" colspan="2"><asp:LinkButton ID="lnkDonwload" runat="server" Text="Support files" CausesValidation="false" OnClick="lnkDonwload_Click" /></td>
        </tr>
        <tr>
            <td class="formtxt" align="right">Excel file :</td>
            <td align="left"><asp:FileUpload ID="FileUpload1" runat="server" /></td>
        </tr>
        <tr>
            <td></td>
            <td align="left"><asp:CheckBox ID="chkOverwrite" runat="server" Text="Overwrite existing records" /></td>
        </tr>
        <tr>
            <td colspan="2">
                <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="false" Width="100%">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate><asp:CheckBox ID="chkOne" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="FormId" HeaderText="Form" />
                        <asp:BoundField DataField="FormName" HeaderText="Form Name" />
                        <asp:TemplateField HeaderText="Sheet">
                            <ItemTemplate>
                                <%# Eval("FromTableName") %>
                                <asp:HiddenField ID="hfFromTableName" runat="server" Value='<%# Eval("FromTableName") %>' />
                                <asp:HiddenField ID="hfToTableName" runat="server" Value='<%# Eval("ToTableName") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Imported" Visible="false">
                            <ItemTemplate><asp:Image ID="imgShow" runat="server" Visible="false" /></ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
        <tr>
            <td></td>
            <td align="left"><asp:Button ID="btnImport" runat="server" SkinID="BtnBlue" Text="Import" OnClick="btnImport_Click" /></td>
        </tr>
    </table>
</asp:Content>
