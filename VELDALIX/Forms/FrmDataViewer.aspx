<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmDataViewer"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table id="tbUpper" runat="server" cellpadding="2" cellspacing="2" style="border: solid 1px  #D4E9F9; width: 98%">
        <tr>
            <td colspan="3" align="left" class="heading">
                <asp:Label ID="Label1" runat="server" Text="Data Viewer"></asp:Label>
            </td>
        </tr>
        <tr>
            <td colspan="3" style="width: 100%; height: 45px">
                <table>
                    <tr>
                        <td class="formtxt">
                            Select Form :
                        </td>
                        <td>
                            <asp:DropDownList ID="ddlForm" runat="server" AutoPostBack="true" Width="450px" EnableTheming="false"
                                OnSelectedIndexChanged="ddlForm_SelectedIndexChanged">
                            </asp:DropDownList>
                        </td>
                        <td>
                            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                                <ContentTemplate>
                                    <asp:UpdateProgress ID="UpdProgress" runat="server" DisplayAfter="1">
                                        <ProgressTemplate>
                                            <asp:Image ID="imgprogress" runat="server" ImageUrl="~/Images/Vista.gif" Width="20px" />
                                        </ProgressTemplate>
                                    </asp:UpdateProgress>
                                </ContentTemplate>
                                <Triggers>
                                    <asp:AsyncPostBackTrigger ControlID="ddlForm" />
                                    <asp:AsyncPostBackTrigger ControlID="btnClose" />
                                </Triggers>
                            </asp:UpdatePanel>
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td colspan="3" align="left" style="width: 98%">
                <asp:UpdatePanel ID="upDataView" runat="server">
                    <ContentTemplate>
                        <div id="div2" runat="server">
                            <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="False" CellPadding="4" Font-Size="Small"
                                ForeColor="#333333" GridLines="Both" Width="100%" EmptyDataText=" Record Not Found "
                                OnRowDataBound="grdeGalvevia_RowDataBound" OnRowCommand="grdeGalvevia_RowCommand">
                                <RowStyle Wrap="true" BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="Lable Name">
                                        <ItemTemplate>
                                            <asp:HiddenField ID="hfDataType" runat="server" Value='<%# Eval("DataType") %>' />
                                            <asp:HiddenField ID="hfFieldName" runat="server" Value='<%# Eval("Name") %>' />
                                            <asp:HiddenField ID="hfCss" runat="server" Value='<%# Eval("CalculatedFieldNew") %>' />
                                            <asp:Label ID="lblLabel" runat="server" Test='<%# Eval("CalculatedFieldNew") %>' Text='<%# Eval("Label") %>'></asp:Label>
                                        </ItemTemplate>
                                        <HeaderStyle Width="50%" HorizontalAlign="Left" />
                                        <ItemStyle HorizontalAlign="Left" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Current Year ">
                                        <ItemTemplate>
                                            <asp:Label ID="lblCYear" runat="server" Text='<%# Eval("cYear") %>' ToolTip='<%# Eval("CFootNote") %>'></asp:Label>
                                            <asp:LinkButton ID="lnkCYearTextBlock" runat="server" Text="Detail" Visible="false" ForeColor="Green"
                                                Style="text-decoration: none; cursor: pointer;" CommandName="cyear" CommandArgument='<%# Eval("Name") %>'></asp:LinkButton>
                                        </ItemTemplate>
                                        <HeaderStyle Width="25%" HorizontalAlign="Center" />
                                        <ItemStyle HorizontalAlign="Left" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Previous Year">
                                        <ItemTemplate>
                                            <asp:Label ID="lblPYear" runat="server" Text='<%# Eval("PYear") %>' ToolTip='<%# Eval("PFootNote") %>'></asp:Label>
                                            <asp:LinkButton ID="lnkPYearTextBlock" runat="server" Text="Detail" Visible="false" ForeColor="Green"
                                                Style="text-decoration: none; cursor: pointer;" CommandName="pyear" CommandArgument='<%# Eval("Name") %>'></asp:LinkButton>
                                        </ItemTemplate>
                                        <HeaderStyle Width="25%" HorizontalAlign="Center" />
                                        <ItemStyle HorizontalAlign="Left" />
                                    </asp:TemplateField>
                                </Columns>
                                <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <EmptyDataRowStyle BackColor="#EFF3FB" ForeColor="Red" Font-Bold="true" HorizontalAlign="Center" VerticalAlign="Middle" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                            <asp:GridView ID="gv" runat="server" Visible="false" CellPadding="4" Font-Size="Small" ForeColor="#333333"
                                GridLines="Both" Width="100%" EmptyDataText=" Record Not Found ">
                                <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="White" />
                                <EmptyDataRowStyle BackColor="#EFF3FB" ForeColor="Red" Font-Bold="true" HorizontalAlign="Center" VerticalAlign="Middle" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                            &nbsp;&nbsp;
                        </div>
                    </ContentTemplate>
                    <Triggers>
                        <asp:AsyncPostBackTrigger ControlID="ddlForm" />
                        <asp:AsyncPostBackTrigger ControlID="btnClose" />
                    </Triggers>
                </asp:UpdatePanel>
            </td>
        </tr>
    </table>
    <asp:UpdatePanel ID="updinsert" runat="server">
        <ContentTemplate>
            <div id="divInsertslabprice" style="display: none; width: 500px; background-color: White; border: solid 1px #507CD1;">
                <table width="100%" cellpadding="0" cellspacing="0">
                    <tr style="background-color: #507CD1;">
                        <td id="txtheader" runat="server" style="height: 30px; color: White; text-align: left;
                            padding-left: 5px; font-weight: bold; font-size: 10.5pt;">
                            Text Block Detail
                        </td>
                        <td style="text-align: right; vertical-align: middle; padding-right: 8px;">
                            <asp:ImageButton ID="btnClose" runat="server" ImageUrl="~/Images/CloseWindow.png" AlternateText="Close" OnClick="dd_Click" />
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2">
                            <table width="100%">
                                <tr>
                                    <td>
                                        <div id="litDetail" runat="server" style="height: 115px; overflow: scroll;">
                                        </div>
                                    </td>
                                </tr>
                            </table>
                        </td>
                    </tr>
                </table>
            </div>
            <asp:LinkButton ID="lnkaddslab" runat="server"></asp:LinkButton>
            <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server" TargetControlID="lnkaddslab" BackgroundCssClass="popup"
                PopupControlID="divInsertslabprice" CancelControlID="btnClose">
            </cc1:ModalPopupExtender>
        </ContentTemplate>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="grdeGalvevia" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
