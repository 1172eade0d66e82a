<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPageI.master" AutoEventWireup="true" Inherits="Registration" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table width="100%">
        <tr><td colspan="2"><asp:Image ID="Image1" runat="server" ImageUrl="images/eXB_giff.gif" Style="vertical-align: middle" /></td></tr>
        <tr><td>User Name</td><td><asp:TextBox ID="txtuname" runat="server" MaxLength="75"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtuname" Display="None" ErrorMessage="Please Enter User Name" ValidationGroup="VG"></asp:RequiredFieldValidator></td></tr>
        <tr><td><asp:Label ID="lblCompanyName" runat="server" Text="Company Name"></asp:Label></td><td><asp:TextBox ID="txtcname" runat="server" MaxLength="100"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtcname" Display="None" ErrorMessage="Please Enter Company Name" ValidationGroup="VG"></asp:RequiredFieldValidator></td></tr>
        <tr><td>Contact Number</td><td><asp:TextBox ID="txtcnumber" runat="server" MaxLength="15"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtcnumber" Display="None" ErrorMessage="Please Enter Contact Number" ValidationGroup="VG"></asp:RequiredFieldValidator></td></tr>
        <tr><td>System Id</td><td><asp:TextBox ID="lblpkey" runat="server" ReadOnly="true"></asp:TextBox></td></tr>
        <tr><td>Registration Key</td><td><asp:TextBox ID="txtregkey" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtregkey" Display="None" ErrorMessage="Please Enter Registration Key" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator4"></cc1:ValidatorCalloutExtender></td></tr>
        <tr><td colspan="2" align="right">
            <asp:Button ID="btnback" runat="server" Text="Back" CausesValidation="false" OnClick="btnback_Click" />
            <asp:Button ID="btnOnlineReg" runat="server" Text="Online Registration" CausesValidation="false" PostBackUrl="~/SoftwareRegistrationnew2.aspx" />
            <asp:Button ID="tbnRegister" runat="server" Text="Register" ValidationGroup="VG" OnClick="tbnRegister_Click" />
            <asp:Button ID="btnLater" runat="server" Text="Later" CausesValidation="false" OnClick="btnLater_Click" />
        </td></tr>
    </table>
</asp:Content>
