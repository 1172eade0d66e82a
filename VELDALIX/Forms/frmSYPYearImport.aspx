<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSYPYearImport"
    ViewStateEncryptionMode="Always" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader">Import Setting</td>
        </tr>
        <tr>
            <td align="center">
                <asp:DropDownList ID="ddlFormName" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlFormName_OnSelectedIndexChanged" Style="width: 350px" />
            </td>
        </tr>
        <tr>
            <td align="left">
                <asp:GridView ID="GrdSourceCompanies" runat="server" AutoGenerateColumns="False" CellPadding="3" Font-Size="Small" Width="90%" DataKeyNames="nID">
                    <Columns>
                        <asp:TemplateField HeaderText="S.No">
                            <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Label Name">
                            <ItemTemplate><asp:Label ID="lblCYearTagName" runat="server" Text='<%# Eval("Label") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Data Type">
                            <ItemTemplate><asp:Label ID="lblDataType" runat="server" Text='<%# Eval("DataType1") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Formula (as per previous year)">
                            <ItemTemplate><asp:Label ID="lblPYearTagNames" runat="server" Text='<%# Eval("formula") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Modification">
                            <ItemTemplate>
                                <asp:ImageButton ID="imgAction" runat="server" ImageUrl="~/Images/editrecord.png" AlternateText="Modify" ToolTip="Modification"
                                    OnClick="imgAction_Click" CommandArgument='<%# Eval("nID") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
    </table>
</asp:Content>
