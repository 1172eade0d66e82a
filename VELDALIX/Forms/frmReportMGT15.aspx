<%@ Page Language="C#" MasterPageFile="~/Forms/MasterPage.master" Theme="skinfile" StyleSheetTheme="skinfile"
    EnableEventValidation="false" ViewStateEncryptionMode="Always" EnableViewStateMac="true"
    AutoEventWireup="true" Inherits="Forms_frmReportMGT15"
    Title="" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <asp:UpdatePanel ID="up1" runat="server">
        <ContentTemplate>
            <table id="trMessage" class="msgStyle" width="100%" runat="server" visible="false">
                <tr>
                    <td valign='top' width='24' align='left'>
                        <img border="0" src="../images/icon_info.gif" alt='' />
                    </td>
                    <td align='left'>
                        <asp:Literal ID="ltMessage" runat="server"></asp:Literal>
                    </td>
                </tr>
            </table>
            <table cellspacing="1" width="100%" class="tableStyle" cellpadding="5px" id="tbMain">
                <tr>
                    <td align="left" colspan="2" class="heading">
                        <asp:Literal ID="ltTitle" runat="server" Text="Form MGT15"></asp:Literal>
                    </td>
                </tr>
                <tr runat="server" id="tr1">
                    <td align="left" colspan="2">
                        <table width="100%">
                            <tr>
                                <td style="color: #0066CC">
                                    <asp:CheckBox ID="chkprefill" runat="server" Text="Get Company details from MCA (Prefill)"
                                        Checked="true" />
                                </td>
                            </tr>
                            <tr>
                                <td align="right">
                                    <asp:LinkButton ID="lnkDonwload" runat="server" Text="Download Blank Form" CausesValidation="false"
                                        OnClick="lnkDonwload_Click"></asp:LinkButton>
                                </td>
                            </tr>
                            <tr>
                                <td align="right">
                                    <asp:LinkButton ID="lnkHelpFile" runat="server" Text="Download Help File " CausesValidation="false"
                                        OnClick="lnkHelpFile_Click"></asp:LinkButton>
                                </td>
                            </tr>
                            <tr>
                                <td>
                                    <asp:HiddenField ID="hfValue" runat="server" />
                                    <asp:Button ID="btnGenerate" SkinID="BtnBlue" runat="server" Text="Generate Form"
                                        OnClick="btnGenerate_Click" />
                                    <br />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:Button ID="tbnDownloadPDF" SkinID="BtnBlue" runat="server" Enabled="false" Text="Download PDF"
                                        OnClick="tbnDownloadPDF_Click" />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:Button ID="tbnDownloadXML" SkinID="BtnBlue" runat="server" Enabled="false" Text="Download XML"
                                        OnClick="tbnDownloadXML_Click" />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:UpdateProgress ID="UpdProgress" AssociatedUpdatePanelID="up1" runat="server"
                                        DisplayAfter="1">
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
            <asp:PostBackTrigger ControlID="tbnDownloadXML" />
            <asp:PostBackTrigger ControlID="tbnDownloadPDF" />
            <asp:PostBackTrigger ControlID="lnkDonwload" />
            <asp:PostBackTrigger ControlID="lnkHelpFile" />
        </Triggers>
    </asp:UpdatePanel>
</asp:Content>
