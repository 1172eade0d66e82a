<%@ Page Language="C#" AutoEventWireup="true" Inherits="terminate" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server"><title>Session terminated</title></head>
<body>
    <form id="form1" runat="server">
        <div>Your session has been terminated.</div>
    </form>
</body>
</html>
