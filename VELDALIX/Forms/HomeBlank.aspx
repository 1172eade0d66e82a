<%@ Page Language="C#" AutoEventWireup="true" Inherits="HomeBlank" EnableEventValidation="false" Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" ValidateRequest="true" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
    <div>
        <asp:DataList ID="dlEvents" runat="server" Width="100%">
            <ItemTemplate>
                <table style="width: 100%; text-align: left; margin-left: 20px" cellspacing="0">
                    <tr>
                        <td valign="top" align="center" style="width: 5px">
                            <asp:Image ID="logo" runat="server" ImageUrl="~/Images/lib/icon115_32.png" />
                        </td>
                        <td>
                            <span style="font-family: 'Times New Roman', Times, serif; font-size: large; font-weight: bold;
                                color: #0066cc;">
                                <%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "eventTitle"))) %></span><br />
                            <span style="font-family: Tahoma; font-size: small; color: #C0C0C0;">Posted On:
                                <%# DataBinder.Eval(Container.DataItem, "eventDate1") %></span><br />
                            <span style="font-family: Arial; font-size: 14px; text-align: justify">
                                <%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container.DataItem, "eventDescription"))) %></span>
                        </td>
                    </tr>
                </table>
                <br />
            </ItemTemplate>
        </asp:DataList>
    </div>
    </form>
</body>
</html>
