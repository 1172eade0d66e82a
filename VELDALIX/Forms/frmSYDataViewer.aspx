<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" MasterPageFile="~/Forms/MasterPage.master" Inherits="Forms_frmSYDataViewer" Culture="en-IN" UICulture="en-IN" Title="" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // a text block's "Detail" link: its text, read-only (tag, tuple record (0 for a form), year)
        function getValue(tagid, npid, year) {
            window.open('frmSYTextBlockDisplay.aspx?Tagid=' + tagid + '&nPID=' + npid + '&finYear=' + year, 'textblock', 'width=800,height=400,resizable=yes,scrollbars=yes');
            return false;
        }
    </script>
    <table id="tbUpper" runat="server" cellpadding="2" cellspacing="2" style="width: 98%">
        <tr>
            <td align="left" class="heading" colspan="3">
                <asp:Label ID="Label1" runat="server" Text="Data Viewer"></asp:Label>
            </td>
        </tr>
        <tr>
            <td style="width: 100%; height: 45px" colspan="3">
                <table>
                    <tr>
                        <td>
                            <table>
                                <tr>
                                    <td>
                <asp:Literal ID="Literal2" runat="server" Text='<%$Resources:Resource,lblFormText%>'></asp:Literal><asp:DropDownList
                    ID="ddlForm" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlForm_SelectedIndexChanged"
                    Width="450px" EnableTheming="false">
                </asp:DropDownList>
                                    </td>
                                    <td>
                <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                    <ContentTemplate>
                        <asp:UpdateProgress ID="UpdProgress" runat="server" DisplayAfter="1">
                            <ProgressTemplate>
                                <asp:Image ID="imgprogress" ImageUrl="~/Images/Vista.gif" Width="20px" runat="server" />
                            </ProgressTemplate>
                        </asp:UpdateProgress>
                    </ContentTemplate>
                    <Triggers>
                        <asp:AsyncPostBackTrigger ControlID="ddlForm" />
                    </Triggers>
                </asp:UpdatePanel>
                                    </td>
                                </tr>
                            </table>
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr style="width: 98%">
            <td align="left" style="width: 98%" colspan="3">
                <asp:UpdatePanel ID="upDataView" runat="server">
                    <Triggers>
                        <asp:AsyncPostBackTrigger ControlID="ddlForm" />
                        
                    </Triggers>
                    <ContentTemplate>
                        
                        <div id="div2" runat="server">
                            <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="False"
                                EnableModelValidation="True" CellPadding="4" Font-Size="Small" ForeColor="#333333" GridLines="Both"
                                Width="100%" RowStyle-Wrap="true" EmptyDataText=" Record Not Found " 
                                 onrowdatabound="grdeGalvevia_RowDataBound">
                                <Columns>
                                    <asp:TemplateField HeaderText="Lable Name">
                                        <ItemTemplate>
                                            <asp:HiddenField ID="hfDataType" runat="server" Value='<%#Eval("DataType")%>' />
                                            <asp:HiddenField ID="hfFieldName" runat="server" Value='<%#Eval("Name")%>' />
                                            <asp:HiddenField ID="hfCss" runat="server" Value='<%#Eval("CalculatedFieldNew")%>' />
                                            <asp:Label ID="lblLabel" runat="server" Test='<%#Eval("CalculatedFieldNew")%>' Text='<%#Eval("Label")%>'></asp:Label></ItemTemplate>
                                        <HeaderStyle Width="50%" />
                                        <ItemStyle HorizontalAlign="Left" />
                                        <HeaderStyle HorizontalAlign="Left" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Current Year ">
                                        <ItemTemplate>
                                            <asp:Label ID="lblCYear" runat="server" Text='<%#Eval("cYear")%>' ToolTip='<%#Eval("CFootNote")%>'></asp:Label><asp:LinkButton ID="lnkCYearTextBlock" runat="server" CommandArgument='<%# Eval("nId") %>'
                                                Text='Detail' Style="text-decoration: none;
                                                cursor: pointer;" 
                                                Visible="False" ForeColor="Green" ></asp:LinkButton></ItemTemplate>
                                        <HeaderStyle Width="25%" />
                                        <ItemStyle HorizontalAlign="Left" />
                                        <HeaderStyle HorizontalAlign="Center" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Previous Year">
                                        <ItemTemplate>
                                            <asp:Label ID="lblPYear" runat="server" Text='<%#Eval("PYear")%>' ToolTip='<%#Eval("PFootNote")%>'></asp:Label><asp:LinkButton ID="lnkPYearTextBlock" runat="server" CommandArgument='<%# Eval("nId") %>'
                                                Text='Detail' Style="text-decoration: none;
                                                cursor: pointer;" 
                                                Visible="False" ForeColor="Green" ></asp:LinkButton></ItemTemplate>
                                        <HeaderStyle Width="25%" />
                                        <ItemStyle HorizontalAlign="Left" />
                                        <HeaderStyle HorizontalAlign="Center"></HeaderStyle>
                                    </asp:TemplateField>
                                </Columns>
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="White" />
                                <EmptyDataRowStyle BackColor="#EFF3FB" ForeColor="Red" Font-Bold="True" HorizontalAlign="Center" VerticalAlign="Middle" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                        </div>
                        <div id="div1" runat="server" style="overflow: auto; position: fixed; width: 98%">
                            <asp:GridView ID="gv" runat="server" Visible="False" EnableModelValidation="True" CellPadding="4"
                                Width="100%" RowStyle-Wrap="true" Font-Size="Small" ForeColor="#333333" GridLines="Both" EmptyDataText=" Record Not Found">
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="White" />
                                <EmptyDataRowStyle BackColor="#EFF3FB" ForeColor="Red" Font-Bold="True" HorizontalAlign="Center" VerticalAlign="Middle" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                            <br /><br /><br />
                        </div>
                    </ContentTemplate>
                </asp:UpdatePanel>
            </td>
        </tr>
    </table>
    
</asp:Content>
