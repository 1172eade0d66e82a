<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmReportCAROreport1415"
    Title="" Theme="skinfile" StyleSheetTheme="skinfile" %>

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
            <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px" id="tbMain">
                <tr>
                    <td align="left" colspan="2" class="heading">
                        <asp:Literal ID="ltTitle" runat="server" Text="Export CARO Report"></asp:Literal>
                    </td>
                </tr>
                <tr id="trBackup" runat="server">
                    <td colspan="2" align="center">
                        <table width="100%">
                            <tr>
                                <td align="left">
                                    <asp:HiddenField ID="hfValue" runat="server" />
                                    <asp:Button ID="btnReport" runat="server" Text="Generate Report" CausesValidation="false"
                                        Width="110px" OnClick="btnReport_Click" />&nbsp;
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:Button ID="Button1" runat="server" Enabled="false" Text="Download Report" Width="150px"
                                        OnClick="btnButton1_Click" />
                                    <br />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:UpdateProgress ID="UpdateProgress" runat="server" AssociatedUpdatePanelID="up1" DisplayAfter="1">
                                        <ProgressTemplate>
                                            <table width="100%">
                                                <tr>
                                                    <td align="center">
                                                        <asp:Image ID="imgprogress" runat="server" ImageUrl="~/Images/progress5.gif" />
                                                        <asp:Label ID="lblMessage" runat="server" ForeColor="Red" Text="Please wait ..."></asp:Label>
                                                    </td>
                                                </tr>
                                            </table>
                                        </ProgressTemplate>
                                    </asp:UpdateProgress>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="Button1" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
