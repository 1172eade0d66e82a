<%@ Control Language="C#" AutoEventWireup="true" Inherits="Controls_txtDateReq" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:TextBox ID="TextBox1" runat="server" Width="90px"></asp:TextBox>
<asp:RequiredFieldValidator ID="RqDate" runat="server" ControlToValidate="TextBox1" ErrorMessage="Please Enter Date!" SetFocusOnError="true" Display="None" />
<cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RqDate" />
<asp:Image ID="Image1" runat="server" ImageUrl="~/images/calendar.gif" AlternateText="..." />
<cc1:CalendarExtender ID="chooserSpan" runat="server" TargetControlID="TextBox1" PopupButtonID="Image1" Format="dd/MMM/yyyy" />
