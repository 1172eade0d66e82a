<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmSYMergeData"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        function CheckValidation() {
            return Page_ClientValidate('a');
        }
        function CheckValidationNew(ddl) {
            return true;
        }
    </script>
    <div>
        <table width="100%">
            <tr>
                <td class="tdheader">
                    <asp:Label ID="Label2" runat="server" Text="Merge Data" />
                </td>
            </tr>
            <tr>
                <td width="98%">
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
                </td>
            </tr>
            <tr>
                <td>
                    <table width="100%"><tr>
                <td class="formtxt" style="width: 40%" align="left">
                    Destination Company
                    <asp:DropDownList ID="DstCompany" runat="server" CssClass="_comboboxList1" ValidationGroup="a" Enabled="false" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="DstCompany" Display="None"
                        ErrorMessage="Select Company" InitialValue="0" ValidationGroup="a" />
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender9" runat="server" TargetControlID="RequiredFieldValidator1" />
                </td>
                <td class="formtxt" style="width: 30%" align="left">
                    <asp:DropDownList ID="DDLYear" runat="server" CssClass="_comboboxList1" Width="98px" Enabled="false" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="DDLYear" Display="None"
                        ErrorMessage="Please Select Financial Year" InitialValue="-1" ValidationGroup="a" />
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator5" />
                </td>
                <td class="formtxt" style="width: 30%" align="left">
                    <asp:DropDownList ID="DstCompanyRptType" runat="server" CssClass="_comboboxList1" Enabled="false">
                        <asp:ListItem Text="Consolidated" Value="1" />
                    </asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="DstCompanyRptType" Display="None"
                        ErrorMessage="Select Nature of report To" InitialValue="-1" ValidationGroup="a" />
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender7" runat="server" TargetControlID="RequiredFieldValidator3" PopupPosition="Left" />
                </td>
                </tr></table></td>
            </tr>
            <tr>
                <td align="left" style="color: Red; padding-bottom: 10px">
                    <asp:CheckBox ID="chkOverwrite" runat="server" Text="Overwrite existing data" />
                </td>
            </tr>
            <tr>
                <td align="left" style="width: 98%; padding-bottom: 10px">
                    <asp:UpdatePanel ID="upGrid1" runat="server">
                        <ContentTemplate>
                            <asp:GridView ID="GrdSourceCompanies" runat="server" AutoGenerateColumns="false" CellPadding="3" Font-Size="Small"
                                ForeColor="#333333" GridLines="Both" Width="90%" OnRowDataBound="GrdSourceCompanies_RowDataBound">
                                <AlternatingRowStyle BackColor="White" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="true" ForeColor="White" />
                                <RowStyle BackColor="#EFF3FB" />
                                <Columns>
                                    <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="10%" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Merging/ Source  Companies" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <asp:DropDownList ID="GrdSourceCmpnyList" runat="server" onChange="CheckValidationNew(this);" Style="width: 150px" />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Foot Note" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <asp:CheckBox ID="GrdChk_FtNote" runat="server" Text="" />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Nature Of Report" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <asp:DropDownList ID="GrdSourceCmpnyRptType" runat="server" Style="width: 120px">
                                                <asp:ListItem Text="Standalone" Value="0" />
                                            </asp:DropDownList>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Add/Remove" HeaderStyle-Width="8%" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="imgAction" runat="server" CommandArgument='<%# Eval("SRNo") %>' OnClick="imgAction_Click" />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                            </asp:GridView>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                </td>
            </tr>
            <tr>
                <td align="left" style="width: 98%; padding-bottom: 5px">
                    <asp:GridView ID="GrdFormSelection" runat="server" AutoGenerateColumns="false" CellPadding="2" Font-Size="Small"
                        ForeColor="#333333" GridLines="Both" Width="90%">
                        <AlternatingRowStyle BackColor="White" />
                        <HeaderStyle BackColor="#507CD1" Font-Bold="true" ForeColor="White" />
                        <RowStyle BackColor="#EFF3FB" />
                        <Columns>
                            <asp:TemplateField HeaderText="S.No" HeaderStyle-Width="10%" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Form ID" HeaderStyle-Width="20%" ItemStyle-HorizontalAlign="Left" HeaderStyle-HorizontalAlign="Left">
                                <ItemTemplate>
                                    <asp:Label ID="lblFormId" runat="server" Text='<%# Eval("FormName") %>' test='<%# Eval("TableName") %>' />
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Form Name" HeaderStyle-Width="53%" ItemStyle-HorizontalAlign="Left" HeaderStyle-HorizontalAlign="Left">
                                <ItemTemplate>
                                    <asp:Label ID="lblFormName" runat="server" ToolTip="Form Name" Text='<%# Eval("Label") %>' />
                                </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="Select Form" HeaderStyle-Width="10%" ItemStyle-HorizontalAlign="Center" HeaderStyle-HorizontalAlign="Center">
                                <HeaderTemplate>
                                    <asp:CheckBox ID="chkAll" runat="server" />
                                </HeaderTemplate>
                                <ItemTemplate>
                                    <asp:CheckBox ID="chkOne" runat="server" />
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </asp:GridView>
                </td>
            </tr>
            <tr>
                <td align="center">
                    <asp:Button ID="BtnMerging" runat="server" SkinID="BtnBlue" Text="Merge" ValidationGroup="a" CausesValidation="true"
                        OnClientClick="return CheckValidation();" OnClick="BtnMerging_Click" />
                    <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                    <asp:Button ID="BtnCancel" runat="server" SkinID="BtnBlue" Text="Cancel" CausesValidation="false" OnClick="BtnCancel_Click" />
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
