<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmCA1415PYearImport" Title=""
    ViewStateEncryptionMode="Always" EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" %>
<%@ Register Assembly="System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31BF3856AD364E35"
    Namespace="System.Web.UI" TagPrefix="asp" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript" src="JSCalender/dynamicanimator.js"></script>
    <!-- To resize splash images according to screen size-->

    <script type="text/javascript" src="../JS/Numeric.js"></script>

    <div>
        <table width="100%">
            <tr>
                <td style="padding-left: 10px; text-align: left;">
                    &nbsp;
                    <asp:Label ID="Label2" runat="server" Text="Import Setting "></asp:Label>
                </td>
            </tr>
            <tr>
                <td width="100%">
                    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                        <Triggers>
                            <asp:AsyncPostBackTrigger ControlID="ddlFormName" />
                            <asp:AsyncPostBackTrigger ControlID="GrdSourceCompanies" />
                        </Triggers>
                        <ContentTemplate>
                            <table id="tblMessage" runat="server" width="98%" class="msgStyle" visible="false">
                                <tr>
                                    <td valign="Top" width="25" align="left">
                                        <img border="0" src="../Images/icon_info.gif" alt='' />
                                    </td>
                                    <td align="left">
                                        <asp:Literal ID="ltMessage" runat="server" Mode="Transform" />
                                    </td>
                                </tr>
                            </table>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <table width="100%">
                        <tr>
                            <td align="Center" colspan="2" style="color: Red">
                                <asp:DropDownList ID="ddlFormName" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlFormName_OnSelectedIndexChanged"
                                    Style="width: 350px">
                                </asp:DropDownList>
                              
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td width="100%">
                    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                        <Triggers>
                            <asp:AsyncPostBackTrigger ControlID="ddlFormName" />
                            <asp:AsyncPostBackTrigger ControlID="GrdSourceCompanies" />
                        </Triggers>
                        <ContentTemplate>
                            <table width="100%">
                                <tr>
                                    <td align="left" colspan="2" style="color: Red; padding-top: 10px">
                                        <asp:CheckBox ID="chkAutoFill" AutoPostBack="true" runat="server" Checked="true" Text="Auto Fill Form(in case blank)"
                                            oncheckedchanged="chkAutoFill_CheckedChanged" />
                                        <asp:HiddenField ID="hfId" runat="server" Value="0" />
                                        &nbsp;
                                        <asp:GridView ID="GrdSourceCompanies" runat="server" AutoGenerateColumns="False"
                                            EnableModelValidation="True" CellPadding="3"  Font-Size="Small"
                                            GridLines="Both" Width="90%" ForeColor="#333333" DataKeyNames="nID">
                                            <AlternatingRowStyle BackColor="White" />
                                             <Columns>
                                                <asp:TemplateField HeaderText="S.No">
                                                    <ItemTemplate>
                                                        <%# Convert.ToString(Container.DataItemIndex+1) %>
                                                    </ItemTemplate>
                                                    <HeaderStyle HorizontalAlign="Left" Width="5%" />
                                                    <ItemStyle HorizontalAlign="Center" Width="5%" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Label Name (as per Cost Audit Taxonomy 2015) ">
                                                    <ItemTemplate>
                                                        <asp:Label ID="lblCYearTagName" test='<%# Convert.ToString(Eval("nID")) %>'   runat="server" Text='<%# Convert.ToString(Eval("Label")) %>'></asp:Label>
                                                    </ItemTemplate>
                                                    <ItemStyle HorizontalAlign="Left" />
                                                    <HeaderStyle HorizontalAlign="Left" />
                                                    <ItemStyle Width="30%" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Data Type">
                                                    <ItemTemplate>
                                                        <asp:Label ID="lblDataType" runat="server" Text='<%# Convert.ToString(Eval("DataType1")) %>'></asp:Label>
                                                    </ItemTemplate>
                                                    <ItemStyle HorizontalAlign="Left" />
                                                    <HeaderStyle HorizontalAlign="Left" />
                                                    <ItemStyle Width="7%" />
                                                </asp:TemplateField>
                                                <asp:TemplateField HeaderText="Formula  (as per Cost Audit Taxonomy 2012) ">
                                                    <ItemTemplate>
                                                        <asp:Label ID="lblPYearTagNames" runat="server" Text='<%# Convert.ToString(Eval("formula")) %>'></asp:Label>
                                                    </ItemTemplate>
                                                    <ItemStyle HorizontalAlign="Left" />
                                                    <HeaderStyle HorizontalAlign="Left" />
                                                    <ItemStyle Width="50%" />
                                                </asp:TemplateField>
                                              
                                                <asp:TemplateField HeaderText="Modification">
                                                    <ItemTemplate>
                                                         <asp:UpdatePanel ID="upGrid1" runat="server" UpdateMode="Conditional">
                                                    <Triggers>
                                                        <asp:AsyncPostBackTrigger ControlID="imgAction" />
                                                    </Triggers>
                                                    <ContentTemplate>
                                                                <asp:ImageButton ID="imgAction" runat="server" ImageUrl="~/Images/editrecord.png"
                                                                    ToolTip="Modification" OnClick="imgAction_Click" CommandArgument='<%# Eval("nID") %>' />
                                                                <asp:ImageButton ID="imgReset" runat="server" ImageUrl="~/Images/restore.gif" OnClientClick="return confirm('Are you sure you want to Reset this Calculation ?')"
                                                                    ToolTip="Reset" OnClick="imgAction_Click" CommandArgument='<%# Eval("nID") %>' CommandName="reset"  />
                                                            </ContentTemplate>
                                                </asp:UpdatePanel>
                                                    </ItemTemplate>
                                                    <HeaderStyle HorizontalAlign="Center" Width="8%" />
                                                    <ItemStyle HorizontalAlign="Center" Width="8%" />
                                                </asp:TemplateField>
                                            </Columns>
                                            <EditRowStyle BackColor="#2461BF" />
                                            <FooterStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                            <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                            <RowStyle BackColor="#EFF3FB" />
                                            <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                        </asp:GridView>
                                        <asp:Label ID="lblGrdMsg" runat="server"></asp:Label>
                                    </td>
                                </tr>
                                <tr>
                                    <td colspan="2" align="center">
                                        <asp:Button ID="btnFootNote" runat="server" Text="FootNote Import" OnClientClick="return confirm('Are you sure you want to Import All Footnote(s)?')"
                                            Visible="false" onclick="btnFootNote_Click" CommandName="FootNote" 
                                            CausesValidation="True" />
                                        <asp:Button ID="btnTextBlock" runat="server" Text="TextBlock Import" OnClientClick="return confirm('Are you sure you want to Import All TextBlock(s)?')"
                                            Visible="false" onclick="btnFootNote_Click" CommandName="TextBlock" 
                                            CausesValidation="True" />
                                        <asp:Button ID="BtnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false"
                                            OnClick="BtnCancel_Click" />
                                    </td>
                                </tr>
                            </table>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
