<%@ Page Language="C#" AutoEventWireup="true" Inherits="Header" Theme="skinfile" EnableEventValidation="false" ViewStateEncryptionMode="Always" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>dalsaNex :: powered by XBRL</title>
    <link href="../css/style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div id="hederbg">
        <div id="logo"><b><span id="Span1" runat="server" style="font-size: 8pt"></span></b>
            <asp:Image ID="compType" runat="server" ImageUrl="~/images/ComLogo.gif" Style="vertical-align: middle" /></div>
        <div id="CDcontainer">
            <div id="companyTxt"><asp:Label ID="lblCompanyName" runat="server" /></div>
            <div id="Clienttxt"><asp:Label ID="lblSelectClientName" runat="server" /></div>
            <div id="yearTxt"><asp:Label ID="lblYear" runat="server" /></div>
        </div>
        <div id="Version">
            <asp:LinkButton ID="ltVersion" runat="server" EnableTheming="false" Font-Underline="false" Font-Bold="false"
                OnClientClick="return confirm('Do you want to Sign Out for registration/migration ?')" OnClick="lnkGoHome_Click" />
            <asp:Literal ID="ltVersion1" runat="server" />
        </div>
        <div id="login">
            <span id="Span2" runat="server">Welcome!&nbsp;&nbsp;</span>
            <asp:Label ID="lblusername" runat="server" CssClass="welcome" Text="Administrator" />
            &nbsp;&nbsp;|&nbsp;&nbsp;
            <% if (SDWorkFlow) { %>
            <asp:HyperLink ID="HyperLinkProfile" runat="server" NavigateUrl="~/SDProfileSubscriptions.aspx" Target="_blank">
                <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/profile.ico" /></asp:HyperLink>
            <asp:LinkButton ID="HyperLinkLogout" runat="server" OnClick="HyperLinkLogout_Click">
                <asp:Image ID="Image2" runat="server" ImageUrl="~/Images/logout.ico" /></asp:LinkButton>
            <% } else { %>
            <asp:LinkButton ID="lblSignout" runat="server" CssClass="welcome" Text="Sign Out" Font-Underline="false"
                OnClientClick="return confirm('Do you want to Sign Out?')" OnClick="lblSignout_Click" />
            <% } %>
        </div>
    </div>
    <iframe src="frmSession.aspx" height="0" width="0"></iframe>
    </form>
</body>
</html>
