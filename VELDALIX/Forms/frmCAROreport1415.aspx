<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmCAROreport1415" Title="Caro Report" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
    <asp:UpdatePanel ID="UPMGT8panel" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Caro" runat="server" Style="width: 100%;">
                <table id="tblCaro" runat="server" cellpadding="0" cellspacing="0" width="100%">
                    <tr>
                        <td align="left" style="width: 100%;padding:5px;" class="heading">
                            <asp:Label ID="lblFormName" runat="server" Text="CARO Report"></asp:Label>
                        </td>
                    </tr>
                    <tr>
                        <td style="width:100%;padding:3px;">
                        </td>
                    </tr>
                    <tr>
                        <td colspan="4" style="width: 100%;">
                            <asp:GridView ID="grdeGalvevia1" runat="server" AutoGenerateColumns="False"
                                EnableModelValidation="True" CellPadding="4" Font-Size="Small" ForeColor="#333333"
                                GridLines="Both" Width="100%" OnRowDataBound="grdeGalvevia1_RowDataBound">
                                <AlternatingRowStyle BackColor="White" />
                                <Columns>
                                    <asp:TemplateField HeaderText="Question No.">
                                        <ItemTemplate>
                                            <asp:Label ID="lblQuestionID" runat="server" Text='<%# Eval("QuestionShowNo") %>'
                                                Font-Size="Medium"></asp:Label>
                                            <asp:HiddenField ID="hfHeadingId" runat="server" Value='<%# Eval("QuestionID") %>' />
                                        </ItemTemplate>
                                        <ItemStyle Width="5%" />
                                        <HeaderStyle HorizontalAlign="Center" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Question">
                                        <ItemTemplate>
                                            
                                            <asp:Label ID="lnkHeading" runat="server" Text='<%# Eval("Questions") %>'
                                                ToolTip="Questions" CssClass="formtxt"></asp:Label>
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Left" Width="45%" Wrap="True" />
                                        <HeaderStyle HorizontalAlign="Center" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Answer">
                                        <ItemTemplate>
                                            
                                            <asp:TextBox ID="txtSuggestions" runat="server" 
                                                Width="99%" Wrap="True" TextMode="MultiLine" Height="55px" 
                                                SkinID="aaaa" Text='<%# Eval("Answers") %>'></asp:TextBox><br />
                                            <asp:LinkButton ID="lnkAnnexure" runat="server" Text='<%# Eval("LinkText") %>'
                                                Visible='<%# Eval("LinkGrid") %>' OnClick="lnkAnnexure_Click"></asp:LinkButton>
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Right" Width="42%" Wrap="True" />
                                        <HeaderStyle HorizontalAlign="Center" />
                                    </asp:TemplateField>
                                    <asp:TemplateField HeaderText="Action">
                                        <ItemTemplate>
                                            <asp:ImageButton ID="imgDeletetext" runat="server" 
                                                CausesValidation="false" ImageUrl="~/Images/delete.png" CommandArgument='<%# Eval("QuestionID") %>'
                                                OnClientClick="return confirm('Are you sure to delete ?')" 
                                                ToolTip="Delete Answer" onclick="imgDeletetext_Click" />
                                            <asp:ImageButton ID="imgSelectQuestion" runat="server" 
                                                CausesValidation="False" CommandArgument='<%# Eval("QuestionID") %>'
                                                ImageUrl="~/Images/editIcon1.jpg" ToolTip="Click to get suggested answers" 
                                                onclick="imgSelectQuestion_Click" />
                                        </ItemTemplate>
                                        <ItemStyle HorizontalAlign="Center" Width="8%" />
                                        <HeaderStyle HorizontalAlign="Center" />
                                    </asp:TemplateField>
                                </Columns>
                                <EditRowStyle BackColor="#2461BF" />
                                <FooterStyle BackColor="#507cd1" ForeColor="White" Font-Bold="True" />
                                <HeaderStyle BackColor="#507cd1" Font-Bold="True" ForeColor="White" />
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
                        <td align="right" colspan="4" style="padding: 15px;">
                            <asp:Button ID="btnSavereport" runat="server" Text="Save" Width="65px" 
                                CausesValidation="true" onclick="btnSavereport_Click" />&nbsp;
                                <asp:Button ID="btnReport" runat="server" Text="Report" CausesValidation="false" 
                                Width="65px" onclick="btnReport_Click" />&nbsp;
                            <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" 
                                Width="65px" onclick="btnReset_Click" />&nbsp;                            
                            <asp:Button ID="btnExit" runat="server" Text="Cancel" CausesValidation="false" 
                                Width="65px" onclick="btnExit_Click" />
                            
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
                                <asp:LinkButton ID="lnkCloseannexure7a" runat="server" Text="Close" OnClick="lnkCloseannexure7a_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GrdSourceCompanies" runat="server" AutoGenerateColumns="false" CellPadding="3" Font-Size="Small"
                                    ForeColor="#333333" GridLines="Both" Width="100%" OnRowDataBound="GrdSourceCompanies_RowDataBound" EnableModelValidation="True">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure7a" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Related To">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtRelatedTo7a" runat="server" MaxLength="200" Text='<%#Eval("RelatedTo") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Authority Where Pending">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAuthority7a" runat="server" MaxLength="200" Text='<%#Eval("Authority") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Financial Year">
                                            <ItemTemplate>
                                                <asp:DropDownList ID="ddlFinYear7a" runat="server" Text='<%#Eval("FinYear") %>' Style="width: 120px;">
                                                    <asp:ListItem Text="Select One" Value="Select One"></asp:ListItem>
                                                    <asp:ListItem Text="2014-2015" Value="2014-2015"></asp:ListItem>
                                                    <asp:ListItem Text="2015-2016" Value="2015-2016"></asp:ListItem>
                                                </asp:DropDownList>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Amount">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAmount7a" runat="server" MaxLength="200" Text='<%#Eval("Amount") %>' Style="width: 250px;" onkeypress="return isnumeric3(event, this);"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgAction" runat="server" CommandArgument='<%#Eval("SRNo") %>' OnClick="imgAction_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <RowStyle BackColor="#EFF3FB" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow7a" runat="server" OnClick="btnAddRow7a_Click" Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave7a" runat="server" OnClick="btnsave7a_Click" Text="Save" Width="65px" />&nbsp;
                                <asp:Button ID="btnreset7a" runat="server" OnClick="btnReset7a_Click" Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkaddslab" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server" TargetControlID="lnkaddslab" BackgroundCssClass="popup" PopupControlID="divAnnexure7a">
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
                                <asp:LinkButton ID="lnkCloseannexure7b" runat="server" Text="Close" OnClick="lnkCloseannexure7b_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" CellPadding="3" Font-Size="Small"
                                    ForeColor="#333333" GridLines="Both" Width="100%" OnRowDataBound="GridView1_RowDataBound" EnableModelValidation="True">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure7b" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Related To">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtRelatedTo7b" runat="server" MaxLength="200" Text='<%#Eval("RelatedTo") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Authority Where Pending">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAuthority7b" runat="server" MaxLength="200" Text='<%#Eval("AuthorityWhereCasePending") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Financial Year">
                                            <ItemTemplate>
                                                <asp:DropDownList ID="ddlFinYear7b" runat="server" Text='<%#Eval("FinYear") %>' Style="width: 120px;">
                                                    <asp:ListItem Text="Select One" Value="Select One"></asp:ListItem>
                                                    <asp:ListItem Text="2014-2015" Value="2014-2015"></asp:ListItem>
                                                    <asp:ListItem Text="2015-2016" Value="2015-2016"></asp:ListItem>
                                                </asp:DropDownList>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Disputed Amount">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAmount7b" runat="server" MaxLength="200" Text='<%#Eval("DisputedAmount") %>' Style="width: 250px;" onkeypress="return isnumeric3(event, this);"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo" runat="server" CommandArgument='<%#Eval("SRNo") %>' OnClick="imgActiontwo_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <RowStyle BackColor="#EFF3FB" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow7b" runat="server" OnClick="btnAddRow7b_Click" Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave7b" runat="server" OnClick="btnsave7b_Click" Text="Save" Width="65px" />&nbsp;
                                <asp:Button ID="btnreset7b" runat="server" OnClick="btnReset7b_Click" Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkslabtwo" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="mpslabtwo" runat="server" TargetControlID="lnkslabtwo" BackgroundCssClass="popup" PopupControlID="divAnnexure7b">
    </cc1:ModalPopupExtender>
    <div id="divAnnexure1c" style="display: none; width: 80%; height: 100%">
        <asp:Panel ID="Panel3" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                <ContentTemplate>
                    <table width="100%">
                        <tr>
                            <td align="left" class="heading">
                                <asp:Label ID="Label2" runat="server" Text="Annexure Detail of (1)(c)"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure1c" runat="server" Text="Close" OnClick="lnkCloseannexure1c_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView1c" runat="server" AutoGenerateColumns="false" CellPadding="3" Font-Size="Small"
                                    ForeColor="#333333" GridLines="Both" Width="100%" OnRowDataBound="GridView1c_RowDataBound" EnableModelValidation="True">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure1c" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Detail of Immovable Property">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtDetailofImmovableProperty" runat="server" MaxLength="200" Text='<%#Eval("DetailofImmovableProperty") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Name in which Title Deed is Registered">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtNameinwhichTitleDeedisRegistered" runat="server" MaxLength="200" Text='<%#Eval("NameinwhichTitleDeedisRegistered") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo1c" runat="server" CommandArgument='<%#Eval("SRNo") %>' OnClick="imgActiontwo1c_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <RowStyle BackColor="#EFF3FB" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow1c" runat="server" OnClick="btnAddRow1c_Click" Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave1c" runat="server" OnClick="btnsave1c_Click" Text="Save" Width="65px" />&nbsp;
                                <asp:Button ID="btnReset1c" runat="server" OnClick="btnReset1c_Click" Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkbutton1c" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="ModalPopupExtender1c" runat="server" TargetControlID="lnkbutton1c" BackgroundCssClass="popup" PopupControlID="divAnnexure1c">
    </cc1:ModalPopupExtender>
    <div id="divAnnexure4" style="display: none; width: 80%; height: 100%">
        <asp:Panel ID="Panel4" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                <ContentTemplate>
                    <table width="100%">
                        <tr>
                            <td align="left" class="heading">
                                <asp:Label ID="Label3" runat="server" Text="Annexure Detail of (4)"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure4" runat="server" Text="Close" OnClick="lnkCloseannexure4_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView4" runat="server" AutoGenerateColumns="false" CellPadding="3" Font-Size="Small"
                                    ForeColor="#333333" GridLines="Both" Width="100%" OnRowDataBound="GridView4_RowDataBound" EnableModelValidation="True">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure4" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Type of Transaction">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtTypeofTransaction" runat="server" MaxLength="200" Text='<%#Eval("TypeofTransaction") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Party Name">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtPartyName" runat="server" MaxLength="200" Text='<%#Eval("PartyName") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Transaction Amount">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtTransactionAmount" runat="server" MaxLength="200" Text='<%#Eval("TransactionAmount") %>' Style="width: 250px;" onkeypress="return isnumeric3(event, this);"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo4" runat="server" CommandArgument='<%#Eval("SRNo") %>' OnClick="imgActiontwo4_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <RowStyle BackColor="#EFF3FB" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow4" runat="server" OnClick="btnAddRow4_Click" Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave4" runat="server" OnClick="btnsave4_Click" Text="Save" Width="65px" />&nbsp;
                                <asp:Button ID="btnReset4" runat="server" OnClick="btnReset4_Click" Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkbutton4" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="ModalPopupExtender4" runat="server" TargetControlID="lnkbutton4" BackgroundCssClass="popup" PopupControlID="divAnnexure4">
    </cc1:ModalPopupExtender>
    <div id="divAnnexure8" style="display: none; width: 80%; height: 100%">
        <asp:Panel ID="Panel5" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel5" runat="server">
                <ContentTemplate>
                    <table width="100%">
                        <tr>
                            <td align="left" class="heading">
                                <asp:Label ID="Label4" runat="server" Text="Annexure Detail of (8)"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure8" runat="server" Text="Close" OnClick="lnkCloseannexure8_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView8" runat="server" AutoGenerateColumns="false" CellPadding="3" Font-Size="Small"
                                    ForeColor="#333333" GridLines="Both" Width="100%" OnRowDataBound="GridView8_RowDataBound" EnableModelValidation="True">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure8" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Name of Lender">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtNameofLender" runat="server" MaxLength="200" Text='<%#Eval("NameofLender") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Period of Default">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtPeriodofDefault" runat="server" MaxLength="200" Text='<%#Eval("PeriodofDefault") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Amount">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAmount" runat="server" MaxLength="200" Text='<%#Eval("Amount") %>' Style="width: 250px;" onkeypress="return isnumeric3(event, this);"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo8" runat="server" CommandArgument='<%#Eval("SRNo") %>' OnClick="imgActiontwo8_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <RowStyle BackColor="#EFF3FB" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow8" runat="server" OnClick="btnAddRow8_Click" Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave8" runat="server" OnClick="btnsave8_Click" Text="Save" Width="65px" />&nbsp;
                                <asp:Button ID="btnReset8" runat="server" OnClick="btnReset8_Click" Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkbutton8" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="ModalPopupExtender8" runat="server" TargetControlID="lnkbutton8" BackgroundCssClass="popup" PopupControlID="divAnnexure8">
    </cc1:ModalPopupExtender>
    <div id="divAnnexure10" style="display: none; width: 80%; height: 100%">
        <asp:Panel ID="Panel6" runat="server" Width="98%" Style="overflow: auto;">
            <asp:UpdatePanel ID="UpdatePanel6" runat="server">
                <ContentTemplate>
                    <table width="100%">
                        <tr>
                            <td align="left" class="heading">
                                <asp:Label ID="Label5" runat="server" Text="Annexure Detail of (10)"></asp:Label>
                            </td>
                            <td colspan="2" style="padding: 4px;" align="right">
                                <asp:LinkButton ID="lnkCloseannexure10" runat="server" Text="Close" OnClick="lnkCloseannexure10_Click"></asp:LinkButton>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:GridView ID="GridView10" runat="server" AutoGenerateColumns="false" CellPadding="3" Font-Size="Small"
                                    ForeColor="#333333" GridLines="Both" Width="100%" OnRowDataBound="GridView10_RowDataBound" EnableModelValidation="True">
                                    <Columns>
                                        <asp:TemplateField HeaderText="S.No">
                                            <ItemTemplate>
                                                <%#Container.DataItemIndex + 1 %>
                                                <asp:HiddenField ID="hfdAnnexure10" runat="server" Value='<%#Eval("recordid") %>' />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Fraud Done By Employee/ Company">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtFraudDoneBy" runat="server" MaxLength="200" Text='<%#Eval("FraudDoneBy") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Nature">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtNature" runat="server" MaxLength="200" Text='<%#Eval("Nature") %>' Style="width: 250px;"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Amount Involved">
                                            <ItemTemplate>
                                                <asp:TextBox ID="txtAmountInvolved" runat="server" MaxLength="200" Text='<%#Eval("AmountInvolved") %>' Style="width: 250px;" onkeypress="return isnumeric3(event, this);"></asp:TextBox>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:TemplateField HeaderText="Remove">
                                            <ItemTemplate>
                                                <asp:ImageButton ID="imgActiontwo10" runat="server" CommandArgument='<%#Eval("SRNo") %>' OnClick="imgActiontwo10_Click" />
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                    <HeaderStyle BackColor="#507CD1" ForeColor="White" Font-Bold="True" />
                                    <RowStyle BackColor="#EFF3FB" />
                                </asp:GridView>
                            </td>
                        </tr>
                        <tr>
                            <td colspan="3">
                                <asp:Button ID="btnAddRow10" runat="server" OnClick="btnAddRow10_Click" Text="Add Row" Width="65px" />&nbsp;
                                <asp:Button ID="btnsave10" runat="server" OnClick="btnsave10_Click" Text="Save" Width="65px" />&nbsp;
                                <asp:Button ID="btnReset10" runat="server" OnClick="btnReset10_Click" Text="Reset" Width="65px" />
                            </td>
                        </tr>
                    </table>
                </ContentTemplate>
            </asp:UpdatePanel>
        </asp:Panel>
    </div>
    <asp:LinkButton ID="lnkbutton10" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="ModalPopupExtender10" runat="server" TargetControlID="lnkbutton10" BackgroundCssClass="popup" PopupControlID="divAnnexure10">
    </cc1:ModalPopupExtender>
</asp:Content>
