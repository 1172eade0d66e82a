<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true" Inherits="Admin_ResetFailedLoginSession" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="updPnlLabel" runat="server">
        <ContentTemplate>
            <div id="tblmsg" runat="server" visible="false"><asp:Label ID="lblAvailable" runat="server"></asp:Label></div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <table style="text-align: left; width: 100%">
        <tr>
            <td colspan="5" class="heading"><asp:Label ID="Label1" runat="server" Text="Reset Failed Login Session"></asp:Label></td>
        </tr>
        <tr>
            <td>Company Id: <asp:TextBox ID="txtCompId" runat="server"></asp:TextBox></td>
            <td>Company Name: <asp:TextBox ID="txtCompName" runat="server"></asp:TextBox></td>
            <td>IP Address: <asp:TextBox ID="txtip" runat="server"></asp:TextBox></td>
            <td>Company Type:
                <asp:DropDownList ID="ddlCompany" runat="server">
                    <asp:ListItem Value="0">Select</asp:ListItem>
                    <asp:ListItem Value="GALNELIO">GALNELIO</asp:ListItem>
                    <asp:ListItem Value="EVROTEC">EVROTEC</asp:ListItem>
                </asp:DropDownList>
            </td>
            <td><asp:LinkButton ID="btnSearch" runat="server" CssClass="btn btn-info" OnClick="btnSearch_Click">Search</asp:LinkButton></td>
        </tr>
    </table>
    <asp:UpdatePanel ID="updateLoginPanel" runat="server">
        <ContentTemplate>
            <asp:GridView ID="rptOscarNominees" runat="server" AutoGenerateColumns="False" AllowPaging="True" AllowSorting="True"
                Width="100%" EmptyDataText="No Record Found"
                OnPageIndexChanging="rptOscarNominees_PageIndexChanging" OnSorting="rptOscarNominees_Sorting">
                <Columns>
                    <asp:TemplateField HeaderText="Action">
                        <ItemTemplate>
                            <asp:ImageButton ID="imgLogout" runat="server" ImageUrl="~/Images/delete.png" ToolTip="Reset Session"
                                Enabled='<%# (bool)Eval("Display") %>' CommandArgument='<%# Eval("nID") %>' OnClick="imgLogout_Click" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="sLoginId" HeaderText="Login ID" SortExpression="sLoginId" />
                    <asp:BoundField DataField="compId_comptype" HeaderText="CompanyId(CompanyType)" SortExpression="compId_comptype" />
                    <asp:BoundField DataField="sUserFirstName" HeaderText="User Name" SortExpression="sUserFirstName" />
                    <asp:BoundField DataField="sCompanyName" HeaderText="Company" SortExpression="sCompanyName" />
                    <asp:BoundField DataField="Loginip" HeaderText="IP Address" SortExpression="Loginip" />
                    <asp:BoundField DataField="FailedAttemptTimeFirst" HeaderText="First Failed Attempt" SortExpression="FailedAttemptTimeFirst" />
                    <asp:BoundField DataField="LastFailedAttemptTime" HeaderText="Last Failed Attempt" SortExpression="LastFailedAttemptTime" />
                    <asp:BoundField DataField="LogoutTillTime" HeaderText="Locked Till" SortExpression="LogoutTillTime" />
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
