<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSYPYearImportModifiy"
    ViewStateEncryptionMode="Always" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader" colspan="2">Calculation update</td>
        </tr>
        <tr>
            <td><b>Form:</b> <asp:Label ID="lblFormName" runat="server" /><asp:HiddenField ID="hfDataType" runat="server" /></td>
            <td><b>Label:</b> <asp:Label ID="lblLabel" runat="server" /></td>
        </tr>
        <tr>
            <td colspan="2">
                <asp:GridView ID="GrdSourceCompanies" runat="server" AutoGenerateColumns="False" CellPadding="3" Font-Size="Small" Width="90%"
                    OnRowDataBound="GrdSourceCompanies_RowDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="S.No">
                            <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Form Name">
                            <ItemTemplate>
                                <asp:DropDownList ID="GrdFormName" runat="server" AutoPostBack="true" Style="width: 300px" OnSelectedIndexChanged="GrdFormName_OnSelectedIndexChanged" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Label Name">
                            <ItemTemplate>
                                <asp:DropDownList ID="GrdTagName" runat="server" Style="width: 300px" />
                                <asp:HiddenField ID="hfFieldName" runat="server" Value='<%# Eval("FieldName") %>' />
                                <asp:HiddenField ID="hfTableName" runat="server" Value='<%# Eval("TableName") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Symbol">
                            <ItemTemplate>
                                <asp:DropDownList ID="Grdsymble" runat="server" Style="width: 100px">
                                    <asp:ListItem Text="Select one" Value="0" />
                                    <asp:ListItem Text="+" Value="+" />
                                    <asp:ListItem Text="-" Value="-" />
                                </asp:DropDownList>
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Add/Remove">
                            <ItemTemplate>
                                <asp:ImageButton ID="imgAction" runat="server" OnClick="imgAction_Click" CommandArgument='<%# Eval("SRNo") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
        <tr>
            <td align="center" colspan="2">
                <asp:Button ID="BtnMerging" runat="server" SkinID="BtnBlue" Text="Update" OnClick="BtnMerging_Click" />
                <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                <asp:Button ID="BtnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="BtnCancel_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
