<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true"
    Inherits="Admin_DeleteFiles" EnableEventValidation="false"
    Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <div>
            <div id="tblmsg" runat="server" visible="false" style="width: 96%; text-align: left; " clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
            <table style="text-align: left; width: 100%; margin-left: auto; margin-right: auto">
                <tr>
                    <td align="left" class="heading">
                        <asp:Label ID="Label1" runat="server" Text="Delete Temp Files"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td align="left">
                        <asp:TextBox ID="txtHours" runat="server" MaxLength="5"></asp:TextBox>
                        <cc1:FilteredTextBoxExtender ID="FilteredTextBox1" runat="server" TargetControlID="txtHours"
                            FilterType="Numbers">
                        </cc1:FilteredTextBoxExtender>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Please Enter Hours"
                            ControlToValidate="txtHours" SetFocusOnError="true" Display="None" ValidationGroup="Num"></asp:RequiredFieldValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" PopupPosition="Right"
                            TargetControlID="RequiredFieldValidator1">
                        </cc1:ValidatorCalloutExtender>
                        <asp:RangeValidator ID="RngHours" runat="server" MinimumValue="6" MaximumValue="999999"
                            SetFocusOnError="true" ErrorMessage="Hours should be greater than 6" Display="None"
                            ControlToValidate="txtHours" ValidationGroup="Num" Type="Integer"></asp:RangeValidator>
                        <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" PopupPosition="Right"
                            TargetControlID="RngHours">
                        </cc1:ValidatorCalloutExtender>
                    </td>
                </tr>
                <tr>
                
                    <td colspan="2" width="100%" align="center">
                        <asp:LinkButton ID="btnDelete" runat="server" SkinID="Btnbootstrap" Enabled="true"
                            CssClass="btn btn-info" ValidationGroup="Num" OnClick="btnDelete_Click">
                            <i class="icon-trash icon-white"></i>
                            Delete Files
                            </asp:LinkButton>
                    </td>
                </tr>
            </table>
        </div>
    </div>
</asp:Content>
