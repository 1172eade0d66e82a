<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true"
    Inherits="SQLQuery" EnableEventValidation="false"
    Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <div>
            <div id="tblmsg" runat="server" visible="false" style="width: 96%; padding-bottom: 10px;
                padding-top: 6px; text-align: left;" clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
            <table style="text-align: left; width: 100%; margin-left: auto; margin-right: auto">
                <tr>
                    <td align="left" class="heading">
                        <asp:Label ID="Label1" runat="server" Text="Execute Query"></asp:Label>
                    </td>
                </tr>
            </table>
            <table style="text-align: left; width: 99%;">
                <tr>
                    <td colspan="4" style="width: 100%">
                        <asp:TextBox ID="txtQuery" runat="server" EnableTheming="false" TextMode="MultiLine"
                            Height="60px" Width="100%"></asp:TextBox>
                        <asp:HiddenField ID="hdnQuery" runat="server" />
                    </td>
                </tr>
                <tr>
                    <td colspan="4" style="width: 100%">
                        <asp:LinkButton ID="Button1" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info"
                            OnClick="btnQuery_Click">
                            <i class="icon-check icon-white"></i>
                            Execute
                        </asp:LinkButton>
                        <asp:LinkButton ID="LinkButton1" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info"
                            PostBackUrl="~/Admin/UploadQuery.aspx">
                            <i class="icon-upload icon-white"></i>
                            Upload Query 
                        </asp:LinkButton>
                        <asp:LinkButton ID="Button2" runat="server" SkinID="Btnbootstrap" CausesValidation="false"
                            CssClass="btn btn-info" OnClick="btnCancel_Click">
                            <i class="icon-home icon-white"></i>
                            Cancel
                        </asp:LinkButton>
                    </td>
                </tr>
                <tr>
                    <td style="width: 100%">
                        <div style="overflow: auto; height: auto">
                            <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="true" EnableModelValidation="true"
                                CellPadding="4" Font-Size="11px" ForeColor="#333333" GridLines="Both" Width="100%"
                                AllowPaging="false" PageSize="10" OnPageIndexChanging="grdeGalvevia_PageIndexChanging">
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="Sno">
                                        <ItemTemplate>
                                            <%# Container.DataItemIndex + 1 %>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                                <EditRowStyle BackColor="#2461BF" />
                                <EmptyDataRowStyle HorizontalAlign="Center" />
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle Font-Bold="True" BackColor="#CCCCCC" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="#F3F7FC" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                        </div>
                    </td>
                </tr>
            </table>
        </div>
    </div>
</asp:Content>
