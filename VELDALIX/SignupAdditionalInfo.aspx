<%@ Page Title="" Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="SignupAdditionalInfo" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:ImageButton ID="imgBack" runat="server" ImageUrl="~/Images/back.png" AlternateText="Back" PostBackUrl="~/Default.aspx" CausesValidation="false" />
    <table id="tbLogin" runat="server">
        <tr><td>Name</td><td><asp:Literal ID="ltFirstName" runat="server"></asp:Literal> <asp:Literal ID="ltLastName" runat="server"></asp:Literal></td></tr>
        <tr><td>Company Name</td><td><asp:Literal ID="ltCompanyname" runat="server"></asp:Literal></td></tr>
        <tr><td>Email ID</td><td><asp:Literal ID="ltEmailId" runat="server"></asp:Literal></td></tr>
        <tr><td>Office No.</td><td><asp:TextBox ID="txtOfficeNo" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RFOfficeNo" runat="server" ControlToValidate="txtOfficeNo" Display="None" ErrorMessage="Please enter Office No." ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceOfficeNo" runat="server" TargetControlID="RFOfficeNo"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Building No.</td><td><asp:TextBox ID="txtBuildingNo" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtBuildingNo" Display="None" ErrorMessage="Please enter Building No." ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender3" runat="server" TargetControlID="RequiredFieldValidator1"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Building Name</td><td><asp:TextBox ID="txtBuildingName" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvBuildingName" runat="server" ControlToValidate="txtBuildingName" Display="None" ErrorMessage="Please enter Building Name" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceBuildingName" runat="server" TargetControlID="rfvBuildingName"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Area</td><td><asp:TextBox ID="txtArea" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvArea" runat="server" ControlToValidate="txtArea" Display="None" ErrorMessage="Please enter Area" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="vceArea" runat="server" TargetControlID="rfvArea"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Country</td><td><asp:DropDownList ID="ddlCountry" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCountry_SelectedIndexChanged"></asp:DropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator19" runat="server" ControlToValidate="ddlCountry" InitialValue="0" Display="None" ErrorMessage="Please select Country" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender21" runat="server" TargetControlID="RequiredFieldValidator19"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>State</td><td><asp:DropDownList ID="ddlState" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlState_SelectedIndexChanged"></asp:DropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="ddlState" InitialValue="0" Display="None" ErrorMessage="Please select State" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender15" runat="server" TargetControlID="RequiredFieldValidator10"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>City</td><td><asp:DropDownList ID="ddlCity" runat="server"></asp:DropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator11" runat="server" ControlToValidate="ddlCity" InitialValue="0" Display="None" ErrorMessage="Please select City" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender16" runat="server" TargetControlID="RequiredFieldValidator11"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>PIN Code</td><td><asp:TextBox ID="txtPinCode" runat="server" MaxLength="6"></asp:TextBox>
            <ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender8" runat="server" TargetControlID="txtPinCode" FilterType="Numbers"></ajaxToolkit:FilteredTextBoxExtender>
            <asp:RequiredFieldValidator ID="rfvPinCode" runat="server" ControlToValidate="txtPinCode" Display="None" ErrorMessage="Please enter PIN Code" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="rfvPinCode"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Security Question</td><td><asp:DropDownList ID="ddlSquestion" runat="server"></asp:DropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlSquestion" InitialValue="0" Display="None" ErrorMessage="Please select security question" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator2"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Answer</td><td><asp:TextBox ID="txtAnswer" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator ID="rfvAnswer" runat="server" ControlToValidate="txtAnswer" Display="None" ErrorMessage="Please enter answer" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender2" runat="server" TargetControlID="rfvAnswer"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td>Business Type</td><td><asp:DropDownList ID="ddlBusinessType" runat="server"></asp:DropDownList>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlBusinessType" InitialValue="0" Display="None" ErrorMessage="Please select business type" ValidationGroup="VG"></asp:RequiredFieldValidator>
            <ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender5" runat="server" TargetControlID="RequiredFieldValidator3"></ajaxToolkit:ValidatorCalloutExtender></td></tr>
        <tr><td colspan="2">
            <asp:Button ID="btnChangePassword" runat="server" Text="Change Password" CausesValidation="false" OnClick="btnChangePassword_Click" />
            <asp:Button ID="btnAdd" runat="server" Text="Save" ValidationGroup="VG" OnClick="btnAdd_Click" /></td></tr>
    </table>
</asp:Content>
