<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_Default" Title="" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/KDKText.ascx" TagName="KDKText" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <uc1:KDKText ID="text1" runat="server" />
        <uc1:KDKText ID="KDKText1" runat="server" />
        <uc1:KDKText ID="KDKText4" runat="server" />

        <uc1:KDKText ID="KDKText2" runat="server" />
        <uc1:KDKText ID="KDKText5" runat="server" />
        <uc1:KDKText ID="KDKText3" runat="server" />
        <uc1:KDKText ID="adf" runat="server" />
        <uc1:KDKText ID="KDKText6" runat="server" />
        <asp:Button ID="save" runat="server" />
    </div>
</asp:Content>
