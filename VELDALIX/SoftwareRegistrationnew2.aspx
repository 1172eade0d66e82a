<%@ Page Language="C#" AutoEventWireup="true" Inherits="SoftwareRegistrationnew2" EnableEventValidation="false" StylesheetTheme="skinfile" %>

<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Software Registration</title>
    <script type="text/javascript">
        function Verificationmsg() { alert('A verification code has been sent.'); }
        function openwin() { alert('The license file is not valid.'); }
        function openwintext() { alert('The license key is not valid.'); }
        function NotvalidLicenseno() { alert('The license number is not valid.'); }
        function openwinlicenseerror() { alert('The license could not be generated.'); }
        function openwinvalidlicense() { alert('The license key is not valid.'); }
        function Errorverificationcode() { alert('The verification code is not valid.'); }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <ajax:ToolkitScriptManager ID="ToolkitScriptManagerWEBTDS" runat="server"></ajax:ToolkitScriptManager>
        <div id="dvregister" runat="server">
            <asp:RadioButton ID="rdbActivateonline" runat="server" GroupName="Activate" Text="Activate online" Checked="true" AutoPostBack="true" OnCheckedChanged="rdbActivateonline_CheckedChanged" />
            <asp:LinkButton ID="lnkonlinework" runat="server" Text="How does it work?" PostBackUrl="~/HelpFileForNLP.aspx?tagid=divRegisterandactivatetheSoftwareOnline"></asp:LinkButton><br />
            <asp:RadioButton ID="rdbActivateofline" runat="server" GroupName="Activate" Text="Activate offline" AutoPostBack="true" OnCheckedChanged="rdbActivateofline_CheckedChanged" />
            <asp:LinkButton ID="lnkofflinework" runat="server" Text="How does it work?" PostBackUrl="~/HelpFileForNLP.aspx?tagid=divRegisterandactivatethesoftwareonOfflineSystem"></asp:LinkButton><br />
            <asp:Button ID="btnnextscreen" runat="server" Text="Next" OnClick="btnnextscreen_Click" />
            <asp:Button ID="btncancel" runat="server" Text="Cancel" OnClick="btncancel_Click" />
            <asp:LinkButton ID="lnkregwork" runat="server" Text="Registration help" Visible="false" PostBackUrl="~/HelpFileNlpFull.aspx"></asp:LinkButton>
            <asp:LinkButton ID="lnkMigwork" runat="server" Text="Migration help" Visible="false" PostBackUrl="~/HelpFileNlpFull.aspx"></asp:LinkButton>
        </div>
        <div id="dvDownloadofflinefile" runat="server">
            <asp:LinkButton ID="lnkdownloadfile" runat="server" Text="Download activation request file" OnClick="lnkdownloadfile_Click"></asp:LinkButton><br />
            <asp:CheckBox ID="chkAgree" runat="server" Text="I have sent the activation request file" />
            <asp:HiddenField ID="hd1" runat="server" />
            <asp:Button ID="btnbackdownloadoffline" runat="server" Text="Back" OnClick="btnbackdownloadoffline_Click" />
            <asp:Button ID="btnnextdownloadoffline" runat="server" Text="Next" OnClick="btnnextdownloadoffline_Click" />
            <asp:Button ID="btncanceldownload" runat="server" Text="Cancel" OnClick="btncanceldownload_Click" />
            <asp:LinkButton ID="LinkButton1" runat="server" Text="How does it work?" PostBackUrl="~/HelpFileForNLP.aspx?tagid=divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit"></asp:LinkButton>
        </div>
        <div id="dvlicensekey" runat="server">
            <table>
                <tr id="licensekey" runat="server"><td>License Key</td><td><textarea id="txtLicensekey" runat="server" rows="4" cols="60"></textarea></td></tr>
                <tr id="or" runat="server"><td colspan="2">OR</td></tr>
                <tr><td>License file</td><td><asp:FileUpload ID="upfileupload" runat="server" /></td></tr>
            </table>
            <asp:Button ID="btnbacklicense" runat="server" Text="Back" OnClick="btnbacklicense_Click" />
            <asp:Button ID="btnFinishlicense" runat="server" Text="Finish" OnClick="btnFinishlicense_Click" />
            <asp:Button ID="btncancellicense" runat="server" Text="Cancel" OnClick="btncancellicense_Click" />
        </div>
        <div id="dvonlineregistration" runat="server">
            <asp:RadioButton ID="rdoMobile" runat="server" GroupName="Login" Text="Mobile number" AutoPostBack="true" OnCheckedChanged="rdoMobile_CheckedChanged" />
            <asp:RadioButton ID="rdoUserIdPassword" runat="server" GroupName="Login" Text="User Id and password" AutoPostBack="true" OnCheckedChanged="rdoUserIdPassword_CheckedChanged" />
            <table id="tblUserIdPassword" runat="server">
                <tr><td>User Id</td><td><asp:TextBox ID="txtUserID" runat="server"></asp:TextBox>
                    <ajax:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtUserID"></ajax:FilteredTextBoxExtender></td></tr>
                <tr><td>Password</td><td><asp:TextBox ID="txtpassword" runat="server" TextMode="Password"></asp:TextBox>
                    <ajax:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="txtpassword"></ajax:FilteredTextBoxExtender></td></tr>
            </table>
            <table id="tblMobile" runat="server">
                <tr><td>Mobile number</td><td><asp:TextBox ID="txtMobile" runat="server" MaxLength="10"></asp:TextBox>
                    <ajax:FilteredTextBoxExtender ID="ftbe1" runat="server" TargetControlID="txtMobile" FilterType="Numbers"></ajax:FilteredTextBoxExtender></td></tr>
            </table>
            <asp:Button ID="btnBackOnline" runat="server" Text="Back" OnClick="btnBackOnline_Click" />
            <asp:Button ID="btnnextOnline" runat="server" Text="Next" OnClick="btnnextOnline_Click" />
            <asp:Button ID="btncancelonline" runat="server" Text="Cancel" OnClick="btncancelonline_Click" />
        </div>
        <div id="dvCongratulation" runat="server">
            Congratulations! Your software is registered.
            <a href="Login.aspx">Login</a>
        </div>
        <div id="dvonlinelicensedetails" runat="server">
            <div id="dvonlinesinglelicenseno" runat="server">
                <asp:RadioButton ID="rdbSingleLicenseNo" runat="server" GroupName="Lic" Text="License number" AutoPostBack="true" OnCheckedChanged="rdbSingleLicenseNo_CheckedChanged" />
                <asp:LinkButton ID="LinkButton3" runat="server" Text="How does it work?" PostBackUrl="~/HelpFileForNLP.aspx?tagid=divIhaveSoftwareLicenseNo"></asp:LinkButton>
                <asp:TextBox ID="txtonilinelicenseno" runat="server"></asp:TextBox>
            </div>
            <div id="dvonlinemultiplelicenseno" runat="server">
                <asp:RadioButton ID="rdbmultiplelicensekey" runat="server" GroupName="Lic" Text="Pick a license" AutoPostBack="true" OnCheckedChanged="rdbmultiplelicensekey_CheckedChanged" />
                <asp:LinkButton ID="LinkButton2" runat="server" Text="How does it work?" PostBackUrl="~/HelpFileForNLP.aspx?tagid=divIwanttoselectSoftwareLicenseNo"></asp:LinkButton>
                <asp:GridView ID="grdonlinelicense" runat="server" AutoGenerateColumns="false">
                    <Columns>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:RadioButton ID="rdblicense" runat="server" GroupName="rdblicense" />
                                <asp:HiddenField ID="hd1" runat="server" Value='<%# Eval("LicenseNo") %>' />
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="LicenseNo" HeaderText="License No" />
                    </Columns>
                </asp:GridView>
            </div>
            <asp:Button ID="btnonlineback" runat="server" Text="Back" OnClick="btnonlineback_Click" />
            <asp:Button ID="btnnextonlinelicense" runat="server" Text="Next" OnClick="btnnextonlinelicense_Click" />
        </div>
        <div id="dvonlineverificationcode" runat="server">
            Verification code <asp:TextBox ID="txtonlineverificationcode" runat="server"></asp:TextBox>
            <asp:LinkButton ID="btnresendOTP" runat="server" Text="Resend" OnClick="btnresendOTP_Click"></asp:LinkButton>
            <asp:Button ID="btnfinishonlinereg" runat="server" Text="Finish" OnClick="btnfinishonlinereg_Click" />
            <asp:Button ID="btnonlineRegcancel" runat="server" Text="Cancel" OnClick="btnonlineRegcancel_Click" />
        </div>
    </form>
</body>
</html>
