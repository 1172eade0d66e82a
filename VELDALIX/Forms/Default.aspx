<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_Default" Title="" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Src="~/CONTROLS/GALNELIOText.ascx" TagName="GALNELIOText" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <uc1:GALNELIOText ID="text1" runat="server" Type="Date" Required="true" />
        <uc1:GALNELIOText ID="GALNELIOText1" runat="server" Type="Date" />
        <uc1:GALNELIOText ID="GALNELIOText4" runat="server" Type="Date" Decimal="2" />

        <uc1:GALNELIOText ID="GALNELIOText2" runat="server" Required="true" />
        <uc1:GALNELIOText ID="GALNELIOText5" runat="server" FootNote="true" />
        <uc1:GALNELIOText ID="GALNELIOText3" runat="server" Decimal="3" />
        <uc1:GALNELIOText ID="adf" runat="server" Type="Text" />
        <uc1:GALNELIOText ID="GALNELIOText6" runat="server" Type="Text" Required="true" />
        <asp:Button ID="save" runat="server" />
    </div>
</asp:Content>
