<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_ImportTallySettingModify" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<div>
    <table align="center">
        <tr>
            <td></td>
            <td><asp:Label ID="lblGroupName" runat="server" Font-Bold="true" Font-Size="13px"></asp:Label></td>
        </tr>
        <tr>
            <td>Account Name:</td>
            <td><asp:Label ID="lblAccountName" runat="server" Font-Bold="true" Font-Size="13px"></asp:Label></td>
        </tr>
    </table>
    <br />
    
    
    <asp:UpdatePanel ID="upgrid2" runat="server">
        <ContentTemplate>
                <asp:Label ID="lblMsg" runat="server" ForeColor="Red" style="padding-left:15px;" Visible="false"></asp:Label>
                <table align="center">
                    <tr>
                        <td align="center">
                            <asp:DropDownList ID="ddlFormName" runat="server" AutoPostBack="true" DataTextField="FormName" DataValueField="FormNumber" Width="95%" Height="25px" OnSelectedIndexChanged="ddlFormName_SelectedIndexChanged"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvFormName" runat="server" ControlToValidate="ddlFormName" ErrorMessage="*" SetFocusOnError="true" InitialValue="0"></asp:RequiredFieldValidator>
                        </td>
                        <td align="center">
                            <asp:DropDownList ID="ddlLabelName" runat="server" DataTextField="Label" DataValueField="Label" Width="95%" Height="25px"></asp:DropDownList>
                            <asp:RequiredFieldValidator ID="rfvLabelName" runat="server" ControlToValidate="ddlLabelName" ErrorMessage="*" SetFocusOnError="true" InitialValue="0"></asp:RequiredFieldValidator>
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
    </asp:UpdatePanel>
         <br />
    <table align="center">
        <tr>
            <td>
                <asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
                &nbsp;
                <asp:Button ID="btnReset" runat="server" Text="Reset" CausesValidation="false" OnClick="btnReset_Click" />
                &nbsp;
                <asp:Button ID="btnCancel" runat="server" Text="Cancel" CausesValidation="false" OnClick="btnCancel_Click" />
            </td>
        </tr>
    </table>
</div>
</asp:Content>
