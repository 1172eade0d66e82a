<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmCAROreport" Title="" Theme="skinfile"
    StyleSheetTheme="skinfile" EnableTheming="false" EnableEventValidation="false"
    ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="UPMGT8panel" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Caro" runat="server" Style="width: 100%;">
                <table id="tblCaro" runat="server" cellpadding="0" cellspacing="0" width="100%">
                    <tr>
                        <td align="left" class="heading" style="width: 100%;padding:5px;">
                            <asp:Label ID="lblFormName" runat="server" Text="CARO Report"></asp:Label>
                        </td>
                    </tr>
                    <tr>
                        <td style="width:100%;padding:3px;">
                        </td>
                    </tr>
                    <tr>
                        <td colspan="4" style="width: 100%;">
                            <asp:GridView ID="grdeGalvevia1" runat="server" AutoGenerateColumns="false"
                                EnableModelValidation="True" CellPadding="4" Font-Size="Small" ForeColor="#333333"
                                GridLines="Both" Width="100%">
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="Question No." HeaderStyle-HorizontalAlign="Center">
                                        <ItemStyle Width="5%" />
                                        <ItemTemplate>
                                            <asp:Label ID="lblQuestionID" runat="server" Text='<%#Eval("QuestionShowNo") %>'
                                                Font-Size="Medium"/>
                                            <asp:HiddenField   ID="hfHeadingId" runat="server" Value='<%# Eval("QuestionID") %>' />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Question" HeaderStyle-HorizontalAlign="Center">
                                        <ItemStyle Width="45%" HorizontalAlign="Left" />
                                        <ItemTemplate>
                                            <asp:Label ID="lnkHeading" runat="server" Text='<%# Eval("Questions") %>' ToolTip="Questions"
                                                CssClass="formtxt"></asp:Label>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Answer" HeaderStyle-HorizontalAlign="Center">
                                        <ItemStyle Width="42%" HorizontalAlign="Right" />
                                        <ItemTemplate>
                                            <asp:TextBox ID="txtSuggestions" runat="server" SkinID="aaaa" Wrap="true" TextMode="MultiLine"
                                                Text='<%# Eval("Answers") %>' Width="99%" Height="55px"></asp:TextBox><br />
                                            <asp:LinkButton ID="lnkAnnexure" runat="server" Text='<%#Eval("LinkText") %>'
                                                OnClick="lnkAnnexure_Click" Visible='<%#Eval("LinkGrid") %>'></asp:LinkButton>
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Action" HeaderStyle-HorizontalAlign="Center">
                                        <ItemStyle Width="8%" HorizontalAlign="Center" />
                                        <ItemTemplate>
                                            <asp:ImageButton ID="imgDeletetext" runat="server" ImageUrl="~/Images/delete.png"
                                                CommandArgument='<%#Eval("QuestionID") %>' OnClientClick="return confirm('Are you sure to delete ?')"
                                                ToolTip="Delete Answer" OnClick="imgDeletetext_Click" CausesValidation="false" />
                                            <asp:ImageButton ID="imgSelectQuestion" runat="server"
                                                ImageUrl="~/Images/editIcon1.jpg" CommandArgument='<%#Eval("QuestionID") %>'
                                                ToolTip="Click to get suggested answers" OnClick="imgSelectQuestion_Click" CausesValidation="false" />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                                <EditRowStyle BackColor="#2461BF" />
                                <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                <RowStyle BackColor="#EFF3FB" />
                                <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                            </asp:GridView>
                        </td>
                    </tr>
                    <tr>
                        <td colspan="4">
                        </td>
                    </tr>
                    <tr>
                        <td colspan="4" align="right" style="padding: 15px;">
                            <asp:Button ID="btnSavereport" runat="server" Text="Save" OnClick="btnSavereport_Click"
                                Width="65px" CausesValidation="true" />&nbsp;
                                <asp:Button ID="btnReport" runat="server" Text="Report" OnClick="btnReport_Click" CausesValidation="false"
                                Width="65px" />&nbsp;
                            <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" CausesValidation="false"
                                Width="65px" />&nbsp;                            
                            <asp:Button ID="btnExit" runat="server" Text="Cancel" OnClick="btnExit_Click" CausesValidation="false"
                                Width="65px" />
                        </td>
                    </tr>
                </table>
            </asp:Panel>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="btnReport" />
        </Triggers>
    </asp:UpdatePanel>
    <div id="divSUGGans" style="display: none; width: 80%; height: 100%">
        <asp:Panel ID="Panel2" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <table width="98%">
                        <tr>
                            <td align="left" width="95%" class="heading">
                                <asp:Literal ID="ltQuestionNo" runat="server" Text="Question:"></asp:Literal>
                                <asp:Label ID="lblQuestionId" runat="server" Text=""></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkClose" runat="server" Text="Close"
                                    OnClick="lnkClosePopup_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GrdCaroSuggestions" runat="server" CellPadding="4"
                                    Font-Size="Small" ForeColor="#333333" Width="100%" EmptyDataText=" Record Not Found "
                                    AutoGenerateColumns="false" EnableModelValidation="True">
                                    <AlternatingRowStyle BackColor="White" />
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No.">
                                            <ItemStyle HorizontalAlign="Center" Width="5%" />
                                            <HeaderStyle Width="3%" />
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Action">
                                            <ItemStyle HorizontalAlign="Left" Width="8%" />
                                            <HeaderStyle HorizontalAlign="Center" />
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgCopyData" runat="server" ImageUrl="~/Images/Fav.gif"
                                                    ToolTip="Select Answer" CommandArgument='<%#Eval("SuggestionnID") %>' HeadingsId='<%#Eval("QuestionId") %>'
                                                    IsForAll='<%#Eval("IsForAll") %>' 
                                                    onclick="imgCopyData_click" 
                                                    CausesValidation="false" />
                                                <asp:ImageButton ID="imgSelectSuggestion" runat="server"
                                                    ImageUrl="~/Images/iconEdit.gif" ToolTip="Edit Answer" CommandArgument='<%#Eval("SuggestionnID") %>'
                                                    HeadingsId='<%#Eval("QuestionId") %>' IsForAll='<%#Eval("IsForAll") %>' 
                                                    CausesValidation="false" onclick="imgSelectSuggestion_click" />
                                                <asp:ImageButton ID="imgDeleteSuggestions" runat="server"
                                                    ImageUrl="~/Images/delete.png" OnClientClick="return confirm('Are you sure to delete?')"
                                                    Visible='<%#Eval("Display") %>' ToolTip="Delete Answer" CommandArgument='<%#Eval("SuggestionnID") %>'
                                                    HeadingsId='<%#Eval("QuestionId") %>' IsForAll='<%#Eval("IsForAll") %>' 
                                                    CausesValidation="false" onclick="imgDeleteSuggestions_click" />
                                                <asp:HiddenField ID="hfdIsForAll" runat="server" Value='<%# Eval("IsForAll") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Suggested Answers">
                                            <ItemStyle HorizontalAlign="Left" Width="80%" />
                                            <HeaderStyle HorizontalAlign="Center" />
                                            <ItemTemplate>
                                                <asp:Label ID="lnkSuggestions" runat="server" ToolTip="Answer"
                                                    CssClass="formtxt" Text='<%# Eval("Answers") %>' ></asp:Label>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <EditRowStyle BackColor="#EFF3FB" />
                                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                    <RowStyle BackColor="#EFF3FB" />
                                    <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                </asp:GridView>
                                <asp:HiddenField ID="hfdSuggestionId" runat="server" />
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3" align="left">
                                <asp:RadioButton ID="rdbSelectedCompany" runat="server" Text="Change in selected Company"
                                    Checked="true" GroupName="CompanyType" />&nbsp;
                                <asp:RadioButton ID="rdbAllCompany" runat="server" Text="Change in All Companies"
                                    GroupName="CompanyType" />
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3" align="left">
                                <asp:TextBox ID="txtsuggestion" runat="server" 
                                    TextMode="MultiLine" Style="width: 85%;
                                    height: 80px;" Wrap="true"></asp:TextBox>
                                <asp:Button ID="btnNew" runat="server" Text="New" OnClick="btnNew_Click"
                                    Width="65px" CausesValidation="false" />
                                <asp:Button ID="btnsave" runat="server" Text="Save" OnClick="btnsave_Click"
                                    Width="65px" CausesValidation="false" Visible="false">
                                </asp:Button>
                                <asp:Button ID="btnCancelSuggestion" runat="server" Text="Cancel"
                                    OnClick="btnCancelSuggestion_Click" Width="65px" Visible="false" 
                                    CausesValidation="false" />
                                <asp:HiddenField ID="hfdQuestionIdFornull" runat="server" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnksuggestions" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="mpesuggestions" runat="server"
        TargetControlID="lnksuggestions" BackgroundCssClass="popup" PopupControlID="divSUGGans">
    </cc1:ModalPopupExtender>
    <div id="divAnnexure7a" style="display: none; width: 80%; height: 100%">
        <asp:Panel ID="PanelGrid" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="upGrid1" runat="server">
                <ContentTemplate>
                    <table width="100%">
                        <tr>
                            <td align="left" class="heading">
                                <asp:Label ID="lblAnnexure7a" runat="server" Text="Annexure Detail of (7)(a)"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure7a" runat="server"
                                    Text="Close" OnClick="lnkCloseannexure7a_Click"></asp:LinkButton>
                            </td>
                        </tr>
                       
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GrdSourceCompanies" runat="server" AutoGenerateColumns="false"
                                    CellPadding="3" Font-Size="Small" ForeColor="#333333" GridLines="Both" Width="100%"
                                    OnRowDataBound="GrdSourceCompanies_RowDataBound">
                                    <AlternatingRowStyle BackColor="White" />
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="3%" />
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure7a" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Related To">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtRelatedTo7a" runat="server" MaxLength="200"
                                                    Text='<%#Eval("RelatedTo") %>' Style="width: 120px;" Wrap="true"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Authority">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAuthority7a" runat="server" MaxLength="200"
                                                    Text='<%#Eval("Authority") %>' Style="width: 120px;" Wrap="true"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Financial Year">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:DropDownList ID="ddlFinYear7a" runat="server" Text='<%#Eval("FinYear") %>'
                                                    Style="width: 120px;">
                                                    <asp:ListItem Text="Select One" Value="Select One"></asp:ListItem>
                                                    <asp:ListItem Text="2014-2015" Value="2014-2015"></asp:ListItem>
                                                </asp:DropDownList>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Amount">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAmount7a" onkeypress="return isnumeric3(event, this);"
                                                    runat="server" MaxLength="17" Text='<%#Eval("Amount") %>' Style="width: 120px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remarks">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtRemarks7a" runat="server" MaxLength="200"
                                                    Text='<%#Eval("Remarks") %>' Style="width: 120px;" Wrap="true"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="5%" />
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgAction" runat="server" CommandArgument='<%#Eval("SRNo") %>'
                                                    OnClick="imgAction_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <EditRowStyle BackColor="#2461BF" />
                                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                    <RowStyle BackColor="#EFF3FB" />
                                    <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow7a" runat="server" OnClick="btnAddRow7a_Click"
                                    Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave7a" runat="server" OnClick="btnsave7a_Click"
                                    Text="Save" Width="65px" />
                                &nbsp;
                                <asp:Button ID="btnreset7a" runat="server" OnClick="btnReset7a_Click"
                                    Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkaddslab" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server"
        TargetControlID="lnkaddslab" BackgroundCssClass="popup" PopupControlID="divAnnexure7a">
    </cc1:ModalPopupExtender>
    <div id="divAnnexure7b" style="display: none; width: 80%; height: 100%">
        <asp:Panel ID="Panel1" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel1" runat="server">
                <ContentTemplate>
                    <table width="100%">
                        <tr>
                            <td align="left" class="heading">
                                <asp:Label ID="Label1" runat="server" Text="Annexure Detail of (7)(b)"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure7b" runat="server"
                                    Text="Close" OnClick="lnkCloseannexure7b_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false"
                                    CellPadding="3" Font-Size="Small" ForeColor="#333333" GridLines="Both" Width="100%"
                                    OnRowDataBound="GridView1_RowDataBound" EnableModelValidation="True">
                                    <AlternatingRowStyle BackColor="White" />
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="3%" />
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure7b" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Related To">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtRelatedTo7b" runat="server" MaxLength="200"
                                                    Text='<%#Eval("RelatedTo") %>' Style="width: 120px;" Wrap="true"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Authority where case is pending">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAuthority7b" runat="server" MaxLength="200"
                                                    Text='<%#Eval("AuthorityWhereCasePending") %>' Style="width: 120px;" Wrap="true"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Financial Year">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:DropDownList ID="ddlFinYear7b" runat="server" Text='<%#Eval("FinYear") %>'
                                                    Style="width: 120px;">
                                                    <asp:ListItem Text="Select One" Value="Select One"></asp:ListItem>
                                                    <asp:ListItem Text="2014-2015" Value="2014-2015"></asp:ListItem>
                                                </asp:DropDownList>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Disputed Amount">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAmount7b" runat="server" MaxLength="17"
                                                    onkeypress="return isnumeric3(event, this);" Text='<%#Eval("DisputedAmount") %>'
                                                    Style="width: 120px;"></asp:TextBox>
                                                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ErrorMessage="Please enter valid Amount."
                                                    ControlToValidate="txtAmount7b" SetFocusOnError="True"
                                                    Display="None" Enabled="True" ValidationExpression="^(-)?\d+(\.\d{1,2})?$">
                                                </asp:RegularExpressionValidator>
                                                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" Enabled="True" runat="server"
                                                    TargetControlID="RegularExpressionValidator2">
                                                </cc1:ValidatorCalloutExtender>
                                                <cc1:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server"
                                                    TargetControlID="txtAmount7b" FilterType="Custom, Numbers" FilterMode="ValidChars"
                                                    ValidChars=".,-">
                                                </cc1:FilteredTextBoxExtender>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remarks">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="15%" />
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtRemarks7b" runat="server" MaxLength="200"
                                                    Text='<%#Eval("Remarks") %>' Style="width: 120px;" Wrap="true"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemStyle HorizontalAlign="Center" />
                                            <HeaderStyle HorizontalAlign="Center" Width="5%" />
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo" runat="server" CommandArgument='<%#Eval("SRNo") %>'
                                                    OnClick="imgActiontwo_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <EditRowStyle BackColor="#2461BF" />
                                    <FooterStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <PagerStyle BackColor="#2461BF" ForeColor="White" HorizontalAlign="Center" />
                                    <RowStyle BackColor="#EFF3FB" />
                                    <SelectedRowStyle BackColor="#D1DDF1" Font-Bold="True" ForeColor="#333333" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow7b" runat="server" OnClick="btnAddRow7b_Click"
                                    Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave7b" runat="server" OnClick="btnsave7b_Click"
                                    Text="Save" Width="65px" />
                                &nbsp;
                                <asp:Button ID="btnreset7b" runat="server" OnClick="btnReset7b_Click"
                                    Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkslabtwo" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="mpslabtwo" runat="server"
        TargetControlID="lnkslabtwo" BackgroundCssClass="popup" PopupControlID="divAnnexure7b">
    </cc1:ModalPopupExtender>
</asp:Content>
