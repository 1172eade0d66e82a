<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" EnableEventValidation="false"
    Inherits="forms_frmsyreporttest1516new" Theme="skinfile" %>

<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" >
        <ContentTemplate>
            <table width="100%" cellpadding="5" cellspacing="5">
                <tr>
                    <td class="tdheader">
                        Reports Dashboard<asp:Label ID="lblProject" runat="server"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Panel ID="pnlAdd" runat="server">
                        </asp:Panel>
                    </td>
                </tr>
                <tr>
                    <td align="center">
                        <asp:Label ID="msglbl" runat="server" ForeColor="Red" Font-Bold="true" />
                    </td>
                </tr>
                <tr>
                    <td style="text-align: right;">
                        <asp:ImageButton ID="imgAdd" runat="server" ToolTip="Click to Add new" ImageUrl="~/Images/Add.jpg"
                            AlternateText="Add New" OnClick="imgAdd_Click" />
                        <asp:ImageButton ID="imgSelectColoums" ToolTip="Click to Select Columns to be included in Grid"
                            ImageUrl="~/Images/Column.PNG" AlternateText="Add New" runat="server" OnClick="imgSelectColoums_Click" />
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Panel ID="pnlGrid" runat="server">
                            <asp:GridView ID="gvReport" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvReport_RowDataBound"
                                OnRowCommand="gvReport_RowCommand" Width="100%" AllowPaging="true" PageSize="25"
                                OnPageIndexChanging="gvReport_PageIndexChanging">
                                <Columns>
                                    <asp:TemplateField>
                                        <ItemTemplate>
                                            <p style='position: relative' class="parent">
                                                <asp:ImageButton ID="imgbtnExport" runat="server" ImageUrl="~/Images/Export.png"
                                                    ToolTip="Word" CommandName="Export" CausesValidation="false" />
                                                &nbsp;&nbsp;
                                                <asp:ImageButton ID="imgbtndetail" runat="server" ImageUrl="~/Images/Right.png"
                                                    AlternateText="Right" ToolTip="Details" CommandName="Detail" />
                                                &nbsp;&nbsp;
                                                <asp:ImageButton ID="imgbtnEdit" runat="server" ImageUrl="~/Images/Edit.PNG" AlternateText="Edit"
                                                    ToolTip="Edit" CommandName="AEdit" Visible="false" />
                                                &nbsp;&nbsp;
                                                <asp:ImageButton ID="imgbtnDelete" runat="server" ImageUrl="~/Images/Delete.gif"
                                                    ToolTip="Delete" AlternateText="Delete" CommandName="ADelete" Visible="false" />
                                                &nbsp;&nbsp;
                                                <asp:ImageButton ID="imgbtnXml" runat="server" ImageUrl="~/Images/XBRL.jpg" CommandName="GenXml"
                                                    ToolTip="Generate XML File" Visible="false" />
                                                &nbsp;&nbsp;
                                                <asp:ImageButton ID="imgbtndetails" runat="server" ImageUrl="~/Images/imgdetails.JPG"
                                                    CommandName="Details" ToolTip="Details" />
                                            </p>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                                <EmptyDataTemplate>
                                    No Record(s) Found.
                                </EmptyDataTemplate>
                            </asp:GridView>
                        </asp:Panel>
                    </td>
                </tr>
            </table>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="imgAdd" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
