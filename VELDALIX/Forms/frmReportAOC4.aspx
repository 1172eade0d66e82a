<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true"
    Inherits="Forms_frmReportAOC4" EnableEventValidation="false"
    Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <script type="text/javascript">
        // setcinLocked: the page found this company's return already counted (or no more can be): no question then.
        var cinLocked = false;
        function setcinLocked() { cinLocked = true; }
        function confirmMsg() { return cinLocked || confirm('Generating the form counts this company and year as a return of your licence. Continue?'); }
    </script>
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
                        <asp:Literal ID="ltTitle" runat="server" Text="Form AOC-4"></asp:Literal>
                    </td>
                </tr>
                <tr id="tr1" runat="server">
                    <td colspan="2" align="left">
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
                                    <asp:Button ID="btnGenerate" runat="server" SkinID="BtnBlue" Text="Generate Form"
                                        OnClientClick="return confirmMsg();" OnClick="btnGenerate_Click" />
                                    <br />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:Button ID="tbnDownloadPDF" runat="server" SkinID="BtnBlue" Enabled="false"
                                        Text="Download PDF" OnClick="tbnDownloadPDF_Click" />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:Button ID="tbnDownloadXML" runat="server" SkinID="BtnBlue" Enabled="false"
                                        Text="Download XML" OnClick="tbnDownloadXML_Click" />
                                </td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:UpdateProgress ID="UpdProgress" runat="server" AssociatedUpdatePanelID="up1"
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
