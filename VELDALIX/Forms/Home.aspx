<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Home"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div id="planWarningContainer" runat="server" style="display: none">
        <asp:Image ID="imgWarning" runat="server" />
        <div id="messageDiv" runat="server"></div>
        <asp:Button ID="btnChangePlan" runat="server" Text="Upgrade Plan" OnClick="btnChangePlan_Click" />
        <asp:Button ID="btnClose" runat="server" Text="Close" OnClick="btnClose_Click" />
    </div>
    <div id="divDesc" runat="server" align="left" style="width: 100%">
    </div>
    <asp:DataList ID="dlEvents" runat="server" Width="100%">
        <ItemTemplate>
            <table style="width: 100%; text-align: left; margin-left: 20px" cellspacing="0">
                <tr>
                    <td valign="top" align="center" style="width: 5px">
                        <asp:Image ID="logo" runat="server" ImageUrl="~/Images/lib/icon115_32.png" />
                    </td>
                    <td>
                        <span style="font-family: 'Times New Roman', Times, serif; font-size: large; font-weight: bold; color: #0066cc;">
                            <%# DataBinder.Eval(Container.DataItem, "eventTitle") %></span><br />
                        <span style="font-family: Tahoma; font-size: small; color: #C0C0C0;">Posted On:
                            <%# DataBinder.Eval(Container.DataItem, "eventDate1") %></span><br />
                        <span style="font-family: Arial; font-size: 14px; text-align: justify">
                            <%# DataBinder.Eval(Container.DataItem, "eventDescription") %></span>
                    </td>
                </tr>
            </table>
            <br />
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
