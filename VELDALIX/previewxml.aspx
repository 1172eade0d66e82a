<%@ Page Language="C#" AutoEventWireup="true" Inherits="ASP.previewxml_aspx" ClassName="previewxml_page" EnableEventValidation="false"
    Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%-- ClassName: the page's own class keeps the name ASP.previewxml_aspx, which the generated page class would otherwise take. --%>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>XmlReader: How to read and process Xml file element name in asp.net</title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <h2 style="color: Navy; font-style: italic;">XML Example: Reading Xml Element Name</h2>
        <asp:Label ID="Label1" runat="server" Font-Bold="false" ForeColor="PaleVioletRed" Font-Size="Large" Font-Names="Comic Sans MS"></asp:Label>
    </div>
    </form>
</body>
</html>
