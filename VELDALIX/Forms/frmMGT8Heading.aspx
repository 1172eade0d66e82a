<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    EnableEventValidation="false" Inherits="Forms_frmMGT8Heading"
    Title="" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <br />
    <div>
        <asp:UpdatePanel ID="UPMGT8panel" runat="server">
            <ContentTemplate>
            <asp:Panel ID="panelMGT8" runat="server" Style="width: 100%; ">
                <table id="tbMGT8" runat="server" cellpadding="0" cellspacing="0" width="100%">
                    <tr>
                        <td align="left" style="width: 100%;padding:6px;" class="heading">
                                        <asp:Label ID="lblFormName" runat="server" Text="Certificate by a Company Secretary in Practice (MGT-8)"></asp:Label>
                                    </td>
                    </tr>
                    <tr>
                        <td align="left" style="width: 100%;padding:3px;">
                         
                                    </td>
                    </tr>
                    <tr>
                        <td style="width: 100%;" colspan="4">
                            
                            <asp:GridView ID="grdeGalvevia1" runat="server" AutoGenerateColumns="False" CellPadding="4"
                                Font-Size="Small" ForeColor="#333333" GridLines="Both" Width="100%" EnableModelValidation="True">
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="S.No.">
                                        <ItemTemplate>
                                            <%# Convert.ToString(Container.DataItemIndex+1) %>
                                            <asp:HiddenField ID="hfHeadingId" runat="server" Value='<%# Convert.ToString(Eval("HeadingId")) %>' />
                                        </ItemTemplate>
                                        <ItemStyle Width="5%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Heading">
                                        <ItemTemplate>
                                            
                                            <asp:Label ID="lnkHeading" runat="server" class="formtxt" Text='<%# Convert.ToString(Eval("HeadingLabel")) %>'
                                                ToolTip="Heading"></asp:Label>
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Left" Width="45%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Suggestions">
                                        <ItemTemplate>
                                            <asp:TextBox ID="txtSuggestions" runat="server" SkinID="aaaa" Text='<%# Convert.ToString(Eval("Suggestion")) %>'
                                                Wrap="True" TextMode="MultiLine" Width="99%" Height="55px"></asp:TextBox>
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Left" Width="42%" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Action">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="imgDeletetext" runat="server" ImageUrl="~/Images/delete.png"
                                                OnClientClick="return confirm('Are you sure to delete?')" ToolTip="Delete suggestion"
                                                OnClick="imgDeletetext_Click" CausesValidation="False" CommandArgument='<%#Eval("HeadingId") %>' />
                                            <asp:ImageButton ID="imgSelectQuestion" runat="server" ImageUrl="~/Images/editIcon1.jpg"
                                                ToolTip="Click to get suggested Suggestion" OnClick="imgSelectQuestion_Click"
                                                CausesValidation="False" CommandArgument='<%#Eval("HeadingId") %>' />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="8%" />
                                    </asp:TemplateField>
                                </Columns>
                                <EditRowStyle BackColor="#2461BF" />
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="#EFF3FB" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                        </td>
                    </tr>
                    <tr style="padding: 5px">
                        <td colspan="4">
                            &nbsp;
                        </td>
                    </tr>
                    <tr>
                        <td colspan="4">
                            <table width="100%">
                                <tr>
                                    <td align="left">
                                        To
                                    </td>
                                    <td align="left">
                                        <asp:TextBox ID="TextBox1" onblur="CheckDate(this);" onkeypress="checkDateEnter(event);"
                                            runat="server"></asp:TextBox>
                                        <asp:Image ID="Image1" Style="cursor: pointer" runat="server" ImageUrl="~/Images/calendar.gif" />
                                        <ajaxToolkit:CalendarExtender ID="chooserSpan" runat="server" PopupButtonID="Image1"
                                            Format="dd/MMM/yyyy" TargetControlID="TextBox1" />
                                        <asp:RequiredFieldValidator ID="rfvtxtDate" runat="server" ErrorMessage="Date cannot be blank."
                                            ControlToValidate="TextBox1" Display="None" />
                                        <ajaxToolkit:ValidatorCalloutExtender ID="VCEtxtDate" runat="server" Enabled="True"
                                            PopupPosition="Left" TargetControlID="rfvtxtDate" />
                                    </td>
                                </tr>
                                <tr>
                                    <td align="left">
                                        At
                                    </td>
                                    <td align="left">
                                        <asp:TextBox ID="txtPlace" runat="server" MaxLength="50"></asp:TextBox>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="left">
                                        Firm Name
                                    </td>
                                    <td align="left">
                                        <asp:TextBox ID="txtfirmname" runat="server" MaxLength="100"></asp:TextBox>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="Left">
                                        Name of the CS :
                                    </td>
                                    <td align="Left">
                                        <asp:TextBox ID="txtCSname" MaxLength="100" runat="server"></asp:TextBox>
                                        <asp:RequiredFieldValidator ID="rfvtxtCSname" ControlToValidate="txtCSname" runat="server"
                                            Display="None" ErrorMessage="Name of CS cannot be blank."></asp:RequiredFieldValidator>
                                        <ajaxToolkit:ValidatorCalloutExtender ID="VCEtxtCSname" runat="server" Enabled="True"
                                            PopupPosition="Left" TargetControlID="rfvtxtCSname" />
                                    </td>
                                </tr>
                                <tr>
                                    <td align="Left">
                                        Strike of as
                                    </td>
                                    <td align="Left">
                                        <asp:DropDownList ID="ddlStatus" runat="server" Width="200px">
                                            <asp:ListItem Text="Proprietor" Value="0">
                                            </asp:ListItem>
                                            <asp:ListItem Text="Partner" Value="1">
                                            </asp:ListItem>
                                        </asp:DropDownList>
                                    </td>
                                </tr>
                                <tr>
                                    <td align="Left">
                                        CP No
                                    </td>
                                    <td align="Left">
                                        <asp:TextBox ID="txtCPNo" MaxLength="10" runat="server"></asp:TextBox>
                                    </td>
                                </tr>
                            </table>
                        </td>
                        <td>
                        </td>
                    </tr>
                    <tr style="padding: 5px">
                        <td colspan="4">
                            &nbsp;
                        </td>
                    </tr>
                    <tr>
                        <td align="right" colspan="4">
                            <asp:Button ID="btnSavereport" runat="server" Width="65px" Text="Save" OnClick="btnSavereport_Click"
                                CausesValidation="True" />&nbsp;
                            
                            <asp:Button ID="btnReport" runat="server" Width="65px" Text="Report" CausesValidation="False"
                                OnClick="btnReport_Click" />&nbsp;
                            <asp:Button ID="btnReset" runat="server" Width="65px" Text="Reset" CausesValidation="False"
                                OnClick="btnReset_Click" />&nbsp;
                            <asp:Button ID="btnExit" runat="server" Width="65px" Text="Cancel" CausesValidation="False"
                                OnClick="btnExit_Click" />
                        </td>
                    </tr>
                </table>
            </asp:Panel>
            </ContentTemplate>
            <Triggers>
                <asp:PostBackTrigger ControlID="btnReport" />
            </Triggers>
        </asp:UpdatePanel>
    </div>
    <br />
    <div id="divSUGGans" style="display: none;">
        <asp:Panel ID="Panel2" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <table width="100%">
                        <tr>
                            <td align="left" style="padding: 4px;">
                                <asp:Literal ID="ltQuestionNo" runat="server" Text="Heading:"></asp:Literal>
                                <asp:Label ID="lblQuestionId" runat="server" Text=""></asp:Label>
                            </td>
                            <td align="right" colspan="2" style="padding: 4px;">
                                <asp:LinkButton ID="lnkClose" runat="server" OnClick="lnkClosePopup_Click" Text="Close"
                                    CausesValidation="False"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <div id="FillGrid" class="fillgrid">
                                <asp:GridView ID="GrdSuggestions" runat="server" EmptyDataText=" Record Not Found "
                                    AutoGenerateColumns="False" Width="100%" CellPadding="4" Font-Size="Small" ForeColor="#333333"
                                    EnableModelValidation="True">
                                    <AlternatingRowStyle BackColor="White" />
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No.">
                                            <HeaderStyle Width="3%" />
                                            <ItemTemplate>
                                                <%# Convert.ToString(Container.DataItemIndex+1) %>
                                            </ItemTemplate>
                                            <ItemStyle HorizontalAlign="Center" Width="5%" />
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Action">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgCopyData" runat="server" OnClick="imgCopyData_click"
                                                    ToolTip="Copy Suggestion" ImageUrl="~/Images/Fav.gif" CommandArgument='<%#Eval("SuggestionnID") %>'
                                                    HeadingsId='<%#Eval("HeadingId") %>' CausesValidation="False" />
                                                <asp:ImageButton ID="imgSelectSuggestion" runat="server" OnClick="imgSelectSuggestion_click"
                                                    ToolTip="Select Suggestion" ImageUrl="~/Images/iconEdit.gif" CommandArgument='<%#Eval("SuggestionnID") %>'
                                                    IsForAll='<%#Eval("IsForAll") %>' HeadingsId='<%#Eval("HeadingId") %>' Visible='<%#Eval("Display") %>'
                                                    CausesValidation="False" />
                                                <asp:ImageButton ID="imgDeleteSuggestions" runat="server" OnClick="imgDeleteSuggestions_click"
                                                    ToolTip="Delete Suggestion" OnClientClick="return confirm('Are you sure to delete?')"
                                                    ImageUrl="~/Images/delete.png" Visible='<%#Eval("Display") %>' CommandArgument='<%#Eval("SuggestionnID") %>'
                                                    IsForAll='<%#Eval("IsForAll") %>' HeadingsId='<%#Eval("HeadingId") %>' CausesValidation="False" />
                                                <asp:HiddenField ID="hfdIsForAll" runat="server" Value='<%#Eval("IsForAll") %>' />
                                            </ItemTemplate>
                                            <ItemStyle HorizontalAlign="Left" Width="8%" />
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Suggestions">
                                            <ItemTemplate>
                                                
                                                <asp:Label ID="lnkSuggestions" runat="server" class="formtxt" Text='<%# Convert.ToString(Eval("Suggestions")) %>'
                                                    ToolTip="Suggestion"></asp:Label>
                                            </ItemTemplate>
                                            <ItemStyle HorizontalAlign="Left" Width="80%" />
                                        </asp:TemplateField>
                                    </Columns>
                                    <EditRowStyle BackColor="#EFF3FB" />
                                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <HeaderStyle BackColor="#507CD1" Font-Bold="True" ForeColor="White" />
                                    <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                    <RowStyle BackColor="#EFF3FB" />
                                    <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                </asp:GridView>
                                <asp:HiddenField ID="hfdSuggestionId" runat="server" />
                                </div>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3" align="left">
                                <asp:RadioButton ID="rdbSelectedCompany" runat="server" Checked="true" Text="Change in selected Company"
                                    GroupName="CompanyType" />&nbsp;
                                <asp:RadioButton ID="rdbAllCompany" runat="server" GroupName="CompanyType" Text="Change in All Companies" />
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3" align="left">
                                <asp:TextBox ID="txtsuggestion" SkinID="aaa" runat="server" Style="width: 85%; height: 80px;"
                                    TextMode="MultiLine"></asp:TextBox>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3" align="left">
                                <asp:Button ID="btnNew" Text="New" OnClick="btnNew_Click" runat="server"
                                    Width="65px" CausesValidation="False" />
                                <asp:Button ID="btnsave" Text="Save" OnClick="btnsave_Click" runat="server" Visible="False"
                                    Width="65px" CausesValidation="False" />
                                <asp:Button ID="btnCancelSuggestion" Text="Cancel" OnClick="btnCancelSuggestion_Click"
                                    runat="server" Visible="False" Width="65px" CausesValidation="False" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnksuggestions" runat="server"></asp:LinkButton>
    <ajaxToolkit:ModalPopupExtender ID="mpesuggestions" TargetControlID="lnksuggestions"
        PopupControlID="divSUGGans" BackgroundCssClass="popup" runat="server">
    </ajaxToolkit:ModalPopupExtender>
    
</asp:Content>
