<%@ Page Title="" Language="C#" MasterPageFile="~/Forms/MasterPage.master" AutoEventWireup="true" Inherits="Forms_frmsyXBrlImport1314"
    EnableEventValidation="false" Theme="skinfile" StylesheetTheme="skinfile" ViewStateEncryptionMode="Always" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div>
        <table width="100%">
            <tr>
                <td class="tdheader" colspan="2">
                    <asp:Label ID="Label1" runat="server" Text="XBRL Import"></asp:Label>
                </td>
            </tr>
            <tr>
                <td align="left" colspan="2" class="Red">
                    <asp:UpdatePanel ID="upHeaderMsg" runat="server">
                        <ContentTemplate>
                            <asp:Label ID="lblerror" runat="server" Text="" Visible="true"></asp:Label>
                        </ContentTemplate>
                        <Triggers>
                            <asp:PostBackTrigger ControlID="btnImport" />
                            <asp:AsyncPostBackTrigger ControlID="btnOK" />
                        </Triggers>
                    </asp:UpdatePanel>
                </td>
            </tr>
            <tr>
                <td class="formtxt">Client :</td>
                <td>
                    <asp:DropDownList ID="ddlClientList" runat="server"></asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator" runat="server" ErrorMessage="Please Select any client" InitialValue="0"
                        ControlToValidate="ddlClientList" SetFocusOnError="true" ValidationGroup="RFV" Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender4" runat="server" TargetControlID="RequiredFieldValidator" />
                </td>
            </tr>
            <tr>
                <td class="formtxt">Report type :</td>
                <td>
                    <asp:DropDownList ID="ddlReportType" runat="server"></asp:DropDownList>
                    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ErrorMessage="Please Select any report type" InitialValue="-1"
                        ControlToValidate="ddlReportType" SetFocusOnError="true" ValidationGroup="RFV" Display="None"></asp:RequiredFieldValidator>
                    <cc1:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" PopupPosition="Left" TargetControlID="RequiredFieldValidator1" />
                </td>
            </tr>
            <tr>
                <td class="formtxt">Profit and loss :</td>
                <td>
                    <asp:FileUpload ID="fuProfitandLoss" runat="server" Style="width: 400px;" />
                </td>
            </tr>
            <tr>
                <td class="formtxt">Balance sheet :</td>
                <td>
                    <asp:FileUpload ID="fuBalanceSheet" runat="server" Style="width: 400px;" />
                </td>
            </tr>
            <tr>
                <td colspan="2"></td>
            </tr>
            <tr>
                <td align="center" colspan="2">
                    <asp:Button ID="btnImport" runat="server" Text="Import" ValidationGroup="RFV" OnClick="btnImport_Click" />
                    <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click1" />
                    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
                    <div id="divInsertslabprice" style="display: none">
                        <table width="100%">
                            <tr>
                                <td>Import the data of the selected XBRL files into this company?</td>
                            </tr>
                            <tr>
                                <td>
                                    <asp:UpdatePanel ID="updinsert" runat="server">
                                        <ContentTemplate>
                                            <table width="100%" align="center">
                                                <tr>
                                                    <td>
                                                        <asp:Button ID="btnOK" runat="server" SkinID="BtnNew" Text="Yes" OnClick="btnOK_Click" />
                                                        <asp:Button ID="btnClose" runat="server" SkinID="BtnNew" Text="No" OnClick="btnClose_Click" />
                                                    </td>
                                                </tr>
                                            </table>
                                        </ContentTemplate>
                                    </asp:UpdatePanel>
                                </td>
                            </tr>
                        </table>
                    </div>
                </td>
            </tr>
            <tr>
                <td colspan="2">
                    <asp:UpdateProgress ID="UpdateProgress1" runat="server" AssociatedUpdatePanelID="updinsert" DisplayAfter="1">
                        <ProgressTemplate>
                            <table width="100%">
                                <tr>
                                    <td align="center">
                                        <asp:Image ID="imgprogress" runat="server" ImageUrl="~/Images/progress5.gif" />
                                    </td>
                                </tr>
                                <tr>
                                    <td align="center">
                                        <asp:Label ID="lblMessage" runat="server" ForeColor="Red" Text="Please wait ..."></asp:Label>
                                    </td>
                                </tr>
                            </table>
                        </ProgressTemplate>
                    </asp:UpdateProgress>
                </td>
            </tr>
        </table>
    </div>
    <asp:LinkButton ID="lnkaddslab" runat="server"></asp:LinkButton>
    <cc1:ModalPopupExtender ID="mpdaddSlab" runat="server" TargetControlID="lnkaddslab" BackgroundCssClass="popup" PopupControlID="divInsertslabprice" />
</asp:Content>
