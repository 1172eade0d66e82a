<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    CodeFile="frmCAROreport1415.aspx.cs" Inherits="Forms_frmCAROreport1415" Title="Caro Report" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" runat="server" ContentPlaceHolderID="ContentPlaceHolder1">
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
            
</asp:Content>
