<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/AdminMaster.master" AutoEventWireup="true"
    Inherits="Admin_ErrorMsg" EnableEventValidation="false"
    Theme="skinfile" StyleSheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <div>
            <div id="tblmsg" runat="server" visible="false" style="width: 96%; height: 40px;
                margin-top: 7px; padding-top: 6px; text-align: left;" clientidmode="Static">
                <asp:Label ID="lblAvailable" runat="server"></asp:Label>
            </div>
            <br />
            <div align="center">
                <asp:LinkButton ID="btnBack" runat="server" SkinID="Btnbootstrap" CssClass="btn btn-info"
                    OnClick="btnBack_Click">
                    <i class="icon-home icon-white"></i>
                    Go to Home Page
                </asp:LinkButton>
            </div>
        </div>
    </div>
</asp:Content>
