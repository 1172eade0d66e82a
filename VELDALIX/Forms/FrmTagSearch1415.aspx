<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmTagSearch1415"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr>
            <td class="tdheader">
                <asp:Label ID="Label1" runat="server" Text="Tag Search" />
            </td>
        </tr>
        <tr>
            <td>
                <table width="100%">
                    <tr>
                        <td style="width: 10%" class="formtxt">
                            <asp:Label ID="Label2" runat="server" Text="Find In" />
                        </td>
                        <td style="text-align: left; width: 13%">
                            <asp:DropDownList ID="DDLtag" runat="server">
                                <asp:ListItem Text="Tag Name" Value="TagName" />
                                <asp:ListItem Text="Label" Value="Label" />
                            </asp:DropDownList>
                        </td>
                        <td style="width: 12%" class="formtxt">
                            <asp:Label ID="lblsearch" runat="server" Text="Find What" />
                        </td>
                        <td style="width: 23%; margin-right: 10px;">
                            <asp:TextBox ID="txtSearch" runat="server" ValidationGroup="ser" />
                            <asp:RequiredFieldValidator ID="RFV1" runat="server" ValidationGroup="ser" ControlToValidate="txtSearch" ErrorMessage="Enter the value" Display="None" />
                            <cc1:ValidatorCalloutExtender ID="VCE1" runat="server" TargetControlID="RFV1" />
                        </td>
                        <td style="width: 12%; margin-left: 5px" class="formtxt">
                            <asp:Label ID="Label4" runat="server" Text="Find Option" />
                        </td>
                        <td style="width: 23%">
                            <asp:DropDownList ID="DDLSearchwith" runat="server">
                                <asp:ListItem Text="Start With" Value="1" />
                                <asp:ListItem Text="End With" Value="2" />
                                <asp:ListItem Text="Whole Content" Value="3" />
                                <asp:ListItem Text="Any" Value="0" />
                            </asp:DropDownList>
                        </td>
                        <td style="width: 10%">
                            <asp:Button ID="BtnSearch" runat="server" Text="Search" ValidationGroup="ser" OnClick="BtnSearch_Click" />
                            <asp:HiddenField ID="oldsearch" runat="server" />
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td align="center" style="text-align: center">
                <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                    <ContentTemplate>
                        <asp:GridView ID="GrdFormSelection" runat="server" AutoGenerateColumns="false" CellPadding="2" Font-Size="Small" ForeColor="#333333"
                            GridLines="Both" Width="95%" AllowPaging="true" OnPageIndexChanging="GrdFormSelection_PageIndexChanging" OnRowCommand="GrdFormSelection_RowCommand">
                            <Columns>
                                <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="5%" ItemStyle-HorizontalAlign="Center">
                                    <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Action">
                                    <ItemTemplate>
                                        <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/goto.png" CommandName="GOTO" AlternateText="Go to"
                                            CommandArgument='<%# Eval("FormId") %>' test='<%# Eval("TableName") %>' tagid='<%# Eval("nID") %>' OnClick="imgEdit_Click" />
                                        <asp:ImageButton ID="imgProperty" runat="server" ImageUrl="~/Images/Pro.png" CommandName="ShowProperty" AlternateText="Properties"
                                            CommandArgument='<%# Eval("nID") %>' />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Form Name">
                                    <ItemTemplate>
                                        <asp:Label ID="lblFormId" runat="server" ToolTip='<%# Eval("FormId") %>' Text='<%# Eval("FormName") %>' />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Label Name" ItemStyle-HorizontalAlign="Left">
                                    <ItemTemplate>
                                        <asp:Label ID="lblFormName" runat="server" Text='<%# Eval("Label") %>' />
                                    </ItemTemplate>
                                </asp:TemplateField>
                                <asp:TemplateField HeaderText="Tag Name" ItemStyle-HorizontalAlign="Left" HeaderStyle-Width="40%">
                                    <ItemTemplate>
                                        <asp:Label ID="lblFieldName" runat="server" Text='<%# Eval("FieldName") %>' />
                                    </ItemTemplate>
                                </asp:TemplateField>
                            </Columns>
                            <HeaderStyle Height="25px" BackColor="#507CD1" Font-Bold="true" ForeColor="White" />
                            <RowStyle BackColor="#EFF3FB" />
                            <AlternatingRowStyle BackColor="White" />
                            <PagerStyle BackColor="#507CD1" ForeColor="White" HorizontalAlign="Center" />
                        </asp:GridView>
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:Label ID="lblGrdMsg" runat="server" ForeColor="Red" />
            </td>
        </tr>
    </table>
    <asp:UpdatePanel ID="updpopup" runat="server">
        <ContentTemplate>
            <div id="div2" runat="server" style="display: none; background-color: White; border: 1px solid #507CD1; width: 500px">
                <table width="100%">
                    <tr>
                        <td id="txtheader" runat="server" class="tdheader">Tag Properties</td>
                        <td style="text-align: right; vertical-align: middle; padding-right: 8px;">
                            <asp:ImageButton ID="btnClose" runat="server" ImageUrl="~/Images/CloseWindow.png" AlternateText="Close" CausesValidation="false" />
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2">
                            <table width="100%">
                                <tr><td class="formtxt">Element name</td><td><asp:Label ID="lblElemntName" runat="server" /></td></tr>
                                <tr><td class="formtxt">Tag name</td><td><asp:Label ID="lblDefn" runat="server" /></td></tr>
                                <tr><td class="formtxt">Abstract</td><td><asp:Label ID="lblAbs" runat="server" /></td></tr>
                                <tr><td class="formtxt">Prefix</td><td><asp:Label ID="lblPrefx" runat="server" /></td></tr>
                                <tr><td class="formtxt">Data type</td><td><asp:Label ID="lblDType" runat="server" /></td></tr>
                                <tr><td class="formtxt">Balance type</td><td><asp:Label ID="lblBalType" runat="server" /></td></tr>
                                <tr><td class="formtxt">Period type</td><td><asp:Label ID="lblPerdType" runat="server" /></td></tr>
                                <tr><td class="formtxt">Substitution group</td><td><asp:Label ID="lblSubst" runat="server" /></td></tr>
                            </table>
                        </td>
                    </tr>
                </table>
            </div>
            <asp:LinkButton ID="lnkaddslab" runat="server" />
            <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server" TargetControlID="lnkaddslab" BackgroundCssClass="popup" PopupControlID="div2" CancelControlID="btnClose" />
        </ContentTemplate>
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="GrdFormSelection" />
            <asp:AsyncPostBackTrigger ControlID="btnClose" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
