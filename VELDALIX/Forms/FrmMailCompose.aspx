<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_FrmMailCompose" EnableEventValidation="false"
    Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td colspan="2" class="heading">
                    <asp:Label ID="Label1" runat="server" Text="Send Email"></asp:Label>
                </td>
            </tr>
            <tr>
            <td valign="middle" width="16" align="left">
                                <img id="imgShowMessage" runat="server" border="0" src="../Images/icon_info.gif" alt="" />
                            </td>
                <td colspan="1" align="left" class="heading">
                    <asp:Label ID="lblAvailable" runat="server" ForeColor="Red" Text=""></asp:Label>
                </td>
                  
            </tr>
            <tr>
                <td class="formtxt">
                    From: <span style="color: Red">* </span>
                </td>
                <td>
                    <asp:DropDownList ID="CmbMailFrom" runat="server" Style="width: 500px;" CssClass="_comboboxList">
                    </asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="CmbMailFrom"
                        ValidationGroup="RFV" InitialValue="0" ErrorMessage="Select From Mail ID" SetFocusOnError="true"
                        Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" PopupPosition="Left"
                        TargetControlID="RequiredFieldValidator1">
                    </cc1:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td class="formtxt">
                    To: <span style="color: Red">* </span>
                </td>
                <td>
                    <asp:TextBox ID="txtmailTo" runat="server" SkinID="largeTextBox" TextMode="MultiLine"></asp:TextBox>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtmailTo"
                        ValidationGroup="RFV" ErrorMessage="Enter Receiver mail ID " SetFocusOnError="true"
                        Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" PopupPosition="Left"
                        TargetControlID="RequiredFieldValidator2">
                    </cc1:ValidatorCalloutExtender>
                </td>
            </tr>
            <tr>
                <td class="formtxt">
                    Subject:
                </td>
                <td>
                    <asp:TextBox ID="txtSubject" runat="server" SkinID="largeTextBox"></asp:TextBox>
                </td>
            </tr>
            <tr>
                <td class="formtxt">
                    Message:
                </td>
                <td>
                    <asp:TextBox ID="txtMessage" runat="server" SkinID="largeHeightTextBox" TextMode="MultiLine"></asp:TextBox>
                </td>
            </tr>
            <tr>
                <td class="formtxt">
                    Attachment:
                </td>
                <td>
                    <asp:FileUpload ID="ofdAttachment1" runat="server" AccessKey="A" Height="25px" Width="50%" />
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ofdAttachment1"
                        ValidationGroup="addfile" ErrorMessage=" Select a file" SetFocusOnError="true"
                        Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" PopupPosition="Left"
                        TargetControlID="RequiredFieldValidator3">
                    </cc1:ValidatorCalloutExtender>
                    <asp:Button ID="btnSubmit" runat="server" SkinID="BtnBlue" TabIndex="9" Text="Add File"
                        ValidationGroup="addfile" OnClick="btnSubmit_Click" />
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:GridView ID="grdeGalvevia" runat="server" AutoGenerateColumns="False" EnableModelValidation="True"
                        CellPadding="4" Font-Size="Small" ForeColor="#333333" GridLines="Both" Width="85%">
                        <AlternatingRowStyle BackColor="White" />
                        <Columns>
                            <asp:TemplateField HeaderText="S.No.">
                                <ItemTemplate>
                                    <%# Container.DataItemIndex + 1 %>
                                    <asp:HiddenField ID="hfValue" runat="server" />
                                </ItemTemplate>
                                <HeaderStyle Width="15%" />
                            </asp:TemplateField>
                            <asp:BoundField DataField="FileName" HeaderText="Attachment Name">
                                <HeaderStyle HorizontalAlign="Center" />
                            </asp:BoundField>
                            <asp:TemplateField HeaderText="Remove">
                                <ItemTemplate>
                                    <asp:ImageButton ID="imgDelete" runat="server" ImageUrl="~/Images/delete.png"
                                        OnClientClick="return confirm('Are you sure you want to delete?')" ToolTip="Delete Attachment"
                                        CommandArgument='<%# Eval("Id") %>' OnClick="imgDelete_Click" />
                                </ItemTemplate>
                                <HeaderStyle Width="5%" HorizontalAlign="Center" />
                                <ItemStyle HorizontalAlign="Left" />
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
            <tr>
                <td class="formtxt" colspan="2" align="center">
                    <asp:Button ID="btnSend" runat="server" SkinID="BtnBlue" TabIndex="9" Text="Send"
                        ValidationGroup="RFV" OnClick="btnSend_Click" />
                    &nbsp;&nbsp;&nbsp;&nbsp;
                    <asp:Button ID="btnReset" runat="server" SkinID="BtnBlue" Text="Reset" OnClick="btnReset_Click" />
                </td>
            </tr>
        </table>
    </div>
</asp:Content>
