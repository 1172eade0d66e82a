<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDVerifyOTP" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Verify Mobile Number</title>
    <script type="text/javascript">
        function handleNoWhatsAppClick() {
            alert("Please contact support for an alternative verification method.");
        }
        // The resend countdown the page's code starts (startCountdown): kept in hfCountdown and in sessionStorage
        // 'otpCountdown', which the scripts going to SDSendOTPOnEmail and back read.
        var otpTimer;
        function startCountdown(seconds) {
            clearInterval(otpTimer);
            var tick = function () {
                document.getElementById('hfCountdown').value = seconds;
                sessionStorage.setItem('otpCountdown', seconds);
                if (seconds-- <= 0) clearInterval(otpTimer);
            };
            tick();
            otpTimer = setInterval(tick, 1000);
        }
        function saveCountdownBeforePostback() {
            sessionStorage.setItem('otpCountdown', document.getElementById('hfCountdown').value);
        }
        function validateOTP() {
            var box = document.getElementById('txtOTP') || document.getElementById('txtOTPModified');
            if (box && box.value.trim() != '') return true;
            alert('Please enter the OTP.');
            return false;
        }
   </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="hfCountdown" runat="server" />

        <div id="divOriginal" runat="server" visible="false">
            <div class="container">
                <img src="<%= ResolveUrl("~/Images/callus.jpg") %>" alt="Phone" />
                <h1 id="pageTitleOriginal" runat="server">Verify Your Mobile No.</h1>
                <p id="msgOriginal" runat="server">An OTP (Valid for next 2 mins) has been sent to you on your Mobile Number</p>
                <asp:Label ID="lblMobileNoOriginal" runat="server" CssClass="otp-label"></asp:Label>
                <asp:TextBox ID="txtOTP" runat="server" placeholder="Enter OTP" CssClass="otp-input"></asp:TextBox>
                <div class="button-container">
                    <asp:Button ID="btnVerifyOTP" runat="server" Text="VERIFY OTP" CssClass="btn btn-verify" OnClientClick="if(validateOTP()) { saveCountdownBeforePostback(); return true; } return false;" OnClick="btnVerifyOTP_Click" />
                    <asp:Button ID="btnResndOTP" runat="server" Text="Resend OTP" CssClass="btn btn-resend" OnClick="btnResndOTP_Click" />
                </div>
            </div>
        </div>

        <div id="divModified" runat="server" visible="false">
            <div class="container-flex">
                <div class="image-container">
                    <asp:Image ID="imgWhatsApp" runat="server" ImageUrl="~/Images/whatsappimg.png" CssClass="verification-icon" Visible="false" />
                    <asp:Image ID="imgEmail" runat="server" ImageUrl="~/Images/mailicon.png" CssClass="verification-icon" Visible="false" />
                </div>                
                <div class="content-container">
                    <h1 id="pageTitleModified" runat="server">Verify your account through Whatsapp no</h1>
                    <div class="msg-wrapper">
                        <p id="msgModified" runat="server" class="msg-container">
                            6-digit code (Valid for 2 Mins) sent on 
                            <asp:Label ID="lblMobileNoModified" runat="server" CssClass="inline-label"></asp:Label>
                            <asp:Image ID="imgWhatsAppIcon" runat="server" CssClass="whatsapp-icon" ImageUrl="~/Images/whatsappicon.png" />
                        </p>
                    </div>
                    <asp:TextBox ID="txtOTPModified" runat="server" placeholder="Enter OTP" CssClass="otp-input"></asp:TextBox>
                    <div class="button-container">
                        <asp:Button ID="btnVerifyOTP2" runat="server" Text="VERIFY OTP" CssClass="btn btn-verify" OnClientClick="if(validateOTP()) { saveCountdownBeforePostback(); return true; } return false;" OnClick="btnVerifyOTP_Click" />
                        <asp:Button ID="btnResndOTP2" runat="server" Text="Resend OTP" CssClass="btn btn-resend" OnClick="btnResndOTP_Click" />
                    </div>
                    <br /><br />
                    <asp:LinkButton ID="lnkSendOTPOnEmail" runat="server" CssClass="link-style" OnClick="lnkSendOTPOnEmail_Click">
                        I don't have access to WhatsApp
                    </asp:LinkButton>
                </div>
            </div>
        </div>
    </form>
</body>
</html>
