<%@ Control Language="C#" AutoEventWireup="true" Inherits="CONTROLS_GALNELIOText" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<div>
    <table cellpadding="0" cellspacing="0">
        <tr>
            <td style="margin: 0px; padding: 0px">
                <asp:TextBox ID="GALNELIOText" runat="server" onkeydown="checkEnterkey(event);"></asp:TextBox>
                <cc1:FilteredTextBoxExtender ID="flt" runat="server" FilterType="Custom, Numbers" ValidChars="1234567890.-" Enabled="false" TargetControlID="GALNELIOText" />
                <asp:RequiredFieldValidator ID="ReqValue" runat="server" ControlToValidate="GALNELIOText" Enabled="false" ErrorMessage="Please Enter Value!" SetFocusOnError="true" Display="None" />
                <cc1:ValidatorCalloutExtender ID="Validatorcalloutextender1" runat="server" TargetControlID="ReqValue" Enabled="false" />
            </td>
            <td style="margin: 0px; padding: 0px">
                <asp:Image ID="Image1" runat="server" Style="cursor: pointer" ImageUrl="~/Images/calendar.gif" Visible="false" />
                <asp:Image ID="imgFootnote" runat="server" Style="cursor: pointer" ImageUrl="~/Images/tooltip.png" Visible="false" />
                <asp:HyperLink ID="hyp1" runat="server" Visible="false" Width="18px" Height="18px" ToolTip="Check the calulation field" Target="_blank" style="position:static; top:-5px;" ImageUrl="~/Images/edit1.png" />
            </td>
        </tr>
    </table>
</div>
<cc1:CalendarExtender ID="chooserSpan" runat="server" TargetControlID="GALNELIOText" PopupButtonID="Image1" Format="dd/MMM/yyyy" />
