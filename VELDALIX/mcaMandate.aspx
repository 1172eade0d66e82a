<%@ Page Title="MCA Mandate for XBRL Filing" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="mcaMandate" Theme="skinfile" StyleSheetTheme="skinfile" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <h2>MCA Mandate for XBRL Filing</h2>
</asp:Content>
