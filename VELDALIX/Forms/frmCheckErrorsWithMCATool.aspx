<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmCheckErrorsWithMCATool"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td class="tdheader" colspan="2">
                    Check Errors With MCA Tool
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="true">
                        <tr>
                            <td>
                            </td>
                            <td>
                            </td>
                        </tr>
                        <tr>
                            <td class="formtxt" align="left">
                                Error-File :
                            </td>
                            <td valign="top" align="left">
                                <asp:FileUpload ID="fvu1" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td>
                            </td>
                            <td>
                            </td>
                        </tr>
                        <tr>
                            <td>
                            </td>
                            <td align="left">
                                <asp:Button ID="btnsave" runat="server" Text="Import" OnClick="btnsave_Click" />
                            </td>
                        </tr>
                        <tr>
                            <td>
                            </td>
                            <td>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    <table width="100%">
                        <tr id="trHeader" runat="server" class="gridHeader">
                            <td style="text-align: right; font-size: 8pt;">
                                <asp:ImageButton ID="btnFirst" runat="server" ImageUrl="~/images/first.png" class="prev" alt="" OnClick="btnFirst_Click" />
                                <asp:ImageButton ID="btnPrev" runat="server" ImageUrl="~/images/prev.png" class="prev" alt="" OnClick="btnPrev_Click" />
                                <asp:TextBox ID="txtPageNo" runat="server" SkinID="MiniTextBox" ReadOnly="true" />
                                <asp:ImageButton ID="btnNext" runat="server" ImageUrl="~/images/next.png" class="next" alt="" OnClick="btnNext_Click" />
                                <asp:ImageButton ID="btnLast" runat="server" ImageUrl="~/images/last.png" class="prev" alt="" OnClick="btnLast_Click" />
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td style="width: 99%">
                <asp:GridView ID="rptOscarNominees" runat="server" CellPadding="4" Font-Size="Small" ForeColor="#333333" AllowPaging="true"
                    Width="98%" EmptyDataText=" Record Not Found " AutoGenerateColumns="false" EnableModelValidation="true"
                    OnPageIndexChanging="rptOscarNominees_PageIndexChanging" OnRowDataBound="rptOscarNominees_RowDataBound">
                    <PagerSettings Visible="false" />
                    <AlternatingRowStyle BackColor="White" />
                    <Columns>
                        <asp:TemplateField HeaderText="S.No." HeaderStyle-Width="5%" ItemStyle-HorizontalAlign="Center" ItemStyle-Width="5%">
                            <ItemTemplate>
                                <asp:Label ID="lblRowNumber" runat="server" Text="" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Action" ItemStyle-HorizontalAlign="Left" ItemStyle-Width="5%">
                            <ItemTemplate>
                                <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/edit.png" CommandName="GOTO" ToolTip="Go To" Enabled="true"
                                    CommandArgument='<%# Eval("TagName") %>' OnClick="imgEdit_Click" />
                                <asp:ImageButton ID="ImageDelete" runat="server" ImageUrl="~/Images/delete.png" CommandName="Delete" ToolTip="Delete" Enabled="true"
                                    CommandArgument='<%# Eval("nId") %>' OnClick="imgDelete_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="FormId" ItemStyle-HorizontalAlign="Left" ItemStyle-Width="10%">
                            <ItemTemplate>
                                <asp:Label ID="Label3" runat="server" ToolTip="Form Id" Text='<%# Eval("OtherDetails") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Label Name" ItemStyle-HorizontalAlign="Left" ItemStyle-Width="30%">
                            <ItemTemplate>
                                <asp:Label ID="Label1" runat="server" ToolTip="Label" Text='<%# Eval("Label") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Error Massege" ItemStyle-HorizontalAlign="Left" ItemStyle-Width="40%">
                            <ItemTemplate>
                                <asp:Label ID="Label2" runat="server" ToolTip="Error" Text='<%# Eval("ErrorDescription") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                    <EditRowStyle BackColor="#EFF3FB" />
                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="true" />
                    <HeaderStyle BackColor="#507CD1" Font-Bold="true" ForeColor="White" />
                    <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                    <RowStyle BackColor="#EFF3FB" />
                    <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="true" ForeColor="#333333" />
                </asp:GridView>
                </td>
            </tr>
        </table>
    </div>
    <div id="divInsertslabprice" style="display: none" class="popup_Container">
        <table width="100%">
            <tr>
                <td colspan="2">
                <asp:GridView ID="Grdtupple" runat="server" CellPadding="4" Font-Size="Small" ForeColor="#333333" Width="98%"
                    EmptyDataText=" Record Not Found " AutoGenerateColumns="false" EnableModelValidation="true">
                    <AlternatingRowStyle BackColor="White" />
                    <Columns>
                        <asp:TemplateField HeaderText="S.No." HeaderStyle-Width="5%" ItemStyle-HorizontalAlign="Center" ItemStyle-Width="10%">
                            <ItemTemplate>
                                <%# Container.DataItemIndex + 1 %>
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="Go to" HeaderStyle-Width="5%" ItemStyle-Width="5%" ItemStyle-HorizontalAlign="Center">
                            <ItemTemplate>
                                <asp:ImageButton ID="imgError" runat="server" ImageUrl="~/Images/edit.png" ToolTip="Click here to View Details"
                                    CommandArgument='<%# Eval("nID") %>' OnClick="imgError_Click" />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="FormNameId" HeaderText="Form ID" SortExpression="FormId" ItemStyle-Width="30%" />
                        <asp:BoundField DataField="name" HeaderText="Tag Name" SortExpression="name" ItemStyle-Width="30%" />
                        <asp:BoundField DataField="Label" HeaderText="Label" SortExpression="Label" ItemStyle-Width="30%" />
                    </Columns>
                    <EditRowStyle BackColor="#EFF3FB" />
                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="true" />
                    <HeaderStyle BackColor="#507CD1" Font-Bold="true" ForeColor="White" />
                    <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                    <RowStyle BackColor="#EFF3FB" />
                    <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="true" ForeColor="#333333" />
                </asp:GridView>

            </td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:HiddenField ID="hfTagName" runat="server" Value="" />
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    &nbsp;
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:UpdatePanel ID="updinsert" runat="server">
                        <ContentTemplate>
                            <table width="100%"  align="center">
                                <tr>
                                    <td>
                                        <asp:Button ID="btnClose" runat="server" SkinID="BtnNew" Text="Close" OnClick="btnClose_Click" />
                                    </td>
                                </tr>
                            </table>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="updinsert" DisplayAfter="1">
                        <ProgressTemplate>
                            <table width="100%">
                                <tr>
                                    <td align="center">
                                        <asp:Image ID="imgprogress" runat="server" ImageUrl="~/Images/progress5.gif" />
                                    </td>
                                </tr>
                                <tr>
                                    <td align="center">
                                        <asp:Label ID="lblMessage" runat="server" ForeColor="Red" Text="Please wait ..." />
                                    </td>
                                </tr>
                            </table>
                        </ProgressTemplate>
                    </asp:UpdateProgress>
                </td>
            </tr>
        </table>
    </div>
    <asp:LinkButton ID="lnkaddslab" runat="server" />
    <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server" TargetControlID="lnkaddslab" BackgroundCssClass="popup" PopupControlID="divInsertslabprice" />
</asp:Content>
