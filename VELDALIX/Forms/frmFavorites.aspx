<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Theme="skinfile"
    Inherits="forms_frmfavorites" %>

<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
    <asp:UpdatePanel ID="upt1" runat="server">
        <ContentTemplate>
            <table style="width: 100%">
                <tr>
                    <td style="text-align: left;">
                        <asp:Label ID="msglbl" runat="server" Font-Bold="true" ForeColor="Red" />
                    </td>
                </tr>
                <tr>
                    <td style=" padding: 6px; text-align: left;">
                        Details of Form to be dispalyed as Home Page
                    </td>
                </tr>
                <tr>
                    <td style="text-align: right;">
                        <asp:ImageButton ID="imgAdd" runat="server" ToolTip="Click to Add new" ImageUrl="~/Images/Add.jpg"
                            AlternateText="Add New" OnClick="imgAdd_Click" />
                    </td>
                </tr>
                <tr>
                    <td>
                        <asp:Panel ID="pnlGrid" runat="server" Visible="false">
                            <asp:GridView ID="grdFavorites" runat="server" OnPageIndexChanging="grdFavorites_PageIndexChanging"
                                OnRowDataBound="grdFavorites_RowDataBound" PageSize="25" AllowPaging="true" AutoGenerateColumns="false"
                                Width="100%">
                                <Columns>
                                    <asp:TemplateField HeaderText="Schedule Name" ItemStyle-Width="85%">
                                        <ItemTemplate>
                                            <asp:Label ID="lbllinkname" runat="server" Text='<%# Bind("ScheduleName") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Edit">
                                        <ItemTemplate>
                                            <asp:LinkButton ID="lnkedit" runat="server" Text="Edit" OnClick="lnkedit_Click"></asp:LinkButton>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </asp:Panel>
                    </td>
                </tr>
                <tr>
                    <td align="center">
                        <asp:Panel ID="pntran" runat="server" GroupingText="Details of Objective" Style="text-align: left;">
                            <table width="100%">
                                <tr>
                                    <td style="width: 20%;">
                                        Select Module: 
                                    </td>
                                    <td style="width: 20%;">
                                        <asp:RadioButtonList ID="rdbModule" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rdbModule_SelectIndexChanged">
                                            <asp:ListItem Text="Consolidation" Value="0" />
                                        </asp:RadioButtonList>
                                    </td>
                                </tr>
                                <tr>
                                    <td style="width: 20%;">
                                        Select Link:
                                    </td>
                                    <td style="width: 20%;">
                                        <asp:DropDownList ID="ddllink" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddllink_SelectedIndexChanged">
                                        </asp:DropDownList>
                                    </td>
                                </tr>
                                <tr>
                                    <td style="width: 20%;">
                                        Select schedule to Display:<font color="Red">*</font>
                                    </td>
                                    <td style="width: 20%;">
                                        <asp:DropDownList ID="ddchedule" runat="server">
                                        </asp:DropDownList>
                                    </td>
                                    <td style="width: 60%;">
                                        <asp:RequiredFieldValidator ID="Req_Prov" runat="server" ErrorMessage="Schedule is required"
                                            InitialValue="Select Schedule" ControlToValidate="ddchedule" ValidationGroup="rfv"
                                            ForeColor="Red">*</asp:RequiredFieldValidator>
                                        <ajaxToolkit:ValidatorCalloutExtender ID="Val_Prov" runat="server" TargetControlID="Req_Prov"
                                            WarningIconImageUrl="images/warning.png">
                                        </ajaxToolkit:ValidatorCalloutExtender>
                                    </td>
                                </tr>
                                <tr>
                                    <td style="text-align: center;" colspan="3">
                                        <asp:Button ID="btnsave" runat="server" ValidationGroup="rfv" Text="Save" OnClick="btnsave_Click" />
                                        <asp:Button ID="btnedit" runat="server" ValidationGroup="rfv" Text="Save" OnClick="btnedit_Click" Visible="false" />
                                        <asp:Button ID="btncancel" runat="server" Text="Cancel" OnClick="btncancel_Click" Visible="false"  />
                                    </td>
                                </tr>
                            </table>
                        </asp:Panel>
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
