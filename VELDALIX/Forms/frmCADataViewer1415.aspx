<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmCADataViewer1415"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // A text block's text, in the read-only text block page.
        function getValue(tagid, npid, year, formid) {
            window.open('frmSYTextBlockDisplay1415.aspx?Tagid=' + tagid + '&nPID=' + npid + '&finYear=' + year + '&frmId=' + formid,
                'textblock', 'width=800,height=600,scrollbars=yes,resizable=yes');
            return false;
        }
    </script>
    <table cellpadding="2" cellspacing="2" style="width: 98%">
        <tr>
            <td align="left" class="heading">Data Viewer</td>
        </tr>
        <tr>
            <td>
                Form
                <asp:DropDownList ID="ddlForm" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlForm_SelectedIndexChanged" Width="450px" EnableTheming="false" />
            </td>
        </tr>
        <tr>
            <td align="left">
                <div id="div2" runat="server">
                    <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="False" CellPadding="4" Font-Size="Small" ForeColor="#333333"
                        GridLines="Both" Width="100%" EmptyDataText=" Record Not Found " OnRowDataBound="grdeGalvevia_RowDataBound">
                        <Columns>
                            <asp:TemplateField HeaderText="Label Name">
                                <ItemTemplate>
                                    <asp:HiddenField ID="hfDataType" runat="server" Value='<%# Eval("DataType") %>' />
                                    <asp:Label ID="lblLabel" runat="server" Test='<%# Eval("CalculatedFieldNew") %>' Text='<%# Eval("Label") %>' />
                                </ItemTemplate>
                                <HeaderStyle Width="50%" HorizontalAlign="Left" />
                                <ItemStyle HorizontalAlign="Left" />
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Current Year">
                                <ItemTemplate>
                                    <asp:Label ID="lblCYear" runat="server" Text='<%# Eval("cYear") %>' ToolTip='<%# Eval("CFootNote") %>' />
                                    <asp:LinkButton ID="lnkCYearTextBlock" runat="server" CommandArgument='<%# Eval("nId") %>' Text="Detail" Visible="false" ForeColor="Green" />
                                </ItemTemplate>
                                <HeaderStyle Width="25%" HorizontalAlign="Center" />
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Previous Year">
                                <ItemTemplate>
                                    <asp:Label ID="lblPYear" runat="server" Text='<%# Eval("PYear") %>' ToolTip='<%# Eval("PFootNote") %>' />
                                    <asp:LinkButton ID="lnkPYearTextBlock" runat="server" CommandArgument='<%# Eval("nId") %>' Text="Detail" Visible="false" ForeColor="Green" />
                                </ItemTemplate>
                                <HeaderStyle Width="25%" HorizontalAlign="Center" />
                            </asp:TemplateField>
                        </Columns>
                        <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                        <RowStyle BackColor="White" />
                        <EmptyDataRowStyle BackColor="#EFF3FB" ForeColor="Red" Font-Bold="True" HorizontalAlign="Center" />
                    </asp:GridView>
                </div>
                <div id="div1" runat="server" style="overflow: auto; width: 98%">
                    <asp:GridView ID="gv" runat="server" Visible="False" CellPadding="4" Width="100%" Font-Size="Small" ForeColor="#333333"
                        GridLines="Both" EmptyDataText=" Record Not Found">
                        <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                        <RowStyle BackColor="White" />
                        <EmptyDataRowStyle BackColor="#EFF3FB" ForeColor="Red" Font-Bold="True" HorizontalAlign="Center" />
                    </asp:GridView>
                </div>
            </td>
        </tr>
    </table>
</asp:Content>
