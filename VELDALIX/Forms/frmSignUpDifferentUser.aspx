<%@ Page Language="C#" AutoEventWireup="true" Inherits="Forms_frmSignUpDifferentUser" EnableEventValidation="false" Theme="skinfile" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Sign In as Another User</title></head>
<body>
</body>
</html>
