<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" Theme="skinfile" AutoEventWireup="true"
    ValidateRequest="false" CodeFile="frmimportdirectorinterclient.aspx.cs" Inherits="forms_frmimportdirectorinterclient" %>

<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
    <asp:UpdatePanel ID="up1" runat="server">
        <ContentTemplate>
            <asp:Label ID="msglbl" runat="server" />
            <br />
            <asp:Label ID="Labelimport" runat="server" Text="Import director details from client:"></asp:Label>
            <asp:DropDownList ID="DropDownClientlist" runat="server">
            </asp:DropDownList>
            <asp:Button ID="Btndetails" runat="server" Text="Import" OnClick="Btndetails_Click" />
            <br />
            <asp:GridView ID="grdBalanceSheet" runat="server" DataKeyNames="ID" Width="600px"
                AutoGenerateColumns="false" AutoGenerateEditButton="true" OnRowUpdating="grdBalanceSheet_RowUpdating"
                OnRowEditing="grdBalanceSheet_RowEditing" OnRowDataBound="grdBalanceSheet_RowDataBound"
                OnRowCancelingEdit="grdBalanceSheet_RowCancelingEdit" ShowFooter="false">
                <Columns>
                    <asp:TemplateField ItemStyle-Width="5%">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkDelete" OnClick="Delete" Text="Delete" runat="server"></asp:LinkButton>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <HeaderTemplate>
                        </HeaderTemplate>
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkEdit" runat="server" Text="Edit"></asp:LinkButton>
                        </ItemTemplate>
                        <EditItemTemplate>
                            <asp:LinkButton ID="lnkUpdate" runat="server" Text="Update"></asp:LinkButton>
                            <asp:LinkButton ID="lnkCancel" runat="server" Text="Cancel"></asp:LinkButton>
                        </EditItemTemplate>
                        <ItemStyle Width="5%" />
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Name" ItemStyle-Width="50%">
                        <ItemTemplate>
                            <asp:Label ID="lblName" runat="server" Text='<%# Bind("NameOfDirector") %>'></asp:Label>
                        </ItemTemplate>
                        <ItemStyle HorizontalAlign="Left"></ItemStyle>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="PAN" ItemStyle-Width="30%">
                        <ItemTemplate>
                            <asp:Label ID="lblpan" runat="server" Text='<%# Bind("PANofDirector") %>'></asp:Label>
                        </ItemTemplate>
                        <ItemStyle HorizontalAlign="Left"></ItemStyle>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
     
</asp:Content>
