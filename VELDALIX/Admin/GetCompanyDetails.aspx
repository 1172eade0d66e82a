<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_GetCompanyDetails" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="updPnlSearch" runat="server">
        <ContentTemplate>
            <div id="tblmsg" runat="server" visible="false" clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
        </ContentTemplate>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="btnSearch" />
        </Triggers>
    </asp:UpdatePanel>
    <table style="width: 100%">
        <tr>
            <td class="heading" colspan="4"><asp:Label ID="Label1" runat="server" Text="Search Company"></asp:Label></td>
        </tr>
        <tr>
            <td>Company ID</td><td><asp:TextBox ID="txtCompany" runat="server"></asp:TextBox></td>
            <td>Company Name</td><td><asp:TextBox ID="txtCompName" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>E-mail ID</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox></td>
            <td>First Name</td><td><asp:TextBox ID="txtFName" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td>Mobile No.</td><td><asp:TextBox ID="txtMobile" runat="server"></asp:TextBox></td>
            <td colspan="2">
                <asp:LinkButton ID="btnSearch" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnSearch_Click">Search</asp:LinkButton>
                <asp:LinkButton ID="btnReset" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnReset_Click">Reset</asp:LinkButton>
            </td>
        </tr>
    </table>
    <asp:UpdatePanel ID="updPnlDetail" runat="server">
        <ContentTemplate>
            <asp:GridView ID="rptOscarNominees" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true"
                Width="100%" EmptyDataText="No Record Found" OnSorting="rptOscarNominees_Sorting" OnPageIndexChanging="rptOscarNominees_PageIndexChanging">
                <Columns>
                    <asp:TemplateField HeaderText="S.No.">
                        <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Action">
                        <ItemTemplate>
                            <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Click here to View Details"
                                CommandArgument='<%# Eval("UserId") %>' OnClick="imgEdit_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="CompanyId" HeaderText="Company ID" SortExpression="CompanyId" />
                    <asp:BoundField DataField="CompanyName" HeaderText="Company Name" SortExpression="CompanyName" />
                    <asp:BoundField DataField="CompanyType" HeaderText="Company Type" SortExpression="CompanyType" />
                    <asp:BoundField DataField="PersonName" HeaderText="User Name" SortExpression="PersonName" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="rptOscarNominees" />
            <asp:AsyncPostBackTrigger ControlID="btnSearch" />
            <asp:AsyncPostBackTrigger ControlID="btnReset" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
