<%@ Page Title="Introduction to XBRL" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="xbrlIntro" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <h2>Introduction to XBRL</h2>
</asp:Content>
