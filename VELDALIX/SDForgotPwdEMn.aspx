<%@ Page Language="C#" AutoEventWireup="true" Inherits="SDForgotPwdEMn" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" ViewStateEncryptionMode="Always" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Forgot Password</title>
    <script type="text/javascript">
        function validateMobileNumber() {
            var mobileNo = document.getElementById('<%= txtMobileNo.ClientID %>').value.trim();
            if (!/^\d{10}$/.test(mobileNo)) {
                alert('Please enter a valid 10-digit mobile number.');
                document.getElementById('<%= txtMobileNo.ClientID %>').focus();
                return false;
            }

            // If validation passes
            return true;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <div>
                <div>
                    <div>
                        <div>
                            <img src="<%= ResolveUrl("~/Images/flag.ico") %>" alt="India Flag" class="flag-icon" />
                        </div>
                        <asp:TextBox ID="txtMobileNo" runat="server" CssClass="form-control mobile-number-input" placeholder="Enter Mobile Number"></asp:TextBox>
                    </div>
                </div>
            </div>

            <div class="button-container">
                <asp:Button ID="btnSendOTP" runat="server" Text="SEND" CssClass="btn btn-send" OnClientClick="return validateMobileNumber();" OnClick="btnSendOTP_Click" />
                <asp:Button ID="btnCancel" runat="server" Text="CANCEL" CssClass="btn btn-cancel" OnClick="btnCancel_Click" />
            </div>
        </div>
    </form>
</body>
</html>
