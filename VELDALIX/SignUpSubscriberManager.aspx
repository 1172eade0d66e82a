<%@ Page Title="Subscriber Manager" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignUpSubscriberManager" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table>
        <tr id="trHeader" runat="server"><td><h2>Subscribers</h2></td></tr>
        <tr><td>
            <asp:GridView ID="grdWebexbace" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataKeyNames="nId"
                OnRowCommand="grdWebexbace_RowCommand" OnRowDeleting="grdWebexbace_RowDeleting" OnSorting="grdWebexbace_Sorting"
                OnRowCreated="grdWebexbace_RowCreated" OnRowDataBound="grdWebexbace_RowDataBound" OnPageIndexChanging="grdWebexbace_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="CompanyName" HeaderText="Company" />
                    <asp:BoundField DataField="emailId" HeaderText="Email Id" />
                    <asp:BoundField DataField="PlanName" HeaderText="Plan" />
                    <asp:BoundField DataField="ExpiryDate" HeaderText="Expiry Date" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkView" runat="server" CommandName="View" CommandArgument='<%# Eval("nId") %>' Text="View" />
                            <asp:LinkButton ID="lnkEdit" runat="server" CommandName="Edit1" CommandArgument='<%# Eval("nId") %>' Text="Edit" />
                            <asp:LinkButton ID="lnkPlan" runat="server" CommandName="Plan" CommandArgument='<%# Eval("nId") %>' Text="Change Plan" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </td></tr>
        <tr id="trFooter" runat="server"><td><asp:Button ID="btnOption" runat="server" Text="Reset" OnClick="btnReset_Click" /></td></tr>
    </table>
    <asp:Button ID="btnAdd" runat="server" Text="Add Subscriber" OnClick="btnAdd_Click" />
</asp:Content>
