<%@ Control Language="C#" AutoEventWireup="true" Inherits="UC_ucDate" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:TextBox ID="txtEffectiveDate" runat="server" Width="90px"></asp:TextBox>
<asp:ImageButton ID="img" runat="server" ImageUrl="~/images/calendar.gif" AlternateText="..." />
<cc1:CalendarExtender ID="ceDOR" runat="server" TargetControlID="txtEffectiveDate" PopupButtonID="img" />
<cc1:MaskedEditExtender ID="mee" runat="server" TargetControlID="txtEffectiveDate" />
<cc1:MaskedEditExtender ID="mee1" runat="server" TargetControlID="txtEffectiveDate" />
