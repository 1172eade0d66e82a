<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_UserControls_WebUserControl" %>

<style type="text/css">
    .style1
    {
        color: #3366CC;
    }
</style>

<table border="0px">
<tr>
<td>
<asp:Image ID="img" runat="server" ImageUrl="~/Images/Lib/icon40.png" />
</td>
<td class="style1">
    <h1>
        <strong>Admin Panel
Help
</strong>
    </h1>
</td>
</tr>
</table>
