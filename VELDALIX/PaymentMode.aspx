<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="PaymentMode" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <p>Dear <strong><span><asp:Label ID="LoginName" runat="server" Text="User"></asp:Label>
                    </span></strong>,
                    <br />
                    Your account is created and you have selected '<strong><span style="color: #F30;"><asp:Label ID="PlanName" runat="server" Text="Plan"></asp:Label></span></strong>'.</p>
</asp:Content>
