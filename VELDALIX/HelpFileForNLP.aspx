<%@ Page Language="C#" AutoEventWireup="true" Inherits="HelpFileForNLP" Theme="skinfile" StyleSheetTheme="skinfile" EnableEventValidation="false" ViewStateEncryptionMode="Always" Debug="true" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Help File</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <div id="divRegisterandactivatetheSoftwareOnline" runat="server" visible="false">
        </div>
        <div id="divRegisterandactivatethesoftwareonOfflineSystem" runat="server" visible="false">
        </div>
        <div id="divWhyINeedtoRegistermySoftware" runat="server" visible="false">
        </div>
        <div id="divWhatisOfflineActivationRequestFileandwhyshouldIdownloadit" runat="server" visible="false">
        </div>
        <div id="divIhaveSoftwareLicenseNo" runat="server" visible="false">
        </div>
        <div id="divIwanttoselectSoftwareLicenseNo" runat="server" visible="false">
        </div>
    </div>
    
    </form>
</body>
</html>
