<%@ page language="C#" autoeventwireup="true" stylesheettheme="skinfile" viewstateencryptionmode="Always" codebehind="UpdateVersion.aspx.cs" inherits="UpdateVersion" enableEventValidation="false" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
<title>
    </title>
    <style type="text/css">
        body {
            overflow: hidden;
            font-family: tahoma;
            font-size: xx-small;
        }

        .signlog {
            font-family: Arial;
            font-size: small;
            font-weight: bold;
            color: #000000;
            text-decoration: none;
        }

        .blueBackground {
            background-color: white;
            border: 1px solid;
            clear: both;
            height: 180px;
            width: 320px;
        }

        .style3 {
            width: 350px;
        }

        .auto-style1 {
            height: 23px;
            width: 555px;
        }

        .auto-style2 {
            width: 350px;
            height: 23px;
        }

        .auto-style3 {
            height: 23px;
        }

        .button {
            border: none;
            color: white;
            padding: 5px 10px;
            text-align: center;
            text-decoration: none;
            display: inline-block;
            font-size: 12px;
        }
    </style>
    <link href="includes/includeStyle.css" rel="stylesheet" type="text/css" />
</head>
<script type="text/javascript" language="javascript">
    function startDownload() {
    <%Response.Write(" var url = 'https://downloads.example/" + clsVersion.GetDownloadFile() + "'");%>
        var hideFrame = document.createElement("iframe");
        hideFrame.style.display = "none";
        document.body.appendChild(hideFrame);
        hideFrame.src = url;
        window.location.href = "downloading.aspx";
        return true;
    }

    function Closebtn() {
        window.close();
        return false;
    }
</script>
<body style="margin: 0px;">
    <form id="form1" runat="server">
        <table height="100%" width="100%" bgcolor="white" border="0">
            <tr valign="top">
                <td class="auto-style1">
                    <table width="100%" border="0">
                        <tr>
                            <td>
                                <table align="center" width="900px">
                                    <tr>
                                        <td colspan="2">
                                            <asp:Image ID="Image1" runat="server" ImageUrl="images/eXB_giff.gif" Style="vertical-align: middle"></asp:Image>
                                        </td>
                                    </tr>
                                    <tr>
                                        <td colspan="2" class="auto-style2">&nbsp;
                                
                                
                                
                                        </td>
                                    </tr>

                                    <tr id="rowsubmit" runat="server">
                                        <td colspan="3" style="text-align: right">
                                            <asp:Button ID="btnSubmit" runat="server" SkinID="BtnNew" Text="Update  " OnClientClick="return startDownload();" />&nbsp;
                                <asp:Button ID="BtnClose" runat="server" SkinID="BtnNew" Text="Close  " OnClientClick="Closebtn();" />
                                            &nbsp;&nbsp;&nbsp;
                                        </td>
                                    </tr>
                       
                                    <tr id="rowsubmitEVROTEC" runat="server" visible="false">
                                        <td colspan="3" style="text-align: right">
                                            <asp:Button ID="btnSubmitEVROTEC" runat="server" SkinID="BtnNew" Text="Update  " OnClientClick="return startDownloadEVROTEC();" />&nbsp;
                                <asp:Button ID="BtnCloseEVROTEC" runat="server" SkinID="BtnNew" Text="Close  " OnClientClick="Closebtn();" />
                                            &nbsp;&nbsp;&nbsp;
                                        </td>
                                    </tr>
                               
                                </table>

                            </td>
                        </tr>

                    </table>
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
