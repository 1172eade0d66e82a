<%@ Page Theme="skinfile" Language="C#" AutoEventWireup="true" Inherits="Forms_frmTagErrorList" EnableEventValidation="false" ViewStateEncryptionMode="Always" EnableViewStateMac="true" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>dalsaNex :: powered by XBRL | GALNELIO Softwares</title>
    <link href="../css/style.css" rel="stylesheet" type="text/css" />
    <link href="../css/index.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div>
    
        <asp:TextBox ID="OutputTextBlock" runat="server" Height="312px" 
            TextMode="MultiLine" Width="687px"></asp:TextBox>
    
    </div>
    </form>
</body>
</html>
