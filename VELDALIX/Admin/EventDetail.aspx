<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true"
    Inherits="Admin_EventDetail" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit.HTMLEditor" TagPrefix="cc1" %>
<%@ Register Src="~/CONTROLS/txtDate.ascx" TagName="txtDate" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="tblmsg" style="width: 96%; text-align: left;" clientidmode="Static" runat="server"
        visible="false">
        <asp:Label ID="lblMessage" runat="server"></asp:Label>
    </div>
    <table style="text-align: left; width: 100%; margin-left: auto; margin-right: auto">
        <tr>
            <td colspan="2" class="heading">
                <asp:Label ID="Label1" runat="server" Text="Add New Event"></asp:Label>
            </td>
        </tr>
        <tr>
            <td class="label">
                Event Title: <span class="mfield">*</span>
            </td>
            <td class="fields">
                <asp:TextBox SkinID="largeTextBox" ID="txtTitle" runat="server"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTitle"
                    SetFocusOnError="true" ErrorMessage="Title cannot be blank" Display="None"></asp:RequiredFieldValidator>
                <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RequiredFieldValidator1"
                    PopupPosition="Right">
                </cc1:ValidatorCalloutExtender>
            </td>
        </tr>
        <tr>
            <td class="label">
                Event Content: <span class="mfield">*</span>
            </td>
            <td class="fields">
                <cc1:Editor ID="hEditor" runat="server" Height="200px" IgnoreTab="True" NoScript="True"
                    EnableViewState="False" EnableTheming="False" />
            </td>
        </tr>
        <tr>
            <td class="label">
                Expiry Date: <span class="mfield">*</span>
            </td>
            <td class="fields">
                <uc1:txtDate ID="expiryDate" runat="server" EnableTheming="false" />
            </td>
        </tr>
        <tr>
            <td class="label">
                Status:
            </td>
            <td class="fields">
                <asp:RadioButtonList ID="rblStatus" runat="server" class="control-label inline radio">
                    <asp:ListItem Value="1" Selected="True">Active</asp:ListItem>
                    <asp:ListItem Value="0">Inactive</asp:ListItem>
                </asp:RadioButtonList>
            </td>
        </tr>
        <tr>
            <td align="center" colspan="2" class="style1">
                <asp:LinkButton runat="server" ID="btnSave" SkinID="Btnbootstrap" CssClass="btn btn-info"
                    OnClick="btnSave_Click">
                                <i class="icon-ok icon-white"></i>
                                Save
                            </asp:LinkButton>
                <asp:LinkButton runat="server" ID="btnReset" SkinID="Btnbootstrap" CssClass="btn btn-info"
                    CausesValidation="false" OnClick="btnReset_Click">
                                <i class="icon-refresh icon-white"></i>
                                Reset
                            </asp:LinkButton>
                <asp:LinkButton ID="btnCancel" runat="server" SkinID="Btnbootstrap"
                    CssClass="btn btn-info" CausesValidation="false" OnClick="btnCancel_Click">
                                <i class="icon-home icon-white"></i>
                                Cancel
                            </asp:LinkButton>
            </td>
        </tr>
    </table>
    </div> </div> </div>
</asp:Content>
