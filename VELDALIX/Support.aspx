<%@ Page Title="Support" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Support" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <h2>Support</h2>
</asp:Content>
