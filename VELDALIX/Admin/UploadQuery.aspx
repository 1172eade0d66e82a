<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true"
    Inherits="Admin_UploadQuery" EnableEventValidation="false"
    Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <div>
            <div id="tblmsg" runat="server" visible="false" style="width: 96%; 
                text-align: left; " clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
            <table style="text-align: left; width: 100%; margin-left: auto; margin-right: auto">
                <tr>
                    <td align="left" class="heading">
                        <asp:Label ID="Label1" runat="server" Text="Execute Script File"></asp:Label>
                    </td>
                </tr>
            </table>
            <div align="center">
                <br />
                <br />
                <asp:FileUpload ID="upDataFile" runat="server" Width="350px" />
                <br />
                <br />
                <br />
                <asp:LinkButton ID="btnExecute" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info"
                    OnClick="btnExecute_Click">
                    <i class="icon-check icon-white"></i>
                    Execute Script File
                </asp:LinkButton>
                <asp:LinkButton ID="Button2" runat="server" SkinID="Btnbootstrap" CausesValidation="false"
                    CssClass="btn btn-info" PostBackUrl="~/Admin/AdminHome.aspx">
                    <i class="icon-home icon-white"></i>
                    Cancel
                </asp:LinkButton>
            </div>
        </div>
    </div>
</asp:Content>
