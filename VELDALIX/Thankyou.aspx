<%@ Page Title="Thank you for connecting with us !" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="Thankyou" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <h2>Thank you for connecting with us !</h2>
</asp:Content>
