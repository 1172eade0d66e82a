<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" MasterPageFile="~/Forms/MasterPage.master" Inherits="Forms_frmCATableImport" Title="" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function CheckValidation() { return confirm('Are you sure to overwrite data'); }
    </script>
    <div>
        <table width="100%">
            <tr>
                <td align="left" class="heading" colspan="3">
                    <asp:Label ID="Label1" runat="server" Text="Table Import"></asp:Label>
                </td>
            </tr>
            <tr>
                <td width="95%" colspan="3">
                    <table id="tblMessage" runat="server" width="98%" class="msgStyle" visible="false">
                        <tr>
                            <td valign="Top" width="25px" align="left">
                                <img border="0" src="../Images/icon_info.gif" alt='' />
                            </td>
                            <td align="left">
                                <asp:Literal ID="ltMessage" runat="server" Mode="Transform"></asp:Literal>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td colspan="3">
                    <table>
                        <tr>
                            <td>Form</td>
                            <td>
                                <asp:DropDownList ID="ddlForm" runat="server" AutoPostBack="true" Width="410px" EnableTheming="false" OnSelectedIndexChanged="ddlForm_SelectedIndexChanged">
                                    <asp:ListItem Text="Select One" Value="0"></asp:ListItem>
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
                        <tr>
                            <td>From</td>
                            <td>
                                <asp:DropDownList ID="DDLYear" runat="server" CssClass="_comboboxList1" AutoPostBack="true" Width="98px" OnSelectedIndexChanged="DDLYear_SelectedIndexChanged"></asp:DropDownList>
                                To
                                <asp:DropDownList ID="DDLDestYr" runat="server" CssClass="_comboboxList1" Width="98px" EnableViewState="true"></asp:DropDownList>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td colspan="3">
                    <asp:UpdatePanel ID="upDataView" runat="server">
                        <ContentTemplate>
                            <div id="div2" runat="server">
                                <asp:GridView ID="Grdtupple" runat="server" CellPadding="4" Width="98%" Font-Size="Small" ForeColor="#333333"
                                    EmptyDataText=" Record Not Found " EnableModelValidation="true" OnRowCreated="Grdtupple_RowCreated">
                                    <Columns>
                                        <asp:TemplateField HeaderText="Select Form">
                                            <HeaderTemplate>
                                                <asp:CheckBox ID="chkAll" runat="server" />
                                            </HeaderTemplate>
                                            <ItemTemplate>
                                                <asp:CheckBox ID="chkOne" runat="server" />
                                                <asp:HiddenField ID="HdnID" runat="server" Value='<%# Eval("nId") %>' />
                                            </ItemTemplate>
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="10%" />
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
                        </ContentTemplate>
                        <Triggers>
                            <asp:AsyncPostBackTrigger ControlID="ddlForm" />
                            <asp:AsyncPostBackTrigger ControlID="DDLYear" />
                        </Triggers>
                    </asp:UpdatePanel>
                </td>
            </tr>
        </table>
        <asp:Button ID="Button1" runat="server" Text="Import" CausesValidation="true" EnableTheming="false" ValidationGroup="a"
            OnClientClick="return CheckValidation(); confirm('Are you sure to overwrite data');" OnClick="BtnImportFrm_Click" />
        <asp:Button ID="BtnReset" runat="server" Text="Reset" EnableTheming="false" CausesValidation="true" OnClick="BtnReset_Click" />
        <asp:Button ID="Button2" runat="server" Text="Cancel" CausesValidation="true" EnableTheming="false" ValidationGroup="a" OnClick="BtnCancel_Click" />
    </div>
</asp:Content>
