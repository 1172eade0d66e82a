<%@ Page Language="C#" AutoEventWireup="true" Inherits="EmailConfirmation1415" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" EnableEventValidation="false" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Email Confirmation</title>
</head>
<body>
     <form id="form1" runat="server">
     <div><asp:Label ID="lblMsg" runat="server"></asp:Label></div><br />
     <div id="div1" runat="server" style="width: 100%; margin-left: auto; margin-right: auto;" class="panelClass">
            <table>
            <tr><td>Thank you. Your Email ID <span><asp:Literal ID="litEmailID" runat="server" Text="##"></asp:Literal></span>..!!! has been verified.</td>
            </tr>
          <tr><td><br /></td></tr>
            </table>
     </div>
    </form>
</body>
</html>
