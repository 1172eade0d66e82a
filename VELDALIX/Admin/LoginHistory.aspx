<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_LoginUsers" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="updPnlLabel" runat="server">
        <ContentTemplate>
            <div id="tblmsg" runat="server" visible="false" style="width: 96%; padding-bottom: 10px; padding-top: 6px; text-align: left;" clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
        </ContentTemplate>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="btnSearch" />
        </Triggers>
    </asp:UpdatePanel>
    <table style="text-align: left; width: 100%">
        <tr>
            <td colspan="4" class="heading"><asp:Label ID="Label1" runat="server" Text="Login History"></asp:Label></td>
        </tr>
        <tr>
            <td>Company Id: <asp:TextBox ID="txtCompId" runat="server" SkinID="SmallTextBox"></asp:TextBox></td>
            <td>Status:
                <asp:DropDownList ID="ddlStatus" runat="server">
                    <asp:ListItem Value="0">Select</asp:ListItem>
                    <asp:ListItem Value="1">Current Login</asp:ListItem>
                    <asp:ListItem Value="2">Logout</asp:ListItem>
                </asp:DropDownList>
            </td>
            <td>Company Type:
                <asp:DropDownList ID="ddlCompany" runat="server">
                    <asp:ListItem Value="0">Select</asp:ListItem>
                    <asp:ListItem Value="GALNELIO">GALNELIO</asp:ListItem>
                    <asp:ListItem Value="EVROTEC">EVROTEC</asp:ListItem>
                </asp:DropDownList>
            </td>
            <td><asp:LinkButton ID="btnSearch" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info" OnClick="btnSearch_Click"><i class="icon-search icon-white"></i> Search</asp:LinkButton></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="updateLoginPanel" runat="server">
        <ContentTemplate>
            <asp:GridView ID="rptOscarNominees" runat="server" AutoGenerateColumns="False" AllowPaging="True" AllowSorting="True"
                Width="100%" Font-Size="11px" CellPadding="4" GridLines="Both" EmptyDataText="No Record Found"
                OnPageIndexChanging="rptOscarNominees_PageIndexChanging" OnSorting="rptOscarNominees_Sorting">
                <Columns>
                    <asp:TemplateField HeaderText="S.No.">
                        <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Action">
                        <ItemTemplate>
                            <asp:ImageButton ID="imgLogout" runat="server" ImageUrl="~/Images/delete.png" ToolTip="Logout User"
                                OnClientClick="return confirm('Are you sure you want to Logout this user?')"
                                Enabled='<%# (bool)Eval("Display") %>' CommandArgument='<%# Eval("nID") %>' OnClick="imgLogout_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="sLoginID" HeaderText="Login ID" SortExpression="sLoginID" />
                    <asp:BoundField DataField="compId_comptype" HeaderText="CompanyId(CompanyType)" SortExpression="compId_comptype" />
                    <asp:BoundField DataField="sUserFirstName" HeaderText="User Name" SortExpression="sUserFirstName" />
                    <asp:BoundField DataField="sCompanyName" HeaderText="Company" SortExpression="sCompanyName" />
                    <asp:BoundField DataField="LoginTime" HeaderText="Login Time" SortExpression="LoginTime" />
                    <asp:BoundField DataField="LogoutTime" HeaderText="Logout Time" SortExpression="LogoutTime" />
                    <asp:BoundField DataField="LoginIPAddress" HeaderText="IP Address" SortExpression="LoginIPAddress" />
                    <asp:BoundField DataField="LastPageAddress" HeaderText="Last Page Accessed" SortExpression="LastPageAddress" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="btnSearch" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
