<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_DalsanexIMSMapping" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:GridView ID="gridMapping" runat="server" AutoGenerateColumns="false" CellPadding="3" CellSpacing="3"
        EmptyDataText="No Record Found for Mapping" GridLines="Both" Font-Size="Small" Width="100%">
        <Columns>
            <asp:TemplateField HeaderText="S.No.">
                <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="CompanyID">
                <ItemTemplate><asp:Label ID="lblCompanyID" runat="server" Text='<%# Eval("dalsanexCompanyID") %>'></asp:Label></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="Company Name">
                <ItemTemplate><asp:Label ID="lblCompanyName" runat="server" Text='<%# Eval("scompanyName") %>'></asp:Label></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="IMS Mapping">
                <ItemTemplate><asp:Label ID="lblMobileNo" runat="server" Text='<%# Eval("IMSMapped") %>'></asp:Label></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnMapping" runat="server" Text="IMS Mapping" OnClick="btnMapping_Click" />
</asp:Content>
