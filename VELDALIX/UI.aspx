<%@ Page Title="User Interface" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Aboutexbace" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <h2>User Interface</h2>
</asp:Content>
