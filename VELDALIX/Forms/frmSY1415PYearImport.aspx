<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSY1415PYearImport"
    ViewStateEncryptionMode="Always" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader">Import Setting</td>
        </tr>
        <tr>
            <td>
                <table id="tblMessage" runat="server" width="98%" class="msgStyle" visible="false">
                    <tr>
                        <td align="left"><asp:Literal ID="ltMessage" runat="server" Mode="Transform" /></td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td align="center">
                <asp:DropDownList ID="ddlFormName" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlFormName_OnSelectedIndexChanged" Style="width: 350px" />
            </td>
        </tr>
        <tr>
            <td align="left">
                <asp:CheckBox ID="chkAutoFill" runat="server" AutoPostBack="true" Text="Auto Fill Form(in case blank)" OnCheckedChanged="chkAutoFill_CheckedChanged" />
                <asp:HiddenField ID="hfId" runat="server" Value="0" />
                <asp:GridView ID="GrdSourceCompanies" runat="server" AutoGenerateColumns="False" CellPadding="3" Font-Size="Small" Width="90%" DataKeyNames="nID">
                    <Columns>
                        <asp:TemplateField HeaderText="S.No">
                            <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Label Name (as per Taxonomy 2014-15)">
                            <ItemTemplate><asp:Label ID="lblCYearTagName" runat="server" Text='<%# Eval("Label") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Data Type">
                            <ItemTemplate><asp:Label ID="lblDataType" runat="server" Text='<%# Eval("DataType1") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Formula (as per previous Taxonomy)">
                            <ItemTemplate><asp:Label ID="lblPYearTagNames" runat="server" Text='<%# Eval("formula") %>' /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Modification">
                            <ItemTemplate>
                                <asp:ImageButton ID="imgAction" runat="server" ImageUrl="~/Images/editrecord.png" AlternateText="Modify" ToolTip="Modification"
                                    OnClick="imgAction_Click" CommandArgument='<%# Eval("nID") %>' />
                                <asp:ImageButton ID="imgReset" runat="server" ImageUrl="~/Images/restore.gif" AlternateText="Reset" ToolTip="Reset"
                                    OnClientClick="return confirm('Are you sure you want to Reset this Calculation ?')" OnClick="imgAction_Click"
                                    CommandArgument='<%# Eval("nID") %>' CommandName="reset" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </asp:GridView>
                <asp:Label ID="lblGrdMsg" runat="server" />
            </td>
        </tr>
        <tr>
            <td align="center">
                <asp:Button ID="btnFootNote" runat="server" Text="FootNote Import" CommandName="FootNote" Visible="false"
                    OnClientClick="return confirm('Are you sure you want to Import All Footnote(s)?')" OnClick="btnFootNote_Click" />
                <asp:Button ID="btnTextBlock" runat="server" Text="TextBlock Import" CommandName="TextBlock" Visible="false"
                    OnClientClick="return confirm('Are you sure you want to Import All TextBlock(s)?')" OnClick="btnFootNote_Click" />
                <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                <asp:Button ID="BtnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="BtnCancel_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
