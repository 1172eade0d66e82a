<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmCAExportDocx1415" EnableEventValidation="false"
    Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="up1" runat="server">
        <ContentTemplate>
            <table id="trMessage" runat="server" width="100%" class="msgStyle" visible="false">
                <tr>
                    <td valign="top" width="24" align="left">
                        <img border="0" src="../images/icon_info.gif" alt='' />
                    </td>
                    <td align="left">
                        <asp:Literal ID="ltMessage" runat="server"></asp:Literal>
                    </td>
                </tr>
            </table>
            <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px">
                <tr>
                    <td align="left" class="heading">
                        <asp:Literal ID="ltTitle" runat="server"></asp:Literal>
                    </td>
                </tr>
                <tr id="trBackup" runat="server">
                    <td align="center">
                        <asp:HiddenField ID="hfValue" runat="server" />
                        <asp:Button ID="btnWordExport" runat="server" SkinID="BtnBlue" Text="Export" OnClick="btnWordExport_Click" />
                        <asp:Button ID="Button1" runat="server" SkinID="BtnBlue" Text="Download" Enabled="false" OnClick="btnButton1_Click" />
                    </td>
                </tr>
                <tr>
                    <td align="center">
                        <asp:UpdateProgress ID="UpdateProgress" runat="server" AssociatedUpdatePanelID="up1" DisplayAfter="1">
                            <ProgressTemplate>
                                <asp:Image ID="imgprogress" runat="server" ImageUrl="~/Images/progress5.gif" />
                                <asp:Label ID="lblMessage" runat="server" ForeColor="Red" Text="Please wait ..."></asp:Label>
                            </ProgressTemplate>
                        </asp:UpdateProgress>
                    </td>
                </tr>
            </table>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="Button1" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
