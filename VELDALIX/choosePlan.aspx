<%@ Page Title="Choose a plan" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="choosePlan" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <p>Welcome <strong><asp:Label ID="LoginName" runat="server" Text="User"></asp:Label></strong>, choose a plan:</p>
    <asp:Button ID="Plan1" runat="server" Text="Enterprise dalsaNex" OnClick="Plan1_Click" />
    <asp:Button ID="Plan2" runat="server" Text="Plan 2" Enabled="false" />
    <asp:Button ID="Plan3" runat="server" Text="Plan 3" Enabled="false" />
    <asp:Button ID="Plan4" runat="server" Text="Plan 4" Enabled="false" />
</asp:Content>
