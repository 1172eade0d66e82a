<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SDSendOTPOnEmail.aspx.cs" Inherits="SDSendOTPOnEmail" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" EnableSessionState="True" EnableEventValidation="false" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Send OTP on Email</title>
    <style type="text/css">
        .container {
            background-color: #F3F3F5;
            padding: 60px !important;
            padding-top: 8px !important;
            width: 100%;
            box-sizing: border-box;
            border-radius: 8px;
        }

        h1 {
            font-size: 18px !important;
            font-weight: 600 !important;
            margin-bottom: 10px;
            color: #030229;
        }

        p {
            font-size: 16px !important;
            margin-bottom: 3px;
            color: #030229;
            margin-bottom: 1rem;
        }

        .email-label {
            font-weight: bold;
            color: #007bff;
        }

        .button-container {
            display: flex;
            flex-wrap: wrap;
            gap: 16px;
            margin-top: 30px;
        }

        .btn {
            border: none !important;
            border-radius: 6px !important;
            text-align: center !important;
            font-size: 12px;
            font-weight: bold;
            cursor: pointer;
        }

        .btn-send {
            background-color: #030229 !important;
            color: white;
        }

        .btn-cancel {
            background-color: white !important;
            color: #030229 !important;
            border: 1px solid #ccc !important;
        }

        .btn:hover {
            background-color: #a5a5a5 !important;
            color: white !important;
        }

        @media screen and (max-width: 768px) {
            .container {
            width: 100%;
            }
            h1 {
            font-size: 18px !important;
            }

            p {
            font-size: 14px !important;
            }

        }
        @media screen and (max-width: 480px) {
            h1 {
            font-size: 16px !important;
            }

            p {
            font-size: 12px !important;
            }

            .btn {
            font-size: 14px;
            padding: 8px 0;
            }
        }

    </style>

</head>
<body>
    <form id="form1" runat="server">
        <div class="container">
            <h1>Verify your account through registered email</h1>
            <p>
                You will receive 6-digit code on
                <asp:Label runat="server" ID="lblMaskedEmail" ApplyStyleSheetSkin="true" CssClass="email-label"></asp:Label>
            </p>



            <div class="button-container">
                <asp:Button runat="server" ApplyStyleSheetSkin="true" ID="btnSendOTPOnEMail" Text="SEND OTP" CssClass="btn btn-send" OnClick="btnSendOTPOnEMail_Click" />
                <asp:Button runat="server" ApplyStyleSheetSkin="true" ID="btnCancel" Text="CANCEL" CssClass="btn btn-cancel" OnClick="btnCancel_Click" />
            </div>
        </div>
    </form>
</body>
</html>
