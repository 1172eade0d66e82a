<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Forms/MasterPage.master" Inherits="Forms_frmClinetInfo" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" Title="" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="Button1" runat="server" Text="Import Previous Year Data" OnClick="Button1_Click" />
</asp:Content>
