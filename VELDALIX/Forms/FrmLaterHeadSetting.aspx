<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmLaterHeadSetting"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%" class="tableStyle">
        <tr>
            <td class="formtxt">Report</td>
            <td><asp:DropDownList ID="ddlreport" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlreport_SelectedIndexChanged" /></td>
            <td class="formtxt">Template</td>
            <td><asp:DropDownList ID="ddltemplate" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddltemplate_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td colspan="4">
                <asp:Button ID="btnSave" runat="server" Text="Save" SkinID="BtnBlue" OnClick="btnSave_Click" />
                <asp:Button ID="btnBack" runat="server" Text="Back" SkinID="BtnBlue" OnClick="btnBack_Click" />
            </td>
        </tr>
        <tr>
            <td colspan="4">
                <asp:GridView ID="grdtemplate" runat="server" AutoGenerateColumns="False" Width="100%" EmptyDataText=" Record Not Found "
                    OnRowCommand="grdtemplate_RowCommand" OnRowDeleting="grdtemplate_RowDeleting">
                    <Columns>
                        <asp:TemplateField HeaderText="Action">
                            <ItemTemplate>
                                <asp:LinkButton ID="lnkedit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("ReportID") %>'>
                                    <img src="../Images/edit.png" style="border: none;" /></asp:LinkButton>
                                <asp:LinkButton ID="lnkdelete" runat="server" OnClientClick="return confirm('Are you sure to delete?')"
                                    CommandName="delete" CommandArgument='<%# Eval("ReportID") %>'>
                                    <img src="../Images/delete.png" style="border: none;" /></asp:LinkButton>
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="ReportName" HeaderText="Report Name" />
                        <asp:BoundField DataField="TemplateName" HeaderText="Template Name" />
                    </Columns>
                </asp:GridView>
            </td>
        </tr>
    </table>
</asp:Content>
