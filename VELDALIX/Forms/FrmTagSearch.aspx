<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_FrmTagSearch"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table style="width: 98%">
        <tr>
            <td align="left" class="heading">
                <asp:Label ID="Label1" runat="server" Text="Tag Search" />
            </td>
        </tr>
        <tr>
            <td>
                <table style="width: 100%">
                    <tr>
                        <td style="width: 7%" class="formtxt">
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
                            <asp:TextBox ID="txtSearch" runat="server" ValidationGroup="ser" EnableTheming="false" Width="150px" />
                            <asp:RequiredFieldValidator ID="RFV1" runat="server" ValidationGroup="ser" SetFocusOnError="true" Display="None"
                                ControlToValidate="txtSearch" ErrorMessage="Enter the value" />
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
                                <asp:ListItem Text="Any" Value="0" Selected="True" />
                            </asp:DropDownList>
                        </td>
                        <td style="width: 10%">
                            <asp:Button ID="BtnSearch" runat="server" ValidationGroup="ser" Text="Search" OnClick="BtnSearch_Click" />
                            <asp:HiddenField ID="oldsearch" runat="server" />
                        </td>
                    </tr>
                </table>
            </td>
        </tr>
        <tr>
            <td align="center" style="text-align: center; color: Red; width: 98%">
                <div id="div2" runat="server">
                    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                        <ContentTemplate>
                            <asp:GridView ID="GrdFormSelection" runat="server" AutoGenerateColumns="false" EnableModelValidation="true" CellPadding="2"
                                Font-Size="Small" ForeColor="#333333" GridLines="Both" Width="95%" AllowPaging="true"
                                OnPageIndexChanging="GrdFormSelection_PageIndexChanging" OnRowCommand="GrdFormSelection_RowCommand">
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="5%" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <%# Container.DataItemIndex + 1 %>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Action" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="10%">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="imgEdit" runat="server" ImageUrl="~/Images/goto.png" CommandName="GOTO" ToolTip="Go To"
                                                CausesValidation="false" CommandArgument='<%# Eval("FormId") %>' test='<%# Eval("TableName") %>'
                                                tagid='<%# Eval("nID") %>' OnClick="imgEdit_Click" />
                                            <asp:ImageButton ID="imgProperty" runat="server" ImageUrl="~/Images/Pro.png" CommandName="ShowProperty"
                                                CausesValidation="false" ToolTip="Show Property" CommandArgument='<%# Eval("nID") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Form Name" ItemStyle-HorizontalAlign="Left" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="20%">
                                        <ItemTemplate>
                                            <asp:Label ID="lblFormId" runat="server" ToolTip='<%# Eval("FormId") %>' Text='<%# Eval("FormName") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Label Name" ItemStyle-HorizontalAlign="Left" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="25%">
                                        <ItemTemplate>
                                            <asp:Label ID="lblFormName" runat="server" ToolTip="Lable Name" Text='<%# Eval("Label") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Tag Name" ItemStyle-HorizontalAlign="Left" HeaderStyle-HorizontalAlign="Center" HeaderStyle-Width="40%">
                                        <ItemTemplate>
                                            <asp:Label ID="lblFieldName" runat="server" Text='<%# Eval("FieldName") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                                <PagerStyle ForeColor="White" HorizontalAlign="Center" VerticalAlign="Bottom" BackColor="#2461BF" />
                                <EditRowStyle BackColor="#2461BF" />
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle Height="25px" BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <RowStyle BackColor="#EFF3FB" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                <EmptyDataRowStyle BackColor="#EFF3FB" ForeColor="Red" Font-Bold="True" HorizontalAlign="Center" VerticalAlign="Middle" />
                            </asp:GridView>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <br />
                    <asp:Label ID="lblGrdMsg" runat="server" />
                </div>
            </td>
        </tr>
    </table>
    <asp:UpdatePanel ID="updpopup" runat="server">
        <Triggers>
            <asp:AsyncPostBackTrigger ControlID="GrdFormSelection" />
            <asp:AsyncPostBackTrigger ControlID="btnClose" />
        </Triggers>
        <ContentTemplate>
            <div id="divInsertslabprice" style="display: none; width: 500px; background-color: White; border: solid 1px #507CD1">
                <table style="width: 100%">
                    <tr style="background-color: #507CD1">
                        <td id="txtheader" runat="server" style="height: 25px; color: White; text-align: left; padding-left: 5px; font-weight: bold; font-size: 10.5pt;">
                            Tag Properties
                        </td>
                        <td style="text-align: right; vertical-align: middle; padding-right: 8px;">
                            <asp:ImageButton ID="btnClose" runat="server" ImageUrl="~/Images/CloseWindow.png" AlternateText="Close" CausesValidation="false" />
                        </td>
                    </tr>
                    <tr>
                        <td colspan="2">
                            <table style="width: 100%">
                                <tr><td class="formtxt">Element Name</td><td><asp:Label ID="lblElemntName" runat="server" /></td></tr>
                                <tr><td class="formtxt">Definition</td><td><asp:Label ID="lblDefn" runat="server" /></td></tr>
                                <tr><td class="formtxt">Abstract</td><td><asp:Label ID="lblAbs" runat="server" /></td></tr>
                                <tr><td class="formtxt">Prefix</td><td><asp:Label ID="lblPrefx" runat="server" /></td></tr>
                                <tr><td class="formtxt">Data Type</td><td><asp:Label ID="lblDType" runat="server" /></td></tr>
                                <tr><td class="formtxt">Balance Type</td><td><asp:Label ID="lblBalType" runat="server" /></td></tr>
                                <tr><td class="formtxt">Period Type</td><td><asp:Label ID="lblPerdType" runat="server" /></td></tr>
                                <tr><td class="formtxt">Substitution Group</td><td><asp:Label ID="lblSubst" runat="server" /></td></tr>
                            </table>
                        </td>
                    </tr>
                </table>
            </div>
            <asp:LinkButton ID="lnkaddslab" runat="server" />
            <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server" TargetControlID="lnkaddslab" BackgroundCssClass="popup"
                PopupControlID="divInsertslabprice" CancelControlID="btnClose" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
