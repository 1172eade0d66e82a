<%@ Page Title="About dalsaNex" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Aboutexbace" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <h2>About dalsaNex</h2>
</asp:Content>
