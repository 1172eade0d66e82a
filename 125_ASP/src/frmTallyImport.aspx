<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" CodeFile="frmTallyImport.aspx.cs" Inherits="Forms_frmTallyImport" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
 
 <div style="text-align: center; width: 100%">
        <table style="text-align: left; width: 99%; margin-left: auto; margin-right: auto">
            <tr>
                <td colspan="3" align="left" class="heading">
                    <asp:Label ID="Label1" runat="server" Text="Import Data from Tally"></asp:Label>
                </td>
            </tr>
            <tr>
                <td>
                    <asp:UpdatePanel ID="updatepanel" runat="server">
                    <ContentTemplate>
                        <table style="line-height:2.5;">
                        <tr>
                            <td class="formtxt" width="150px">Import Type: </td>
                            <td>
                                <asp:DropDownList ID="ddlImportType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlImportType_SelectedIndexChanged">
                                    <asp:ListItem Text="--Select--" Value="0"></asp:ListItem>
                                    <asp:ListItem Text="Tally ERP" Value="1"></asp:ListItem>
                                    <asp:ListItem Text="Tally 9" Value="2"></asp:ListItem>
                                    <asp:ListItem Text="Tally 9.2" Value="3"></asp:ListItem>
                                    <asp:ListItem Text="Tally Direct" Value="4"></asp:ListItem>
                                </asp:DropDownList>
                                <asp:RequiredFieldValidator ID="rfvImportType" runat="server" ControlToValidate="ddlImportType" SetFocusOnError="true" InitialValue="0" ErrorMessage="*"></asp:RequiredFieldValidator>
                            </td>
                        </tr>
                        <asp:MultiView ID="mvIndirect" runat="server" ActiveViewIndex="0">
                        <asp:View ID="view1" runat="server">
                            <tr id="direct1" class="formtxt">
                                <td>List of Accounts: </td>
                                <td>
                                    <asp:FileUpload ID="upFileMaster" runat="server" />
                                     <asp:RequiredFieldValidator ID="rfvMaster" runat="server" ControlToValidate="upFileMaster" ErrorMessage="*" ValidationGroup="xml"></asp:RequiredFieldValidator>
                                </td>
                            </tr>
                            <tr id="direct2" class="formtxt">
                                <td>Trial Balance: </td>
                                <td>
                                    <asp:FileUpload ID="upFileTrialbal" runat="server" />
                                    <asp:RequiredFieldValidator ID="rfvTrialbal" runat="server" ControlToValidate="upFileTrialbal" ErrorMessage="*" ValidationGroup="xml"></asp:RequiredFieldValidator>
                                </td>
                            </tr>
                        </asp:View>
                        <asp:View ID="view2" runat="server">
                        <tr id="nondirect1" class="formtxt">
                            <td>Select Company: </td>
                            <td>
                                <asp:DropDownList ID="ddlCompany" runat="server">
                                    <asp:ListItem Text="--Select Company--" Value="0"></asp:ListItem>
                                    <asp:ListItem Text="Demo Enterprises Co." Value="1"></asp:ListItem>
                                </asp:DropDownList>
                                <asp:RequiredFieldValidator ID="rfvCompany" runat="server" ControlToValidate="ddlCompany" ErrorMessage="*" ValidationGroup="Direct" InitialValue="0"></asp:RequiredFieldValidator>
                            </td>
                        </tr > 
                       </asp:View>
                        </asp:MultiView>
                        <tr >
                            <td></td>
                            <td>
                                <asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" />&nbsp;
                                <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
                            </td>
                        </tr>
                    </table>
                    
                    </ContentTemplate>
                    <Triggers>
                        <asp:PostBackTrigger ControlID="btnNext" />
                    </Triggers>
                    </asp:UpdatePanel>
                </td>            
            </tr>
        </table>
 </div>
</asp:Content>
