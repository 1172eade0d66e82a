<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_Mesage"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <table id="t" align="Center" width="100%">
        <tr>
            <td align="center">
            </td>
        </tr>
        <tr>
            <td align="center">
                <br />
                <asp:Literal ID="ltMessage" runat="server" />
                <asp:LinkButton ID="lnkGoHome" runat="server" Visible="false" Text="Please Click Here to Migrate/Register your version."
                    OnClientClick="return confirm('Do you want to Sign Out for registration/migration ?')" OnClick="lnkGoHome_Click" />
                <asp:LinkButton ID="lnkPermission" runat="server" Visible="false" Text="To provide permissions Click Here"
                    OnClientClick="return confirm('Do you want to Sign Out ?')" OnClick="lnkPermission_Click" />
            </td>
        </tr>
    </table>
</asp:Content>
