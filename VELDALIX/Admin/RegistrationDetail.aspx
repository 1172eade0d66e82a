<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="RegistrationDetail" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="updPnlRegistration" runat="server">
        <ContentTemplate>
            <table style="width: 100%">
                <tr><td class="heading" colspan="5"><asp:Label ID="Label1" runat="server" Text="Registration Details"></asp:Label></td></tr>
                <tr>
                    <td>Company Type <asp:DropDownList ID="ddlCompanyType" runat="server">
                        <asp:ListItem Value="0" Text="All"></asp:ListItem>
                        <asp:ListItem Value="GALNELIO" Text="GALNELIO"></asp:ListItem>
                        <asp:ListItem Value="EVROTEC" Text="EVROTEC"></asp:ListItem>
                        <asp:ListItem Value="KDK" Text="KDK"></asp:ListItem>
                    </asp:DropDownList></td>
                    <td>Status <asp:DropDownList ID="ddlDisplay" runat="server">
                        <asp:ListItem Value="0" Text="All"></asp:ListItem>
                        <asp:ListItem Value="Registered" Text="Registered"></asp:ListItem>
                        <asp:ListItem Value="Unregistered" Text="Unregistered"></asp:ListItem>
                    </asp:DropDownList></td>
                    <td>Licence Type <asp:DropDownList ID="ddlLicType" runat="server"></asp:DropDownList></td>
                    <td>Year <asp:DropDownList ID="ddlYear" runat="server">
                        <asp:ListItem Value="0" Text="All"></asp:ListItem>
                        <asp:ListItem Value="2012" Text="2012-2013"></asp:ListItem>
                        <asp:ListItem Value="2013" Text="2013-2014"></asp:ListItem>
                        <asp:ListItem Value="2014" Text="2014-2015"></asp:ListItem>
                        <asp:ListItem Value="2015" Text="2015-2016"></asp:ListItem>
                    </asp:DropDownList></td>
                    <td><asp:LinkButton ID="btnGetRecord" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnGetRecord_Click">Get Records</asp:LinkButton>
                        <asp:LinkButton ID="btnCancel" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnCancel_Click">Cancel</asp:LinkButton></td>
                </tr>
            </table>
            <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="false" Width="100%">
                <Columns>
                    <asp:BoundField DataField="CompanyID" HeaderText="Company ID" />
                    <asp:BoundField DataField="CompanyType" HeaderText="Company Type" />
                    <asp:BoundField DataField="ProductName" HeaderText="Licence Type" />
                    <asp:BoundField DataField="LicRegYear" HeaderText="Year" />
                    <asp:BoundField DataField="Display" HeaderText="Status" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
